/*
 * Handbrake toggle: each press flips estadoHandBrake between 0 and 1, and Update copies it into
 * CarControl.handbrakeInput on every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class botonHandBrake : MonoBehaviour
{

    public float estadoHandBrake;
    public CarControl carControl;

    public virtual void Update()
    {
        carControl.handbrakeInput = estadoHandBrake;
    }
    public virtual void OnPress()
    {
        // Any nonzero value counts as on, so the next press sets 0.
        if (estadoHandBrake == 0)
            estadoHandBrake = 1f;
        else
            estadoHandBrake = 0;
    }
	public virtual void Main()
	{
		carControl = GameObject.Find("Player").GetComponent("CarControl") as CarControl;
	}
}
