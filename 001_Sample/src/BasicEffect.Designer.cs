namespace Sample {
    using System.Runtime.CompilerServices;
    using global::Microsoft.Xna.Framework;
    using global::Microsoft.Xna.Framework.Content;
    using global::Microsoft.Xna.Framework.GamerServices;
    using global::Microsoft.Xna.Framework.Graphics;
    using global::Microsoft.Xna.Framework.Input;
    using global::Microsoft.Xna.Framework.Media;
    
    
    internal partial class BasicEffect : global::Microsoft.Xna.Framework.Graphics.Effect {
        
        private static byte[] effectCode = global::Microsoft.Xna.Framework.Graphics.Effect.CompileEffectFromFile(typeof(BasicEffect).Assembly.GetManifestResourceStream("BasicEffect.fx"), null, null, CompilerOptions.None, TargetPlatform.Windows).GetEffectCode();
                        
        private EffectParameter _basicTexture;
        
        private EffectParameter _FogEnabled;
        
        private EffectParameter _FogStart;
        
        private EffectParameter _FogEnd;
        
        private EffectParameter _FogColor;
        
        private EffectParameter _EyePosition;
        
        private EffectParameter _DiffuseColor;
        
        private EffectParameter _Alpha;
        
        private EffectParameter _EmissiveColor;
        
        private EffectParameter _SpecularColor;
        
        private EffectParameter _SpecularPower;
        
        private EffectParameter _AmbientLightColor;
        
        private EffectParameter _dirLight0Direction;
        
        private EffectParameter _dirLight0DiffuseColor;
        
        private EffectParameter _dirLight0SpecularColor;
        
        private EffectParameter _dirLight1Direction;
        
        private EffectParameter _dirLight1DiffuseColor;
        
        private EffectParameter _dirLight1SpecularColor;
        
        private EffectParameter _dirLight2Direction;
        
        private EffectParameter _dirLight2DiffuseColor;
        
        private EffectParameter _dirLight2SpecularColor;
        
        private EffectParameter _World;
        
        private EffectParameter _View;
        
        private EffectParameter _Projection;
    }
}
