using UnityEngine;

[System.Serializable]
public class CoinsAndXpManager : MonoBehaviour
{
	public int coins;//lo que paga esta carrera
	public int xp;
	
	/// <summary>
	/// Adds this race's coins and xp to the saved totals and saves.
	/// </summary>
	public virtual void CalcularReward() {
	PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + coins);
	PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp") + xp);
	PlayerPrefs.Save();
	}
	
	public void Main () {
	}
}
