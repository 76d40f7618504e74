/*
 * Holds the race's circuit name and race type; Main does nothing.
 */
using UnityEngine;

[System.Serializable]
public class LevelManager : MonoBehaviour
{
	public string circuitName;
	public string raceType;
	
	public void Main () {
	}
}
