/*
 * Plays the scene in which the basement doors open onto the ship. Start waits 81 seconds, removes
 * both doors, switches from the first camera to the second, slows time and opens a four-page
 * dialog. LateUpdate sets each page and OnGUI advances it. After the last page the goal sound
 * plays, and 1.3 seconds later the next scene loads with totalProgress set to 4.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class infoBasementShip : MonoBehaviour
{
    public AudioClip soundNo;
    public AudioClip soundNewGoal;
    private bool showGui = false;
    private int messageNumb = 1;
    private string message = string.Empty;
    private string charaName = string.Empty;
    public GameObject[] doors;
    public GameObject[] cameras;
    public AudioClip soundButton;
    public AudioClip soundSky;
    public AudioClip soundInfo;
    public AudioClip soundPepper;
    private AudioClip soundToPlay;
    public GUISkin Skin;
    public IEnumerator Start()
    {
        // WaitForSeconds counts scaled time, so these 81 seconds pass at whatever speed
        // Time.timeScale sets.
        yield return new WaitForSeconds(81f);
        Destroy(doors[0]);
        Destroy(doors[1]);
        // Turning off the first camera before turning on the second leaves the second as the one
        // that renders.
        cameras[0].active = false;
        cameras[1].active = true;
        Time.timeScale = 0.0001f;
        GUI_Game.dialogOpen = true;
        showGui = true;
        audio.PlayOneShot(soundSky);
        yield break;
    }

    
    public void LateUpdate()
    {
        if (messageNumb == 1)
        {
            charaName = "Sky Lane";
            message = "What is it?";
            soundToPlay = soundInfo;
        }
        if (messageNumb == 2)
        {
            charaName = "Infomaniac";
            message = "Pepper, Sky, Bill, and Enter and/or Return, this is the SS LEGO Island, the ship I used to go to build LEGO Island, 50 years ago.";
            soundToPlay = soundPepper;
        }
        if (messageNumb == 3)
        {
            charaName = "Pepper Roni";
            message = "Wait... I thought you said LEGO Island was built several zillion years ago?";
            soundToPlay = soundInfo;
        }
        if (messageNumb == 4)
        {
            charaName = "Infomaniac";
            message = "Pepper, \'\'zillion\'\' is not a real number.";
            // The last page stores the button clip, so its Continue plays the click twice.
            soundToPlay = soundButton;
        }
    }

    
    public void OnGUI()
    {
        if (showGui)
        {
            // StartCoroutine runs guiCtrl up to its first yield straight away, so dialogBox is
            // still called inside this OnGUI event.
            StartCoroutine(guiCtrl());
        }
    }

    
    public IEnumerator guiCtrl()
    {
        if (GUI_Game.dialogBox("Small", message, charaName, "[Continue]", Skin) == true)
        {
            messageNumb++;
            audio.PlayOneShot(soundButton);
            // There is no silence check here, because every page sets a clip.
            audio.PlayOneShot(soundToPlay);
            if (messageNumb == 5)
            {
                // Time is restored before the wait, so the 1.3 seconds below pass in real time.
                // Hiding the GUI first stops OnGUI from starting more guiCtrl coroutines in the
                // meantime.
                Time.timeScale = 1f;
                showGui = false;
                GUI_Game.dialogOpen = false;
                audio.PlayOneShot(soundNewGoal);
                yield return new WaitForSeconds(1.3f);
                GUI_Game.totalProgress = 4;
                Application.LoadLevel("USS LEGO Island");
            }
        }
        yield break;
    }

    
    public void Main()
    {
    }

}
