/*
 * Holds a level number and rival name; the selection scene sets selectedRival.
 */
using UnityEngine;

[System.Serializable]
public class SelectLevelCamera : MonoBehaviour
{
	public int levelNumber;
	public string selectedRival;
	
	public void Main () {
	}
}
