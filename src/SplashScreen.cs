/*
 * Loads the pruebaterreno3ds scene as soon as the component starts.
 */
using UnityEngine;

[System.Serializable]
public class SplashScreen : MonoBehaviour 
{
	public virtual void  Start()
	{
		Application.LoadLevel("pruebaterreno3ds");
	}
	
	public virtual void  Main()
	{
	
	}
}
