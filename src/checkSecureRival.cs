using System;
using UnityEngine;

[Serializable]
public class checkSecureRival : MonoBehaviour
{
	public checkSecureRival()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
