/*
 * Runs a conversation when the player is within 15 units and presses Fire3, if
 * GUI_Game.openCloseDialog allows a dialog to open. Update rebuilds the speaker, message, sound
 * and end count every frame from bfliStart.progress and messageNumb, and OnGUI advances
 * messageNumb on each Continue click. When messageNumb reaches whenToQuit, the dialog closes and
 * resets. Finishing the progress-2 conversation sets progress to 3, sets a new goal, destroys the
 * sky and luna objects and records their names in GUI_Game.characters.
 */
using System;

[Serializable]
public class bfliInfomaniac : UnityEngine.MonoBehaviour
{
	private UnityEngine.Transform chara;
	private string charaName = string.Empty;
	private string message = string.Empty;
	/// <summary>
	/// One-based index of the line currently shown.
	/// </summary>
	private int messageNumb = 1;
	private bool inRange = false;
	private bool showGui = false;
	/// <summary>
	/// Value of messageNumb that ends the dialog: 2 shows one line, 14 shows thirteen.
	/// </summary>
	private int whenToQuit = 0;
	private UnityEngine.AudioClip soundToPlay;

	public UnityEngine.AudioClip soundPepper;
	public UnityEngine.AudioClip soundSky;
	public UnityEngine.AudioClip soundInfo;
	public UnityEngine.AudioClip soundButton;
	public UnityEngine.AudioClip soundLuna;
	public UnityEngine.AudioClip soundTruth;
	public UnityEngine.AudioClip soundNewGoal;

	public UnityEngine.GUISkin Skin;
	public UnityEngine.GameObject sky;
	public UnityEngine.GameObject luna;

	public void Start ()
	{
		UnityEngine.GameObject player = UnityEngine.GameObject.FindWithTag ("Player");
		chara = player.transform;
	}

	public void Update ()
	{
		// Select character.
		float distance = UnityEngine.Vector3.Distance (chara.position, transform.position);
		if (distance < 15)
		{
			// Set only on entering range, not every frame.
			if (!inRange)
				GUI_Game.gui_tooltip = "Infomaniac";
			inRange = true;
		}
		else
			inRange = false;
		// The && short-circuits, so openCloseDialog is only called when the player is in range and
		// presses the button.
		if ((inRange && UnityEngine.Input.GetButtonDown ("Fire3")) && GUI_Game.openCloseDialog (true, true))
		{
			audio.PlayOneShot (soundInfo);
			showGui = true;
		}

		//MAIN PROGRESS
		charaName = "The Infomaniac";
		// Defaults reset every frame before the progress-specific lines override them.
		soundToPlay = soundButton;

		// Progress values other than 2 and 3 leave message as last set, which starts empty.
		whenToQuit = 2;
		if (bfliStart.progress == 3)
			message = "To the space port with you, Pepper!";

		// 2. Sky and Luna's acquired.

		if (bfliStart.progress == 2)
		{
			whenToQuit = 14;
			if (messageNumb == 1)
			{
				message = "The Infocenter was such a great stucture. Too bad it's gone...";
				// soundToPlay is played on the Continue click, so each line's sound accompanies
				// the move to the next line.
				soundToPlay = soundPepper;
			}
			if (messageNumb == 2)
			{
				charaName = "Pepper Roni";
				message = "We'll rebuild someday. Heck, why not start now?";
				soundToPlay = soundInfo;
			}
			if (messageNumb == 3)
			{
				charaName = "The Infomaniac";
				message = "Pepper, our quest is not yet complete...";
				soundToPlay = soundTruth;
			}
			if (messageNumb == 4)
			{
				charaName = "Colonel O'Truth";
				message = "NASA just wired some interesting data to us. Spirit detected a huge energy source enter the Martian atmosphere, with an estimated size of a square stud.";
				soundToPlay = soundSky;
			}
			if (messageNumb == 5)
			{
				charaName = "Sky Lane";
				message = "In other words, there is a Power Brick Shard on Mars.";
				soundToPlay = soundPepper;
			}
			if (messageNumb == 6)
			{
				charaName = "Pepper Roni";
				message = "Mars? How do we get there?";
				soundToPlay = soundLuna;
			}
			if (messageNumb == 7)
			{
				charaName = "Luna Rom";
				message = "Good question. But we think we've found a way...";
				soundToPlay = soundInfo;
			}
			if (messageNumb == 8)
			{
				charaName = "The Infomaniac";
				message = "The SS LEGO Island uses an inudstrial-grade steel-millenium alloy for its hull. There are some working shuttle parts from your trip through the asteroid field back in '01 stored in the Space Mountain Silo.";
				soundToPlay = soundSky;
			}
			if (messageNumb == 9)
			{
				charaName = "Sky Lane";
				message = "And if we can use the Power Brick Shards we have, we can build a J-327 Orbiter!";
				soundToPlay = soundPepper;
			}
			if (messageNumb == 10)
			{
				charaName = "Pepper Roni";
				message = "A spaceship? Way cool!";
				soundToPlay = soundInfo;
			}
			if (messageNumb == 11)
			{
				charaName = "The Infomaniac";
				message = "Good! Very good indeed! Pepper, you, along with Luna and Sky, must go to the space port, and get those engines!";
				soundToPlay = soundPepper;
			}
			if (messageNumb == 12)
			{
				charaName = "Pepper Roni (to Luna)";
				message = "Well Luna, here we go again...";
				soundToPlay = soundNewGoal;
			}
			if (messageNumb == 13)
			{
				charaName = "LEGO Island 3";
				message = "NEW GOAL: Go to the space port!";
			}
		}
	}

	public void OnGUI ()
	{
		if (showGui)
		{
			if (GUI_Game.dialogBox ("Small", message, charaName, "[Continue]", Skin))
			{
				// Increments first, then plays the sound Update chose for the line being left.
				messageNumb = messageNumb + 1;
				audio.PlayOneShot (soundButton);
				audio.PlayOneShot (soundToPlay);

				if (messageNumb == whenToQuit)
				{
					GUI_Game.openCloseDialog (false, true);
					showGui = false;
					messageNumb = 1;
					if (bfliStart.progress == 2)
					{
						GUI_Game.goal1 = "- Go to Space Mountain.";
						// From the next frame, Update shows the one-line progress-3 message.
						bfliStart.progress = 3;
						UnityEngine.Object.Destroy (sky);
						UnityEngine.Object.Destroy (luna);
						GUI_Game.characters[1] = "Sky Lane";
						GUI_Game.characters[2] = "Luna Rom";
					}
				}
			}
		}
	}
}
