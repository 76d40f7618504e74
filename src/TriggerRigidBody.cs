using UnityEngine;


[System.Serializable]
public class TriggerRigidBody : MonoBehaviour 
{
	/// <summary>
	/// Has no behaviour of its own.
	/// </summary>
	public TriggerRigidBody()
	{
	}
	public virtual void  Main()
	{
	}
}
