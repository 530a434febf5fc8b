// Sets a scene through both parts' BasicEffect, built on one EffectPool as a game would, and prints
// what the shader receives, read back from each effect's parameters by the shader's names.
extern alias Part001;
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

class Program
{
    /// <summary>
    /// Camera values are set only through terrain; ship never sets View, Projection or EyePosition,
    /// so what Print shows for them on ship either came through the pool from terrain or is still
    /// the zero default.
    /// </summary>
    static void Main()
    {
        var device = new GraphicsDevice();
        var pool = new EffectPool();
        // Both parts declare a class with the same full name, so the Part001 alias picks the one
        // from the assembly referenced under that alias, and the unaliased name on the next line
        // is the other part's.
        var terrain = new Part001::Sample.BasicEffect(device, pool);
        // Both effects get the same pool, which lets one effect's writes to shared parameters show
        // on the other.
        var ship = new Sample.BasicEffect(device, pool);

        // The camera, set once a frame through one effect, reaches every effect on the pool.
        terrain.View = new Matrix { M11 = 1, M22 = 1, M33 = 1, M42 = -2, M43 = -10, M44 = 1 };
        // M34 is -1 and M44 is left at 0, so with XNA's row vectors a point's w becomes its
        // negated z, as in a perspective projection.
        terrain.Projection = new Matrix { M11 = 1.3f, M22 = 1.73f, M33 = -1, M34 = -1, M43 = -0.1f };
        terrain.EyePosition = new Vector3(0, 2, 10);
        // World is not shared through the pool, so each effect sets its own; terrain's scales x
        // and z by 100.
        terrain.World = new Matrix { M11 = 100, M22 = 1, M33 = 100, M44 = 1 };
        // Row four holds the translation, so ship sits at (3, 1, 0).
        ship.World = new Matrix { M11 = 1, M22 = 1, M33 = 1, M41 = 3, M42 = 1, M44 = 1 };

        // Part 001 spells this property basicTexture and its light properties dirLight0Direction
        // and so on, where part 002 uses BasicTexture and DirLight0Direction.
        terrain.basicTexture = new Texture2D(device, 256, 256);
        // FogEnabled is a float, not a bool, so it takes 1; Print reads it back with
        // GetValueSingle.
        terrain.FogEnabled = 1;
        terrain.FogStart = 20;
        terrain.FogEnd = 80;
        terrain.FogColor = new Vector3(0.6f, 0.7f, 0.8f);
        terrain.DiffuseColor = new Vector3(0.4f, 0.6f, 0.3f);
        terrain.Alpha = 1;
        terrain.EmissiveColor = new Vector3(0, 0, 0);
        terrain.SpecularColor = new Vector3(0.1f, 0.1f, 0.1f);
        terrain.SpecularPower = 4;
        terrain.AmbientLightColor = new Vector3(0.2f, 0.2f, 0.25f);
        terrain.dirLight0Direction = new Vector3(0, -1, 0);
        terrain.dirLight0DiffuseColor = new Vector3(1, 0.95f, 0.8f);
        terrain.dirLight0SpecularColor = new Vector3(1, 1, 1);
        terrain.dirLight1Direction = new Vector3(1, -0.5f, 0);
        terrain.dirLight1DiffuseColor = new Vector3(0.3f, 0.3f, 0.4f);
        terrain.dirLight1SpecularColor = new Vector3(0, 0, 0);
        terrain.dirLight2Direction = new Vector3(-1, -0.5f, 0.5f);
        terrain.dirLight2DiffuseColor = new Vector3(0.2f, 0.15f, 0.1f);
        terrain.dirLight2SpecularColor = new Vector3(0, 0, 0);

        ship.BasicTexture = new Texture2D(device, 64, 64);
        ship.FogEnabled = 1;
        ship.FogStart = 20;
        ship.FogEnd = 80;
        ship.FogColor = new Vector3(0.6f, 0.7f, 0.8f);
        ship.DiffuseColor = new Vector3(0.8f, 0.8f, 0.9f);
        ship.Alpha = 0.5f;
        ship.EmissiveColor = new Vector3(0.1f, 0, 0);
        ship.SpecularColor = new Vector3(1, 1, 1);
        ship.SpecularPower = 32;
        ship.AmbientLightColor = new Vector3(0.2f, 0.2f, 0.25f);
        ship.DirLight0Direction = new Vector3(0, -1, 0);
        ship.DirLight0DiffuseColor = new Vector3(1, 0.95f, 0.8f);
        ship.DirLight0SpecularColor = new Vector3(1, 1, 1);
        ship.DirLight1Direction = new Vector3(1, -0.5f, 0);
        ship.DirLight1DiffuseColor = new Vector3(0.3f, 0.3f, 0.4f);
        ship.DirLight1SpecularColor = new Vector3(0.5f, 0.5f, 0.5f);
        ship.DirLight2Direction = new Vector3(-1, -0.5f, 0.5f);
        ship.DirLight2DiffuseColor = new Vector3(0.2f, 0.15f, 0.1f);
        ship.DirLight2SpecularColor = new Vector3(0, 0, 0);

        Print("001 terrain", terrain);
        Print("002 ship", ship);
    }

    /// <summary>
    /// Reads by the shader's parameter names rather than through the effect's properties, so it
    /// shows what the shader holds; a name the effect does not declare gives null, and the call on
    /// it throws NullReferenceException.
    /// </summary>
    static void Print(string name, Effect effect)
    {
        EffectParameterCollection p = effect.Parameters;
        // A texture never set stays null, and texture.Width below then throws.
        Texture2D texture = p["basicTexture"].GetValueTexture2D();
        Console.WriteLine(name);
        Console.WriteLine("  camera:   World " + Format(p["World"].GetValueMatrix()) + ", View " + Format(p["View"].GetValueMatrix())
            + ", Projection " + Format(p["Projection"].GetValueMatrix()) + ", EyePosition " + p["EyePosition"].GetValueVector3());
        Console.WriteLine("  texture:  " + texture.Width + "x" + texture.Height);
        Console.WriteLine("  fog:      enabled " + p["FogEnabled"].GetValueSingle() + ", from " + p["FogStart"].GetValueSingle()
            + " to " + p["FogEnd"].GetValueSingle() + ", colour " + p["FogColor"].GetValueVector3());
        Console.WriteLine("  material: diffuse " + p["DiffuseColor"].GetValueVector3() + ", alpha " + p["Alpha"].GetValueSingle()
            + ", emissive " + p["EmissiveColor"].GetValueVector3() + ", specular " + p["SpecularColor"].GetValueVector3()
            + " power " + p["SpecularPower"].GetValueSingle());
        Console.WriteLine("  ambient:  " + p["AmbientLightColor"].GetValueVector3());
        // Builds dirLight0, dirLight1 and dirLight2, so it relies on both parts' shaders using
        // that lower-case spelling, whatever their properties are called.
        for (int i = 0; i < 3; i++)
        {
            string light = "dirLight" + i;
            Console.WriteLine("  " + light + ": direction " + p[light + "Direction"].GetValueVector3() + ", diffuse "
                + p[light + "DiffuseColor"].GetValueVector3() + ", specular " + p[light + "SpecularColor"].GetValueVector3());
        }
    }

    /// <summary>
    /// Lists the 16 elements row by row, M11 through M44, joined by spaces; ship's World prints as
    /// 1 0 0 0 0 1 0 0 0 0 1 0 3 1 0 1.
    /// </summary>
    static string Format(Matrix m)
    {
        return string.Join(" ", new[] { m.M11, m.M12, m.M13, m.M14, m.M21, m.M22, m.M23, m.M24,
            m.M31, m.M32, m.M33, m.M34, m.M41, m.M42, m.M43, m.M44 });
    }
}
