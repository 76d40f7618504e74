/*
 * Shows labelTimeOut for one second and hides it for one second, repeating while the LevelManager
 * race type is timeTrial. The check repeats every two seconds; any other type at start leaves the
 * label untouched.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TiltTimeOut : MonoBehaviour 
{
	public UILabel labelTimeOut;
	public LevelManager levelManager;
	public virtual void  Start()
	{
		StartCoroutine_Auto(Tilt());
	}
	
	public virtual IEnumerator Tilt()
	{
		while (levelManager.raceType == "timeTrial")
		{
		    yield return new WaitForSeconds(1);
			this.labelTimeOut.enabled = true;
			yield return new WaitForSeconds(1);
			this.labelTimeOut.enabled = false;
		}

	}
	
	public virtual void  Main()
	{
		labelTimeOut = (UILabel) this.GetComponentInChildren(typeof(UILabel));	
		levelManager =(LevelManager) GameObject.Find("LevelManager").GetComponent(typeof(LevelManager));
	}
}
