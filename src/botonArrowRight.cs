/*
 * Right arrow of the car selector. A click raises SelectCarCamera.carNumber by one, capped at
 * cantidadAutosExistentes, and restarts the CarsData refresh coroutine. On each physics step the
 * arrow's collider and sprite are turned off while the last car is shown, unless
 * PanelsManager.arrowsDisabled is set. A coroutine started in Start blinks a child sprite between
 * yellow and white.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;

[Serializable]
public class botonArrowRight : MonoBehaviour
{

    /// <summary>
    /// Highest car number. carNumber may reach it, but a click never raises it past it.
    /// </summary>
    public int cantidadAutosExistentes;
    public SelectCarCamera selectCarCamera;
    public GameObject arrowRight;
    public CarsData carsData;
    public PanelsManager panelsManager;
    public UISprite imagen;

    public virtual void Start()
    {
        StartCoroutine(Target());
    }
    public virtual void OnClick()
    {
        // Refresh starts even when the number did not change. For example, at carNumber 5 with 5
        // cars the number stays 5 but CarsData is still refreshed.
        if (selectCarCamera.carNumber < cantidadAutosExistentes)
            selectCarCamera.carNumber = selectCarCamera.carNumber + 1;
        StartCoroutine(carsData.Refresh());
    }
    public virtual void FixedUpdate()
    {
        // While arrowsDisabled is true, the collider and sprite keep whatever state they last had.
        if (panelsManager.arrowsDisabled == false)
            if (selectCarCamera.carNumber == cantidadAutosExistentes)
            {
                (arrowRight.GetComponent("BoxCollider") as BoxCollider).enabled = false;
                (arrowRight.GetComponentInChildren(typeof(UISprite)) as UISprite).enabled = false;
            }
            else
            {
                (arrowRight.GetComponent("BoxCollider") as BoxCollider).enabled = true;
                (arrowRight.GetComponentInChildren(typeof(UISprite)) as UISprite).enabled = true;
            }
    }
    public virtual IEnumerator Target()
    {
        // Runs a two-second cycle: one second, then yellow, one second, then white. Setting
        // carsData to null ends it at the next loop check.
        while (carsData != null)
        {
            yield return new WaitForSeconds(1);
            imagen.color = Color.yellow;
            yield return new WaitForSeconds(1);
            imagen.color = Color.white;
        }
    }
	public virtual void Main()
	{
        selectCarCamera = GameObject.Find("Main Camera").GetComponent("SelectCarCamera") as SelectCarCamera;
        arrowRight = GameObject.Find("ButtonArrowRight");
        carsData = GameObject.Find("Main Camera").GetComponent("CarsData") as CarsData;
        panelsManager = GameObject.Find("Main Camera").GetComponent("PanelsManager") as PanelsManager;
        // Uses the first UISprite found under this object, looked up separately from arrowRight.
        imagen = GetComponentInChildren(typeof(UISprite)) as UISprite;
	}
}
