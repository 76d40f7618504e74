/*
 * Nitro toggle: each press flips estadoNitro. On every frame, Update sets StatusManager.isBoosting
 * only while the toggle is on, nitro is above 1, and nitro is installed.
 */
using System;
using UnityEngine;

[Serializable]
public class botonNitro : MonoBehaviour
{

    public bool estadoNitro;
    public StatusManager statusManager;
    public PanelsManagerInGame panelsManagerInGame;

    public virtual void Update()
    {
        if (estadoNitro && statusManager.nitro > 1 && statusManager.isNitroInstalled)
            statusManager.isBoosting = true;
        else
            statusManager.isBoosting = false;
        // While the toggle stays on and nitro is not installed, a new OpenPanelNoNitro coroutine
        // starts on every frame until the button is pressed again.
        if (estadoNitro && statusManager.isNitroInstalled == false)
            StartCoroutine(panelsManagerInGame.OpenPanelNoNitro());
        if (statusManager.nitro <= 1)
            statusManager.isBoosting = false;
    }
    public virtual void OnPress()
    {
        if (!estadoNitro)
            estadoNitro = true;
        else
            estadoNitro = false;
    }
	public virtual void Main()
	{
        statusManager = GameObject.Find("LevelManager").GetComponent("StatusManager") as StatusManager;
        panelsManagerInGame = GameObject.Find("LevelManager").GetComponent("PanelsManagerInGame") as PanelsManagerInGame;
	}
}
