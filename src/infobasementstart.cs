/*
 * Shows the five-page talk on arrival in the basement, with time left at normal speed. Start waits
 * briefly, flags a dialog as open and plays Sky's voice. Update sets the text and next voice for
 * each page, and OnGUI advances the pages. After the last page the dialog closes and the goal
 * becomes waiting for the doors to open.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class infobasementstart : MonoBehaviour
{
    private bool showGui = true;
    private int messageNumb = 1;
    private string message = string.Empty;
    /// <summary>
    /// The initializer supplies the speaker for page 1, since that page sets only the message.
    /// Later pages overwrite it.
    /// </summary>
    private string charaName = "Sky Lane";
    /// <summary>
    /// Public, but Update overwrites it every frame, so any value set in the editor is never used.
    /// </summary>
    public AudioClip soundToPlay;
    public AudioClip soundPepper;
    public AudioClip soundInfo;
    public AudioClip soundSky;
    public AudioClip soundButton;
    public AudioClip soundNewGoal;
    public GUISkin mySkin;
    public IEnumerator Start()
    {
        // showGui is already true, so the dialog draws in OnGUI before this short delay ends and
        // dialogOpen is set.
        yield return new WaitForSeconds(0.01f);
        GUI_Game.dialogOpen = true;
        // Unlike the other dialogs in this level, time keeps running at full speed here.
        Time.timeScale = 1f;
        audio.PlayOneShot(soundSky);
        yield break;
    }

    
    public void Update()
    {
        if (messageNumb == 1)
        {
            message = "I did not know the Information Center had a basement...";
            soundToPlay = soundInfo;
        }
        if (messageNumb == 2)
        {
            charaName = "Infomaniac";
            message = "Nobody did until now. But what matters is behind those doors...";
            soundToPlay = soundPepper;
        }
        if (messageNumb == 3)
        {
            charaName = "Pepper Roni";
            message = "What is behind them?";
            soundToPlay = soundInfo;
        }
        if (messageNumb == 4)
        {
            charaName = "Infomaniac";
            message = "A boat. Hopefully we can use it to escape...";
            soundToPlay = soundNewGoal;
        }
        if (messageNumb == 5)
        {
            charaName = "LEGO Island 3";
            message = "NEW GOAL: Get to the boat!";
            // Page 5 stores the button clip, so the final Continue plays the click twice.
            soundToPlay = soundButton;
        }
    }

    
    public void OnGUI()
    {
        if (showGui)
        {
            guiCtrl();
        }
    }

    
    public void guiCtrl()
    {
        if (GUI_Game.dialogBox("Small", message, charaName, "[Continue]", mySkin))
        {
            messageNumb++;
            audio.PlayOneShot(soundButton);
            audio.PlayOneShot(soundToPlay);
            // There are five pages, 1 to 5. Continue on page 5 gives 6.
            if (messageNumb == 6)
            {
                GUI_Game.dialogOpen = false;
                GUI_Game.goal1 = "- Wait for the doors to open...";
                Time.timeScale = 1f;
                GUI_Game.dialogOpen = false;
                showGui = false;
            }
        }
        return;
    }

    
    public void Main()
    {
        return;
    }

}
