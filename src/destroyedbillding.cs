/*
 * Runs the rescue of Bill, whose dialog depends on whether bricks still rest on him. The collision
 * callbacks count touching objects named "Brick", and Update picks the text each frame from that
 * count and messageNumb. Fire3 in range opens the dialog only when levelProgress is 1. guiCtrl
 * advances pages until messageNumb reaches whenToQuit. Finishing the full talk adds Bill to the
 * team, sets progress to 2 and destroys this object.
 */
using UnityEngine;
[System.Serializable]
public class destroyedbillding : MonoBehaviour
{
    public Transform chara;
    private bool showGui = false;
    private bool inRange = false;
    private string message = string.Empty;
    private string charaName = "Bill Ding";
    private int messageNumb = 0;
    /// <summary>
    /// OnCollisionEnter raises this and OnCollisionExit lowers it, so it counts Brick contacts
    /// still touching. Two bricks landing give 2, and if one rolls off the count is 1 and he still
    /// counts as buried.
    /// </summary>
    private int bricksOnMe = 0;
    /// <summary>
    /// The value of messageNumb at which guiCtrl closes the dialog. It is 2 while buried, giving a
    /// single page, and 8 when free, giving pages 1 to 7.
    /// </summary>
    private int whenToQuit = 0;
    private AudioClip soundToPlay;
    private AudioClip silence;
    public AudioClip soundBillDing;
    public AudioClip soundPepper;
    public AudioClip soundSky;
    public AudioClip soundButton;
    public AudioClip soundNewGoal;
    public GUISkin Skin;
    public void Update()
    {
        if (Vector3.Distance(chara.position, transform.position) < 15)
        {
            inRange = true;
            GUI_Game.gui_tooltip = "Bill Ding";
        }
        if (Vector3.Distance(chara.position, transform.position) > 15)
        {
            inRange = false;

        }
        if (inRange == true && Input.GetButtonDown("Fire3") && Level3Start.levelProgress == 1)
        {
            audio.PlayOneShot(soundBillDing);
            audio.loop = false;
            // Slows time to 0.001 of normal, so one real second moves the game 0.001 seconds.
            Time.timeScale = 0.001f;
            GUI_Game.dialogOpen = true;
            // Resetting to page 1 makes each press start the talk from the top.
            messageNumb = 1;
            showGui = true;
        }
        if (bricksOnMe > 0)
        {
            // This single page leaves soundToPlay unchanged. Its Continue therefore plays the last
            // stored voice, or nothing while the field is still null.
            message = "Help! I\'m buried under this rubble!";
            whenToQuit = 2;
        }
        else
        {
            
                whenToQuit = 8;
                // Each page stores the voice of whoever speaks on the following page, so Continue
                // plays the next speaker.
                if (messageNumb == 1)
                {
                    message = "Wow Pepper! Thanks for saving me! So you survived to...";
                    soundToPlay = soundPepper;
                    charaName = "Bill Ding";
                }
                if (messageNumb == 2)
                {
                    message = "I\'m very very sorry that I slept through all this, Mr. Ding. I\'m going to fix this.";
                    soundToPlay = soundBillDing;
                    charaName = "Pepper";
                }
                if (messageNumb == 3)
                {
                    message = "Well, I\'ll tell you what can\'t be fixed! The island!";
                    soundToPlay = silence;
                    charaName = "Bill Ding";
                }
                if (messageNumb == 4)
                {
                    message = "The Brickster split the Power Brick up, and spread it across the world. We need to find the Power Brick shards in order to restore the island.";
                    soundToPlay = soundSky;
                    charaName = "Bill Ding";
                }
                if (messageNumb == 5)
                {
                    message = "Do you know if there are any other people still on the island, bill?";
                    soundToPlay = soundBillDing;
                    charaName = "Sky Lane";
                }
                if (messageNumb == 6)
                {
                    message = "The most likely places are the Hospital and the Information Center. I say we go to the hospital first, that buidling can collapse at any second.";
                    soundToPlay = soundNewGoal;
                    charaName = "Bill Ding";
                }
                if (messageNumb == 7)
                {
                    message = "NEW GOAL: Go to the hospital!";
                    soundToPlay = silence;
                    charaName = "LEGO Island 3";
                }
            
        }
    }

    
    public void OnGUI()
    {
        if (showGui == true)
        {
            guiCtrl();
        }
    }

    
    public void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "Brick")
        {
            bricksOnMe++;
        }
        return;
    }

    
    public void OnCollisionExit(Collision collision)
    {
        if (collision.gameObject.name == "Brick")
        {
            bricksOnMe--;
        }
        return;
    }

    
    public void guiCtrl()
    {
        if (GUI_Game.dialogBox("Small", message, charaName, "[Continue]", Skin) == true)
        {
            messageNumb++;
            audio.PlayOneShot(soundButton);
            if (soundToPlay != silence)
            {
                audio.PlayOneShot(soundToPlay);
            }
            // While buried, Continue on page 1 gives 2, which equals whenToQuit. The box closes
            // and messageNumb returns to 1 for the next try.
            if (messageNumb == whenToQuit)
            {
                Time.timeScale = 1f;
                showGui = false;
                GUI_Game.dialogOpen = false;
                // Reached only in the free case, after Continue on page 7 moves messageNumb to 8.
                if (messageNumb == 8)
                {
                    GUI_Game.gui_tooltip = "Bill Ding has joined your team!";
                    GUI_Game.characters[2] = "Bill Ding";
                    Level3Start.levelProgress = 2;
                    messageNumb = 1;
                    GUI_Game.goal1 = "- Find lost citizens: 2/3";
                    // Destroy takes effect at the end of the frame, so the reset on the next line
                    // still runs.
                    Destroy(gameObject);
                }
                messageNumb = 1;
            }
        }
        return;
    }

    
    public void Main()
    {
        return;
    }

}
