using UnityEngine;


[System.Serializable]
public class SwitchSound : MonoBehaviour 
{
	/// <summary>
	/// Index 0 is the Valvatro track, index 1 is JRTen; other circuits keep the clip already set.
	/// </summary>
	public AudioClip[] myAudioClip;
	public LevelManager levelManager;
	public virtual void  Start()
	{
		if (levelManager.circuitName == "JRTen")
		this.audio.clip = myAudioClip[1];
		
		else
		if (levelManager.circuitName == "Valvatro")
		this.audio.clip = myAudioClip[0];
		
	}
	
	public virtual void  Main()
	{
		levelManager =(LevelManager) GameObject.Find("LevelManager").GetComponent(typeof(LevelManager));
	}
}
