/*
 * Applies the saved upgrades of the selected car to the Player object when the scene starts. Start
 * reads the car name from the selectedCar PlayerPrefs key, then one level per part from keys made
 * of that name plus the part name. It finds Player, its components and four wheel colliders by
 * object name, then scales engine, grip, mass, damage, suspension, brake and driver-aid settings
 * by level. statusManager must be set before Start, since nitro levels write to it. Missing keys
 * read as 0, which leaves every part unchanged except traction.
 */
using UnityEngine;

[System.Serializable]
public class TunningCar : MonoBehaviour 
{
	public string selectedCar;
	public int nitro;
	public int tires;
	public int shield;
	public int turbo;
	public int pistons;
	public int flywheel;
	public int traction;
	public int exhaust;
	public int chip;
	public int camshaft;
	public int lightening;
	public int suspensionHeight;
	public int suspensionStiffness;
	public int brakes;
	public int aBS;
	public int tC;
	public int eSP;
	public CarControl carControl;
	public CarSound carSound;
	public CarDamage carDamage;
	public ApplyDamage applyDamage;
	public StatusManager statusManager;
	public CarSettings carSettings;
	
	public GameObject player;
	
	public Rigidbody rigidBody;
	
	public WheelCollider wheelColliderFR;
	public WheelCollider wheelColliderFL;
	public WheelCollider wheelColliderRR;
	public WheelCollider wheelColliderRL;
	
	public virtual void  Start()
	{
		

	
			
			// Each level is matched only against the exact values handled below, so a level
			// outside them, such as turbo 4, changes nothing.
			selectedCar = PlayerPrefs.GetString("selectedCar");
			nitro = PlayerPrefs.GetInt(selectedCar +"Nitro");
			tires = PlayerPrefs.GetInt(selectedCar +"Tires");
			shield = PlayerPrefs.GetInt(selectedCar + "Shield");
			turbo = PlayerPrefs.GetInt(selectedCar + "Turbo");
			pistons = PlayerPrefs.GetInt(selectedCar + "Pistons");
			flywheel = PlayerPrefs.GetInt(selectedCar + "Flywheel");
			traction = PlayerPrefs.GetInt(selectedCar + "Traction");
			exhaust = PlayerPrefs.GetInt(selectedCar + "Exhaust");
			chip =  PlayerPrefs.GetInt(selectedCar + "Chip");
			camshaft =  PlayerPrefs.GetInt(selectedCar + "Camshaft");
			lightening =  PlayerPrefs.GetInt(selectedCar + "Lightening");
			suspensionHeight =  PlayerPrefs.GetInt(selectedCar + "SuspensionHeight");
			suspensionStiffness =  PlayerPrefs.GetInt(selectedCar + "SuspensionStiffness");
			brakes =  PlayerPrefs.GetInt(selectedCar + "Brakes");
			aBS =  PlayerPrefs.GetInt(selectedCar + "ABS");
			tC =  PlayerPrefs.GetInt(selectedCar + "TC");
			eSP =  PlayerPrefs.GetInt(selectedCar + "ESP");
			
			player = GameObject.Find("Player");
			carControl = (CarControl) player.GetComponent(typeof(CarControl));
			carSound = (CarSound) player.GetComponent(typeof(CarSound));
			carDamage = (CarDamage) player.GetComponent(typeof(CarDamage));
			applyDamage = (ApplyDamage) player.GetComponentInChildren(typeof(ApplyDamage));
			carSettings = (CarSettings) player.GetComponent(typeof(CarSettings));
			
			rigidBody = player.rigidbody;
			
			// The wheel colliders are found by scene-wide object name, not searched under player.
			wheelColliderFL =  (WheelCollider) GameObject.Find("WheelFL").GetComponent(typeof(WheelCollider));
			wheelColliderFR =  (WheelCollider) GameObject.Find("WheelFR").GetComponent(typeof(WheelCollider));
			wheelColliderRR =  (WheelCollider) GameObject.Find("WheelRR").GetComponent(typeof(WheelCollider));
			wheelColliderRL =  (WheelCollider) GameObject.Find("WheelRL").GetComponent(typeof(WheelCollider));
			
			if (this.nitro > 0)
			{
			// Level 1 only sets the flag, which StatusManager already defaults to true.
			if (this.nitro == 1)
			{
				
				
				this.statusManager.isNitroInstalled = true;
				
				}
			
			if (this.nitro == 2)
				{
				
					
					this.statusManager.isNitroInstalled = true;
					// Level 2 turns the defaults of 10 into a drain of 7 and a charge of 15 per
					// second. Level 3 gives 4 and 20, so a full tank lasts about 24.75 s.
					this.statusManager.nitroWasteTime = this.statusManager.nitroWasteTime * 0.7f;
					this.statusManager.nitroChargeTime = this.statusManager.nitroChargeTime * 1.5f;
				}
			
			if (this.nitro == 3)
				{
				
					
					this.statusManager.isNitroInstalled = true;
					this.statusManager.nitroWasteTime = this.statusManager.nitroWasteTime * 0.4f;
					this.statusManager.nitroChargeTime = this.statusManager.nitroChargeTime * 2;
				}
			
			}
			
			
			// Engine upgrades multiply motorMax and motorPerformancePeak in turn, so they
			// compound. Turbo 3, flywheel 1, exhaust 3, chip 1 and camshaft 2 give about 1.2255,
			// turning 1000 into about 1226. StatusManager keeps these only if its Start captures
			// them after this runs.
			if (turbo > 0)
			{
				if(turbo == 1)
				{
				carControl.motorMax = carControl.motorMax * 1.02f;
				carControl.motorPerformancePeak = carControl.motorPerformancePeak * 1.02f;
				}
			
			if(turbo == 2)
				{
				
					carControl.motorMax = carControl.motorMax * 1.05f;
					carControl.motorPerformancePeak = carControl.motorPerformancePeak * 1.05f;
				}
			
			if(turbo == 3)
				{
				
					carControl.motorMax = carControl.motorMax * 1.08f;
					carControl.motorPerformancePeak = carControl.motorPerformancePeak * 1.08f;
				}
			}
			
			
			if (pistons > 0)
			{
				}
			if (flywheel > 0)
			{
				if(flywheel == 1)
				{
					
					
					carControl.motorMax = carControl.motorMax * 1.01f;
					carControl.motorPerformancePeak = carControl.motorPerformancePeak * 1.01f;
				}
			}
			
			
			
			if (exhaust > 0)
			{
				if(exhaust == 1)
				{
					
					
					carControl.motorMax = carControl.motorMax * 1.01f;
					carControl.motorPerformancePeak = carControl.motorPerformancePeak * 1.01f;
				}
			
			if(exhaust == 2)
				{
				
					carControl.motorMax = carControl.motorMax * 1.02f;
					carControl.motorPerformancePeak = carControl.motorPerformancePeak * 1.02f;
				}
			
			if(exhaust == 3)
				{
				
					carControl.motorMax = carControl.motorMax * 1.03f;
					carControl.motorPerformancePeak = carControl.motorPerformancePeak * 1.03f;
				}
			}
			
			
			if (chip > 0)
			{
				if(chip == 1)
				{
				
					carControl.motorMax = carControl.motorMax * 1.01f;
					carControl.motorPerformancePeak = carControl.motorPerformancePeak * 1.01f;
				}
			}
			
			
			
			if (camshaft > 0)
			{
				if(camshaft == 1)
				{
				
				
					carControl.motorMax = carControl.motorMax * 1.04f;
					carControl.motorPerformancePeak = carControl.motorPerformancePeak * 1.04f;
				
				}
			
				if(camshaft == 2)
				{
				
					carControl.motorMax = carControl.motorMax * 1.08f;
					carControl.motorPerformancePeak = carControl.motorPerformancePeak * 1.08f;
				
				}
			}
			
			if (tires > 0)
			{
				if (tires == 1)
				{
				// Tires add to the grip range rather than scaling it; level 2 adds 1.5 forward and
				// 1 sideways.
				carControl.ForwardWheelFriction.gripRange = carControl.ForwardWheelFriction.gripRange + 1;
				carControl.SidewaysWheelFriction.gripRange = carControl.SidewaysWheelFriction.gripRange + 0.5f;
				}
			
			if (tires == 2)
			{
				carControl.ForwardWheelFriction.gripRange = carControl.ForwardWheelFriction.gripRange + 1.5f;
				carControl.SidewaysWheelFriction.gripRange = carControl.SidewaysWheelFriction.gripRange + 1;
			}
			}
			
			
			// Shield trades mass for toughness. Level 3 multiplies mass by 1.2, fragilidad by 0.5
			// and the damage multiplier by 0.7.
			if (shield > 0)
			{
				if (shield == 1)
				{
				rigidBody.mass = rigidBody.mass * 1.1f;
				applyDamage.fragilidad = applyDamage.fragilidad * 0.8f;
			    carDamage.multiplier = carDamage.multiplier * 0.9f;
				}
			
			if (shield == 2)
				{
				rigidBody.mass = rigidBody.mass * 1.15f;
				applyDamage.fragilidad = applyDamage.fragilidad * 0.7f;
			    carDamage.multiplier = carDamage.multiplier * 0.8f;
				}
			
			if (shield == 3)
				{
				rigidBody.mass = rigidBody.mass * 1.2f;
				applyDamage.fragilidad = applyDamage.fragilidad * 0.5f;
			    carDamage.multiplier = carDamage.multiplier * 0.7f;
				}
			}
			
			
			// Traction 0 sets motorBalance 0.5 with axle 0, 1 sets 0 with axle 2, and 2 sets 1
			// with axle 1. Other values leave both unchanged. Since a missing key reads 0, the 0.5
			// setting is the default.
			if (traction == 1)
			{
				carControl.motorBalance = 0f;
				carSettings.mainTractionAxle = 2;
			}
			
			if (traction == 0)
			{
				carControl.motorBalance = 0.5f;
				carSettings.mainTractionAxle = 0;
			}
			
			if (traction == 2)
			{
				carControl.motorBalance = 1f;
				carSettings.mainTractionAxle = 1;
			}
			
			
			// Lightening scales the mass that shield has already scaled. Shield 3 with lightening
			// 3 gives 1.2 × 0.8 = 0.96, so a mass of 1000 becomes 960.
			if (lightening > 0)
			{
				
				if (lightening == 1)
				{
					rigidBody.mass = rigidBody.mass * 0.9f;
					
				}
				if (lightening == 2)
				{
					rigidBody.mass = rigidBody.mass * 0.85f;
					
				}
				if (lightening == 3)
				{
					rigidBody.mass = rigidBody.mass * 0.8f;
					
				}
			}
			
			
			if (suspensionHeight == 1)
			{
				// Level 1 sets a fixed 0.18 on all four wheels instead of scaling the existing
				// value.
				wheelColliderFL.suspensionDistance = 0.18f;
				wheelColliderFR.suspensionDistance = 0.18f;
				wheelColliderRR.suspensionDistance = 0.18f;
				wheelColliderRL.suspensionDistance = 0.18f;
				
				
			}
			
			if (suspensionStiffness == 1)
			{
				
				// suspensionSpring is a struct, so the copy is edited and then assigned back;
				// editing the copy alone would leave the wheel unchanged.
				var springFL = wheelColliderFL.suspensionSpring;
				springFL.damper = springFL.damper * 2.1f;
				wheelColliderFL.suspensionSpring = springFL;
				
				var springFR = wheelColliderFR.suspensionSpring;
				springFR.damper = springFR.damper * 2.1f;
				wheelColliderFR.suspensionSpring = springFR;
				
				var springRR = wheelColliderRR.suspensionSpring;
				springRR.damper = springRR.damper * 2.1f;
				wheelColliderRR.suspensionSpring = springRR;
				
				var springRL = wheelColliderRL.suspensionSpring;
				springRL.damper = springRL.damper * 2.1f;
				wheelColliderRL.suspensionSpring = springRL;
			}
			
			
			if (brakes > 0)
			{
				if (brakes == 1)
				{
					// Brake levels scale brakeForceFactor by 1.3 or 1.7; any other level leaves it
					// unchanged.
					carControl.brakeForceFactor = carControl.brakeForceFactor * 1.3f;
					
				}
				if (brakes == 2)
				{
					carControl.brakeForceFactor = carControl.brakeForceFactor * 1.7f;
					
				}
				
				
			}
			
			// The aids are only ever switched on; a level other than 1 leaves the carSettings
			// value as it was.
			if (aBS == 1)
			{
				carSettings.abs = true;
				
			}
			if (tC == 1)
			{
				carSettings.tc = true;
				
			}
			if (eSP == 1)
			{
				carSettings.esp = true;
				
			}
			
		}
	
	
	public virtual void  Main()
	{
		// Reads the StatusManager on this same object. Start writes to it whenever the nitro level
		// is above 0.
		statusManager = (StatusManager) this.GetComponent( typeof(StatusManager));
	}
}
