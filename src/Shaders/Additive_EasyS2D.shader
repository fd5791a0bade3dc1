Shader "EasySprite2D/Additive_EasyS2D"
{
	Properties
	{
		_MainTex ("Sprite Texture", 2D) = "white" {}
		_Alpha ("Alpha", Range(0, 1)) = 0
	}

	SubShader
	{
		Tags { "Queue"="Transparent" "RenderType"="Transparent" }
		Cull Off
		ZWrite Off
		Blend SrcAlpha One

		Pass
		{
			CGPROGRAM
			#pragma vertex vert
			#pragma fragment frag
			#include "EasyS2D.cginc"

			fixed4 frag (v2f i) : COLOR
			{
				fixed4 c = tex2D(_MainTex, i.uv) * i.color;
				c.a *= 1 - _Alpha;
				return c;
			}
			ENDCG
		}
	}
}
