/*
 * Thumbnail button that jumps straight to car autoNumero. It sets SelectCarCamera.carNumber,
 * restarts the CarsData refresh, opens the car panel and the general panel, and closes a list of
 * other panels.
 */
using System;
using UnityEngine;

[Serializable]
public class botonarrowMiniCars : MonoBehaviour
{

    public SelectCarCamera selectCarCamera;
    public CarsData carsData;
    public PanelsManager panelsManager;
    /// <summary>
    /// Car number this button selects, set per instance. Unlike the arrow buttons, it is written to
    /// carNumber without a range check.
    /// </summary>
    public int autoNumero;

    public virtual void OnClick()
    {
        selectCarCamera.carNumber = autoNumero;
        // Started on this component, so the refresh stops if this object is disabled or destroyed.
        StartCoroutine(carsData.Refresh());
        panelsManager.OpenPanelCars();
        panelsManager.OpenPanel();
        // The closes come after the opens, one PanelsManager call per panel. A panel added there
        // is not closed on this path unless it gets its own call here.
        panelsManager.ClosePanelNotEnough();
        panelsManager.ClosePanelGetCoins();
        panelsManager.ClosePanelSure();
        panelsManager.ClosePanelSureTunning();
        panelsManager.ClosePanelTunning();
        panelsManager.ClosePanelNotPistons();
        panelsManager.ClosePanelNeedStage();
        panelsManager.ClosePanelQuit();
        panelsManager.ClosePanelItems();
        panelsManager.ClosePanelSeassons();
        panelsManager.ClosePanelStage1();
        panelsManager.ClosePanelStage2();
        panelsManager.ClosePanelStage3();
        panelsManager.ClosePanelGoRace();
        panelsManager.ClosePanelCredits();
        panelsManager.ClosePanelNetworking();
    }
	public virtual void Main()
	{
        selectCarCamera = GameObject.Find("Main Camera").GetComponent("SelectCarCamera") as SelectCarCamera;
        carsData = GameObject.Find("Main Camera").GetComponent("CarsData") as CarsData;
        panelsManager = GameObject.Find("Main Camera").GetComponent("PanelsManager") as PanelsManager;
	}
}
