/*
 * Holds the chosen car's number, counted from 1, and its name, which CarsData sets.
 */
using UnityEngine;

[System.Serializable]
public class SelectCarCamera : MonoBehaviour
{
	public int carNumber;
	public string selectedCar;
	
	public SelectCarCamera()
	{
		carNumber = 1;
	}
	
	public void Main () {
	}
}
