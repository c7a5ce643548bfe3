/*
 * Runs the level's opening dialog and points the player at the next character to find. Start
 * nearly stops time and marks a dialog as open. Update picks the text for the current page, and
 * OnGUI draws it until the second Continue, when time resumes. The static levelProgress is
 * advanced by the other level scripts and selects which entry of characters gets its AudioSource
 * enabled.
 */
using UnityEngine;
[System.Serializable]
public class Level3Start : MonoBehaviour
{
    private bool showGui = true;
    private int messageNumb = 1;
    private string message = string.Empty;
    public AudioClip soundButton;
    public AudioClip soundNewGoal;
    public GameObject[] characters;
    public GUISkin mySkin;
    /// <summary>
    /// Static, so every script shares this one value. It is -1 before the rubble pile is cleared,
    /// then 0 to 3 as each rescue step finishes.
    /// </summary>
    public static int levelProgress = -1;
    public void Start()
    {
        // 0.0001 means one real second moves game time by 0.0001 seconds, which holds the scene
        // still while the opening text shows.
        Time.timeScale = 0.0001f;
        GUI_Game.dialogOpen = true;
    }

    public void Update()
    {
        if (messageNumb == 1)
        {
            message = "What happened to LEGO Island? Maybe you should try following that whistling sound...";
        }
        if (messageNumb == 2)
        {
            message = "NEW GOAL: Find out what happened!";
        }
        if (levelProgress == -1)
        {
            characters[0].audio.enabled = true;
        }
        else if (levelProgress != 3)
        {
            characters[levelProgress].audio.enabled = true;
        }
    }

    
    public void OnGUI()
    {
        if (showGui == true)
        {
            guiCtrl();
        }
    }

    
    public void guiCtrl()
    {
        if (GUI_Game.dialogBox("Small", message, "LEGO Island 3", "[Continue]", mySkin) == true)
        {
            messageNumb++;
            audio.PlayOneShot(soundButton);
            // Page 2 is the goal page, so reaching it adds the goal sound on top of the click.
            if (messageNumb == 2)
            {
                audio.PlayOneShot(soundNewGoal);
            }
            if (messageNumb == 3)
            {
                GUI_Game.dialogOpen = false;
                Time.timeScale = 1f;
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
