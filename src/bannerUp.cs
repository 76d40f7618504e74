/*
 * Moves a UI anchor's vertical relative offset on each physics step. It rises toward -0.44 while
 * the first season panel is disabled and falls toward -0.56 while that panel is enabled, and every
 * change is copied into the UIAnchor.
 */
using System;
using UnityEngine;

[Serializable]
public class bannerUp : MonoBehaviour
{

    public PanelsManager panelsManager;
    public UIAnchor uIAnchor;
    public bool fadeIn;
    public bool fadeOut;
    /// <summary>
    /// Local copy of the anchor's offset. It starts at 0, above -0.44, so nothing rises until the
    /// enabled branch has first lowered it.
    /// </summary>
    public float relativeOffset = 0f;

    public virtual void FixedUpdate()
    {
        if (panelsManager.panelSeasson1.enabled == false && relativeOffset < -0.44f)
        {
            // Rises 0.1 per second. The bound is checked before each step, so the value can end
            // slightly past -0.44.
            relativeOffset += 0.1f*Time.deltaTime;
            uIAnchor.relativeOffset = new Vector2(0, relativeOffset);
        }
		if (panelsManager.panelSeasson1.enabled && relativeOffset > -0.56f)
        {
            relativeOffset -= 0.15f * Time.deltaTime;
            uIAnchor.relativeOffset = new Vector2(0, relativeOffset);
        }
    }
	public virtual void Main()
	{
        panelsManager = GameObject.Find("Main Camera").GetComponent("PanelsManager") as PanelsManager;
        uIAnchor = GetComponent("UIAnchor") as UIAnchor;
	}
}
