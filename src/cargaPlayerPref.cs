/*
 * Sets up saved game data in PlayerPrefs when the loader scene starts, then moves to the next
 * scene. Start checks whether the notFirstBoot key exists. On a first run it writes car ownership,
 * controls, coins, xp and each car's stats through SetCarDefaults. On later runs it only fills in
 * missing keys and rewrites a few fixed values. Both paths save, wait, and then run a coroutine
 * that messages the Main Camera and loads a scene, timed by the internet and unityAdsReady flags
 * that the public setters change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class cargaPlayerPref : MonoBehaviour
{
	public bool firstBoot;

	public bool internet;

	public bool unityAdsReady;

	public virtual IEnumerator Start()
	{
		// Only the key's presence counts, not its value, so the 0 stored on first boot still marks
		// every later boot.
		if (PlayerPrefs.HasKey("notFirstBoot"))
		{
			firstBoot = false;
			// Saves that already exist but lack 911GT3 keys get that car's defaults here without
			// touching the other cars.
			if (!PlayerPrefs.HasKey("911GT3Owned"))
			{
				PlayerPrefs.SetString("911GT3Owned", "no");
				SetCarDefaults("911GT3", "u$s 6", 381f, 12.8f, 6.5f, 1.5f, 2);
			}
			if (!PlayerPrefs.HasKey("Sensivity"))
			{
				PlayerPrefs.SetFloat("Sensivity", 0.4f);
			}
			if (!PlayerPrefs.HasKey("Direccion"))
			{
				PlayerPrefs.SetString("Direccion", "arrows");
			}
			// These values are rewritten on every later boot, so changes made to them at runtime
			// do not survive a restart.
			PlayerPrefs.SetString("mainMenuTransition", "yes");
			PlayerPrefs.SetString("internet", "no");
			PlayerPrefs.SetString("500abarthCost", "u$s 1,00");
			PlayerPrefs.SetString("MiniCooperCost", "u$s 3");
			PlayerPrefs.SetString("BMW135iCost", "u$s 5");
			PlayerPrefs.SetString("FiestaCost", "u$s 7");
			PlayerPrefs.Save();
			yield return new WaitForSeconds(9.5f);
			StartCoroutine_Auto(LoadMenu());
		}
		else
		{
			PlayerPrefs.SetString("500abarthOwned", "yes");
			PlayerPrefs.SetString("MiniCooperOwned", "no");
			PlayerPrefs.SetString("BMW135iOwned", "no");
			PlayerPrefs.SetString("FiestaOwned", "no");
			PlayerPrefs.SetString("911GT3Owned", "no");
			PlayerPrefs.SetString("selectedCar", "500abarth");
			PlayerPrefs.SetString("Direccion", "arrows");
			PlayerPrefs.SetFloat("Sensivity", 0.4f);
			SetCarDefaults("500abarth", "u$s 1,00", 160f, 8f, 4.5f, 2.07f, 0);
			SetCarDefaults("MiniCooper", "u$s 3", 175f, 9f, 5f, 2.07f, 0);
			SetCarDefaults("BMW135i", "u$s 5", 306f, 11.5f, 5.5f, 2.07f, 2);
			SetCarDefaults("Fiesta", "u$s 7", 300f, 14.8f, 7.9f, 1f, 1);
			SetCarDefaults("911GT3", "u$s 6", 381f, 12.8f, 6.5f, 1.5f, 2);
			PlayerPrefs.SetInt("notFirstBoot", 0);
			PlayerPrefs.SetString("internet", "no");
			PlayerPrefs.SetString("music", "on");
			PlayerPrefs.SetString("mainMenuTransition", "yes");
			PlayerPrefs.SetInt("coins", 0);
			PlayerPrefs.SetInt("xp", 0);
			PlayerPrefs.Save();
			yield return new WaitForSeconds(9.5f);
			StartCoroutine_Auto(LoadShadowsDetect());
		}
	}

	/// <summary>
	/// Keys are the car name joined to a suffix, e.g. "BMW135i"+"HP" gives "BMW135iHP" = 306. Each
	/// call sets all 16 upgrade levels to 0, so calling it for a car already in the save wipes that
	/// car's progress.
	/// </summary>
	private void SetCarDefaults(string car, string cost, float hp, float motorMax, float performancePeak, float brakeForceFactor, int traction)
	{
		string[] upgrades = new string[]
		{
			"Nitro", "Tires", "Shield", "Turbo", "Pistons", "Flywheel", "Exhaust", "Chip",
			"Camshaft", "Lightening", "SuspensionHeight", "SuspensionStiffness", "Brakes", "ABS", "TC", "ESP"
		};
		PlayerPrefs.SetString(car + "Cost", cost);
		PlayerPrefs.SetFloat(car + "HP", hp);
		PlayerPrefs.SetFloat(car + "motorMax", motorMax);
		PlayerPrefs.SetFloat(car + "motorPerformancePeak", performancePeak);
		PlayerPrefs.SetFloat(car + "brakeForceFactor", brakeForceFactor);
		foreach (string upgrade in upgrades)
		{
			PlayerPrefs.SetInt(car + upgrade, 0);
		}
		PlayerPrefs.SetInt(car + "Traction", traction);
	}

	/// <summary>
	/// This flag and unityAdsReady start as false and are read only by the two loading coroutines.
	/// </summary>
	public virtual void InternetFail()
	{
		internet = false;
	}

	public virtual void InternetReady()
	{
		internet = true;
	}

	public virtual void UnityAdsReady()
	{
		unityAdsReady = true;
	}

	public virtual IEnumerator LoadMenu()
	{
		GameObject.Find("Main Camera").SendMessage("CheckUnityAdsStart");
		yield return new WaitForSeconds(0.2f);
		// With internet false the scene loads after 0.2 s. Only when internet is true and ads are
		// not ready is there an extra 4 s wait, and the scene loads after that anyway.
		if (unityAdsReady || !internet)
		{
			Application.LoadLevel("selectCar");
		}
		else
		{
			Debug.Log("retrying connect UNITY ADS");
			yield return new WaitForSeconds(4f);
			Application.LoadLevel("selectCar");
		}
	}

	/// <summary>
	/// Same logic as LoadMenu but loads ShadowsDetect; it is used only on the first boot.
	/// </summary>
	public virtual IEnumerator LoadShadowsDetect()
	{
		GameObject.Find("Main Camera").SendMessage("CheckUnityAdsStart");
		yield return new WaitForSeconds(0.2f);
		if (unityAdsReady || !internet)
		{
			Application.LoadLevel("ShadowsDetect");
		}
		else
		{
			Debug.Log("retrying connect UNITY ADS");
			yield return new WaitForSeconds(4f);
			Application.LoadLevel("ShadowsDetect");
		}
	}

	public virtual void Main()
	{
	}
}
