/*
 * Level selection by touch: each new touch is raycast from the main camera up to 100 units.
 * Hitting one of the plates placaLevel1 to placaLevel4 does one of three things: it selects that
 * level, starts a short timer, or, on a quick repeat tap, saves the rival and loads the race
 * scene. So loading takes a tap that selects a plate, a tap that starts the timer, and a third tap
 * before the timer runs out.
 */
using System;
using UnityEngine;

[Serializable]
public class botonTouch : MonoBehaviour
{

    public SelectLevelCamera selectLevelCamera;
    public bool timeRunning;
    /// <summary>
    /// 1 means idle. Values below 1 exist only while the countdown runs, and the load branches test
    /// for exactly that.
    /// </summary>
    public float timer = 1f;

    public virtual void Update()
    {
        if (timeRunning)
        {
            // Falls 3 per second. At 60 frames per second that is about 0.05 per frame, reaching 0
            // after roughly a third of a second.
            if (timer > 0)
                timer -= 3 * Time.deltaTime;
            if (timer <= 0)
            {
                timeRunning = false;
                // Resetting to 1 closes the repeat-tap window until the timer is started again.
                timer = 1;
            }
        }
        Touch[] touches = Input.touches;
        for (int i = 0; i < touches.Length; i++)
        {
            Touch touch = touches[i];
            // Only the first frame of a touch counts, so holding a finger does not repeat. Several
            // fingers in one frame are handled in order.
            if (touch.phase == TouchPhase.Began)
            {
                Ray ray = Camera.main.ScreenPointToRay(touch.position);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit, 100))
                {
                    // Needs this plate already selected and the timer already running. For
                    // example, a tap selects level 1, the next tap starts the timer, and a third
                    // tap within about 0.33 seconds loads.
                    if (hit.collider.gameObject.name == "placaLevel1" && selectLevelCamera.levelNumber == 1 && timer < 1)
                    {
                        // The rival is saved to disk before the scene change.
                        PlayerPrefs.SetString("selectedRival", selectLevelCamera.selectedRival);
                        PlayerPrefs.Save();
                        Application.LoadLevel("pruebaterreno3ds");

                    }
                    else if (hit.collider.gameObject.name == "placaLevel1" && selectLevelCamera.levelNumber == 1)
                    {
                        // Reached only while the timer is idle at 1, so this starts it without
                        // resetting a running countdown.
                        timeRunning = true;
                    }
                    else if (hit.collider.gameObject.name == "placaLevel1")
                    {
                        // Selecting a new plate leaves a running timer alone, so a tap on the new
                        // plate before the timer expires loads at once.
                        selectLevelCamera.levelNumber = 1;
                    }
                    // The four plate blocks are separate ifs, but one hit has only one name, so at
                    // most one block acts per touch.
                    if (hit.collider.gameObject.name == "placaLevel2" && selectLevelCamera.levelNumber == 2 && timer < 1)
                    {
                        PlayerPrefs.SetString("selectedRival", selectLevelCamera.selectedRival);
                        PlayerPrefs.Save();
                        Application.LoadLevel("pruebaterreno3ds");

                    }
                    else if (hit.collider.gameObject.name == "placaLevel2" && selectLevelCamera.levelNumber == 2)
                    {
                        timeRunning = true;
                    }
                    else if (hit.collider.gameObject.name == "placaLevel2")
                    {
                        selectLevelCamera.levelNumber = 2;
                    }
                    if (hit.collider.gameObject.name == "placaLevel3" && selectLevelCamera.levelNumber == 3 && timer < 1)
                    {
                        PlayerPrefs.SetString("selectedRival", selectLevelCamera.selectedRival);
                        PlayerPrefs.Save();
                        Application.LoadLevel("pruebaterreno3ds");

                    }
                    else if (hit.collider.gameObject.name == "placaLevel3" && selectLevelCamera.levelNumber == 3)
                    {
                        timeRunning = true;
                    }
                    else if (hit.collider.gameObject.name == "placaLevel3")
                    {
                        selectLevelCamera.levelNumber = 3;
                    }
                    if (hit.collider.gameObject.name == "placaLevel4" && selectLevelCamera.levelNumber == 4 && timer < 1)
                    {
                        PlayerPrefs.SetString("selectedRival", selectLevelCamera.selectedRival);
                        PlayerPrefs.Save();
                        Application.LoadLevel("pruebaterreno3ds");

                    }
                    else if (hit.collider.gameObject.name == "placaLevel4" && selectLevelCamera.levelNumber == 4)
                    {
                        timeRunning = true;
                    }
                    else if (hit.collider.gameObject.name == "placaLevel4")
                    {
                        selectLevelCamera.levelNumber = 4;
                    }
                }
            }

        }
    }
	public virtual void Main()
	{
		selectLevelCamera = GameObject.Find("Directional light").GetComponent("SelectLevelCamera") as SelectLevelCamera;
	}
}
