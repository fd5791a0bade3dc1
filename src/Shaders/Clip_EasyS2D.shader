Shader "EasySprite2D/Clip_EasyS2D"
{
	Properties
	{
		_MainTex ("Sprite Texture", 2D) = "white" {}
		_ClipLeft ("Clip Left", Range(0, 1)) = 1
		_ClipRight ("Clip Right", Range(0, 1)) = 1
		_ClipUp ("Clip Up", Range(0, 1)) = 1
		_ClipDown ("Clip Down", Range(0, 1)) = 1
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

			float _ClipLeft, _ClipRight, _ClipUp, _ClipDown;

			fixed4 frag (v2f i) : COLOR
			{
				// The amounts arrive inverted: a quarter clipped from the left arrives as 0.75.
				clip(float4(i.uv.x - (1 - _ClipLeft), _ClipRight - i.uv.x, _ClipUp - i.uv.y, i.uv.y - (1 - _ClipDown)));
				fixed4 c = tex2D(_MainTex, i.uv) * i.color;
				c.a *= 1 - _Alpha;
				return c;
			}
			ENDCG
		}
	}
}
