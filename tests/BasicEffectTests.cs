/*
 * Checks that every property of both parts' BasicEffect writes the shader parameter of its own
 * name and returns what was set, and that effects built on one EffectPool share View and
 * Projection but keep World apart. Values supplies one distinct value per property, and each
 * property test assigns them and lists its reads in that same order, because AssertReadBack pairs
 * values and reads by index. Each value is read both through the property and through
 * effect.Parameters, so a property that keeps its value only in a field, or writes another
 * parameter, fails.
 */
extern alias Part001;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;
using BasicEffect001 = Part001::Sample.BasicEffect;
using BasicEffect002 = Sample.BasicEffect;

public class BasicEffectTests
{
    private readonly GraphicsDevice device = new GraphicsDevice();

    /// <summary>
    /// The three components differ, e.g. V(4) is (4, 4.25, 4.5), so a property that reorders
    /// components or stores another property's vector fails.
    /// </summary>
    private static Vector3 V(float n) { return new Vector3(n, n + 0.25f, n + 0.5f); }

    /// <summary>
    /// Only M11, M23 and M42 are set, e.g. M(21) holds 21, 21.25 and 21.5 there and 0 elsewhere, so
    /// no M(n) equals default(Matrix) or another M(n).
    /// </summary>
    private static Matrix M(float n) { return new Matrix { M11 = n, M23 = n + 0.25f, M42 = n + 0.5f }; }

    /// <summary>Each value, in the order that both tests set and read them, goes to one property only.</summary>
    private static object[] Values(Texture2D texture)
    {
        // Past the texture at index 0, index i holds the value built from i, up to M(23) at 23, so
        // no two of the 24 properties receive equal values.
        return new object[]
        {
            texture, 1f, 2f, 3f, V(4), V(5), V(6), 7f, V(8), V(9), 10f, V(11),
            V(12), V(13), V(14), V(15), V(16), V(17), V(18), V(19), V(20), M(21), M(22), M(23),
        };
    }

    /// <summary>Checks each value both as the property returns it and as the shader parameter of that name holds it.</summary>
    private static void AssertReadBack(Effect effect, object[] values, params (string Name, object Property)[] reads)
    {
        // Guards against a read list that has drifted from Values, which would otherwise pair
        // values with the wrong names or run past the end.
        Assert.Equal(values.Length, reads.Length);
        for (int i = 0; i < reads.Length; i++)
        {
            string name = reads[i].Name;
            EffectParameter parameter = effect.Parameters[name];
            Assert.True(parameter != null, name + " is not declared by the shader");
            object expected = values[i];
            // The getter is chosen by the expected value's type; EffectParameter.Get throws
            // InvalidCastException when the parameter was declared with another type, so a type
            // mismatch fails here.
            object held = expected is float ? parameter.GetValueSingle()
                : expected is Vector3 ? parameter.GetValueVector3()
                : expected is Matrix ? parameter.GetValueMatrix()
                : (object)parameter.GetValueTexture2D();
            // The name rides in each tuple so that a failing assertion shows which parameter
            // differs.
            Assert.Equal((name, expected), (name, reads[i].Property));
            Assert.Equal((name, expected), (name, held));
        }
    }

    [Fact]
    public void Part001PropertiesReachTheirOwnShaderParameters()
    {
        var effect = new BasicEffect001(device);
        object[] values = Values(new Texture2D(device, 4, 4));
        effect.basicTexture = (Texture2D)values[0];
        effect.FogEnabled = 1;
        effect.FogStart = 2;
        effect.FogEnd = 3;
        effect.FogColor = V(4);
        effect.EyePosition = V(5);
        effect.DiffuseColor = V(6);
        effect.Alpha = 7;
        effect.EmissiveColor = V(8);
        effect.SpecularColor = V(9);
        effect.SpecularPower = 10;
        effect.AmbientLightColor = V(11);
        effect.dirLight0Direction = V(12);
        effect.dirLight0DiffuseColor = V(13);
        effect.dirLight0SpecularColor = V(14);
        effect.dirLight1Direction = V(15);
        effect.dirLight1DiffuseColor = V(16);
        effect.dirLight1SpecularColor = V(17);
        effect.dirLight2Direction = V(18);
        effect.dirLight2DiffuseColor = V(19);
        effect.dirLight2SpecularColor = V(20);
        effect.World = M(21);
        effect.View = M(22);
        effect.Projection = M(23);
        // Part 001's property names match the shader's parameter names, so each pair here uses one
        // spelling twice.
        AssertReadBack(effect, values,
            ("basicTexture", effect.basicTexture), ("FogEnabled", effect.FogEnabled), ("FogStart", effect.FogStart),
            ("FogEnd", effect.FogEnd), ("FogColor", effect.FogColor), ("EyePosition", effect.EyePosition),
            ("DiffuseColor", effect.DiffuseColor), ("Alpha", effect.Alpha), ("EmissiveColor", effect.EmissiveColor),
            ("SpecularColor", effect.SpecularColor), ("SpecularPower", effect.SpecularPower),
            ("AmbientLightColor", effect.AmbientLightColor),
            ("dirLight0Direction", effect.dirLight0Direction), ("dirLight0DiffuseColor", effect.dirLight0DiffuseColor),
            ("dirLight0SpecularColor", effect.dirLight0SpecularColor),
            ("dirLight1Direction", effect.dirLight1Direction), ("dirLight1DiffuseColor", effect.dirLight1DiffuseColor),
            ("dirLight1SpecularColor", effect.dirLight1SpecularColor),
            ("dirLight2Direction", effect.dirLight2Direction), ("dirLight2DiffuseColor", effect.dirLight2DiffuseColor),
            ("dirLight2SpecularColor", effect.dirLight2SpecularColor),
            ("World", effect.World), ("View", effect.View), ("Projection", effect.Projection));
    }

    [Fact]
    public void Part002PropertiesReachTheirOwnShaderParameters()
    {
        var effect = new BasicEffect002(device);
        object[] values = Values(new Texture2D(device, 4, 4));
        effect.BasicTexture = (Texture2D)values[0];
        effect.FogEnabled = 1;
        effect.FogStart = 2;
        effect.FogEnd = 3;
        effect.FogColor = V(4);
        effect.EyePosition = V(5);
        effect.DiffuseColor = V(6);
        effect.Alpha = 7;
        effect.EmissiveColor = V(8);
        effect.SpecularColor = V(9);
        effect.SpecularPower = 10;
        effect.AmbientLightColor = V(11);
        effect.DirLight0Direction = V(12);
        effect.DirLight0DiffuseColor = V(13);
        effect.DirLight0SpecularColor = V(14);
        effect.DirLight1Direction = V(15);
        effect.DirLight1DiffuseColor = V(16);
        effect.DirLight1SpecularColor = V(17);
        effect.DirLight2Direction = V(18);
        effect.DirLight2DiffuseColor = V(19);
        effect.DirLight2SpecularColor = V(20);
        effect.World = M(21);
        effect.View = M(22);
        effect.Projection = M(23);
        // Part 002's properties are spelled BasicTexture and DirLightN while the shader keeps
        // basicTexture and dirLightN, so this list pairs each property with the lower-case
        // parameter name.
        AssertReadBack(effect, values,
            ("basicTexture", effect.BasicTexture), ("FogEnabled", effect.FogEnabled), ("FogStart", effect.FogStart),
            ("FogEnd", effect.FogEnd), ("FogColor", effect.FogColor), ("EyePosition", effect.EyePosition),
            ("DiffuseColor", effect.DiffuseColor), ("Alpha", effect.Alpha), ("EmissiveColor", effect.EmissiveColor),
            ("SpecularColor", effect.SpecularColor), ("SpecularPower", effect.SpecularPower),
            ("AmbientLightColor", effect.AmbientLightColor),
            ("dirLight0Direction", effect.DirLight0Direction), ("dirLight0DiffuseColor", effect.DirLight0DiffuseColor),
            ("dirLight0SpecularColor", effect.DirLight0SpecularColor),
            ("dirLight1Direction", effect.DirLight1Direction), ("dirLight1DiffuseColor", effect.DirLight1DiffuseColor),
            ("dirLight1SpecularColor", effect.DirLight1SpecularColor),
            ("dirLight2Direction", effect.DirLight2Direction), ("dirLight2DiffuseColor", effect.DirLight2DiffuseColor),
            ("dirLight2SpecularColor", effect.DirLight2SpecularColor),
            ("World", effect.World), ("View", effect.View), ("Projection", effect.Projection));
    }

    [Fact]
    public void EffectsOnOnePoolShareTheCameraButNotTheWorld()
    {
        // Both effects are built on this one pool, so a parameter the shaders declare shared is
        // one object held by both.
        var pool = new EffectPool();
        var effect001 = new BasicEffect001(device, pool);
        var effect002 = new BasicEffect002(device, pool);
        effect001.View = M(1);
        effect002.Projection = M(2);
        effect001.World = M(3);
        // View was set only through effect001 yet reads back through effect002, and Projection the
        // other way round.
        Assert.Equal(M(1), effect002.View);
        Assert.Equal(M(2), effect001.Projection);
        // World was set only on effect001; effect002's still holds the zero default, so World is
        // not shared.
        Assert.Equal(default(Matrix), effect002.World);

        // Without a pool, each effect gets a fresh parameter even for shared declarations.
        var alone001 = new BasicEffect001(device);
        var alone002 = new BasicEffect002(device);
        alone001.View = M(4);
        Assert.Equal(default(Matrix), alone002.View);
        // The write through alone001 did not reach the pooled View, which still holds M(1).
        Assert.Equal(M(1), effect002.View);
    }
}
