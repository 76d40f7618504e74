/*
 * An empty component: it holds no data, and its Main does nothing.
 */
using UnityEngine;

[System.Serializable]
public class AutoRespawn : MonoBehaviour
{
	public void Main () {
	}
}
