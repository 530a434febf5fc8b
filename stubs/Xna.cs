// Stand-in for the XNA Framework 3.1, which no registry serves. It renders nothing: it holds only
// what this project calls. An Effect reads the global parameter declarations (type and name) from
// its effect code, which here is the effect source itself, and keeps each parameter's value by name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework
{
    public struct Vector3
    {
        public float X, Y, Z;

        public Vector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public override string ToString()
        {
            return "{X:" + X + " Y:" + Y + " Z:" + Z + "}";
        }
    }

    public struct Matrix
    {
        public float M11, M12, M13, M14, M21, M22, M23, M24, M31, M32, M33, M34, M41, M42, M43, M44;
    }

    public enum TargetPlatform { Windows }
}

namespace Microsoft.Xna.Framework.Content
{
    public class ContentManager { }
}

namespace Microsoft.Xna.Framework.GamerServices
{
    public static class Guide { }
}

namespace Microsoft.Xna.Framework.Input
{
    public static class Keyboard { }
}

namespace Microsoft.Xna.Framework.Media
{
    public static class MediaPlayer { }
}

namespace Microsoft.Xna.Framework.Graphics
{
    public class GraphicsDevice { }

    public class Texture2D
    {
        /// <summary>
        /// Only the size is kept; unlike XNA, which allocates the texture on the given device, this
        /// stub ignores the device.
        /// </summary>
        public Texture2D(GraphicsDevice graphicsDevice, int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }
        public int Height { get; }
    }

    public enum CompilerOptions { None }

    public struct CompilerMacro { }

    public abstract class CompilerIncludeHandler { }

    public struct CompiledEffect
    {
        private readonly byte[] effectCode;

        internal CompiledEffect(byte[] effectCode)
        {
            this.effectCode = effectCode;
        }

        public byte[] GetEffectCode()
        {
            return effectCode;
        }
    }

    /// <summary>Holds the parameters that the effects built on it declare <c>shared</c>, one for each name.</summary>
    public class EffectPool
    {
        internal readonly Dictionary<string, EffectParameter> Parameters = new Dictionary<string, EffectParameter>();
    }

    public class Effect
    {
        private static readonly Dictionary<string, Type> ParameterTypes = new Dictionary<string, Type>
        {
            { "texture", typeof(Texture2D) },
            { "float", typeof(float) },
            { "float3", typeof(Vector3) },
            { "float4x4", typeof(Matrix) },
        };

        public Effect(GraphicsDevice graphicsDevice, byte[] effectCode, CompilerOptions options, EffectPool pool)
        {
            // Keeps the text outside every { } block, so that only global declarations remain.
            string source = Regex.Replace(Encoding.UTF8.GetString(effectCode), @"//.*|/\*[\s\S]*?\*/", "");
            var global = new StringBuilder();
            int depth = 0;
            foreach (char c in source)
            {
                if (c == '{' && depth++ == 0) global.Append(';');
                else if (c == '}') depth--;
                else if (depth == 0) global.Append(c);
            }
            foreach (string statement in global.ToString().Split(';'))
            {
                Match declaration = Regex.Match(statement, @"^\s*(shared\s+)?(\w+)\s+(\w+)\s*([:=]|$)");
                Type type;
                if (!declaration.Success || !ParameterTypes.TryGetValue(declaration.Groups[2].Value, out type)) continue;
                string name = declaration.Groups[3].Value;
                EffectParameter parameter;
                if (pool == null || !declaration.Groups[1].Success) parameter = new EffectParameter(type);
                else if (!pool.Parameters.TryGetValue(name, out parameter)) pool.Parameters[name] = parameter = new EffectParameter(type);
                Parameters.Add(name, parameter);
            }
        }

        public EffectParameterCollection Parameters { get; } = new EffectParameterCollection();

        /// <summary>
        /// Unlike XNA, which compiles the HLSL source into effect bytecode and reports errors, this
        /// stub returns the stream's bytes unchanged and ignores the defines, include handler,
        /// options and platform.
        /// </summary>
        public static CompiledEffect CompileEffectFromFile(Stream effectFileStream, CompilerMacro[] preprocessorDefines,
            CompilerIncludeHandler includeHandler, CompilerOptions options, TargetPlatform platform)
        {
            var effectCode = new MemoryStream();
            effectFileStream.CopyTo(effectCode);
            return new CompiledEffect(effectCode.ToArray());
        }
    }

    public class EffectParameterCollection
    {
        private readonly Dictionary<string, EffectParameter> parameters = new Dictionary<string, EffectParameter>();

        internal void Add(string name, EffectParameter parameter)
        {
            parameters[name] = parameter;
        }

        /// <summary>Returns null for a name that the effect does not declare.</summary>
        public EffectParameter this[string name]
        {
            get
            {
                EffectParameter parameter;
                parameters.TryGetValue(name, out parameter);
                return parameter;
            }
        }
    }

    public class EffectParameter
    {
        private readonly Type type;
        private object value;

        internal EffectParameter(Type type)
        {
            this.type = type;
            value = type.IsValueType ? Activator.CreateInstance(type) : null;
        }

        private T Get<T>()
        {
            if (type != typeof(T)) throw new InvalidCastException("The parameter is not of type " + typeof(T).Name + ".");
            return (T)value;
        }

        public Texture2D GetValueTexture2D() { return Get<Texture2D>(); }
        public float GetValueSingle() { return Get<float>(); }
        public Vector3 GetValueVector3() { return Get<Vector3>(); }
        public Matrix GetValueMatrix() { return Get<Matrix>(); }

        public void SetValue(Texture2D value) { this.value = value; }
        public void SetValue(float value) { this.value = value; }
        public void SetValue(Vector3 value) { this.value = value; }
        public void SetValue(Matrix value) { this.value = value; }
    }
}
