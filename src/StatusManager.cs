/*
 * Tracks the car's health and nitro and applies the nitro boost to a CarControl. Start records
 * carControl's motor values as a baseline. Update writes that baseline back every frame,
 * multiplies it by 1.5 while isBoosting and shakes objToShake1. FixedUpdate drains nitro while
 * boosting and refills it once waitTime has built up. The Die coroutine cuts player input and
 * opens the death panel.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class StatusManager : MonoBehaviour 
{
	public float health;
	public float maxHealth;
	public  bool isNitroInstalled;
	public float nitro;
	public float maxNitro;
	public bool isAlive;
	public bool isBoosting;
	public float nitroChargeTime;
	public float nitroWasteTime;
	public float waitTime;
	public float motorMaxInicial;
	public float motorPerformancePeakInicial;
	public float motorMaxActual;
	public float motorPerformancePeakActual;
	
	public CarControl carControl;
	public Transform objToShake1;
	public FinishManager finishManager;
	public BoxCollider acelerador;
	public AutoRespawn autoRespawn;
	public TunningCar tunningCar;

	
	public StatusManager()
	{
		health = 100f;
		maxHealth = 100f;
		this.isNitroInstalled = true;
		this.nitro = 100;
		this.maxNitro = 100;
		this.isAlive = true;
		this.nitroChargeTime = 10;
		this.nitroWasteTime = 10;
	}
	
	/// <summary>
	/// Update overwrites carControl.motorMax and motorPerformancePeak every frame, so any upgrade
	/// meant to last must reach carControl before this method runs.
	/// </summary>
	public virtual void  Start()
	{
		motorMaxInicial = carControl.motorMax;
		motorPerformancePeakInicial = carControl.motorPerformancePeak;
		
		motorMaxActual = motorMaxInicial;
		motorPerformancePeakActual = motorPerformancePeakInicial;
		
		health = maxHealth;
		
	}
	
	public virtual void  Update()
	{
		carControl.motorMax = motorMaxActual;
		carControl.motorPerformancePeak = motorPerformancePeakActual;
	
		if (isBoosting)
		{
			
			
			carControl.motorMax = motorMaxActual * 1.5f;
			carControl.motorPerformancePeak = motorPerformancePeakActual *1.5f;
			
			
			//shake if boosting
			
			float x = Random.Range(0.3f, -0.3f);
			float y = Random.Range(0.1f, -0.1f);
			float z = Random.Range(0.3f, -0.3f);
			
			// The random offset, up to 0.3 on x and z and 0.1 on y, is added to the current
			// position and is not undone here.
			this.objToShake1.transform.position = this.objToShake1.transform.position  + new Vector3(x,y,z);

		}
	
	
	}
	
	
	public virtual void  FixedUpdate()
	{	
		//recharge or waste Nitro
		
		if (!isBoosting  && nitro < maxNitro && isAlive && waitTime > 20)
		{
			// Recharging needs waitTime above 20, and waitTime grows by 10 per second, so
			// refilling starts about 2 s after boosting stops. It then adds nitroChargeTime per
			// second; at 10 per second, going from 1 to 100 takes about 9.9 s.
			nitro = nitro + nitroChargeTime * Time.deltaTime;
			// Clamped to maxNitro because one step can overshoot.
			if(nitro > maxNitro)
			nitro = maxNitro;
		}
		
		
		if (isBoosting == true && nitro >0 && isAlive)
		{
			// Drains at nitroWasteTime per second with a floor of 1, so nitro never reaches 0
			// here. At 10 per second a full 100 lasts about 9.9 s.
			nitro = nitro - nitroWasteTime * Time.deltaTime;
			
			if(nitro <= 1)
			nitro = 1;
		}
		
		
		if (!isBoosting & nitro < maxNitro && isAlive && waitTime < 30)
		{
			waitTime = waitTime + 10 * Time.deltaTime;
		}
		
		if (isBoosting == true)
		{
			// Each boost restarts the 2-second wait before recharging.
			waitTime = 0;
		}
	
	
	}
	
	public virtual IEnumerator  Die()
	{
		AutoRespawn autoRespawn = (AutoRespawn)GetComponent(typeof(AutoRespawn));
		AudioSource engineAudio = (AudioSource)GameObject.Find("Engine").GetComponent(typeof(AudioSource));
		LevelManager levelManager = (LevelManager)GetComponent(typeof(LevelManager));
		
		PanelsManagerInGame panelsManagerInGame = (PanelsManagerInGame)GetComponent(typeof(PanelsManagerInGame));
		
		CamaraManager camaraManager = (CamaraManager)GetComponent(typeof(CamaraManager));
		
		// Input is cut and the brake applied at once. The HUD closes after 0.1 s and the death
		// panel opens 1 s later.
		carControl.readUserInput = false;
		carControl.motorInput = 0;
		carControl.brakeInput = 1;
		engineAudio.enabled = false;
		autoRespawn.enabled = false;
		
		yield return new WaitForSeconds(0.1f);
		panelsManagerInGame.ClosePanelHud();
		carControl.motorInput = 0;
		yield return new WaitForSeconds(1);
		panelsManagerInGame.OpenPanelDie();

	}
	
	public virtual void  Main()
	{
		carControl = (CarControl) GameObject.Find("Player").GetComponent(typeof(CarControl));
		
		
		
		objToShake1 = GameObject.Find("camChase").camera.transform;
		
		finishManager = (FinishManager) this.GetComponent( typeof(FinishManager));
		acelerador = (BoxCollider) GameObject.Find("acelerador").GetComponent(typeof(BoxCollider));
		autoRespawn = (AutoRespawn) this.GetComponent( typeof(AutoRespawn));
		
		tunningCar = (TunningCar) this.GetComponent( typeof(TunningCar));
		
	}
}
