/*
 * Empty component: Start, Update and Main do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class checkSecureRival : MonoBehaviour
{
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
