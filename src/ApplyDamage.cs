using UnityEngine;

[System.Serializable]
public class ApplyDamage : MonoBehaviour
{
	public float fragilidad;
	public StatusManager statusManager;
	
	public ApplyDamage()
	{
		fragilidad = 1;
	}
	
	/// <summary>
	/// A hit takes its speed times fragilidad from health; at 0 the car dies once.
	/// </summary>
	public virtual void OnCollisionEnter(Collision collision) {
	statusManager.health = statusManager.health - collision.relativeVelocity.magnitude * fragilidad;
	if(statusManager.health <= 0){
		statusManager.health = 0;
		if(statusManager.isAlive){
		statusManager.isAlive = false;
		StartCoroutine(statusManager.Die());
		}
	}
	}
	
	public void Main () {
	statusManager = (StatusManager)GameObject.Find("LevelManager").GetComponent(typeof(StatusManager));
	}
}
