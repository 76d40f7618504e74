/*
 * Switches the in-game UI screens on and off. Each screen has an Open and a Close method that flip
 * the enabled flag of its UIPanel together with the BoxColliders of its buttons, so a hidden
 * screen's buttons also drop out of raycasts. Start leaves only the steering-selection screen
 * open, and callers open the HUD, pause, results, reward and death screens later. Two coroutines
 * show short timed popups, one of them with a blinking sprite and a sound. Main fills every
 * reference by looking up scene objects by name.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PanelsManagerInGame : MonoBehaviour
{
	/// <summary>
	/// Screens toggled by the Open and Close methods; only their enabled flag changes, and the
	/// objects themselves stay active.
	/// </summary>
	public UIPanel panelHud;
	public UIPanel panelPause;
	public UIPanel panelResults;
	public UIPanel panelReward;
	public UIPanel panelNoNitro;
	public UIPanel panelDiff;
	public UIPanel panelDie;
	public UIPanel panelLoading;
	public UIPanel panelSelectDir;
	public UIPanel panelTimeOut;
	
	public RotableGui volanteGUI;
	/// <summary>
	/// Touch areas of the driving controls, enabled and disabled as a group with panelHud.
	/// </summary>
	public BoxCollider acelerador;
	public BoxCollider freno;
	public BoxCollider handBrake;
	public BoxCollider nitroButton;
	public BoxCollider pauseButton;
	public BoxCollider shiftGear;
	
	public BoxCollider buttonMainMenu;
	public BoxCollider buttonRestartPause;
	public BoxCollider buttonResume;
	
	public BoxCollider popupListCamera;
	
	public BoxCollider buttonNext;
	
	public BoxCollider buttonHome;
	public BoxCollider buttonRestart;
	
	public BoxCollider buttonMainMenuDie;
	public BoxCollider buttonRestartPauseDie;
	
	public BoxCollider buttonLeft;
	public BoxCollider buttonRight;
	public BoxCollider buttonVolantin;
	public BoxCollider buttonCloseSelectDir;
	
	public BoxCollider sliderSensivity;
	
	public UISprite noNitro;
	/// <summary>
	/// Each on or off phase of the blink lasts blinkTime seconds, so the whole sequence takes 8 ×
	/// blinkTime. With 0.1 that is 0.8 s, inside the 1.5 s the panel stays open, while 0.25 runs 2
	/// s and keeps toggling the sprite after the panel has closed.
	/// </summary>
	public float blinkTime;//tiempo de parpadeo
	public AudioSource nitroNotInstalledAudio;
	
	/// <summary>
	/// All referenced fields must already be assigned, since a null one throws here and stops the
	/// remaining calls. The NoNitro, Diff, Die, Loading and TimeOut panels are not touched, so they
	/// keep whatever state the scene gives them.
	/// </summary>
	public void Start () {
	ClosePanelPause();
	ClosePanelHud();
	ClosePanelResults();
	ClosePanelReward();
	OpenPanelSelectDir();
	}
	
	/// <summary>
	/// The wheel is turned off whatever steering mode is saved; OpenPanelHud decides whether it
	/// comes back.
	/// </summary>
	public virtual void ClosePanelHud() {
	panelHud.enabled=false;
	volanteGUI.enabled=false;
	acelerador.enabled=false;
	freno.enabled=false;
	handBrake.enabled=false;
	nitroButton.enabled=false;
	pauseButton.enabled=false;
	shiftGear.enabled=false;
	}
	
	public virtual void OpenPanelHud() {
	panelHud.enabled=true;
	// Only the exact saved value "volante" turns the wheel on; any other value or a missing key
	// leaves it as it was, which after ClosePanelHud means off.
	if(PlayerPrefs.GetString("Direccion")=="volante")volanteGUI.enabled=true;
	acelerador.enabled=true;
	freno.enabled=true;
	handBrake.enabled=true;
	nitroButton.enabled=true;
	pauseButton.enabled=true;
	shiftGear.enabled=true;
	}
	
	public virtual void ClosePanelPause() {
	panelPause.enabled=false;
	buttonMainMenu.enabled=false;
	buttonRestartPause.enabled=false;
	buttonResume.enabled=false;
	popupListCamera.enabled=false;
	}
	
	public virtual void OpenPanelPause() {
	panelPause.enabled=true;
	buttonMainMenu.enabled=true;
	buttonRestartPause.enabled=true;
	buttonResume.enabled=true;
	popupListCamera.enabled=true;
	}
	
	public virtual void ClosePanelResults() {
	panelResults.enabled=false;
	buttonNext.enabled=false;
	}
	
	public virtual void OpenPanelResults() {
	panelResults.enabled=true;
	buttonNext.enabled=true;
	}
	
	public virtual void ClosePanelReward() {
	panelReward.enabled=false;
	buttonHome.enabled=false;
	buttonRestart.enabled=false;
	}
	
	public virtual void OpenPanelReward() {
	panelReward.enabled=true;
	buttonHome.enabled=true;
	buttonRestart.enabled=true;
	}
	
	public virtual void ClosePanelNoNitro() {
	panelNoNitro.enabled=false;
	}
	
	/// <summary>
	/// Has to be run through StartCoroutine, because calling it directly only creates the iterator.
	/// The enabled check makes repeat requests do nothing while the popup is showing, so the sound
	/// is not replayed and no second blink starts; once the 1.5 s wait ends, the panel can be
	/// opened again.
	/// </summary>
	public virtual IEnumerator OpenPanelNoNitro() {
		if(panelNoNitro.enabled==false){
		nitroNotInstalledAudio.Play();
		panelNoNitro.enabled=true;        //enables the panel...
		// Started as its own coroutine so the blinking runs alongside the 1.5 s wait instead of
		// delaying it.
		StartCoroutine( BlinkNoNitro()); // starts a coroutine that will blink the symbol (as defined by the BlinkNoNitro function


		yield return new WaitForSeconds(1.5f); // waits for one and a half seconds
		panelNoNitro.enabled=false;  // and disables the panel again
	}}
	 
	public virtual IEnumerator BlinkNoNitro() {
		noNitro.enabled=true; // blinks the symbol (on/off) four times
		yield return new WaitForSeconds(blinkTime);
		noNitro.enabled=false;
		yield return new WaitForSeconds(blinkTime);
		noNitro.enabled=true;
		yield return new WaitForSeconds(blinkTime);
		noNitro.enabled=false;
		yield return new WaitForSeconds(blinkTime);
		noNitro.enabled=true;
		yield return new WaitForSeconds(blinkTime);
		noNitro.enabled=false;
		yield return new WaitForSeconds(blinkTime);
		noNitro.enabled=true;
		yield return new WaitForSeconds(blinkTime);
		noNitro.enabled=false;
		yield return new WaitForSeconds(blinkTime);
	}

	public virtual IEnumerator OpenPanelDiff() {
		// Not shown over the results or death screen. Calls are not guarded against each other: a
		// second call during the two seconds starts another timer, and whichever timer finishes
		// first hides the panel.
		if(panelResults.enabled==false && panelDie.enabled==false){
		panelDiff.enabled=true; // enables the panel...

		yield return new WaitForSeconds(2); // waits for two seconds
		panelDiff.enabled=false;}  // and disables the panel again
	}
	
	public virtual void ClosePanelDie() {
	panelDie.enabled=false;
	buttonMainMenuDie.enabled=false;
	buttonRestartPauseDie.enabled=false;
	}
	
	public virtual void OpenPanelDie() {
	panelDie.enabled=true;
	buttonMainMenuDie.enabled=true;
	buttonRestartPauseDie.enabled=true;
	}
	
	public virtual void ClosePanelSelectDir() {
	panelSelectDir.enabled=false;
	buttonRight.enabled=false;
	buttonLeft.enabled=false;
	buttonVolantin.enabled=false;
	buttonCloseSelectDir.enabled=false;
	sliderSensivity.enabled=false;
	}
	
	public virtual void OpenPanelSelectDir() {
	panelSelectDir.enabled=true;
	buttonRight.enabled=true;
	buttonLeft.enabled=true;
	buttonVolantin.enabled=true;
	buttonCloseSelectDir.enabled=true;
	sliderSensivity.enabled=true;
	}
	
	public virtual void OpenPanelTimeOut() {
	panelTimeOut.enabled=true;
	}
	
	public virtual void ClosePanelTimeOut() {
	panelTimeOut.enabled=false;
	}
	
	public virtual void OpenPanelLoading() {
	panelLoading.enabled=true;
	}
	/// <summary>
	/// Fills each field with GameObject.Find and GetComponent using the exact scene object names.
	/// Find only sees active objects and returns null otherwise, so a renamed or inactive object
	/// makes that line throw and leaves the later fields unset.
	/// </summary>
	public void Main () {
	panelHud = (UIPanel)GameObject.Find("Panel HUD").GetComponent(typeof(UIPanel));
	panelPause = (UIPanel)GameObject.Find("Panel Pause").GetComponent(typeof(UIPanel));
	panelResults = (UIPanel)GameObject.Find("Panel Results").GetComponent(typeof(UIPanel));
	panelReward = (UIPanel)GameObject.Find("Panel Reward").GetComponent(typeof(UIPanel));
	panelNoNitro = (UIPanel)GameObject.Find("PanelNoNitro").GetComponent(typeof(UIPanel));
	panelDiff = (UIPanel)GameObject.Find("PanelDiff").GetComponent(typeof(UIPanel));
	panelDie = (UIPanel)GameObject.Find("Panel Die").GetComponent(typeof(UIPanel));
	panelLoading = (UIPanel)GameObject.Find("PanelLoading").GetComponent(typeof(UIPanel));
	panelSelectDir = (UIPanel)GameObject.Find("PanelSelectDir").GetComponent(typeof(UIPanel));
	panelTimeOut = (UIPanel)GameObject.Find("PanelTimeOut").GetComponent(typeof(UIPanel));
	
	volanteGUI = (RotableGui)GameObject.Find("Volante GUI").GetComponent(typeof(RotableGui));
	acelerador = (BoxCollider)GameObject.Find("acelerador").GetComponent(typeof(BoxCollider));
	freno = (BoxCollider)GameObject.Find("freno").GetComponent(typeof(BoxCollider));
	handBrake = (BoxCollider)GameObject.Find("handBrake").GetComponent(typeof(BoxCollider));
	nitroButton = (BoxCollider)GameObject.Find("nitroButton").GetComponent(typeof(BoxCollider));
	pauseButton = (BoxCollider)GameObject.Find("pauseButton").GetComponent(typeof(BoxCollider));
	shiftGear = (BoxCollider)GameObject.Find("shiftGear").GetComponent(typeof(BoxCollider));
	
	buttonMainMenu = (BoxCollider)GameObject.Find("ButtonMainMenu").GetComponent(typeof(BoxCollider));
	buttonRestartPause = (BoxCollider)GameObject.Find("ButtonRestartPause").GetComponent(typeof(BoxCollider));
	buttonResume = (BoxCollider)GameObject.Find("ButtonResume").GetComponent(typeof(BoxCollider));
	
	popupListCamera = (BoxCollider)GameObject.Find("PopupListCamera").GetComponent(typeof(BoxCollider));
	
	buttonNext = (BoxCollider)GameObject.Find("ButtonNext").GetComponent(typeof(BoxCollider));
	
	buttonHome = (BoxCollider)GameObject.Find("ButtonHome").GetComponent(typeof(BoxCollider));
	buttonRestart = (BoxCollider)GameObject.Find("ButtonRestart").GetComponent(typeof(BoxCollider));
	
	buttonMainMenuDie = (BoxCollider)GameObject.Find("ButtonMainMenuDie").GetComponent(typeof(BoxCollider));
	buttonRestartPauseDie = (BoxCollider)GameObject.Find("ButtonRestartPauseDie").GetComponent(typeof(BoxCollider));
	
	buttonLeft = (BoxCollider)GameObject.Find("ButtonLeft").GetComponent(typeof(BoxCollider));
	buttonRight = (BoxCollider)GameObject.Find("ButtonRight").GetComponent(typeof(BoxCollider));
	buttonVolantin = (BoxCollider)GameObject.Find("ButtonVolantin").GetComponent(typeof(BoxCollider));
	// The close button of the selection screen is found under the name "ButtonClose".
	buttonCloseSelectDir = (BoxCollider)GameObject.Find("ButtonClose").GetComponent(typeof(BoxCollider));
	
	sliderSensivity = (BoxCollider)GameObject.Find("SliderSensivity").GetComponent(typeof(BoxCollider));
	
	noNitro = (UISprite)GameObject.Find("NoNitro").GetComponent(typeof(UISprite));
	nitroNotInstalledAudio = (AudioSource)GameObject.Find("NitroNotInstalled").GetComponent(typeof(AudioSource));
	
	}
}
