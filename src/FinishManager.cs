using UnityEngine;
using System.Collections;

[System.Serializable]
public class FinishManager : MonoBehaviour
{
	public PanelsManagerInGame panelsManagerInGame;
	
	/// <summary>
	/// Started by botonNext once the reward is worked out: the results give way to the reward panel.
	/// </summary>
	public virtual IEnumerator FinishReward() {
	panelsManagerInGame.ClosePanelResults();
	panelsManagerInGame.OpenPanelReward();
	yield break;
	}
	
	public void Main () {
	panelsManagerInGame = (PanelsManagerInGame)GetComponent(typeof(PanelsManagerInGame));
	}
}
