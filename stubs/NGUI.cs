// Stand-in for the NGUI user-interface package: the widgets hold what the scripts set; enabled is
// Behaviour's. Taps reach the scripts as messages the host sends (OnClick, OnPress).
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	public float alpha = 1;
}

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UISprite : MonoBehaviour
{
	public Color color = Color.white;
}

public class UIAnchor : MonoBehaviour
{
	public Vector2 relativeOffset;
}
