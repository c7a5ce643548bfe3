/*
 * Drives the pizzeria owner's dialog. Update tracks a 17-unit range and opens the dialog when
 * interact is pressed and GUI_Game.openCloseDialog(true, true) agrees. LateUpdate rebuilds the
 * page text, speaker and sound from legoIslandProgress and messageNumb, and OnGUI shows the page
 * and advances it on Continue. At stage 2 a six-page talk ends by setting the delivery goal,
 * moving the shared stage to 3 and asking musicCtrl for track 2; other stages close after one
 * page.
 */
using System;
using UnityEngine;

[Serializable]
public class legoIslandPapa : MonoBehaviour
{
	private bool inRange;

	private bool showGui;

	public AudioClip soundPepper;

	public AudioClip soundPapa;

	public AudioClip soundMama;

	public AudioClip soundButton;

	public AudioClip soundNewGoal;

	private int messageNumb;

	private string message;

	private string charaName;

	public GUISkin mySkin;

	private int whenToQuit;

	/// <summary>
	/// Found by the Player tag in Start, so a Player-tagged object must exist before Update runs.
	/// </summary>
	private GameObject chara;

	private AudioClip soundToPlay;

	public legoIslandPapa()
	{
		this.inRange = false;
		this.showGui = false;
		this.messageNumb = 0;
		this.message = string.Empty;
		this.charaName = "Papa Brickolini";
		this.whenToQuit = 0;
	}

	public void Start()
	{
		this.chara = GameObject.FindWithTag("Player");
	}

	public void Update()
	{
		if (Vector3.Distance(this.chara.transform.position, base.transform.position) < 17f)
		{
			// The tooltip is set only on the frame the player enters range, not on every frame
			// spent in range.
			if (!this.inRange)
			{
				GUI_Game.gui_tooltip = "Papa Brickolini";
			}
			this.inRange = true;
		}
		else
		{
			this.inRange = false;
		}
		if (this.inRange && Input.GetButtonDown("Fire3") && GUI_Game.openCloseDialog(true, true))
		{
			this.showGui = true;
			base.audio.PlayOneShot(this.soundPapa);
		}
	}

	/// <summary>
	/// Runs after Update and before OnGUI each frame, so the dialog draws the text for the current
	/// messageNumb. Name, quit count and sound are reset first so the stage-2 overrides do not
	/// linger at other stages.
	/// </summary>
	public void LateUpdate()
	{
		this.charaName = "Papa Brickolini";
		this.whenToQuit = 1;
		this.soundToPlay = this.soundButton;
		if (legoIslandStart.legoIslandProgress == 1)
		{
			this.message = "Pepper! Why don't you go say hello to the Infomaniac?";
		}
		if (legoIslandStart.legoIslandProgress == 3)
		{
			this.message = "Go to the hospital, Pepper! That Pizza's getting cold...";
		}
		if (legoIslandStart.legoIslandProgress == 4)
		{
			this.message = "The Brickster's loose! The Brickster's loose!";
		}
		if (legoIslandStart.legoIslandProgress == 5)
		{
			this.message = "That's-a-my-boy, Pepper. Sky wants to talk to you...";
		}
		if (legoIslandStart.legoIslandProgress == 2)
		{
			// Six pages, 0 to 5, so the sixth Continue makes messageNumb 6 and closes the dialog.
			// Each page's soundToPlay is the clip played when leaving it.
			this.whenToQuit = 6;
			if (this.messageNumb == 0)
			{
				this.message = "Pepper! Just who I wanted to see! I need you to make a delivery.";
				this.soundToPlay = this.soundPepper;
			}
			if (this.messageNumb == 1)
			{
				this.charaName = "Pepper Roni";
				this.message = "To where, Papa?";
				this.soundToPlay = this.soundMama;
			}
			if (this.messageNumb == 2)
			{
				this.charaName = "Mama Brickolini";
				this.message = "To the hospital. Enter and Return said it was urgent.";
				this.soundToPlay = this.soundPepper;
			}
			if (this.messageNumb == 3)
			{
				this.charaName = "Pepper Roni";
				this.message = "Alright! As long as it isn't to the Brickster, I'm fine.";
				this.soundToPlay = this.soundPapa;
			}
			if (this.messageNumb == 4)
			{
				this.message = "Thats-a my boy! Don't forget to smile so you'll get a tip.";
				this.soundToPlay = this.soundNewGoal;
			}
			if (this.messageNumb == 5)
			{
				this.charaName = "LEGO Island 3";
				this.message = "NEW QUEST: Deliver the Pizza to the hospital!";
			}
		}
	}

	public void OnGUI()
	{
		if (!this.showGui)
		{
			return;
		}
		if (!GUI_Game.dialogBox("Small", this.message, this.charaName, "[Continue]", this.mySkin))
		{
			return;
		}
		this.messageNumb = this.messageNumb + 1;
		base.audio.PlayOneShot(this.soundToPlay);
		base.audio.PlayOneShot(this.soundButton);
		// Example: at stage 1 whenToQuit is 1, so the first Continue closes the dialog.
		if (this.messageNumb != this.whenToQuit)
		{
			return;
		}
		Time.timeScale = 1f;
		this.showGui = false;
		GUI_Game.dialogOpen = false;
		if (legoIslandStart.legoIslandProgress == 2)
		{
			GUI_Game.goal1 = "- Deliver the Pizza to Enter and Return!";
			legoIslandStart.legoIslandProgress = 3;
			musicCtrl.changeMusic = true;
			musicCtrl.music_numb = 2;
		}
		// Reset so the next conversation starts again from the first page.
		this.messageNumb = 0;
	}

	public void Main()
	{
	}
}
