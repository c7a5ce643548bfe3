/*
 * Drives the Johnny Thunder conversation, whose script depends on the shared
 * adventureIslandProgress stage. Update checks whether the player is within 17 units and opens the
 * dialog on a Fire3 press. It then rebuilds the speaker, text, cue sound and end point
 * (whenToQuit) for the current stage and messageNumb every frame. OnGUI shows that line and
 * advances messageNumb on each Continue click. When messageNumb reaches whenToQuit, the dialog
 * closes, the counter resets, and stages 1, 3 and 8 move on to 2, 4 and 9 with new goal text;
 * stage 8 also adds two characters and removes Kilroy and this object.
 */
using System;
using UnityEngine;

[System.Serializable]
public class adventureIslandJohnnyThunder : MonoBehaviour
{
	private Transform chara;

	private bool inRange = false;
	private bool showGui = false;
	private string message = String.Empty;
	private int messageNumb = 1;
	private string charaName = String.Empty;
	private int whenToQuit = 0;

	public AudioClip soundButton;
	public AudioClip soundPepper;
	public AudioClip soundThunder;
	public AudioClip soundPippin;
	public AudioClip soundSky;
	public AudioClip soundKilroy;
	public AudioClip soundNewGoal;
	public AudioClip soundAchu;
	private AudioClip soundToPlay;

	public GameObject kilroy;

	public GUISkin Skin;

	public void Start()
	{
		// Needs an object tagged Player in the scene when this starts, since chara is read every
		// frame in Update.
		GameObject player = GameObject.FindWithTag("Player");
		chara = player.transform;
	}

	public void Update()
	{
		if (Vector3.Distance(chara.transform.position, transform.position) < 17)
		{
			// The tooltip is set only on the frame the player enters range, not on every frame
			// spent inside it.
			if (!inRange) GUI_Game.gui_tooltip = "Johnny Thunder";
			inRange = true;
		}
		else
		{
			inRange = false;
		}

		if (inRange && Input.GetButtonDown("Fire3"))
		{
			// The dialog opens only when openCloseDialog reports success.
			if (GUI_Game.openCloseDialog(true, true))
			{
				showGui = true;
				audio.PlayOneShot(soundThunder);
			}
		}

		// These defaults are reset every frame before the stage blocks. Any stage other than 1, 2,
		// 3 or 8 shows the single jungle line, and whenToQuit 2 closes the dialog after it.
		charaName = "Johnny Thunder";
		whenToQuit = 2;
		soundToPlay = soundButton;
		message = "The jungle is calling, Pepper! Go there!";

		// Lines in the stage blocks that set no speaker keep Johnny Thunder, and lines that set no
		// sound keep the button click from the defaults above.
		if (adventureIslandStart.adventureIslandProgress == 1)
		{
			whenToQuit = 13;
			if (messageNumb == 1)
			{
				message = "Pepper! Is that you, there? G'day, mate!";
				soundToPlay = soundPippin;
			}

			if (messageNumb == 2)
			{
				charaName = "Pippin Read";
				message = "It's great to see you, Pepper. I heard about what happened to LEGO Island. I'm so glad that you escaped...";
				soundToPlay = soundPepper;
			}

			if (messageNumb == 3)
			{
				charaName = "Pepper Roni";
				message = "Johnny! Great to see you! I thought you were down in Australia!";
				soundToPlay = soundThunder;
			}

			if (messageNumb == 4)
			{
				message = "We were, Pepper, but there were some reports of unusal activity...";
				soundToPlay = soundSky;
			}

			if (messageNumb == 5)
			{
				charaName = "Sky Lane";
				message = "The Brickster, perhaps?";
				soundToPlay = soundKilroy;
			}

			if (messageNumb == 6)
			{
				charaName = "Dr. Kilroy";
				message = "Not to our knowledge... The Brickster is known for making his presence known...";
				soundToPlay = soundThunder;
			}

			if (messageNumb == 7)
			{
				message = "We were wondering if you could do us a favor, Pepper.";
				soundToPlay = soundPepper;
			}

			if (messageNumb == 8)
			{
				charaName = "Pepper Roni";
				message = "Sure, what is it?";
				soundToPlay = soundThunder;
			}

			if (messageNumb == 9)
			{
				message = "We need you to go around the desert and catalog the ruins. The whole island seems to have shifted around for some reason since we were last here...";
				soundToPlay = soundPippin;
			}

			if (messageNumb == 10)
			{
				charaName = "Pippin Read";
				message = "We figured you would be faster since you have that skateboard...";
				soundToPlay = soundPepper;
			}

			if (messageNumb == 11)
			{
				charaName = "Pepper Roni";
				message = "I'm on it like studs on a brick!";
				soundToPlay = soundNewGoal;
			}

			if (messageNumb == 12)
			{
				charaName = "LEGO Island 3";
				message = "NEW GOAL: Catalog the desert ruins!";
			}
		}

		if (adventureIslandStart.adventureIslandProgress == 2)
		{
			// Stage 2 has two lines and no advance block on close, so it stays stage 2 and the
			// player can ask again.
			whenToQuit = 3;
			if (messageNumb == 1)
			{
				message = "Found them yet, Pepper?";
				soundToPlay = soundPepper;
			}

			if (messageNumb == 2)
			{
				charaName = "Pepper Roni";
				message = "Not yet. But I'm working on it!";
			}
		}

		if (adventureIslandStart.adventureIslandProgress == 3)
		{
			whenToQuit = 15;
			if (messageNumb == 1)
			{
				message = "Ah, Pepper! You're back! Did you find them all?";
				soundToPlay = soundPepper;
			}

			if (messageNumb == 2)
			{
				charaName = "Pepper Roni";
				message = "Indeed I did, Mr. Thunder. But I have some bad news...";
				soundToPlay = soundSky;
			}

			if (messageNumb == 3)
			{
				charaName = "Sky Lane";
				message = "It turns out that the Brickster is here after all. We found some ruins in the desert...";
				soundToPlay = soundKilroy;
			}

			if (messageNumb == 4)
			{
				charaName = "Dr. Kilroy";
				message = "That's interesting... very interesting...";
				soundToPlay = soundSky;
			}

			if (messageNumb == 5)
			{
				charaName = "Sky Lane";
				message = "What's interesting?";
				soundToPlay = soundKilroy;
			}

			if (messageNumb == 6)
			{
				charaName = "Dr. Kilroy";
				message = "I've carbon dated a sample from the obelisk. It's not from thousands of years ago... it's from 1995...";
				soundToPlay = soundPippin;
			}

			if (messageNumb == 7)
			{
				charaName = "Pippin Read";
				message = "Could there be an error?";
				soundToPlay = soundKilroy;
			}

			if (messageNumb == 8)
			{
				charaName = "Dr. Kilroy";
				message = "No, I double-checked. Besides, it was working in top shape a few hours ago.";
				soundToPlay = soundPepper;
			}

			if (messageNumb == 9)
			{
				charaName = "Pepper Roni";
				message = "What does it say?";
				soundToPlay = soundKilroy;
			}

			if (messageNumb == 10)
			{
				charaName = "Dr. Kilroy";
				message = "I don't know...";
				soundToPlay = soundThunder;
			}

			if (messageNumb == 11)
				message = "Anyway, we have something else to talk to you about, Pepper.";

			if (messageNumb == 12)
			{
				message = "We need you to head into the jungle to see what you can see. We think some of your friends may be there.";
				soundToPlay = soundPepper;
			}

			if (messageNumb == 13)
			{
				charaName = "Pepper Roni";
				message = "Okay then. To the jungle!";
				soundToPlay = soundNewGoal;
			}

			if (messageNumb == 14)
			{
				charaName = "LEGO Island 3";
				message = "NEW GOAL: Head into the jungle!";
			}
		}

		if (adventureIslandStart.adventureIslandProgress == 8)
		{
			whenToQuit = 5;
			if (messageNumb == 1)
			{
				message = "Pepper! What brings you back here?";
				soundToPlay = soundPepper;
			}

			if (messageNumb == 2)
			{
				charaName = "Pepper Roni";
				message = "Johnny... the Crystal Brick is hidden in the volcano. Can you help us?";
				soundToPlay = soundThunder;
			}

			if (messageNumb == 3)
			{
				message = "Alright then, me and Dr. Kilroy will come with you.";
				soundToPlay = soundNewGoal;
			}

			if (messageNumb == 4)
			{
				charaName = "LEGO Island 3";
				message = "NEW GOAL: Go inside the volcano!";
			}
		}
	}

	public void OnGUI()
	{
		if (!showGui) return;
		if (GUI_Game.dialogBox("Small", message, charaName, "[Continue]", Skin))
		{
			messageNumb += 1;
			audio.PlayOneShot(soundToPlay);
			audio.PlayOneShot(soundButton);
			if (messageNumb == whenToQuit)
			{
				// Restores normal game speed when the conversation ends.
				Time.timeScale = 1;
				GUI_Game.dialogOpen = false;
				showGui = false;
				// Reset so the next conversation, in whichever stage, starts from its first line.
				messageNumb = 1;
				if (adventureIslandStart.adventureIslandProgress == 1)
				{
					adventureIslandStart.adventureIslandProgress = 2;
					GUI_Game.goal1 = "- Find the three glyphs: " + adventureIslandStart.adventureIslandNumberOfRuins + "/3";
				}
				// These checks run in order, but a stage advanced by one block never matches a
				// later one (1 becomes 2, 3 becomes 4). Each close therefore moves forward at most
				// one stage.
				if (adventureIslandStart.adventureIslandProgress == 3)
				{
					adventureIslandStart.adventureIslandProgress = 4;
					GUI_Game.goal1 = "- Head into the jungle.";
				}
				if (adventureIslandStart.adventureIslandProgress == 8)
				{
					adventureIslandStart.adventureIslandProgress = 9;
					GUI_Game.goal1 = "- Go to the volcano.";
					GUI_Game.characters[2] = "Johnny Thunder";
					GUI_Game.characters[3] = "Dr. Kilroy";
					// Kilroy's scene object and this one are removed once Johnny Thunder and Dr.
					// Kilroy are written into characters slots 2 and 3.
					Destroy(kilroy);
					Destroy(gameObject);
				}
			}
		}
	}

	public void Main()
	{
	}
}
