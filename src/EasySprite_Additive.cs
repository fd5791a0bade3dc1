/*
 * Replaces the renderer's material with a new one on the Additive_EasyS2D shader and feeds it 1 -
 * _Alpha at Start and each frame, edit mode included. Removing it in the editor outside play
 * restores Sprites/Default.
 */
using UnityEngine;

[ AddComponentMenu ("Easy Sprites 2D/Additive")] 
[ExecuteInEditMode]
public class EasySprite_Additive : MonoBehaviour 
{

	Material tempMaterial;
	[ Range (0.0f, 1.0f) ]
	public float _Alpha = 1.0f;

	void  Start (){

		tempMaterial=new Material(Shader.Find("EasySprite2D/Additive_EasyS2D"));
		renderer.sharedMaterial=tempMaterial; 
		renderer.sharedMaterial.SetFloat("_Alpha",1-_Alpha);

	}
	
	void  Update (){
		
		renderer.sharedMaterial.SetFloat("_Alpha",1-_Alpha);

	}
	void OnDestroy() {
			
			
		if (!Application.isPlaying && Application.isEditor && !Application.isLoadingLevel)
		{
				
			renderer.sharedMaterial.shader = Shader.Find("Sprites/Default");
			
		}

	}

}
