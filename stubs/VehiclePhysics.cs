// Stand-in for the vehicle physics package: the car's parts hold what the scripts set; nothing
// is simulated.
using UnityEngine;

public class WheelFriction
{
	public float gripRange = 1;

	public override string ToString() { return "gripRange " + gripRange.ToString(System.Globalization.CultureInfo.InvariantCulture); }
}

public class CarControl : MonoBehaviour
{
	public float motorMax;
	public float motorPerformancePeak;
	public float motorBalance;
	public float brakeForceFactor;
	public float steerInput;
	public float motorInput;
	public float brakeInput;
	public float handbrakeInput;
	public bool readUserInput = true;
	public WheelFriction ForwardWheelFriction = new WheelFriction();
	public WheelFriction SidewaysWheelFriction = new WheelFriction();
}

public class CarSettings : MonoBehaviour
{
	public int mainTractionAxle;
	public bool abs;
	public bool tc;
	public bool esp;
}

public class CarSound : MonoBehaviour { }

public class CarDamage : MonoBehaviour
{
	public float multiplier = 1;
}
