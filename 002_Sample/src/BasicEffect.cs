/*
 * Compiles an embedded effect source once and builds effect instances from that shared bytecode.
 * Both constructors hand the bytes to the base Effect, optionally with a parameter pool, then call
 * InitializeComponent. The fields hold handles for fog, material, three directional lights and the
 * world, view and projection matrices.
 */
using Microsoft.Xna.Framework; 
using Microsoft.Xna.Framework.Graphics; 
namespace Sample
{
public partial class BasicEffect : Effect {
	/// <summary>
	/// Same as the pooled constructor with a null pool.
	/// </summary>
	public BasicEffect(GraphicsDevice graphicsDevice) 
		: this(graphicsDevice, null) 
	{
	}

	public BasicEffect(GraphicsDevice graphicsDevice, EffectPool effectPool)
		: base(graphicsDevice,effectCode,CompilerOptions.None, effectPool) 
	{
		InitializeComponent(); 
	}

	/// <summary>
	/// Static, so the source is compiled once for the type before any constructor passes it to the
	/// base, and every instance reuses the same bytes.
	/// </summary>
	private static byte[] effectCode = Effect.CompileEffectFromFile(
		typeof(BasicEffect).Assembly.GetManifestResourceStream("BasicEffect.fx"),
		null, null, CompilerOptions.None, TargetPlatform.Windows).GetEffectCode();

	EffectParameter _basicTexture;
	EffectParameter _FogEnabled;
	EffectParameter _FogStart;
	EffectParameter _FogEnd;
	EffectParameter _FogColor;
	EffectParameter _EyePosition;
	EffectParameter _DiffuseColor;
	EffectParameter _Alpha;
	EffectParameter _EmissiveColor;
	EffectParameter _SpecularColor;
	EffectParameter _SpecularPower;
	EffectParameter _AmbientLightColor;
	EffectParameter _dirLight0Direction;
	EffectParameter _dirLight0DiffuseColor;
	EffectParameter _dirLight0SpecularColor;
	EffectParameter _dirLight1Direction;
	EffectParameter _dirLight1DiffuseColor;
	EffectParameter _dirLight1SpecularColor;
	EffectParameter _dirLight2Direction;
	EffectParameter _dirLight2DiffuseColor;
	EffectParameter _dirLight2SpecularColor;
	EffectParameter _World;
	EffectParameter _View;
	EffectParameter _Projection;

}}
