/*
 * On press, computes the reward through CoinsAndXpManager and then starts FinishManager's
 * FinishReward coroutine. Both components are found on LevelManager.
 */
using System;
using UnityEngine;

[Serializable]
public class botonNext : MonoBehaviour
{

    public FinishManager finishManager;
    public CoinsAndXpManager coinsAndXpManager;

    public virtual void OnPress()
    {
        coinsAndXpManager.CalcularReward();
        // The coroutine is started on this component, so it stops if this object is disabled or
        // destroyed.
        StartCoroutine(finishManager.FinishReward());
    }
	public virtual void Main()
	{
        finishManager = GameObject.Find("LevelManager").GetComponent("FinishManager") as FinishManager;
        coinsAndXpManager = GameObject.Find("LevelManager").GetComponent("CoinsAndXpManager") as CoinsAndXpManager;
	}
}
