/*
 * Ten seconds after Start, sets the minDistance of the attached engine AudioSource to 8, widening
 * the range where it plays at full volume.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Reward : MonoBehaviour
{

	public AudioSource audioMotorAI;
	public void Start () {
	StartCoroutine(Delay());
	}
	
	public virtual IEnumerator Delay() {
		yield return new WaitForSeconds(10);
		audioMotorAI.minDistance=8;
	}
	
	public void Main () {
		audioMotorAI = (AudioSource) GetComponent(typeof(AudioSource));
	}
}
