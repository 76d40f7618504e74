/*
 * Draws a steering wheel with immediate-mode GUI and turns it into steering input. OnGUI copies
 * the negated angle of the SteeringWheel component, refusing any jump of more than 180 degrees
 * from the previous value, and draws the car's texture rotated by that angle. FixedUpdate divides
 * the angle by a divisor picked from the saved sensitivity and writes the result to
 * CarControl.steerInput. Start picks the texture and computes the layout once through
 * UpdateSettings.
 */
using System;
using UnityEngine;

[System.Serializable]
public class RotableGui : MonoBehaviour
{
	public SteeringWheel steeringWheelScript;
	public CarControl carControl;
	public string selectedCarPlayer;
	public Texture2D volanteFiesta;
	public Texture2D volante500Abarth;
	public Texture2D volanteBMW135i;
	public Texture2D volanteMiniCooper;
	public Texture2D volanteGT3;
	public Texture2D texture;
	public Color color;
	public float angle;
	public Vector2 size;
	public float sensivity;
	public AlignmentScreenpoint ScreenpointToAlign;// = AlignmentScreenpoint.TopLeft;
	public Vector2 relativePosition;// = new Vector2(0, 0);
	private Vector2 pos;
	private Rect rect;
    private Vector2 pivot;
	/// <summary>
	/// Set to "derecha" or "izquierda" on a call whose jump was refused, and null otherwise.
	/// </summary>
	public string trabado;
	
	public RotableGui(){
		color=Color.white;
		size = new Vector2(50, 50);
		ScreenpointToAlign = AlignmentScreenpoint.TopLeft;
		relativePosition = new Vector2(0, 0);
		pos = new Vector2(0, 0);
		trabado = String.Empty;
	}
	
	public void Start () {
		sensivity = PlayerPrefs.GetFloat("Sensivity");
		selectedCarPlayer= PlayerPrefs.GetString("selectedCar");
		// If the saved car matches none of these names, texture keeps its inspector value.
		if(selectedCarPlayer=="500abarth"){texture=volante500Abarth;volanteBMW135i=null;volanteFiesta=null;volante500Abarth=null;volanteMiniCooper=null;volanteGT3=null;}
		if(selectedCarPlayer=="BMW135i") {texture=volanteBMW135i;volanteFiesta=null;volante500Abarth=null;volanteBMW135i=null;volanteMiniCooper=null;volanteGT3=null;}
		if(selectedCarPlayer=="Fiesta")  {texture=volanteFiesta; volante500Abarth=null;volanteBMW135i=null;volanteFiesta=null;volanteMiniCooper=null;volanteGT3=null;}
		if(selectedCarPlayer=="MiniCooper")  {texture=volanteMiniCooper; volante500Abarth=null;volanteBMW135i=null;volanteFiesta=null;volanteMiniCooper=null;volanteGT3=null;}
		if(selectedCarPlayer=="911GT3")  {texture=volanteGT3; volante500Abarth=null;volanteBMW135i=null;volanteFiesta=null;volanteMiniCooper=null;}
		UpdateSettings();
		this.transform.localScale = new Vector3(0,0,0);
	}
	
	/// <summary>
	/// A lower sensitivity picks a larger divisor: angle 90 gives −0.5 at sensitivity 1 and −0.225
	/// at 0. A value other than the six listed leaves steerInput at its last value.
	/// </summary>
	public virtual void FixedUpdate() {
		//angle -(180) izq; angle 0 centro; angle 180 derecha
		if(sensivity==1) carControl.steerInput = angle/(-180) ;//normal
		else if(sensivity==0.8f) carControl.steerInput = angle/(-230);
		else if(sensivity==0.6f) carControl.steerInput = angle/(-280);
		else if(sensivity==0.4f) carControl.steerInput = angle/(-320);
		else if(sensivity==0.2f) carControl.steerInput = angle/(-360);
		else if(sensivity==0) carControl.steerInput = angle/(-400);//maxima	
	}
	
	 public virtual void UpdateSettings() {
        Vector2 globalPosition = new Vector2(0, 0);
        switch (ScreenpointToAlign) {
            case AlignmentScreenpoint.TopLeft:
                globalPosition = new Vector2(0, 0);
                break;
            case AlignmentScreenpoint.TopMiddle:
                globalPosition = new Vector2(Screen.width / 2, 0);
                break;
            case AlignmentScreenpoint.TopRight:
                globalPosition = new Vector2(Screen.width, 0);
                break;
            case AlignmentScreenpoint.LeftMiddle:
                globalPosition = new Vector2(0, Screen.height / 2);
                break;
            case AlignmentScreenpoint.RightMiddle:
                globalPosition = new Vector2(Screen.width, Screen.height / 2);
                break;
            case AlignmentScreenpoint.BottomLeft:
                globalPosition = new Vector2(0, Screen.height);
                break;
            case AlignmentScreenpoint.BottomMiddle:
                globalPosition = new Vector2(Screen.width / 2, Screen.height);
                break;
            case AlignmentScreenpoint.BottomRight:
                globalPosition = new Vector2(Screen.width, Screen.height);
                break;
            default:
                break;
        }
		// Screen.width is an int, so this divides as integers: a width of 800 gives 102400/480 =
		// 213. The wheel is square, and its offset is 133 right and 133 up, since GUI y grows
		// downward; with BottomLeft on an 800×480 screen the centre lands at (133, 347).
		this.size.x = Screen.width*128/480;
		this.size.y= this.size.x*128/128;
		this.relativePosition.x=Screen.width*80/480;
		this.relativePosition.y=-this.relativePosition.x*128/128;
        this.pos = globalPosition + this.relativePosition;
        // The rect is centred on pos, so the pivot equals pos and the wheel turns about its own
        // centre.
        this.rect = new Rect(this.pos.x - this.size.x * 0.5f, this.pos.y - this.size.y * 0.5f, this.size.x, this.size.y);
        this.pivot = new Vector2(this.rect.xMin + this.rect.width * 0.5f, this.rect.yMin + this.rect.height * 0.5f);
    }
	
	
	
	public virtual void OnGUI() {
	float previousAngle=angle;
	angle=-steeringWheelScript.angle;
	trabado=null;
	// Example: a previous angle of 170 and a new one of −175 give a drop of 345, so the new angle
	// is refused and trabado becomes "derecha"; the next check then sees no change.
	if((previousAngle-angle)<=180){
	}else{
		trabado="derecha";
		angle=previousAngle;
	}
	
	if((angle-previousAngle)<=180){
	}else{
		trabado="izquierda";
		angle=previousAngle;
	}
	
	
	// Outside the editor the layout keeps the values from Start, so later screen-size changes are
	// not picked up.
	if (Application.isEditor) UpdateSettings();
	// The GUI matrix is restored after drawing so the rotation does not carry over to later GUI
	// calls.
	var unrotatedMatrix = GUI.matrix;
	GUIUtility.RotateAroundPivot(-angle, this.pivot);
	GUI.color = color;
	GUI.DrawTexture(this.rect, this.texture);
	GUI.matrix = unrotatedMatrix;
	
	
	}
	
	public void Main () {
	steeringWheelScript = (SteeringWheel)GetComponent(typeof(SteeringWheel));
	carControl = (CarControl) GameObject.Find("Player").GetComponent(typeof(CarControl));

	}
}
