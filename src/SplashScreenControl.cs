/*
 * Runs a timed splash. After 4 s it disables panelPulsar, 1 s later it enables panelIXVARO, and 3
 * s after that FixedUpdate fades the panel at 0.7 alpha per second, taking about 1.4 s from 1 to
 * 0.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SplashScreenControl : MonoBehaviour 
{
	public UIPanel panelIXVARO;
	public UIPanel panelPulsar;
	public bool fadeOut;
	
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(4);
		this.panelPulsar.enabled = false;
		yield return new WaitForSeconds(1);
		this.panelIXVARO.enabled = true;
		yield return new WaitForSeconds(3);
		this.fadeOut = true;
	}
	
	public virtual void  FixedUpdate()
	{
		if ( fadeOut )
			panelIXVARO.alpha = panelIXVARO.alpha - 0.7f*Time.deltaTime;
	}
	
	public virtual void  Main()
	{
	}
}
