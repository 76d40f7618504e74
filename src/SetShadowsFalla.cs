/*
 * Measures the frame rate with and without shadows on one light, stores the result in PlayerPrefs
 * and then loads the selectCar scene. Start launches two coroutines. inicio sets start after 3 s.
 * Update then averages one updateInterval with shadows, turns them off, averages a second window
 * without them and sets them back to Hard. Blink flashes guiInfo in parallel. inicio compares the
 * two averages 15 s later, so both windows must finish within that time.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SetShadowsFalla : MonoBehaviour 
{
	/// <summary>
	/// Length in seconds of each measurement window. The constructor's 0.5 is only a default that a
	/// serialized value can replace.
	/// </summary>
	public float updateInterval;
	private float accum;
	private int frames; 
	private float timeleft; 
	public float fpsNoShadows;
	public float fpsWithShadows;
	public Light luz;
	public bool start;
	public UILabel guiInfo;
	public UILabel guiNoShadows;
	public UILabel guiWithShadows;
	
	public SetShadowsFalla()
	{
		updateInterval = 0.5f;
	}
	
	public virtual void  Start()
	{
		timeleft = updateInterval; 
		 
		StartCoroutine_Auto(inicio());
		StartCoroutine_Auto(Blink());
	}
	
	public virtual void  Update()
	{
		if ( start )
		{
			
			timeleft -= Time.deltaTime;
			// Adds the per-frame rate scaled by timeScale. With 0.02 s frames at timeScale 1, each
			// frame adds 50, and accum/frames gives the running average of 50.
			accum += Time.timeScale/Time.deltaTime;
			++frames;
			
			fpsWithShadows = accum/frames;
			
			guiWithShadows.text = "FPS with Shadows " + fpsWithShadows;

			// At the end of the window the counters reset and shadows are switched off, so the
			// following frames fall into the else branch.
			if( timeleft <= 0.0f )
			{
				timeleft = updateInterval;
				accum = 0;
				frames = 0;
				start = false;
				luz.shadows = LightShadows.None;
			}
		}
		
		else
		if ( luz.shadows == LightShadows.None)
		{
		// Runs whenever start is false and the light has no shadows. Once this window ends the
		// shadows become Hard, after which neither branch runs again.
		timeleft -= Time.deltaTime;
			accum += Time.timeScale/Time.deltaTime;
			++frames;
				fpsNoShadows = accum/frames;
				guiNoShadows.text = "FPS no Shadows " + fpsNoShadows;
			if( timeleft <= 0.0f )
			{
				timeleft = updateInterval;
				accum = 0;
				frames = 0;
				luz.shadows = LightShadows.Hard;

			}
		}
	}		
	
	public virtual IEnumerator  inicio()
	{
		yield return new WaitForSeconds(3);
		start = true;
	yield return new WaitForSeconds(15f);	
		
		// Shadows stay on when the shadowed rate is at least 70% of the unshadowed one. At 60 fps
		// without shadows the bar is 42, so 45 passes and 40 fails.
		if (fpsWithShadows >= fpsNoShadows * 0.7f )
		{
			PlayerPrefs.SetString("shadows", "on");
			PlayerPrefs.SetString("shadowstest", "done");
			PlayerPrefs.Save();
		}
		
		else
		{
			PlayerPrefs.SetString("shadows", "off");
			PlayerPrefs.SetString("shadowstest", "done");
			PlayerPrefs.Save();

		}
		

		Application.LoadLevel("selectCar");
	}
	
	
	
	public virtual IEnumerator Blink()
	{
		// Turns the label off and on fourteen times in one-second steps, about 28 s in all, and
		// ends with it enabled.
		yield return new WaitForSeconds(1);
	
	this.guiInfo.enabled = false;
	yield return new WaitForSeconds(1);
	this.guiInfo.enabled = true;
	yield return new WaitForSeconds(1);
	
	this.guiInfo.enabled = false;
	yield return new WaitForSeconds(1);
	this.guiInfo.enabled = true;
	yield return new WaitForSeconds(1);
	
	this.guiInfo.enabled = false;
	yield return new WaitForSeconds(1);
	this.guiInfo.enabled = true;
	yield return new WaitForSeconds(1);
	
	this.guiInfo.enabled = false;
	yield return new WaitForSeconds(1);
	this.guiInfo.enabled = true;
	yield return new WaitForSeconds(1);
	
	this.guiInfo.enabled = false;
	yield return new WaitForSeconds(1);
	this.guiInfo.enabled = true;
	yield return new WaitForSeconds(1);
	
	this.guiInfo.enabled = false;
	yield return new WaitForSeconds(1);
	this.guiInfo.enabled = true;
	yield return new WaitForSeconds(1);
	
	this.guiInfo.enabled = false;
	yield return new WaitForSeconds(1);
	this.guiInfo.enabled = true;
	yield return new WaitForSeconds(1);
	
	this.guiInfo.enabled = false;
	yield return new WaitForSeconds(1);
	this.guiInfo.enabled = true;
	yield return new WaitForSeconds(1);
	
	this.guiInfo.enabled = false;
	yield return new WaitForSeconds(1);
	this.guiInfo.enabled = true;
	yield return new WaitForSeconds(1);
	
	this.guiInfo.enabled = false;
	yield return new WaitForSeconds(1);
	this.guiInfo.enabled = true;
	yield return new WaitForSeconds(1);
	
	this.guiInfo.enabled = false;
	yield return new WaitForSeconds(1);
	this.guiInfo.enabled = true;
	yield return new WaitForSeconds(1);
	
	this.guiInfo.enabled = false;
	yield return new WaitForSeconds(1);
	this.guiInfo.enabled = true;
	yield return new WaitForSeconds(1);
	
	this.guiInfo.enabled = false;
	yield return new WaitForSeconds(1);
	this.guiInfo.enabled = true;
	yield return new WaitForSeconds(1);
	
	this.guiInfo.enabled = false;
	yield return new WaitForSeconds(1);
	this.guiInfo.enabled = true;
	}	
	
	public virtual void  Main()
	{
		// Finds the light by its scene object name. Update reads luz.shadows on every frame where
		// start is false.
		luz = (Light)GameObject.Find("Directional light").GetComponent(typeof(Light));
	}
}
