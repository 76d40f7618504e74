/*
 * Music on/off switch stored in PlayerPrefs under "music". Refresh reads the stored value, shows
 * the matching sprite, and plays or stops the loop source. OnClick writes the opposite value,
 * saves it, and calls Refresh again.
 */
using System;
using UnityEngine;

[Serializable]
public class botonMusic : MonoBehaviour
{

    public UISprite buttonMusicOff;
    public UISprite buttonMusicOn;
    public string music;
    public AudioSource catoLoop;

    public virtual void Start()
    {
        Refresh();
    }
    public virtual void Refresh()
    {
        music = PlayerPrefs.GetString("music");
        // Only "on" and "off" are handled. Any other stored value, including a missing key, leaves
        // sprites and audio untouched, and OnClick then does nothing either, because it tests the
        // same field.
        if (music == "on")
        {
            buttonMusicOn.enabled = true;
            buttonMusicOff.enabled = false;
            catoLoop.Play();
        }
        else if (music == "off")
        {
            buttonMusicOn.enabled = false;
            buttonMusicOff.enabled = true;
            catoLoop.Stop();
        }
    }
    public virtual void OnClick()
    {
        if (music == "on")
        {
            PlayerPrefs.SetString("music", "off");
            // Saved at once, so the choice is on disk even if the app ends before PlayerPrefs
            // would otherwise be written.
            PlayerPrefs.Save();
            music = "off";
            Refresh();
        }
        else if (music == "off")
        {
            PlayerPrefs.SetString("music", "on");
            PlayerPrefs.Save();
            music = "on";
            Refresh();
        }
    }
	public virtual void Main()
	{
        buttonMusicOff = GameObject.Find("musicOff").GetComponent("UISprite") as UISprite;
        buttonMusicOn = GameObject.Find("musicOn").GetComponent("UISprite") as UISprite;
        catoLoop = GameObject.Find("CatoLoop").GetComponent("AudioSource") as AudioSource;
	}
}
