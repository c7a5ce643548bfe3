/*
 * Runs the opening dialog of the house scene while time is nearly frozen, and keeps one of three
 * cameras on by the character's position. Start slows time, Update picks the page text from
 * messageNumb and the camera, and OnGUI advances the page. After the fourth page time resumes and
 * the first goal is set. houseProgress is the stage shared by the house's door and oven.
 */
using System;
using UnityEngine;

[Serializable]
public class Level2Start : MonoBehaviour
{
	public static int houseProgress;

	public Transform chara;

	private bool showGui;

	private int messageNumb;

	private string message;

	public AudioClip soundButton;

	public AudioClip soundNewGoal;

	public GUISkin Skin;

	public GameObject[] camArray;

	public Level2Start()
	{
		this.showGui = true;
		this.messageNumb = 1;
		this.message = string.Empty;
	}

	public void Start()
	{
		Time.timeScale = 0.0001f;
	}

	public void Update()
	{
		if (this.messageNumb == 1)
		{
			this.message = "Aw, snap. It was all just a dream... wait... what's that?";
		}
		if (this.messageNumb == 2)
		{
			this.message = "*you listen to the message*";
		}
		if (this.messageNumb == 3)
		{
			this.message = "Sounds like something bad happened. But what?";
		}
		if (this.messageNumb == 4)
		{
			this.message = "NEW GOAL: See what's going on!";
		}
		// Worked example: at y 10, x 3 picks index 1; x -3 or exactly 0 picks index 2; any y of 14
		// or more picks index 0.
		if (this.chara.position.y < 14f)
		{
			if (this.chara.position.x > 0f)
			{
				this.cameras(1);
			}
			else
			{
				this.cameras(2);
			}
		}
		else
		{
			this.cameras(0);
		}
	}

	/// <summary>
	/// All three cameras are turned off before idx is enabled, so camArray needs at least three
	/// entries and idx must be 0 to 2.
	/// </summary>
	public void cameras(int idx)
	{
		this.camArray[0].camera.enabled = false;
		this.camArray[1].camera.enabled = false;
		this.camArray[2].camera.enabled = false;
		this.camArray[idx].camera.enabled = true;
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
		if (!GUI_Game.dialogBox("Small", this.message, "LEGO Island 3!", "[Continue]", this.Skin))
		{
			return;
		}
		// Leaving page 3 makes the counter 4 and plays the new-goal cue. Reaching 5 means all four
		// pages were shown, so time resumes and the dialog stops drawing.
		this.messageNumb = this.messageNumb + 1;
		base.audio.PlayOneShot(this.soundButton);
		if (this.messageNumb == 4)
		{
			base.audio.PlayOneShot(this.soundNewGoal);
		}
		if (this.messageNumb != 5)
		{
			return;
		}
		Time.timeScale = 1f;
		this.showGui = false;
		GUI_Game.goal1 = "- Find a way out of your house.";
	}

	public void Main()
	{
	}
}
