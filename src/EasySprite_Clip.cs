/*
 * Gives the renderer a new material on the Clip_EasyS2D shader and pushes the four clip sliders
 * and alpha to it at Start and every frame, including in edit mode.
 */
using UnityEngine;

[ ExecuteInEditMode]
[ AddComponentMenu ("Easy Sprites 2D/Clipping")]
public class EasySprite_Clip : MonoBehaviour 
{

	[Range (0.0f, 1.0f) ] 
	public float _ClipLeft;
	[Range (0.0f, 1.0f) ] 
	public float _ClipRight;
	[Range (0.0f, 1.0f) ] 
	public float _ClipUp;
	[Range (0.0f, 1.0f) ] 
	public float _ClipDown;
	
	Material tempMaterial;	[ Range (0.0f, 1.0f) ]
	public float _Alpha = 1.0f;
	


	void  Start (){
		tempMaterial=new Material(Shader.Find("EasySprite2D/Clip_EasyS2D"));
		renderer.sharedMaterial=tempMaterial; 

		// Each value is sent inverted, so a slider at 0.25 reaches the shader as 0.75 and a slider
		// at 0 as 1.
		renderer.sharedMaterial.SetFloat("_ClipLeft",1-_ClipLeft);
		renderer.sharedMaterial.SetFloat("_ClipRight",1-_ClipRight);
		renderer.sharedMaterial.SetFloat("_ClipUp",1-_ClipUp);
		renderer.sharedMaterial.SetFloat("_ClipDown",1-_ClipDown);

		renderer.sharedMaterial.SetFloat("_Alpha",1-_Alpha);
	}
	
	void  Update (){
				

		renderer.sharedMaterial.SetFloat("_Alpha",1-_Alpha);
		renderer.sharedMaterial.SetFloat("_ClipLeft",1-_ClipLeft);
		renderer.sharedMaterial.SetFloat("_ClipRight",1-_ClipRight);
		renderer.sharedMaterial.SetFloat("_ClipUp",1-_ClipUp);
		renderer.sharedMaterial.SetFloat("_ClipDown",1-_ClipDown);
	}
	void OnDestroy() {
			
			
		// Restores Sprites/Default only when the component is removed in the editor outside play
		// mode and not during a level load.
		if (!Application.isPlaying && Application.isEditor && !Application.isLoadingLevel)
		{
				
			renderer.sharedMaterial.shader = Shader.Find("Sprites/Default");
			
		}

	}
	
}
