/*
 * Runs the conversation with Genshin, whose text depends on ninjaValleyStart.NV_progress. Update
 * checks a 15-unit range, opens the dialog on Fire3 with time nearly frozen, and on every frame
 * rewrites speaker, line, voice cue and whenToQuit for the current progress and messageNumb. OnGUI
 * shows the line through GUI_Game.dialogBox and advances on Continue. At whenToQuit it closes the
 * dialog, and after the long progress-2 scene it moves progress to 3 and awards 50 points.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ninjaValleyGenshin : MonoBehaviour
{
    private bool inRange = false;
    private bool showGui = false;
    private string charaName = "Genshin";
    private string message = string.Empty;
    private int messageNumb = 1;
    private int whenToQuit = 2;
    public AudioClip soundButton;
    public AudioClip soundGenshin;
    public AudioClip soundDhyana;
    public AudioClip soundPepper;
    public AudioClip soundSky;
    public AudioClip soundShugu;
    public AudioClip soundNewGoal;
    private AudioClip soundToPlay;
    private Transform chara;
    public GUISkin skinLI3;

    public void Start()
    {
        GameObject charaObj = GameObject.FindWithTag("Player");
        chara = charaObj.transform;
    }

    public void Update()
    {
        if (Vector3.Distance(chara.position, transform.position) < 15)
        {
            // The tooltip is set only on the frame the player comes within range.
            if (!inRange)
                GUI_Game.gui_tooltip = "Genshin";
            inRange = true;
        }
        else
            inRange = false;

        // The three conditions are checked in order, so openCloseDialog(true, true) is called only
        // when the player is in range and Fire3 was pressed this frame.
        if (inRange && Input.GetButtonDown("Fire3") && GUI_Game.openCloseDialog(true, true))
        {
            audio.PlayOneShot(soundShugu);
            showGui = true;
            GUI_Game.dialogOpen = true;
            // Time is cut to 0.001 rather than 0 while the dialog is open.
            Time.timeScale = 0.001f;
        }

        // These defaults are restored every frame, so progress values 0, 1, 3, 4 and 5 each show
        // one line that closes on the first Continue, with the button click as its cue.
        charaName = "Genshin";
        soundToPlay = soundButton;
        whenToQuit = 2;
        // Progress values that match no case leave message holding whatever it last held.
        if (ninjaValleyStart.NV_progress == 0)
            message = "*He simply points to Shugu*";

        if (ninjaValleyStart.NV_progress == 1)
            message = "Go and defeat the evil machines, young Jitsuro...";

        if (ninjaValleyStart.NV_progress == 3)
            message = "To the Samurai village with you, and be careful!";

        if (ninjaValleyStart.NV_progress == 4)
            message = "Dhyana wishes to speak to you about pressing matters, Jitsuro...";

        if (ninjaValleyStart.NV_progress == 5)
            message = "Please help us find Shugu! We cannot win without him!";

        if (ninjaValleyStart.NV_progress == 2)
        {
            // There are seventeen lines, and the dialog closes when the seventeenth Continue makes
            // messageNumb 18.
            whenToQuit = 18;
            // Genshin asks Jitsuro how it went
            if (messageNumb == 1)
            {
                charaName = "Jitsuro";
                message = "The machines have been defeated, Master Genshin.";
                soundToPlay = soundGenshin;
            }
            // Genshin asks Dhyana to tell Jitsuro what to do
            if (messageNumb == 2)
            {
                charaName = "Genshin";
                message = "Very good, young Jisturo. Princess Dhyana, would you care to inform him of his next task?";
                soundToPlay = soundDhyana;
            }
            // Dhyana tells Jitsuro
            if (messageNumb == 3)
            {
                charaName = "Dhyana";
                message = "I was meditating a few minutes ago, Jitsuro, and I had a feeling.";
            }
            if (messageNumb == 4)
            {
                //Dhyana Says...
                charaName = "Dhyana";
                message = "The Samuri tribe, located across the Ansui River may be preparing... for attack.";
                soundToPlay = soundShugu;
            }
            if (messageNumb == 5)
            {
                //Shugu Says...
                charaName = "Shugu";
                message = "We need you to go over there and spy on them. To see if they are really getting ready.";
                soundToPlay = soundGenshin;
            }
            if (messageNumb == 6)
            {
                // Genshin Says...
                charaName = "Genshin";
                message = "But there was something else, Dhyana, wasn't there?";
                soundToPlay = soundDhyana;
            }
            if (messageNumb == 7)
            {
                // Dhyana Says...
                charaName = "Dhyana";
                message = "Yes... I also saw... five people... they looked like outsiders... and they are being held prisoner by the Samurai!";
                soundToPlay = soundPepper;
            }
            if (messageNumb == 8)
            {
                // Jitsuro Asks Huiko...
                charaName = "Jitsuro";
                message = "Sk... uh... Huiko... think we can be successful?";
                soundToPlay = soundSky;
            }
            if (messageNumb == 9)
            {
                charaName = "Huiko";
                message = "Yes Jitsuro.";
                soundToPlay = soundPepper;
            }
            if (messageNumb == 10)
            {
                charaName = "Jitsuro";
                message = "Then we must be off... farewell!";
            }
            if (messageNumb == 11)
            {
                // Jitsuro and Huiko walk off...
                charaName = "LEGO Island 3";
                message = "*Pepper/Jitsuro and Sky/Huiko begin to walk off.*";
                soundToPlay = soundGenshin;
            }
            if (messageNumb == 12)
            {
                // Genshin Talks about Huiko...
                charaName = "Genshin";
                message = "Jitsuro, please come back here for a moment...";
                soundToPlay = soundPepper;
            }
            if (messageNumb == 13)
            {
                // Jitsuro Walks back...
                charaName = "Jitsuro";
                message = "*walks back* Yes, Master Genshin?";
                soundToPlay = soundGenshin;
            }
            if (messageNumb == 14)
            {
                // Genshin Asks Jitsuro about Huiko...
                charaName = "Genshin (whispering)";
                message = "Dhyana also felt... betrayal in one of us... where did you find Huiko again?";
                soundToPlay = soundPepper;
            }
            if (messageNumb == 15)
            {
                //Jitsuro Tells Genshin...
                charaName = "Jitsuro (whispering)";
                message = "Sir, Huiko is my friend.";
                soundToPlay = soundGenshin;
            }
            if (messageNumb == 16)
            {
                charaName = "Genshin (whispering)";
                message = "Just be careful...";
                soundToPlay = soundNewGoal;
            }

            if (messageNumb == 17)
            {
                charaName = "LEGO Island 3";
                message = "NEW GOAL: Find the Samuri Village.";
            }
        }
    }

    public void OnGUI()
    {
        if (!showGui)
            return;

        if (GUI_Game.dialogBox("Small", message, charaName, "[Continue]", skinLI3))
        {
            messageNumb++;
            audio.PlayOneShot(soundButton);
            // soundToPlay still holds the cue for the line just closed, since Update has not yet
            // run again for the new messageNumb.
            audio.PlayOneShot(soundToPlay);
            if (messageNumb == whenToQuit)
            {
                GUI_Game.openCloseDialog(false, true);
                showGui = false;
                // messageNumb goes back to 1 so a later talk at the new progress starts from its
                // first line.
                messageNumb = 1;
                // Only the progress-2 scene advances the story; closing a one-line reminder
                // changes nothing else. At progress 2 the player clicks Continue 17 times, then
                // progress becomes 3 and points rise by 50.
                if (ninjaValleyStart.NV_progress == 2)
                {
                    ninjaValleyStart.NV_progress = 3;
                    GUI_Game.goal1 = "- Go to the Samurai Village.";
                    GUI_Game.points += 50;
                }
            }

        }
    }

    public void Main()
    {
    }
}
