/*
 * Runs Sky's dialog. Within 17 units interact opens it when GUI_Game.openCloseDialog(true, true)
 * agrees. Update sets the page text, speaker, sound and page count from legoIslandProgress and
 * messageNumb before OnGUI shows them. Stages 1 to 4 close after one page; stage 5 runs three
 * pages and then loads Pepper's House.
 */
using System;
using UnityEngine;

[Serializable]
public class legoislandsky : MonoBehaviour
{
	private bool inRange;

	private bool showGui;

	public Transform chara;

	private int messageNumb;

	private string message;

	private string charaName;

	private AudioClip soundToPlay;

	public AudioClip soundPepper;

	public AudioClip soundSky;

	public AudioClip soundNewGoal;

	public AudioClip soundButton;

	public GUISkin mySkin;

	private int whenToQuit;

	public legoislandsky()
	{
		this.inRange = false;
		this.showGui = false;
		this.messageNumb = 0;
		this.message = string.Empty;
		// Both defaults are overwritten on the first Update.
		this.charaName = "Papa Brickolini";
		this.whenToQuit = 2;
	}

	public void Update()
	{
		if (Vector3.Distance(this.chara.position, base.transform.position) < 17f)
		{
			// The tooltip is set only on entering range, not on every frame in range.
			if (!this.inRange)
			{
				GUI_Game.gui_tooltip = "Sky Lane";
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
			base.audio.PlayOneShot(this.soundSky);
		}
		// Reset every frame so the stage-5 overrides apply only at that stage.
		this.charaName = "Sky Lane";
		this.soundToPlay = this.soundButton;
		this.whenToQuit = 1;
		if (legoIslandStart.legoIslandProgress == 1)
		{
			this.message = "Hey Pepper, I hear the Infomaniac wants to see you.";
		}
		if (legoIslandStart.legoIslandProgress == 2)
		{
			this.message = "Dude, Papa needs to talk to you...";
		}
		if (legoIslandStart.legoIslandProgress == 3)
		{
			this.message = "Yeah, Pepper, I don't look that much like a hospital. It's that way!";
		}
		if (legoIslandStart.legoIslandProgress == 4)
		{
			this.message = "Pepper! Get the Brickster!";
		}
		if (legoIslandStart.legoIslandProgress != 5)
		{
			return;
		}
		// Example: pages are 0, 1 and 2, and the third Continue makes messageNumb 3, which equals
		// whenToQuit, so the dialog closes.
		this.whenToQuit = 3;
		if (this.messageNumb == 0)
		{
			this.message = "Great job with the Brickster, Pepper.";
			this.soundToPlay = this.soundPepper;
		}
		if (this.messageNumb == 1)
		{
			this.charaName = "Pepper Roni";
			this.message = "Thanks, Sky. It was... it was nothing.";
			this.soundToPlay = this.soundSky;
		}
		if (this.messageNumb == 2)
		{
			this.message = "Pepper, there is something long overdue that I need to tell you. I love...";
			this.soundToPlay = this.soundNewGoal;
		}
	}

	public void OnGUI()
	{
		if (this.showGui)
		{
			this.guiCtrl();
		}
	}

	public void guiCtrl()
	{
		if (!GUI_Game.dialogBox("Small", this.message, this.charaName, "[Continue]", this.mySkin))
		{
			return;
		}
		this.messageNumb = this.messageNumb + 1;
		// soundToPlay belongs to the page being left; for example soundSky plays after Pepper's
		// line.
		base.audio.PlayOneShot(this.soundToPlay);
		base.audio.PlayOneShot(this.soundButton);
		if (this.messageNumb != this.whenToQuit)
		{
			return;
		}
		this.showGui = false;
		Time.timeScale = 1f;
		GUI_Game.dialogOpen = false;
		// Reset so a reopened dialog starts again at page 0.
		this.messageNumb = 0;
		if (legoIslandStart.legoIslandProgress == 5)
		{
			Application.LoadLevel("Pepper's House");
		}
	}

	public void Main()
	{
	}
}
