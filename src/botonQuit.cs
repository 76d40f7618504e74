/*
 * On press, waits 0.2 seconds of scaled time and then calls Application.Quit, which has no effect
 * in the editor.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;

[Serializable]
public class botonQuit : MonoBehaviour
{

    public virtual IEnumerator OnPress()
    {
        yield return new WaitForSeconds(0.2f);
        Application.Quit();
    }
	public virtual void Main()
	{
	}
}
