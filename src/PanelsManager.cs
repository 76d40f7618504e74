/*
 * Shows and hides the car selection scene's panels by setting each UIPanel's enabled flag, and
 * hides the two car arrows. Main fills every field by finding objects by name, and the engine runs
 * it on the script's first frame, so any call before then meets null fields. Find returns only
 * active objects, so each panel and arrow must exist and be active at that point. ClosePanelCars
 * and OpenPanelCars also set arrowsDisabled, which the arrow scripts read.
 */
using UnityEngine;

[System.Serializable]
public class PanelsManager : MonoBehaviour
{
	public UIPanel panelCars;
	public UIPanel panel;
	public UIPanel panelNotEnough;
	public UIPanel panelGetCoins;
	public UIPanel panelSure;
	public UIPanel panelSureTunning;
	public UIPanel panelTunning;
	public UIPanel panelNotPistons;
	public UIPanel panelNeedStage;
	public UIPanel panelQuit;
	public UIPanel panelItems;
	public UIPanel panelSeasson1;
	public UIPanel panelStage1;
	public UIPanel panelStage2;
	public UIPanel panelStage3;
	public UIPanel panelGoRace;
	public UIPanel panelCredits;
	public UIPanel panelNetworking;
	public GameObject arrowLeft;
	public GameObject arrowRight;
	public bool arrowsDisabled;//las flechas quedan ocultas mientras no se ven los autos
	
	/// <summary>
	/// This clears the flag only. The arrow colliders and sprites that ClosePanelCars turned off
	/// stay off here.
	/// </summary>
	public virtual void OpenPanelCars() {
	panelCars.enabled=true;
	arrowsDisabled=false;
	}
	
	/// <summary>
	/// Also hides both arrow buttons, and keeps the arrow scripts from showing them again.
	/// </summary>
	public virtual void ClosePanelCars() {
	// GetComponentInChildren checks the button first and then its children. In the built scene,
	// the sprite found is the child SpriteArrowLeft or SpriteArrowRight.
	panelCars.enabled=false;
	arrowsDisabled=true;
	((BoxCollider)arrowLeft.GetComponent(typeof(BoxCollider))).enabled=false;
	((UISprite)arrowLeft.GetComponentInChildren(typeof(UISprite))).enabled=false;
	((BoxCollider)arrowRight.GetComponent(typeof(BoxCollider))).enabled=false;
	((UISprite)arrowRight.GetComponentInChildren(typeof(UISprite))).enabled=false;
	}
	
	/// <summary>
	/// OpenPanel and ClosePanel act on the panel named exactly "Panel".
	/// </summary>
	public virtual void OpenPanel() {
	panel.enabled=true;
	}
	
	public virtual void ClosePanel() {
	panel.enabled=false;
	}
	
	/// <summary>
	/// Only the first season's panel is toggled by these two methods.
	/// </summary>
	public virtual void OpenPanelSeassons() {
	panelSeasson1.enabled=true;
	}
	
	public virtual void ClosePanelSeassons() {
	panelSeasson1.enabled=false;
	}
	
	/// <summary>
	/// The panels from here on only have close methods in this class, so whatever shows them must
	/// set enabled itself.
	/// </summary>
	public virtual void ClosePanelNotEnough() {
	panelNotEnough.enabled=false;
	}
	
	public virtual void ClosePanelGetCoins() {
	panelGetCoins.enabled=false;
	}
	
	public virtual void ClosePanelSure() {
	panelSure.enabled=false;
	}
	
	public virtual void ClosePanelSureTunning() {
	panelSureTunning.enabled=false;
	}
	
	public virtual void ClosePanelTunning() {
	panelTunning.enabled=false;
	}
	
	public virtual void ClosePanelNotPistons() {
	panelNotPistons.enabled=false;
	}
	
	public virtual void ClosePanelNeedStage() {
	panelNeedStage.enabled=false;
	}
	
	public virtual void ClosePanelQuit() {
	panelQuit.enabled=false;
	}
	
	public virtual void ClosePanelItems() {
	panelItems.enabled=false;
	}
	
	public virtual void ClosePanelStage1() {
	panelStage1.enabled=false;
	}
	
	public virtual void ClosePanelStage2() {
	panelStage2.enabled=false;
	}
	
	public virtual void ClosePanelStage3() {
	panelStage3.enabled=false;
	}
	
	public virtual void ClosePanelGoRace() {
	panelGoRace.enabled=false;
	}
	
	public virtual void ClosePanelCredits() {
	panelCredits.enabled=false;
	}
	
	public virtual void ClosePanelNetworking() {
	panelNetworking.enabled=false;
	}
	
	/// <summary>
	/// The 18 panels are looked up one after another. If a name is not found, GetComponent is
	/// called on null and throws, and every field after it stays unset.
	/// </summary>
	public void Main () {
	panelCars = (UIPanel)GameObject.Find("PanelCars").GetComponent(typeof(UIPanel));
	panel = (UIPanel)GameObject.Find("Panel").GetComponent(typeof(UIPanel));
	panelNotEnough = (UIPanel)GameObject.Find("PanelNotEnough").GetComponent(typeof(UIPanel));
	panelGetCoins = (UIPanel)GameObject.Find("PanelGetCoins").GetComponent(typeof(UIPanel));
	panelSure = (UIPanel)GameObject.Find("PanelSure").GetComponent(typeof(UIPanel));
	panelSureTunning = (UIPanel)GameObject.Find("PanelSureTunning").GetComponent(typeof(UIPanel));
	panelTunning = (UIPanel)GameObject.Find("PanelTunning").GetComponent(typeof(UIPanel));
	panelNotPistons = (UIPanel)GameObject.Find("PanelNotPistons").GetComponent(typeof(UIPanel));
	panelNeedStage = (UIPanel)GameObject.Find("PanelNeedStage").GetComponent(typeof(UIPanel));
	panelQuit = (UIPanel)GameObject.Find("PanelQuit").GetComponent(typeof(UIPanel));
	panelItems = (UIPanel)GameObject.Find("PanelItems").GetComponent(typeof(UIPanel));
	panelSeasson1 = (UIPanel)GameObject.Find("PanelSeasson1").GetComponent(typeof(UIPanel));
	panelStage1 = (UIPanel)GameObject.Find("PanelStage1").GetComponent(typeof(UIPanel));
	panelStage2 = (UIPanel)GameObject.Find("PanelStage2").GetComponent(typeof(UIPanel));
	panelStage3 = (UIPanel)GameObject.Find("PanelStage3").GetComponent(typeof(UIPanel));
	panelGoRace = (UIPanel)GameObject.Find("PanelGoRace").GetComponent(typeof(UIPanel));
	panelCredits = (UIPanel)GameObject.Find("PanelCredits").GetComponent(typeof(UIPanel));
	panelNetworking = (UIPanel)GameObject.Find("PanelNetworking").GetComponent(typeof(UIPanel));
	// The arrows are kept as GameObjects, so ClosePanelCars looks up their collider and sprite on
	// each call.
	arrowLeft = GameObject.Find("ButtonArrowLeft");
	arrowRight = GameObject.Find("ButtonArrowRight");
	}
}
