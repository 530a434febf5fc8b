// The effect that both parts' BasicEffect wrap: each property sets the parameter of its own name.
// The camera that a whole frame shares is declared shared: effects built on one EffectPool hold it once.

texture basicTexture;
sampler basicSampler = sampler_state
{
    Texture = <basicTexture>;
    MinFilter = Linear;
    MagFilter = Linear;
    MipFilter = Linear;
};

float FogEnabled;
float FogStart;
float FogEnd;
float3 FogColor;

shared float3 EyePosition;

float3 DiffuseColor;
float Alpha;
float3 EmissiveColor;
float3 SpecularColor;
float SpecularPower;

float3 AmbientLightColor;

float3 dirLight0Direction;
float3 dirLight0DiffuseColor;
float3 dirLight0SpecularColor;

float3 dirLight1Direction;
float3 dirLight1DiffuseColor;
float3 dirLight1SpecularColor;

float3 dirLight2Direction;
float3 dirLight2DiffuseColor;
float3 dirLight2SpecularColor;

float4x4 World;
shared float4x4 View;
shared float4x4 Projection;

struct VertexShaderInput
{
    float4 Position : POSITION0;
    float3 Normal : NORMAL0;
    float2 TexCoord : TEXCOORD0;
};

struct VertexShaderOutput
{
    float4 Position : POSITION0;
    float2 TexCoord : TEXCOORD0;
    float3 Normal : TEXCOORD1;
    float3 WorldPosition : TEXCOORD2;
    float FogFactor : TEXCOORD3;
};

VertexShaderOutput VertexShaderFunction(VertexShaderInput input)
{
    VertexShaderOutput output;
    float4 worldPosition = mul(input.Position, World);
    output.Position = mul(mul(worldPosition, View), Projection);
    output.TexCoord = input.TexCoord;
    output.Normal = mul(input.Normal, (float3x3)World);
    output.WorldPosition = worldPosition.xyz;
    float fog = (distance(worldPosition.xyz, EyePosition) - FogStart) / (FogEnd - FogStart);
    output.FogFactor = saturate(fog) * FogEnabled;
    return output;
}

void AddDirectionalLight(float3 direction, float3 diffuseColor, float3 specularColor, float3 normal, float3 toEye,
                         inout float3 diffuse, inout float3 specular)
{
    float3 toLight = -normalize(direction);
    float amount = saturate(dot(normal, toLight));
    diffuse += diffuseColor * amount;
    specular += specularColor * pow(saturate(dot(normal, normalize(toLight + toEye))), SpecularPower) * (amount > 0);
}

float4 PixelShaderFunction(VertexShaderOutput input) : COLOR0
{
    float3 normal = normalize(input.Normal);
    float3 toEye = normalize(EyePosition - input.WorldPosition);
    float3 diffuse = AmbientLightColor;
    float3 specular = 0;
    AddDirectionalLight(dirLight0Direction, dirLight0DiffuseColor, dirLight0SpecularColor, normal, toEye, diffuse, specular);
    AddDirectionalLight(dirLight1Direction, dirLight1DiffuseColor, dirLight1SpecularColor, normal, toEye, diffuse, specular);
    AddDirectionalLight(dirLight2Direction, dirLight2DiffuseColor, dirLight2SpecularColor, normal, toEye, diffuse, specular);
    float4 texel = tex2D(basicSampler, input.TexCoord);
    float3 color = texel.rgb * (diffuse * DiffuseColor + EmissiveColor) + specular * SpecularColor;
    return float4(lerp(color, FogColor, input.FogFactor), texel.a * Alpha);
}

technique BasicEffect
{
    pass Pass0
    {
        VertexShader = compile vs_3_0 VertexShaderFunction();
        PixelShader = compile ps_3_0 PixelShaderFunction();
    }
}
