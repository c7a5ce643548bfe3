/*
 * Runs the conversation with Sky, which can only begin once levelProgress is 0. Update checks
 * range and opens the dialog on Fire3 while slowing time. LateUpdate maps messageNumb to a
 * speaker, a text and the next voice clip, and OnGUI draws the page and advances it. After the
 * ninth page it sets progress to 1, records Sky in GUI_Game.characters and destroys itself.
 */
using UnityEngine;
[System.Serializable]
public class destroyedSky : MonoBehaviour
{
    public Transform chara;
    private bool showGui = false;
    private bool inRange = false;
    private string charaName = "Sky Lane";
    private int messageNumb = 0;
    private string message = string.Empty;
    private AudioClip soundToPlay;
    /// <summary>
    /// Private and never assigned, so it stays null. Comparing soundToPlay against it skips
    /// PlayOneShot on pages that have no voice.
    /// </summary>
    private AudioClip silence;
    public AudioClip soundSky;
    public AudioClip soundPepper;
    public AudioClip soundButton;
    public AudioClip soundNewGoal;
    public GUISkin mySkin;
    public void Update()
    {
        // The range and input checks are skipped before the pile is cleared and after this talk
        // has set progress to 1.
        if (Level3Start.levelProgress != 0)
        {
            return;
        }
        if (Vector3.Distance(chara.position, transform.position) < 15)
        {
            GUI_Game.gui_tooltip = "Sky Lane";
            inRange = true;
        }
        // At a distance of exactly 15 neither test matches, so inRange keeps its last value.
        if (Vector3.Distance(chara.position, transform.position) > 15)
        {
            inRange = false;
        }
        if (inRange == true && Input.GetButtonDown("Fire3"))
        {
            Time.timeScale = 0.0001f;
            GUI_Game.dialogOpen = true;
            audio.PlayOneShot(soundSky);
            showGui = true;
        }
    }

    
    /// <summary>
    /// Runs after Update each frame and before OnGUI draws, so the page shown always matches
    /// messageNumb. soundToPlay holds the voice of the next page's speaker. On page 0 Sky speaks
    /// and soundPepper is stored, so Continue moves to Pepper's page 1 and plays her voice.
    /// </summary>
    public void LateUpdate()
    {
        if (messageNumb == 0)
        {
            charaName = "Sky Lane";
            message = "Pepper! Where were you? We all needed your help!";
            soundToPlay = soundPepper;
        }
        if (messageNumb == 1)
        {
            charaName = "Pepper Roni";
            message = "What happened?!?!";
            soundToPlay = soundSky;
        }
        if (messageNumb == 2)
        {
            message = "The Brickster happened, Pepper. The BricksterBots broke him out of jail, and the Brickster stole the helicopter and the power brick!";
            charaName = "Sky Lane";
            soundToPlay = soundPepper;
        }
        if (messageNumb == 3)
        {
            charaName = "Pepper Roni";
            message = "Sky, where did everybody go?!";
            soundToPlay = soundSky;
        }
        if (messageNumb == 4)
        {
            charaName = "Sky Lane";
            message = "The Brickster captured them, Pepper. I was able to hide in the Funberg home.";
            soundToPlay = silence;
        }
        if (messageNumb == 5)
        {
            charaName = "Sky Lane";
            message = "The house was destroyed. The BricksterBots came and took Glen and Dorothy. The military arrived and the Bots stopped searching the rubble. The Air Force shot down one of the ships, but the rest went into space.";
            soundToPlay = soundPepper;
        }
        if (messageNumb == 6)
        {
            message = "We can\'t be the only ones here, Sky. There has to be survivors!";
            charaName = "Pepper Roni";
            soundToPlay = soundSky;
        }
        if (messageNumb == 7)
        {
            charaName = "Sky Lane";
            message = "I suppose it\'s worth a shot. I\'ll join you.";
            soundToPlay = soundNewGoal;
        }
        if (messageNumb == 8)
        {
            charaName = "LEGO Island 3";
            message = "NEW GOAL: Find the lost citizens!";
            soundToPlay = silence;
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
        if (GUI_Game.dialogBox("Auto", message, charaName, "[Continue]", mySkin) == true)
        {
            messageNumb++;
            audio.PlayOneShot(soundButton);
            // Pages 4 and 8 store silence, so their Continue plays only the button click.
            if (soundToPlay != silence)
            {
                audio.PlayOneShot(soundToPlay);
            }
            // There are nine pages, 0 to 8. The Continue on page 8 makes messageNumb 9 and ends
            // the talk.
            if (messageNumb == 9)
            {
                GUI_Game.dialogOpen = false;
                Level3Start.levelProgress = 1;
                GUI_Game.goal1 = "- Find lost citizens: 1/3";
                Time.timeScale = 1f;
                showGui = false;
                GUI_Game.characters[1] = "Sky Lane";
                Destroy(gameObject);
            }
        }
        return;
    }

    
    public void Main()
    {
    }

}
