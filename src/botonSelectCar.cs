/*
 * Confirms the car shown by SelectCarCamera. On mouse release it plays a sound, saves selectedCar
 * to PlayerPrefs, hides the go-race button, and replaces the car panels with the seasons panel.
 */
using System;
using UnityEngine;

[Serializable]
public class botonSelectCar : MonoBehaviour
{

    public SelectCarCamera selectCarCamera;
    public PanelsManager panelsManager;
    public GameObject botonGoRaceCar;
    public AudioSource sound;

    public virtual void OnMouseUp()
    {
        sound.Play();
        PlayerPrefs.SetString("selectedCar", selectCarCamera.selectedCar);
        PlayerPrefs.Save();
        // Once inactive, BotonGoRaceCar can no longer be found by GameObject.Find, so a later Main
        // call would leave botonGoRaceCar null.
        botonGoRaceCar.SetActive(false);
        panelsManager.ClosePanelCars();
        panelsManager.ClosePanel();
        panelsManager.OpenPanelSeassons();
    }
	public virtual void Main()
	{
        selectCarCamera = GameObject.Find("Main Camera").GetComponent("SelectCarCamera") as SelectCarCamera;
        panelsManager = GameObject.Find("Main Camera").GetComponent("PanelsManager") as PanelsManager;
        botonGoRaceCar = GameObject.Find("BotonGoRaceCar");
        sound = GameObject.Find("TypeWritter").GetComponent("AudioSource") as AudioSource;
	}
}
