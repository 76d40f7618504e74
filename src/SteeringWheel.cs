/*
 * Turns a pointer or touch position into a steering angle in degrees around a pivot taken from a
 * RotableGui. Each frame it first sets angle from the trabado string. A mouse press or touch
 * inside a box 1.3 times the gui size then replaces that value.
 */
using UnityEngine;

[System.Serializable]
public class SteeringWheel : MonoBehaviour {
	
	public RotableGui rotableGUIScript;
	public float angle;
	public Vector2 pivotPoint;
	public Touch finger;
	
	public SteeringWheel()
	{
		pivotPoint = new Vector2(80, 80);
	}
	public virtual void  Update()
	{
		
		
		pivotPoint.x = this.rotableGUIScript.relativePosition.x;
		pivotPoint.y = -this.rotableGUIScript.relativePosition.y;
	
	
		if (string.IsNullOrEmpty(this.rotableGUIScript.trabado) )
		{
		
		// Eases toward 0. At 60 fps t is about 0.17, so an angle of 90 becomes 75.
		angle = Mathf.Lerp(angle, 0, 10*Time.deltaTime);
			
		}
		else
		if (this.rotableGUIScript.trabado == "derecha")
		{
			// Not eased over frames. At 60 fps this gives -150, and the izquierda case gives 150.
			angle = Mathf.Lerp(-180, 0, 10*Time.deltaTime);
		}
		else
		if (this.rotableGUIScript.trabado == "izquierda")
		{
			angle = Mathf.Lerp(180, 0, 10*Time.deltaTime);
		}
		
		//detect finger or mouse touch
		
		if ((Application.platform != RuntimePlatform.Android) && ( Application.platform != RuntimePlatform.IPhonePlayer ) && ( Application.platform != RuntimePlatform.WP8Player ))
		{            
		    if (Input.GetMouseButton(0) || Input.GetMouseButton(1) || Input.GetMouseButton(2))
			{
			
		    
			if(Input.mousePosition.x > 0 && Input.mousePosition.x < this.rotableGUIScript.size.x * 1.3f)			
			if(Input.mousePosition.y > 0 && Input.mousePosition.y <  this.rotableGUIScript.size.y *1.3f )
			if (Input.mousePosition.x < pivotPoint.x)
			{
			// Signed angle from straight up to the pointer, negative left of the pivot. A pointer
			// 50 units right of the pivot gives 90, and one 50 units left gives -90.
			angle = -Vector2.Angle(new Vector2(0,1), Input.mousePosition - new Vector3(pivotPoint.x, pivotPoint.y,0));
			}
			else
			{
				angle = Vector2.Angle(new Vector2(0,1), Input.mousePosition - new Vector3(pivotPoint.x, pivotPoint.y,0));
			}
		}
		}
		else
		{
          // Each touch inside the box overwrites angle, so the last one wins.
          foreach (Touch t in Input.touches)
			{
				if (t.position.x > 0 && t.position.x < this.rotableGUIScript.size.x * 1.3f)			
					if(t.position.y > 0 && t.position.y <  this.rotableGUIScript.size.y *1.3f )
						if (t.position.x < pivotPoint.x)
					{
						angle = -Vector2.Angle(new Vector2(0,1), t.position - pivotPoint);
					}
					else
					{
						angle = Vector2.Angle(new Vector2(0,1), t.position - pivotPoint );
					}
			}
		}
		
		
	}
	
	public virtual void  Main()
	{
		this.rotableGUIScript = (RotableGui) GetComponent(typeof(RotableGui));
	
	}
}
