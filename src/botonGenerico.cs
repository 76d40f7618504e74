/*
 * Loads the scene named by scene, either on click or through LoadLevel, which makes the same call.
 */
using System;
using UnityEngine;

[Serializable]
public class botonGenerico : MonoBehaviour
{

    public string scene;

    public virtual void OnClick()
    {
        Application.LoadLevel(scene);
    }
    public virtual void LoadLevel()
    {
        Application.LoadLevel(scene);
    }
	public virtual void Main()
	{
	}
}
