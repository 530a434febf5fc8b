/*
 * Gives typed C# access to the parameters of a compiled shader effect. InitializeComponent looks
 * up each shader parameter by name once and keeps the handle in a field. Every property then reads
 * or writes through that handle with the matching typed getter or SetValue overload. No value is
 * cached in the class itself, so a getter returns whatever the effect parameter holds at that
 * moment. InitializeComponent has to run before any property is used, since every wrapper goes
 * through the field it assigns.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Sample
{
    public partial class BasicEffect : Effect
    {
        /// <summary>
        /// Internal, so code outside this assembly cannot read or replace the texture through this
        /// wrapper.
        /// </summary>
        internal Texture2D BasicTexture
        {
            get { return _basicTexture.GetValueTexture2D(); }
            set { _basicTexture.SetValue(value); }
        }

        /// <summary>
        /// Typed as float rather than bool, so the fog switch travels to the shader as a number
        /// through GetValueSingle and the float SetValue overload.
        /// </summary>
        public float FogEnabled
        {
            get { return _FogEnabled.GetValueSingle(); }
            set { _FogEnabled.SetValue(value); }
        }

        public float FogStart
        {
            get { return _FogStart.GetValueSingle(); }
            set { _FogStart.SetValue(value); }
        }

        public float FogEnd
        {
            get { return _FogEnd.GetValueSingle(); }
            set { _FogEnd.SetValue(value); }
        }

        public Vector3 FogColor
        {
            get { return _FogColor.GetValueVector3(); }
            set { _FogColor.SetValue(value); }
        }

        /// <summary>
        /// The eye position is a plain vector passed straight to the shader; nothing here derives
        /// it from the View matrix, so keeping the two consistent is up to the caller.
        /// </summary>
        public Vector3 EyePosition
        {
            get { return _EyePosition.GetValueVector3(); }
            set { _EyePosition.SetValue(value); }
        }

        public Vector3 DiffuseColor
        {
            get { return _DiffuseColor.GetValueVector3(); }
            set { _DiffuseColor.SetValue(value); }
        }

        public float Alpha
        {
            get { return _Alpha.GetValueSingle(); }
            set { _Alpha.SetValue(value); }
        }

        public Vector3 EmissiveColor
        {
            get { return _EmissiveColor.GetValueVector3(); }
            set { _EmissiveColor.SetValue(value); }
        }

        public Vector3 SpecularColor
        {
            get { return _SpecularColor.GetValueVector3(); }
            set { _SpecularColor.SetValue(value); }
        }

        public float SpecularPower
        {
            get { return _SpecularPower.GetValueSingle(); }
            set { _SpecularPower.SetValue(value); }
        }

        public Vector3 AmbientLightColor
        {
            get { return _AmbientLightColor.GetValueVector3(); }
            set { _AmbientLightColor.SetValue(value); }
        }

        /// <summary>
        /// Each of the three directional lights exposes direction, diffuse colour and specular
        /// colour as separate internal properties, so only code inside this assembly can set them.
        /// </summary>
        internal Vector3 DirLight0Direction
        {
            get { return _dirLight0Direction.GetValueVector3(); }
            set { _dirLight0Direction.SetValue(value); }
        }

        internal Vector3 DirLight0DiffuseColor
        {
            get { return _dirLight0DiffuseColor.GetValueVector3(); }
            set { _dirLight0DiffuseColor.SetValue(value); }
        }

        internal Vector3 DirLight0SpecularColor
        {
            get { return _dirLight0SpecularColor.GetValueVector3(); }
            set { _dirLight0SpecularColor.SetValue(value); }
        }

        internal Vector3 DirLight1Direction
        {
            get { return _dirLight1Direction.GetValueVector3(); }
            set { _dirLight1Direction.SetValue(value); }
        }

        internal Vector3 DirLight1DiffuseColor
        {
            get { return _dirLight1DiffuseColor.GetValueVector3(); }
            set { _dirLight1DiffuseColor.SetValue(value); }
        }

        internal Vector3 DirLight1SpecularColor
        {
            get { return _dirLight1SpecularColor.GetValueVector3(); }
            set { _dirLight1SpecularColor.SetValue(value); }
        }

        internal Vector3 DirLight2Direction
        {
            get { return _dirLight2Direction.GetValueVector3(); }
            set { _dirLight2Direction.SetValue(value); }
        }

        internal Vector3 DirLight2DiffuseColor
        {
            get { return _dirLight2DiffuseColor.GetValueVector3(); }
            set { _dirLight2DiffuseColor.SetValue(value); }
        }

        internal Vector3 DirLight2SpecularColor
        {
            get { return _dirLight2SpecularColor.GetValueVector3(); }
            set { _dirLight2SpecularColor.SetValue(value); }
        }

        /// <summary>
        /// World, View and Projection go to the shader as three separate matrices; no combined
        /// matrix is computed here, so each must be set on its own.
        /// </summary>
        public Matrix World
        {
            get { return _World.GetValueMatrix(); }
            set { _World.SetValue(value); }
        }

        public Matrix View
        {
            get { return _View.GetValueMatrix(); }
            set { _View.SetValue(value); }
        }

        public Matrix Projection
        {
            get { return _Projection.GetValueMatrix(); }
            set { _Projection.SetValue(value); }
        }

        /// <summary>
        /// Each string must match a parameter name declared in the compiled effect. The lookup runs
        /// once here, so the property wrappers above reuse the stored handles instead of searching
        /// by name on every get or set.
        /// </summary>
        void InitializeComponent()
        {
            _basicTexture = Parameters["basicTexture"];
            _FogEnabled = Parameters["FogEnabled"];
            _FogStart = Parameters["FogStart"];
            _FogEnd = Parameters["FogEnd"];
            _FogColor = Parameters["FogColor"];
            _EyePosition = Parameters["EyePosition"];
            _DiffuseColor = Parameters["DiffuseColor"];
            _Alpha = Parameters["Alpha"];
            _EmissiveColor = Parameters["EmissiveColor"];
            _SpecularColor = Parameters["SpecularColor"];
            _SpecularPower = Parameters["SpecularPower"];
            _AmbientLightColor = Parameters["AmbientLightColor"];
            _dirLight0Direction = Parameters["dirLight0Direction"];
            _dirLight0DiffuseColor = Parameters["dirLight0DiffuseColor"];
            _dirLight0SpecularColor = Parameters["dirLight0SpecularColor"];
            _dirLight1Direction = Parameters["dirLight1Direction"];
            _dirLight1DiffuseColor = Parameters["dirLight1DiffuseColor"];
            _dirLight1SpecularColor = Parameters["dirLight1SpecularColor"];
            _dirLight2Direction = Parameters["dirLight2Direction"];
            _dirLight2DiffuseColor = Parameters["dirLight2DiffuseColor"];
            _dirLight2SpecularColor = Parameters["dirLight2SpecularColor"];
            _World = Parameters["World"];
            _View = Parameters["View"];
            _Projection = Parameters["Projection"];
        }
    }
}
