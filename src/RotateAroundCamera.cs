/*
 * Orbits this object around the target's position about the world up axis at 70 degrees per
 * second, independent of frame rate.
 */
using UnityEngine;

[System.Serializable]
public class RotateAroundCamera : MonoBehaviour
{
	public Transform target;
	
	public virtual void Update() {
		transform.RotateAround(target.transform.position, Vector3.up, 70*Time.deltaTime);
	}
	
	public void Main () {
	}
}
