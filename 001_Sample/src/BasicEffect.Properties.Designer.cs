namespace Sample {
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    
    
    internal partial class BasicEffect : Effect {

        /// <summary>
        /// Initializes a new instance of the BasicEffect class.
        /// </summary>
        /// <param name="graphicsDevice">The graphics device to use when creating the effect.</param>
        /// <param name="effectPool">Specifies where the effect parameter data tables are stored.</param>
        public BasicEffect(GraphicsDevice graphicsDevice, EffectPool effectPool) : 
                base(graphicsDevice, effectCode, CompilerOptions.None, effectPool) {
            this._basicTexture = base.Parameters["basicTexture"];
            this._FogEnabled = base.Parameters["FogEnabled"];
            this._FogStart = base.Parameters["FogStart"];
            this._FogEnd = base.Parameters["FogEnd"];
            this._FogColor = base.Parameters["FogColor"];
            this._EyePosition = base.Parameters["EyePosition"];
            this._DiffuseColor = base.Parameters["DiffuseColor"];
            this._Alpha = base.Parameters["Alpha"];
            this._EmissiveColor = base.Parameters["EmissiveColor"];
            this._SpecularColor = base.Parameters["SpecularColor"];
            this._SpecularPower = base.Parameters["SpecularPower"];
            this._AmbientLightColor = base.Parameters["AmbientLightColor"];
            this._dirLight0Direction = base.Parameters["dirLight0Direction"];
            this._dirLight0DiffuseColor = base.Parameters["dirLight0DiffuseColor"];
            this._dirLight0SpecularColor = base.Parameters["dirLight0SpecularColor"];
            this._dirLight1Direction = base.Parameters["dirLight1Direction"];
            this._dirLight1DiffuseColor = base.Parameters["dirLight1DiffuseColor"];
            this._dirLight1SpecularColor = base.Parameters["dirLight1SpecularColor"];
            this._dirLight2Direction = base.Parameters["dirLight2Direction"];
            this._dirLight2DiffuseColor = base.Parameters["dirLight2DiffuseColor"];
            this._dirLight2SpecularColor = base.Parameters["dirLight2SpecularColor"];
            this._World = base.Parameters["World"];
            this._View = base.Parameters["View"];
            this._Projection = base.Parameters["Projection"];
        }

        /// <summary>
        /// Initializes a new instance of the BasicEffect class.
        /// </summary>
        /// <param name="graphicsDevice">The graphics device to use when creating the effect.</param>
        public BasicEffect(GraphicsDevice graphicsDevice) : 
                this(graphicsDevice, null) {
        }

        internal Texture2D basicTexture {
            get {
                return _basicTexture.GetValueTexture2D();
            }
            set {
                _basicTexture.SetValue(value);
            }
        }
        
        public float FogEnabled {
            get {
                return _FogEnabled.GetValueSingle();
            }
            set {
                _FogEnabled.SetValue(value);
            }
        }
        
        public float FogStart {
            get {
                return _FogStart.GetValueSingle();
            }
            set {
                _FogStart.SetValue(value);
            }
        }
        
        public float FogEnd {
            get {
                return _FogEnd.GetValueSingle();
            }
            set {
                _FogEnd.SetValue(value);
            }
        }
        
        public Vector3 FogColor {
            get {
                return _FogColor.GetValueVector3();
            }
            set {
                _FogColor.SetValue(value);
            }
        }
        
        public Vector3 EyePosition {
            get {
                return _EyePosition.GetValueVector3();
            }
            set {
                _EyePosition.SetValue(value);
            }
        }
        
        public Vector3 DiffuseColor {
            get {
                return _DiffuseColor.GetValueVector3();
            }
            set {
                _DiffuseColor.SetValue(value);
            }
        }
        
        public float Alpha {
            get {
                return _Alpha.GetValueSingle();
            }
            set {
                _Alpha.SetValue(value);
            }
        }
        
        public Vector3 EmissiveColor {
            get {
                return _EmissiveColor.GetValueVector3();
            }
            set {
                _EmissiveColor.SetValue(value);
            }
        }
        
        public Vector3 SpecularColor {
            get {
                return _SpecularColor.GetValueVector3();
            }
            set {
                _SpecularColor.SetValue(value);
            }
        }
        
        public float SpecularPower {
            get {
                return _SpecularPower.GetValueSingle();
            }
            set {
                _SpecularPower.SetValue(value);
            }
        }
        
        public Vector3 AmbientLightColor {
            get {
                return _AmbientLightColor.GetValueVector3();
            }
            set {
                _AmbientLightColor.SetValue(value);
            }
        }
        
        internal Vector3 dirLight0Direction {
            get {
                return _dirLight0Direction.GetValueVector3();
            }
            set {
                _dirLight0Direction.SetValue(value);
            }
        }
        
        internal Vector3 dirLight0DiffuseColor {
            get {
                return _dirLight0DiffuseColor.GetValueVector3();
            }
            set {
                _dirLight0DiffuseColor.SetValue(value);
            }
        }
        
        internal Vector3 dirLight0SpecularColor {
            get {
                return _dirLight0SpecularColor.GetValueVector3();
            }
            set {
                _dirLight0SpecularColor.SetValue(value);
            }
        }
        
        internal Vector3 dirLight1Direction {
            get {
                return _dirLight1Direction.GetValueVector3();
            }
            set {
                _dirLight1Direction.SetValue(value);
            }
        }
        
        internal Vector3 dirLight1DiffuseColor {
            get {
                return _dirLight1DiffuseColor.GetValueVector3();
            }
            set {
                _dirLight1DiffuseColor.SetValue(value);
            }
        }
        
        internal Vector3 dirLight1SpecularColor {
            get {
                return _dirLight1SpecularColor.GetValueVector3();
            }
            set {
                _dirLight1SpecularColor.SetValue(value);
            }
        }
        
        internal Vector3 dirLight2Direction {
            get {
                return _dirLight2Direction.GetValueVector3();
            }
            set {
                _dirLight2Direction.SetValue(value);
            }
        }
        
        internal Vector3 dirLight2DiffuseColor {
            get {
                return _dirLight2DiffuseColor.GetValueVector3();
            }
            set {
                _dirLight2DiffuseColor.SetValue(value);
            }
        }
        
        internal Vector3 dirLight2SpecularColor {
            get {
                return _dirLight2SpecularColor.GetValueVector3();
            }
            set {
                _dirLight2SpecularColor.SetValue(value);
            }
        }
        
        public Matrix World {
            get {
                return _World.GetValueMatrix();
            }
            set {
                _World.SetValue(value);
            }
        }
        
        public Matrix View {
            get {
                return _View.GetValueMatrix();
            }
            set {
                _View.SetValue(value);
            }
        }
        
        public Matrix Projection {
            get {
                return _Projection.GetValueMatrix();
            }
            set {
                _Projection.SetValue(value);
            }
        }
    }
}
