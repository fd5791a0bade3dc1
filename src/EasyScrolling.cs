/*
 * Scrolls this object's children as one block inside a world-space rectangle, ClickableView. Each
 * frame Update measures the children's extent and turns mouse movement into the offset vector.
 * This applies only during a press that began inside the rectangle. The transform is then placed
 * at its start position shifted by that offset. On release with elasticity on, an axis past its
 * limits is flagged in _result and eased back over later frames; with elasticity off, offset is
 * clamped every frame. OnDrawGizmosSelected outlines both areas in the scene view.
 */
using UnityEngine;

[ExecuteInEditMode]
public class EasyScrolling : MonoBehaviour
{
	
	public Rect ClickableView;
	//Area of the clickable Scrolling
	
	private Rect contentView=new Rect();
	///Area of the images of the Content
	
	
	//position
	private Vector3 initPosition;
	//position inital of the script gameobject
	private Vector3 _lastMousePosition;
	//last position of the mouse
	
	private Vector2 _distance;
	//distance
	private Vector2 _result;
	/////class result
	
	//boolean
	private bool _insideOfZone=false;
	//the mouse is inside of area

	public Vector2 offset=new Vector2(0,0);
	//offset of movement
	
	public bool elasticity=true;
	//bool of elasticity
	private float elasticityVelocity=8;
	//velocity of elasticity
	
	public bool EnableHorizontalScrolling=true;
	//Enable horizontal scrolling
	public bool EnableVerticalScrolling=true;
	//enable vertical scrolling
	
	public float ContentWidth = 1;
	public float ContentHeight = 1;


	
	///Draw of lines area
	private void RectangleGizmo(Rect rect, Color color)
	{
		// Draws the four edges in the XY plane at z = 0, whatever the object's depth.
		Gizmos.color=color;
		Gizmos.DrawLine(new Vector3( rect.x , rect.y),new Vector3(rect.x+rect.width,rect.y) );
		   
		Gizmos.DrawLine(new Vector3( rect.x , rect.y+rect.height),new Vector3(rect.x+rect.width,rect.y+rect.height) );
		   
		Gizmos.DrawLine(new Vector3( rect.x , rect.y),new Vector3(rect.x,rect.y+rect.height) );
		   
		Gizmos.DrawLine(new Vector3( rect.x+rect.width , rect.y),new Vector3(rect.x+rect.width,rect.y+rect.height) );
	}
	

	void OnDrawGizmosSelected()
	{
		RectangleGizmo(ClickableView,Color.blue);
		RectangleGizmo(contentView,Color.green);
		
	}
	
	void Start ()
	{

		// Captured once; Update sets the position to this base plus the offset every frame, so
		// later moves of the object are overwritten.
		initPosition=transform.position;
		_lastMousePosition= Vector3.zero;
		_result=Vector2.zero;

		ContentWidth = GetParentSizeX(gameObject);
		ContentHeight = GetParentSizeY(gameObject);
	}

	/// <summary>
	/// Span of the children: distance between the leftmost and rightmost child positions plus half
	/// of each of those two children's local X scale, e.g. children at x 0 and 4 with scale 2 give
	/// 4 + 1 + 1 = 6. GetChild(1) requires at least two children.
	/// </summary>
	float GetParentSizeX(GameObject gameObjectParent)
	{
		GameObject childWithLesserX;
		GameObject childWithGreaterX;
		childWithLesserX = gameObjectParent.transform.GetChild(0).gameObject;
		childWithGreaterX = gameObjectParent.transform.GetChild(1).gameObject;

		float retorno = 0;
		foreach(Transform child in gameObjectParent.transform)
		{
			if(child.transform.position.x<childWithLesserX.transform.position.x)
			{
				childWithLesserX = child.gameObject;
			}
			else if(child.transform.position.x>childWithGreaterX.transform.position.x)
			{
				childWithGreaterX = child.gameObject;
			}
		}
		if(childWithLesserX != null && childWithGreaterX != null &&childWithLesserX != childWithGreaterX)
		retorno = (childWithGreaterX.transform.position.x-childWithLesserX.transform.position.x) + (childWithGreaterX.gameObject.transform.localScale.x/2 + childWithLesserX.gameObject.transform.localScale.x/2);
		Debug.Log("Parent Size: " + retorno);
		return retorno;
	}

	/// <summary>
	/// Same measurement along Y.
	/// </summary>
	float GetParentSizeY(GameObject gameObjectParent)
	{
		GameObject childWithLesserY;
		GameObject childWithGreaterY;
		childWithLesserY = gameObjectParent.transform.GetChild(0).gameObject;
		childWithGreaterY = gameObjectParent.transform.GetChild(1).gameObject;
		
		float retorno = 0;
		foreach(Transform child in gameObjectParent.transform)
		{
			if(child.transform.position.y<childWithLesserY.transform.position.y)
			{
				childWithLesserY = child.gameObject;
			}
			else if(child.transform.position.y>childWithGreaterY.transform.position.y)
			{
				childWithGreaterY = child.gameObject;
			}
		}
		if(childWithLesserY != null && childWithGreaterY != null &&childWithLesserY != childWithGreaterY)
			retorno = (childWithGreaterY.transform.position.y-childWithLesserY.transform.position.y) + (childWithGreaterY.gameObject.transform.localScale.y/2 + childWithLesserY.gameObject.transform.localScale.y/2);
		Debug.Log("Parent Size: " + retorno);
		return retorno;
	}

	void Update ()
	{
		
		// Re-measured every frame, so children moved at runtime change the scroll limits.
		ContentWidth = GetParentSizeX(gameObject);
		ContentHeight = GetParentSizeY(gameObject);
		Vector3 mousePos=Camera.main.ScreenToWorldPoint(Input.mousePosition);
		
		
		// Dragging is armed only by a press that starts inside ClickableView; the flag stays set
		// until release even if the pointer leaves.
		if(ClickableView.Contains(new Vector2(mousePos.x, mousePos.y)))
		{
			if(Input.GetMouseButtonDown(0))
			{
				_insideOfZone=true;		
			}
		}
		
		
		// Zeroing a locked axis keeps its mouse delta at 0, so a drag never changes that offset.
		if(!EnableHorizontalScrolling)
			mousePos.x=0;
		if(!EnableVerticalScrolling)
			mousePos.y=0;
		
		
		ClickableView.width=Mathf.Abs(ClickableView.width);
		ClickableView.height=Mathf.Abs(ClickableView.height);
		
		
		// Content no wider than the view takes the view's width, which makes the limit
		// contentView.width - ClickableView.width zero, and the axis is locked.
		if(ContentWidth<=ClickableView.width)
		{
			ContentWidth=ClickableView.width;
			mousePos.x=0;
		}
		
		if(ContentHeight<=ClickableView.height)
		{
			ContentHeight=ClickableView.height;
			mousePos.y=0;
		}
		
		contentView.width=ContentWidth;
		contentView.height=ContentHeight;
		
		contentView.x=ClickableView.x-offset.x;
		// With zero offset the content's top edge meets the view's top edge; offset.x shifts it
		// left and offset.y up, matching the final transform move.
		contentView.y=ClickableView.y+(ClickableView.height-contentView.height)+offset.y;
		
		
		if(Input.GetMouseButtonDown(0))
		{
			Debug.Log("test");
			// Only records the starting point; movement is applied from the next held frame on.
			_lastMousePosition=mousePos;					
		}
		else if(Input.GetMouseButton(0)&&_insideOfZone)
		{
			if(_lastMousePosition.x!=mousePos.x)
			{
				_distance.x=mousePos.x-_lastMousePosition.x;
				
				// Signs mirror the final position formula: moving the mouse right 0.5 lowers
				// offset.x by 0.5 and moves the object right 0.5, so the content follows the
				// pointer.
				offset.x-=_distance.x;
			}
			
			if(_lastMousePosition.y!=mousePos.y)
			{
				_distance.y=mousePos.y-_lastMousePosition.y;
				
				offset.y+=_distance.y;
			}
			
			_lastMousePosition=mousePos;
		}
		else if(Input.GetMouseButtonUp(0))
		{
			_insideOfZone=false;
			
			if(mousePos.x-_lastMousePosition.x==0)
			{
				_distance.x=0;
			}
			
			if(mousePos.y-_lastMousePosition.y==0)
			{
				_distance.y=0;
			}
			
			_result=Vector2.zero;
			
			// Flags each axis beyond a limit: -1 at or below 0, +1 at or past content size minus
			// view size; the branches below ease it back on later frames.
			if(elasticity)
			{
				
				if(offset.x <= 0.0f)
				{
					_result.x=-1;
				}
				else if(offset.x >= contentView.width - ClickableView.width)
				{
					_result.x=1;
				}
				
				if(offset.y >= contentView.height - ClickableView.height)
				{
					_result.y=1;
				}
				else if(offset.y <= 0.0f)
				{
					_result.y=-1;
				}
				
				
			}
			

		}
		
		else if(_result.x < 0)
		{
			
			// X easing runs only on frames with no press, hold or release, since it belongs to the
			// mouse branch chain.
			const float Constraint =  0.0f;
			// The step is the remaining gap times elasticityVelocity times frame time, so the
			// spring slows near the limit: a gap of 2 at 60 fps moves about 2*8/60 ≈ 0.27.
			offset.x = Mathf.MoveTowards( offset.x, Constraint,Mathf.Abs(Constraint - offset.x)*elasticityVelocity*Time.deltaTime);
			
			// The 0.1 margin ends the slow approach by snapping to the limit and clearing the
			// flag.
			if(offset.x >= -0.1f)
			{
				_result.x=0;
				offset.x=Constraint;
				
			}
		}
		else if(_result.x > 0)
		{
			
			float Constraint =  contentView.width - ClickableView.width;
			offset.x = Mathf.MoveTowards( offset.x, Constraint,Mathf.Abs(Constraint - offset.x)*elasticityVelocity*Time.deltaTime);
			
			if(offset.x <= Constraint + 0.1f)
			{
				_result.x=0;
				offset.x=Constraint;
			}
			
		}
		
		// Y easing is a separate if, so it also runs on frames with mouse activity.
		if(_result.y < 0)
		{
			
			const float Constraint =  0;
			offset.y = Mathf.MoveTowards( offset.y, Constraint,Mathf.Abs(Constraint - offset.y)*elasticityVelocity*Time.deltaTime);
			
			if(offset.y >= -0.1f)
			{
				_result.y=0;
				offset.y=Constraint;
			}
		}
		else if(_result.y > 0)
		{
			
			float Constraint =  contentView.height - ClickableView.height;
			offset.y = Mathf.MoveTowards( offset.y, Constraint,Mathf.Abs(Constraint - offset.y)*elasticityVelocity*Time.deltaTime);
			
			if(offset.y <= Constraint + 0.1f)
			{
				_result.y=0;
				offset.y=Constraint;
			}
		}

		// Without elasticity, any overshoot is removed on the same frame.
		if(!elasticity)
		{
			if(offset.x <= 0.0f)
			{
				offset.x=0;
			}
			else if(offset.x >= contentView.width - ClickableView.width)
			{
				offset.x=contentView.width - ClickableView.width;
			}
			
			if(offset.y <= 0.0f)
			{
				offset.y=0;
			}
			else if(offset.y >= contentView.height - ClickableView.height)
			{
				offset.y=contentView.height - ClickableView.height;
			}
		}


		// X is negated to match how offset.x was accumulated.
		transform.position=initPosition+new Vector3(-offset.x,offset.y);
	}
}
