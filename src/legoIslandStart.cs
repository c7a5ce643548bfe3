/*
 * Plays the opening cutscene, then a six-page tutorial dialog, and holds legoIslandProgress, the
 * quest stage that other scripts read and advance, starting at 1. Start hides the game GUI,
 * disables controls and switches to the cutscene camera. After 40 seconds it calls endCutscene,
 * which restores the main camera and pauses time for the tutorial; in the editor a Skip button can
 * call it early. The tutorial's last Continue sets the first goal, closes the dialog and resumes
 * time.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class legoIslandStart : MonoBehaviour
{
	public static int legoIslandProgress = 1;

	private int showGui;

	public AudioClip soundButton;

	public AudioClip soundNewGoal;

	private int messageNumb;

	private string message;

	public GUISkin mySkin;

	private bool showSkip;

	public GameObject cutsceneCamera;

	public GameObject mainCamera;

	public legoIslandStart()
	{
		this.showGui = 0;
		this.messageNumb = 1;
		this.message = string.Empty;
		this.showSkip = false;
	}

	public IEnumerator Start()
	{
		// Skip is offered only in the editor, because builds never set showSkip.
		if (Application.isEditor)
		{
			this.showSkip = true;
		}
		GUI_Game.dialogOpen = true;
		GUI_Game.showGui = false;
		GUI_Game.ctrlOn = false;
		this.mainCamera.camera.enabled = false;
		this.cutsceneCamera.camera.enabled = true;
		// This wait uses scaled time, so if Skip already slowed time it stretches far longer in
		// real time.
		yield return new WaitForSeconds(40f);
		// In the editor the flag is still true only if Skip was not pressed, which keeps
		// endCutscene from running twice. In a build the flag stays false, so the cutscene always
		// ends here.
		if (this.showSkip && Application.isEditor)
		{
			this.endCutscene();
		}
		if (!this.showSkip && !Application.isEditor)
		{
			this.endCutscene();
		}
	}

	public void endCutscene()
	{
		this.showSkip = false;
		this.mainCamera.camera.enabled = true;
		this.cutsceneCamera.camera.enabled = false;
		GUI_Game.showGui = true;
		this.showGui = 1;
		GUI_Game.ctrlOn = true;
		Time.timeScale = 0.0001f;
		GUI_Game.dialogOpen = true;
	}

	public void Update()
	{
		if (this.messageNumb == 1)
		{
			this.message = "Hello, and welcome to LEGO Island 3! Use the arrow keys to move around, space to jump, and command to talk or interact.";
			// The Windows player gets alt-key wording; every other platform keeps the command-key
			// text.
			if (Application.platform == RuntimePlatform.WindowsPlayer)
			{
				this.message = "Hello, and welcome to LEGO Island 3! Use the arrow keys to move around, space to jump, and the alt keys to talk or interact.";
			}
		}
		if (this.messageNumb == 2)
		{
			this.message = "The buttons you see at the bottom of your screen is the toolbar. Press an icon on the left side to use the item. The buttons on the right change characters.";
		}
		if (this.messageNumb == 3)
		{
			this.message = "If you're in a jiffy, press the 1-7 keys to activate the items. Press F1-F4 to change characters. Shift and Ctrl activate the first and second item too.";
		}
		if (this.messageNumb == 4)
		{
			this.message = "Use the mouse to move the camera around. If you have a scroll wheel, use it to zoom in and out. Otherwise, use page up and page down.";
		}
		if (this.messageNumb == 5)
		{
			this.message = "Have fun! And watch out for the Brickster...";
		}
		if (this.messageNumb == 6)
		{
			this.message = "NEW GOAL: Talk to the Infomaniac!";
		}
	}

	public void OnGUI()
	{
		if (this.showGui == 1)
		{
			this.guiCtrl();
		}
		if (!this.showSkip)
		{
			return;
		}
		if (!GUI.Button(new Rect(Screen.width / 2 - 20, 10f, 40f, 20f), "Skip"))
		{
			return;
		}
		this.endCutscene();
	}

	public void guiCtrl()
	{
		if (!GUI_Game.dialogBox("Small", this.message, "Welcome to LEGO Island 3!", "[Continue]", this.mySkin))
		{
			return;
		}
		base.audio.PlayOneShot(this.soundButton);
		// Pages run 1 to 6, so the sixth Continue makes the counter 7 and ends the tutorial.
		this.messageNumb = this.messageNumb + 1;
		if (this.messageNumb != 7)
		{
			return;
		}
		base.audio.PlayOneShot(this.soundNewGoal);
		GUI_Game.goal1 = "- Talk to the Infomaniac!";
		GUI_Game.dialogOpen = false;
		this.mainCamera.camera.enabled = true;
		this.cutsceneCamera.camera.enabled = false;
		GUI_Game.showGui = true;
		Time.timeScale = 1f;
		this.showGui = 0;
	}

	public void Main()
	{
	}
}
