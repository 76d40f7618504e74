/*
 * Left arrow of the car selector. A click lowers SelectCarCamera.carNumber by one, stopping at 1,
 * and restarts the CarsData refresh coroutine. On each physics step the arrow's collider and
 * sprite are turned off while car 1 is shown, unless PanelsManager.arrowsDisabled is set. A
 * coroutine started in Start blinks a child sprite between yellow and white.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;

[Serializable]
public class botonarrowLeft : MonoBehaviour
{

    public SelectCarCamera selectCarCamera;
    public GameObject arrowLeft;
    public CarsData carsData;
    public PanelsManager panelsManager;
    public UISprite imagen;

    public virtual void Start()
    {
        StartCoroutine(Target());
    }
    public virtual void OnClick()
    {
        // Car numbers start at 1. At 1 the number stays the same, but Refresh still starts.
        if (selectCarCamera.carNumber > 1)
            selectCarCamera.carNumber = selectCarCamera.carNumber - 1;
        StartCoroutine(carsData.Refresh());
    }
    public virtual void FixedUpdate()
    {
        // While arrowsDisabled is true, the collider and sprite keep their last state.
        if (panelsManager.arrowsDisabled == false)
            if (selectCarCamera.carNumber == 1)
            {
                (arrowLeft.GetComponent("BoxCollider") as BoxCollider).enabled = false;
                (arrowLeft.GetComponentInChildren(typeof(UISprite)) as UISprite).enabled = false;
            }
            else
            {
                (arrowLeft.GetComponent("BoxCollider") as BoxCollider).enabled = true;
                (arrowLeft.GetComponentInChildren(typeof(UISprite)) as UISprite).enabled = true;
            }
    }
    public virtual IEnumerator Target()
    {
        // Two-second cycle: yellow after one second, white after the next. Setting carsData to
        // null ends it at the next loop check.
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
        arrowLeft = GameObject.Find("ButtonArrowLeft");
        carsData = GameObject.Find("Main Camera").GetComponent("CarsData") as CarsData;
        panelsManager = GameObject.Find("Main Camera").GetComponent("PanelsManager") as PanelsManager;
        // Uses the first UISprite found under this object, looked up separately from arrowLeft.
        imagen = GetComponentInChildren(typeof(UISprite)) as UISprite;
	}
}
