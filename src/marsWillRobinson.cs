/*
 * Drives the commander's conversation, with the script chosen by marsStart.progress. Update checks
 * range, opens the dialog on Fire3, and on every frame rewrites speaker, line, voice cue and
 * whenToQuit for the current progress and messageNumb. OnGUI shows the line through
 * GUI_Game.dialogBox and advances on Continue. At whenToQuit it closes the dialog and moves
 * progress from 1 to 2 or from 3 to 4.
 */
using System;
using UnityEngine;

[System.Serializable]
public class marsWillRobinson : MonoBehaviour
{
	private Transform chara;
	private bool inRange = false;
	private bool showGui = false;
	private string message = string.Empty;
	public AudioClip soundPepper;
	public AudioClip soundSky;
	public AudioClip soundNewGoal;
	public AudioClip soundButton;
	public AudioClip soundRobinson;
	private AudioClip soundToPlay;
	private string charaName = string.Empty;
	public GUISkin Skin;
	private int messageNumb = 1;
	private int whenToQuit = 8;
	
	public void  Start ()
	{
		GameObject charaObj = GameObject.FindWithTag("Player");
		chara = charaObj.transform;
		defaultRotate = transform.rotation;
	}

	private Quaternion defaultRotate;
	public void  Update ()
	{
		if (Vector3.Distance(chara.position, transform.position) < 15)
		{
			// The tooltip is set only on the frame the player comes within 15 units.
			if (!inRange)
				GUI_Game.gui_tooltip = "Commander Will Robinson";
			inRange = true;
		}
		else
			inRange = false;
		
		// The dialog opens only when GUI_Game.openCloseDialog(true, true) also returns true.
		if (inRange && Input.GetButtonDown("Fire3") && GUI_Game.openCloseDialog(true, true))
		{
			audio.PlayOneShot(soundRobinson);
			showGui = true;
		}
		
		// These defaults are reset every frame: lines that set no speaker belong to the commander,
		// lines with no cue play the button click, and whenToQuit 2 makes a one-line message close
		// on the first Continue.
		charaName = "Commander Will Robinson";
		soundToPlay = soundButton;
		whenToQuit = 2;
		// Progress 2 and 4 each get a single reminder line; values with no case leave message as
		// it was.
		if (marsStart.progress == 2)
			message = "We need those sensor dishes fixed, and fast!";
		
		
		if (marsStart.progress == 4)
			message = "Pepper, we need to know what their next move is. Hurry!";
		
		
		if (marsStart.progress == 1)
		{
			// There are nine lines, so the dialog closes when the ninth Continue makes messageNumb
			// 10.
			whenToQuit = 10;
			if (messageNumb == 1)
			{
				message = "Ah! You must be Pepper! Welcome to Utopia Planitia!";
				soundToPlay = soundPepper;
			}
			
			if (messageNumb == 2)
			{
				charaName = "Pepper Roni";
				message = "Thank you. I'm Pepper Roni, and this is my best friend, Sky Lane.";
				soundToPlay = soundRobinson;
			}
			
			if (messageNumb == 3)
				message = "My name is Commander Will Robinson. Welcome to the Red Planet!";
			
			if (messageNumb == 4)
			{
				message = "Now, I understand you need to find your Power Brick Shard?";
				soundToPlay = soundSky;
			}
			
			if (messageNumb == 5)
			{
				// Sky Says
				charaName = "Sky Lane";
				message = "Yes, we're hoping you know where it is?";
				soundToPlay = soundRobinson;
			}
			
			if (messageNumb == 6)
			{
				message = "Unfortunately, our sensors have been acting strangely. Looking back, it was a bad thing to upgrade from XP...";
				soundToPlay = soundPepper;
			}
			
			if (messageNumb == 7)
			{
				charaName = "Pepper Roni";
				message = "Sky could probably help you. I'm an Apple dude, so...";
				soundToPlay = soundRobinson;
			}
			
			if (messageNumb == 8)
			{
				// Sky Says
				charaName = "Sky Lane";
				message = "Yeah, I think I can take a look...";
				soundToPlay = soundNewGoal;
			}
			
			if (messageNumb == 9)
			{
				charaName = "LEGO Island 3";
				message = "NEW GOAL: Fix the five sensor dishes!";
			}
			
		}
		
		if (marsStart.progress == 3)
		{
			// There are sixteen lines, and the dialog closes when messageNumb reaches 17.
			whenToQuit = 17;
			if (messageNumb == 1)
			{
				message = "Did you fix them?";
				soundToPlay = soundSky;
			}
			
			if (messageNumb == 2)
			{
				charaName = "Sky Lane";
				message = "Yes. Do you have the location of the Power Brick Shard? Is it close?";
				soundToPlay = soundRobinson;
			}
			
			if (messageNumb == 3)
			{
				message = "*sigh*";
				soundToPlay = soundPepper;
			}
			
			if (messageNumb == 4)
			{
				charaName = "Pepper Roni";
				message = "What is it?";
				soundToPlay = soundRobinson;
			}
			
			if (messageNumb == 5)
			{
				message = "The Power Brick Shard is a bit too close...";
				soundToPlay = soundPepper;
			}
			
			if (messageNumb == 6)
			{
				charaName = "Pepper Roni";
				message = "Commander Robinson, no offense or anything, dude, but I have a feeling that you're not telling us everything...";
				soundToPlay = soundRobinson;
			}
			
			if (messageNumb == 7)
			{
				message = "Pepper, do you remember the attack on LEGO Island?";
				soundToPlay = soundPepper;
			}
			
			if (messageNumb == 8)
			{
				charaName = "Pepper Roni";
				message = "Yes, now what does this have to do with Mars?";
				soundToPlay = soundRobinson;
			}
			
			if (messageNumb == 9)
			{
				message = "We have reason to believe that the native Martians are working with the Brickster, and that they helped plan the attack on LEGO Island...";
				soundToPlay = soundSky;
			}
			
			if (messageNumb == 10)
			{
				charaName = "Sky Lane";
				message = "Oh my...";
				soundToPlay = soundPepper;
			}
			
			if (messageNumb == 11)
			{
				charaName = "Pepper Roni";
				message = "Is this true?";
				soundToPlay = soundRobinson;
			}
			
			if (messageNumb == 12)
			{
				message = "We are absolutely sure.";
				soundToPlay = soundPepper;
			}
			
			if (messageNumb == 13)
			{
				charaName = "Pepper Roni";
				message = "What can we do to help?";
				soundToPlay = soundRobinson;
			}
			
			if (messageNumb == 14)
			{
				message = "We need you to go to the Martian City in the valley, and gather some intelligence. We need to know what they're up too...";
				soundToPlay = soundPepper;
			}
			
			if (messageNumb == 15)
			{
				charaName = "Pepper Roni";
				message = "You got it, dude.";
				soundToPlay = soundNewGoal;
			}
			
			if (messageNumb == 16)
			{
				charaName = "LEGO Island 3";
				message = "NEW GOAL: Spy on the Martians!";
			}
		}
	}
	
	// Dialog
	public void  OnGUI ()
	{
		if (!showGui)
			return;
		
		if (GUI_Game.dialogBox("Small", message, charaName, "[Continue]", Skin))
		{
			messageNumb++;
			audio.PlayOneShot(soundButton);
			// soundToPlay still holds the cue Update set for the line just shown, since Update has
			// not yet run for the new messageNumb.
			audio.PlayOneShot(soundToPlay);
			if (messageNumb == whenToQuit)
			{
				GUI_Game.openCloseDialog(false, true);
				showGui = false;
				// messageNumb returns to 1 so the next conversation, under the new progress,
				// starts at its first line.
				messageNumb = 1;
				if (marsStart.progress == 1)
				{
					GUI_Game.goal1 = "- Fix the five sensor dishes: 0/5";
					marsStart.progress = 2;
				}
				// This check comes after the 1-to-2 step, which leaves progress at 2, so a single
				// close moves progress only one stage.
				if (marsStart.progress == 3)
				{
					GUI_Game.goal1 = "- Spy on the Martians!";
					marsStart.progress = 4;
				}
			}
			
		}
	}
	
	public void  Main ()
	{
	}
}
