using UnityEngine;
using System.Collections;

[System.Serializable]
public class CarsData : MonoBehaviour
{
	public SelectCarCamera selectCarCamera;
	public UILabel labelCar;
	public string[] cars;
	
	public CarsData()
	{
		// The order cargaPlayerPref sets them up in; carNumber counts from 1.
		cars = new string[] {"500abarth", "MiniCooper", "BMW135i", "Fiesta", "911GT3"};
	}
	
	public void Start () {
	StartCoroutine(Refresh());
	}
	
	/// <summary>
	/// Selects car number carNumber and shows its saved cost and HP.
	/// </summary>
	public virtual IEnumerator Refresh() {
	selectCarCamera.selectedCar = cars[selectCarCamera.carNumber - 1];
	labelCar.text = PlayerPrefs.GetString(selectCarCamera.selectedCar + "Cost") + " - " + PlayerPrefs.GetFloat(selectCarCamera.selectedCar + "HP") + " HP";
	yield break;
	}
	
	public void Main () {
	selectCarCamera = (SelectCarCamera)GetComponent(typeof(SelectCarCamera));
	labelCar = (UILabel)GameObject.Find("LabelCar").GetComponent(typeof(UILabel));
	}
}
