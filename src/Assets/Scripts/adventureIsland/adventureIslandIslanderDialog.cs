using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class adventureIslandIslanderDialog : MonoBehaviour
{
	public Transform chara;

	private bool showGui = false;
	/// <summary>
	/// Index of the line being shown, starting at 1. Lines run to 17, and the dialog closes when
	/// this reaches 18.
	/// </summary>
	private int messageNumb = 1;
	private string message = String.Empty;
	private string charaName = String.Empty;
	public GameObject achu;

	public AudioClip soundButton;
	public AudioClip soundNewGoal;
	public AudioClip soundPepper;
	public AudioClip soundSky;
	public AudioClip soundAchu;
	public AudioClip soundTeleport;
	public AudioClip soundSnap;
	private AudioClip soundToPlay;

	public GUISkin Skin;

	public IEnumerator showDialog(object idx)
	{
		// Only a boxed int 0 matches here, because Equals compares the boxed values by type as
		// well as value.
		if (Equals(idx, 0))
		{
			yield return new WaitForSeconds(2);

			achu.transform.position = new Vector3(chara.position.x + 5, 18, chara.position.z + 5);
			achu.transform.localScale = new Vector3(4.3f, 4.3f, 4.3f);
			showGui = true;
			// A near-zero time scale keeps the scene almost still while the dialog is shown.
			Time.timeScale = 0.0001f;
			GUI_Game.dialogOpen = true;
			audio.PlayOneShot(soundAchu);
		}
		else
		{
			achu.transform.position = new Vector3(1080, 18, 915);
		}
	}

	public void Update()
	{
		// Per-frame defaults: a line that sets no speaker or sound keeps Achu and the button
		// click.
		charaName = "Achu";
		soundToPlay = soundButton;
		if (messageNumb == 1) message = "ENOUGH!!!!";

		if (messageNumb == 2)
		{
			charaName = "LEGO Island 3";
			message = "*There is silence*";
			soundToPlay = soundPepper;
		}

		if (messageNumb == 3)
		{
			charaName = "Pepper Roni";
			message = "Who... who are you?";
			soundToPlay = soundAchu;
		}

		if (messageNumb == 4)
		{
			message = "I am Achu, leader of the native peoples of Adventure Island.";
			soundToPlay = soundSky;
		}

		if (messageNumb == 5)
		{
			charaName = "Sky Lane (whispering to Pepper)";
			message = "Primative...";
			soundToPlay = soundAchu;
		}

		if (messageNumb == 6)
		{
			message = "Is that so, young girl? Behold!";
			soundToPlay = soundTeleport;
		}

		if (messageNumb == 7)
		{
			charaName = "LEGO Island 3";
			message = "*Something is happening...*";
			soundToPlay = soundSky;
		}

		if (messageNumb == 8)
		{
			charaName = "Sky Lane";
			message = "H... h... how did you...";
			soundToPlay = soundPepper;
		}

		if (messageNumb == 9)
		{
			charaName = "Pepper Roni";
			message = "Look!";
			soundToPlay = soundSnap;
		}

		if (messageNumb == 10)
		{
			charaName = "Snap Lockitt";
			message = "Dude! This isn't cool keeping us in here!";
			soundToPlay = soundPepper;
		}

		if (messageNumb == 11)
		{
			charaName = "Pepper Roni";
			message = "Why are you taking my friends prisoner?";
			soundToPlay = soundAchu;
		}

		if (messageNumb == 12)
		{
			message = "That does not matter. Only what matters is Crystal Brick.";
			soundToPlay = soundPepper;
		}

		if (messageNumb == 13)
		{
			charaName = "Pepper Roni";
			message = "The Crystal Brick! What about it?";
			soundToPlay = soundAchu;
		}

		if (messageNumb == 14)
		{
			message = "Stolen. By The Brickster. But I have a task for you first.";
			soundToPlay = soundSky;
		}

		if (messageNumb == 15)
		{
			charaName = "Sky Lane";
			message = "What is it?";
			soundToPlay = soundAchu;
		}

		if (messageNumb == 16)
		{
			message = "Defeat ten of the Brickster's mechanical men. Then come see me.";
			soundToPlay = soundNewGoal;
		}

		if (messageNumb == 17)
		{
			charaName = "LEGO Island 3";
			message = "NEW GOAL: Defeat ten BrickstserBots!";
		}
	}

	public void OnGUI()
	{
		if (!showGui) return;
		if (GUI_Game.dialogBox("Small", message, charaName, "[Continue]", Skin))
		{
			messageNumb += 1;
			audio.PlayOneShot(soundButton);
			audio.PlayOneShot(soundToPlay);
			if (messageNumb == 8) teleport();
			if (messageNumb == 18)
			{
				// WaitForSeconds counts scaled time, so the music change comes two seconds of game
				// time after this click.
				StartCoroutine(music());
				GUI_Game.openCloseDialog(false, true);
				showGui = false;
				adventureIslandStart.adventureIslandProgress = 6;
				GUI_Game.goal1 = "- Defeat the BricksterBots: " + adventureIslandStart.adventureIslandRobots + "/10";
			}
		}
	}

	public void teleport()
	{
		chara.position = new Vector3(1005, 22, 905);
		achu.transform.position = new Vector3(1000, 18, 915);
	}

	public IEnumerator music()
	{
		yield return new WaitForSeconds(2);
		musicCtrl.changeMusic = true;
		musicCtrl.music_numb = 2;
	}

	public void Main()
	{
	}
}
