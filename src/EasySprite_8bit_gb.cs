/*
 * Gives this object's renderer its own material on the 8BitGB_EasyS2D shader. It copies the
 * inspector sliders into it on Start and every Update, so edits show live in edit mode too. Alpha
 * is sent inverted as 1 - _Alpha, and _Offset feeds the shader property _Offset2.
 */
using UnityEngine;

[ExecuteInEditMode]
[ AddComponentMenu ("Easy Sprites 2D/8 Bits - GB")]

public class EasySprite_8bit_gb : MonoBehaviour 
{

	Material tempMaterial;
	[ Range (0.0f, 1.0f) ]
	public float _Alpha = 1.0f;

	[ Range (0.0f, 10.0f) ]
	public float _Size = 1.0f;
	[ Range (0.0f, 10.0f) ]
	public float _Offset = 1.0f;

	void  Start (){

		tempMaterial=new Material(Shader.Find("EasySprite2D/8BitGB_EasyS2D"));
		renderer.sharedMaterial=tempMaterial; 
		renderer.sharedMaterial.SetFloat("_Alpha",1-_Alpha);
		renderer.sharedMaterial.SetFloat("_Size",_Size);
		
		renderer.sharedMaterial.SetFloat("_Offset2",_Offset);

	}
	
	void  Update (){
						

		renderer.sharedMaterial.SetFloat("_Alpha",1-_Alpha);
		renderer.sharedMaterial.SetFloat("_Size",_Size);
		
		renderer.sharedMaterial.SetFloat("_Offset2",_Offset);

	}
	void OnDestroy() {
			
			
		// Only when the component is removed in the editor, outside play mode and level loading,
		// does the material fall back to the Sprites/Default shader.
		if (!Application.isPlaying && Application.isEditor && !Application.isLoadingLevel)
		{
				
			renderer.sharedMaterial.shader = Shader.Find("Sprites/Default");
			
		}

	}

}
