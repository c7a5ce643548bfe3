/*
 * Handles one of the three ruins the player must inspect. When the player is in range and presses
 * Fire3, it plays a sound, waits 1 s, pauses the game and shows a message chosen by how many ruins
 * have been found. Dismissing the message unpauses the game, bumps the shared ruin count and
 * updates the goal text. At 3 ruins it sets story progress to 3.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class adventureIslandGlyphs : MonoBehaviour
{
	public AudioClip soundNewGoal;
	public AudioClip soundCollect;

	private Transform chara;
	private bool inRange = false;
	private bool collected = false;
	private bool showGui = false;
	public AudioClip soundButton;
	public GUISkin Skin;

	public void Start ()
	{
		GameObject player = GameObject.FindWithTag("Player");
		chara = player.transform;
	}

	public void Update ()
	{
		if (Vector3.Distance(chara.transform.position, transform.position) < 17)
		{
			// The tooltip is set only on the frame the player enters the 17-unit range.
			if (inRange == false)GUI_Game.gui_tooltip = "Ancient Ruins";
			inRange = true;
		}
		else inRange = false;
		
		if (inRange == true && Input.GetButtonDown("Fire3") && !collected)
		{
			// Ignored while the skateboard is out or GUI_Game.occupied is set. collected blocks a
			// second inspection of this ruin.
			if(GUI_Game.skateboardOut || GUI_Game.occupied)return;
			collected = true;
			StartCoroutine(collect());
		}
	}

	public string message()
	{
		string msg = null;
		// Reads the count before it is incremented, so the first ruin found shows the text for 0.
		// Counts of 3 or more return null.
		if(adventureIslandStart.adventureIslandNumberOfRuins == 0)
		{
			msg = "There is a BricksterBot body here. Probably from 2001...";
		}
		else if(adventureIslandStart.adventureIslandNumberOfRuins == 1)
		{
			msg = "Another BricksterBot. You have a bad feeling about this...";
		}
		else if(adventureIslandStart.adventureIslandNumberOfRuins == 2)
		{
			msg = "No doubt about it now. The Brickster's army is here. Better tell Johnny...";
		}
		return msg;
	}

	public IEnumerator collect ()
	{
		audio.PlayOneShot(soundCollect);
		// The wait runs before timeScale is set to 0, so scaled time still passes during it.
		yield return new WaitForSeconds(1);
		showGui = true;
		Time.timeScale = 0;
		GUI_Game.dialogOpen = true;
		audio.PlayOneShot(soundButton);
	}

	public void OnGUI ()
	{
		if(!showGui)
		{
			return;
		}
		else if(GUI_Game.dialogBox("Small", message(), "LEGO Island 3", "[Continue]" , Skin))
		{
			collected = true;
			audio.PlayOneShot(soundButton);
			Time.timeScale = 1;
			GUI_Game.dialogOpen = false;
			showGui = false;
			// The shared count decides both the next ruin's text and the goal, for example 2
			// becomes 3, which gives "3/3" and then the new goal.
			adventureIslandStart.adventureIslandNumberOfRuins = adventureIslandStart.adventureIslandNumberOfRuins + 1;
			GUI_Game.goal1 = "- Catalog the obelisks: " + adventureIslandStart.adventureIslandNumberOfRuins + "/3";
			if(adventureIslandStart.adventureIslandNumberOfRuins == 3)
			{
				adventureIslandStart.adventureIslandProgress = 3;
				audio.PlayOneShot(soundNewGoal);
				GUI_Game.goal1 = "- Talk to Johnny Thunder.";
			}
		}
	}
}
