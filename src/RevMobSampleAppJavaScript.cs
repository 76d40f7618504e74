/*
 * Starts an ad session in Start and shows a fullscreen ad at most once per component. When an ad
 * fails, is clicked or is closed, it moves on to the next scene chosen by loadWhat.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class RevMobSampleAppJavaScript : MonoBehaviour
{
	
	/// <summary>
	/// Filled in Awake, which runs before Start hands it to RevMob.Start.
	/// </summary>
	Dictionary<string, string> APP_IDS = new Dictionary<string, string>();
	RevMob revmob;
	RevMobBanner banner;
	public int numberloco=0;
	public string loadWhat;
	public botonGenerico loadSceneJava;
	
	public virtual void Awake() {
		APP_IDS["Android"] = "YOUR_ANDROID_APP_ID";
		APP_IDS["IOS"]     = "YOUR_IOS_APP_ID";
		
	}
	
	public void Start () {
		Debug.Log("[RevMob Sample App - JavaScript] Starting Session");
		revmob = RevMob.Start(APP_IDS, "RevMobGO");
		if(revmob!=null)revmob.SetTimeoutInSeconds(5);
	}
	
	public virtual void ShowFullScreen() {
		numberloco++;
		// numberloco counts calls: the first raises it to 1 and shows an ad, and the second makes
		// it 2 and shows nothing.
		if(numberloco<2){
		RevMobFullscreen fs = revmob.CreateFullscreen();
		fs.Show();}

	}
	
	public virtual void LinkRevMob() {
		RevMobLink link = revmob.CreateAdLink();
		link.Open();
	}
	
	public virtual void AdDidReceive (object adUnitType) {
		Debug.Log("[RevMob Sample App - JavaScript] Ad did received");
	}
	
	public virtual void AdDidFail (object adUnitType) {
		Debug.Log("[RevMob Sample App - JavaScript] Ad did fail");
		// Only "menu" and "game" lead anywhere; any other loadWhat leaves the player on the
		// current scene.
		if(loadWhat=="menu"){
		Application.LoadLevel("selectCar");
		}else if(loadWhat=="game"){
		loadSceneJava.LoadLevel();
		}
	}
	
	public virtual void AdDisplayed (object adUnitType) {
		Debug.Log("[RevMob Sample App - JavaScript] Ad displayed");
	}
	
	public virtual void UserClickedInTheAd (object adUnitType) {
		Debug.Log("[RevMob Sample App - JavaScript] Ad clicked");
		if(loadWhat=="menu"){
		Application.LoadLevel("selectCar");
		}else if(loadWhat=="game"){
		loadSceneJava.LoadLevel();
		}
	}
	
	public virtual void UserClosedTheAd (object adUnitType) {
		Debug.Log("[RevMob Sample App - JavaScript] Ad closed");
		if(loadWhat=="menu"){
		Application.LoadLevel("selectCar");
		}else if(loadWhat=="game"){
		loadSceneJava.LoadLevel();}
	}
	

	public void Main () {
		// loadSceneJava is set only when a ButtonRace object exists; otherwise it keeps its
		// previous value.
		if(GameObject.Find("ButtonRace"))loadSceneJava = (botonGenerico) GameObject.Find("ButtonRace").GetComponent(typeof(botonGenerico));

		}
}
