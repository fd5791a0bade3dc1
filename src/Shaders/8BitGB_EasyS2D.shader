Shader "EasySprite2D/8BitGB_EasyS2D"
{
	Properties
	{
		_MainTex ("Sprite Texture", 2D) = "white" {}
		_Size ("Pixel Size", Range(0, 10)) = 1
		_Offset2 ("Brightness", Range(0, 10)) = 1
		_Alpha ("Alpha", Range(0, 1)) = 0
	}

	SubShader
	{
		Tags { "Queue"="Transparent" "RenderType"="Transparent" }
		Cull Off
		ZWrite Off
		Blend SrcAlpha OneMinusSrcAlpha

		Pass
		{
			CGPROGRAM
			#pragma vertex vert
			#pragma fragment frag
			#include "EasyS2D.cginc"

			float4 _MainTex_TexelSize;
			float _Size, _Offset2;

			fixed4 frag (v2f i) : COLOR
			{
				// Snapped to cells _Size texels wide, as big pixels.
				float2 uv = i.uv;
				if (_Size > 1)
				{
					float2 cell = _MainTex_TexelSize.xy * _Size;
					uv = (floor(uv / cell) + 0.5) * cell;
				}
				fixed4 c = tex2D(_MainTex, uv) * i.color;

				// The brightness, scaled, cut into the four greens of an early handheld's screen.
				float shade = saturate(dot(c.rgb, float3(0.299, 0.587, 0.114)) * _Offset2);
				fixed3 green = shade < 0.25 ? fixed3(0.06, 0.22, 0.06) : shade < 0.5 ? fixed3(0.19, 0.38, 0.19) : shade < 0.75 ? fixed3(0.55, 0.67, 0.06) : fixed3(0.61, 0.74, 0.06);
				return fixed4(green, c.a * (1 - _Alpha));
			}
			ENDCG
		}
	}
}
