/*
 * An empty component: it holds no data, and its Main does nothing.
 */
using UnityEngine;

[System.Serializable]
public class CamaraManager : MonoBehaviour
{
	public void Main () {
	}
}
