/*
 * Runs the Infomaniac's dialog. Within 15 units the interact button opens it when
 * GUI_Game.openCloseDialog(true, true) agrees, and its text follows legoIslandProgress stages 1 to
 * 4. Closing it at stage 1 plays the quest cue, moves the stage to 2 and sets the pizzeria goal;
 * later closings change no stage.
 */
using System;
using UnityEngine;

[Serializable]
public class legoislandinfomaniac : MonoBehaviour
{
	private bool inRange;

	private bool showGui;

	public AudioClip chara_sound;

	public AudioClip sound_newquest;

	private GameObject chara;

	private int message_numb;

	private string message;

	public GUISkin Skin;

	public legoislandinfomaniac()
	{
		this.inRange = false;
		this.showGui = false;
		this.message_numb = 0;
		this.message = string.Empty;
	}

	public void Start()
	{
		this.chara = GameObject.FindWithTag("Player");
	}

	public void Update()
	{
		if (Vector3.Distance(this.chara.transform.position, base.transform.position) < 15f)
		{
			if (!this.inRange)
			{
				GUI_Game.gui_tooltip = "Infomaniac";
			}
			this.inRange = true;
		}
		else
		{
			this.inRange = false;
		}
		// Every frame the in-range flag is sent to each component on this object as
		// whereInTheWorldIsPepper.
		base.gameObject.SendMessage("whereInTheWorldIsPepper", this.inRange);
		if (this.inRange && Input.GetButtonDown("Fire3") && GUI_Game.openCloseDialog(true, true))
		{
			this.showGui = true;
			base.audio.PlayOneShot(this.chara_sound);
		}
		// At stage 5 or beyond no text matches, so the stage-4 message stays.
		if (legoIslandStart.legoIslandProgress == 1)
		{
			this.message = "Pepper! Head over to the Pizzeria! Papa wants to speak to you!";
		}
		if (legoIslandStart.legoIslandProgress == 2)
		{
			this.message = "To the Pizzeria pronto, Pepper! And try saying that ten times real fast...";
		}
		if (legoIslandStart.legoIslandProgress == 3)
		{
			this.message = "That tasty pizza won't deliver itself, Pepper. To the hospital with you!";
		}
		if (legoIslandStart.legoIslandProgress == 4)
		{
			this.message = "Why are you talking to me? Get the Brickster!";
		}
	}

	public void OnGUI()
	{
		if (!this.showGui)
		{
			return;
		}
		if (!GUI_Game.dialogBox("Small", this.message, "The Infomaniac", "[Continue]", this.Skin))
		{
			return;
		}
		GUI_Game.openCloseDialog(false, true);
		this.showGui = false;
		// Only stage 1 advances, so talking again at stage 2 does not skip the pizzeria step.
		if (legoIslandStart.legoIslandProgress == 1)
		{
			base.audio.PlayOneShot(this.sound_newquest);
			legoIslandStart.legoIslandProgress = legoIslandStart.legoIslandProgress + 1;
			GUI_Game.goal1 = "- Go to the Pizzeria! Papa has something to tell you!";
		}
	}

	public void Main()
	{
	}
}
