// Shared by the EasySprite2D shaders: a sprite's vertex colour and uv, its texture, and the alpha
// that each component sends inverted (1 - slider).
#include "UnityCG.cginc"

sampler2D _MainTex;
float _Alpha;

struct appdata
{
	float4 vertex : POSITION;
	float4 color : COLOR;
	float2 uv : TEXCOORD0;
};

struct v2f
{
	float4 pos : SV_POSITION;
	fixed4 color : COLOR;
	float2 uv : TEXCOORD0;
};

v2f vert (appdata v)
{
	v2f o;
	o.pos = mul(UNITY_MATRIX_MVP, v.vertex);
	o.color = v.color;
	o.uv = v.uv;
	return o;
}
