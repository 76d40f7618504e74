/*
 * A component whose only member is an empty Main method.
 */
using UnityEngine;


[System.Serializable]
public class TriggerRigidBody : MonoBehaviour 
{
	public virtual void  Main()
	{
	}
}
