/*
 * Draws the health and nitro bars as textures through materials whose _Cutoff value Update sets
 * from the StatusManager values. OnGUI draws only on repaint events and skips the nitro bar when
 * nitro is 1 or less.
 */
using UnityEngine;

[System.Serializable]
public class StatusBarsGui : MonoBehaviour
{

	
	
	public StatusManager statusManager;
		//caja para los sprites
	public Texture2D textureHealth;
	public Material matHealth;
	public Texture2D textureNitro;
	public Material matNitro;
	
	public float xHealth;
	public float yHealth;
	public float wHealth;
	public float hHealth;
	
	public float xNitro;
	public float yNitro;
	public float wNitro;
	public float hNitro;
	
	public virtual void OnGUI() {
	
	if(Event.current.type.Equals(EventType.Repaint)){
		// Each rect field is a divisor of the screen size: xHealth 20 on an 800-wide screen puts
		// the bar at x 40.
		Rect drawArea=new Rect(Screen.width/xHealth,Screen.height/yHealth,Screen.width/wHealth,Screen.height/hHealth);
		Graphics.DrawTexture(drawArea,textureHealth,matHealth);
	} 
	
	if(Event.current.type.Equals(EventType.Repaint)){
		if( statusManager.nitro > 1){
		Rect drawArea=new Rect(Screen.width/xNitro,Screen.height/yNitro,Screen.width/wNitro,Screen.height/hNitro);
		Graphics.DrawTexture(drawArea,textureNitro,matNitro);
		}
	} 
	}
	
	public virtual void Update() {
		// Example: health 75 of 100 gives 0.25; at full health the result is 0, which is replaced
		// by 0.02.
		float healthCutoff = 1-(statusManager.health/statusManager.maxHealth);
		if(healthCutoff>0){
		matHealth.SetFloat("_Cutoff",healthCutoff);
		}else{
		matHealth.SetFloat("_Cutoff",0.02f);
		}
		
		float nitroCutoff = 1-(statusManager.nitro/statusManager.maxNitro);
		if(nitroCutoff>0){
		matNitro.SetFloat("_Cutoff",nitroCutoff);
		}else{
		matNitro.SetFloat("_Cutoff",0.0001f);
		}
	}
	
	public void Main () {
	 	statusManager = (StatusManager)GetComponent(typeof(StatusManager));

	}
}
