/*
 * Gear lever button: a click plays the shift sound and flips isReverse.
 */
using System;
using UnityEngine;

[Serializable]
public class botonPalancaCambio : MonoBehaviour
{

    public bool isReverse;
    public UISprite uiSpriteForward;
    public UISprite uiSpriteReverse;
    public AudioSource sound;

    /// <summary>
    /// The sprites are set from the flag on every frame rather than in OnClick, so a change to
    /// isReverse made anywhere also shows here.
    /// </summary>
    public virtual void Update()
    {
        if (isReverse == false)
        {
            uiSpriteForward.enabled = true;
            uiSpriteReverse.enabled = false;
        }
        else
        {
            uiSpriteForward.enabled = false;
            uiSpriteReverse.enabled = true;
        }
    }
    public virtual void OnClick()
    {
        // The sound plays on every click, before the flip, in either direction.
        sound.Play();
        if (isReverse == false)
            isReverse = true;
        else
            isReverse = false;

    }
	public virtual void Main()
	{
        uiSpriteForward = GameObject.Find("ShiftForward").GetComponent("UISprite") as UISprite;
        uiSpriteReverse = GameObject.Find("ShiftReverse").GetComponent("UISprite") as UISprite;
        sound = GameObject.Find("GearShiftSound").GetComponent("AudioSource") as AudioSource;
	}
}
