/*
 * Runs the Achu character, who keeps the player away until
 * adventureIslandStart.adventureIslandProgress reaches 5 and then talks to the player. A coroutine
 * polls distance and shoves the player back while they are within 200 units. Update rebuilds the
 * current dialog page every frame from the progress value and messageNumb. OnGUI draws that page,
 * moves messageNumb on each click and closes the dialog once messageNumb reaches whenToQuit.
 * Closing it at progress 7 moves progress to 8 and sets the next goal.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class adventureIslandAchu : MonoBehaviour
{
	public AudioClip soundButton;
	public AudioClip soundAchu;
	public AudioClip soundPepper;
	public AudioClip soundSky;
	public AudioClip soundSnap;
	public AudioClip soundJack;
	public AudioClip soundValarie;
	public AudioClip soundTeleport;
	public AudioClip soundNewGoal;

	public GUISkin Skin;

	private Transform chara;

	private bool inRange = false;
	private bool showGui = false;
	private string message = "";
	private int messageNumb = 1;
	private AudioClip soundToPlay;
	private string charaName = "";
	/// <summary>
	/// Page count at which the dialog closes: 2 gives a single page, and 12 gives pages 1 to 11.
	/// </summary>
	private int whenToQuit = 0;

	public void Start ()
	{
		GameObject player = GameObject.FindWithTag("Player");
		chara = player.transform;
		StartCoroutine(auxUpdate());
	}

	public IEnumerator auxUpdate ()
	{
		// Checks every 0.1 s, and the coroutine ends for good once progress reaches 5.
		while(adventureIslandStart.adventureIslandProgress < 5)
		{
			if (Vector3.Distance(chara.position, transform.position) < 200)
			{
				// Moves the player 50 units back along local z, so they cannot walk in before the
				// story allows it.
				chara.localPosition = new Vector3(chara.localPosition.x, chara.localPosition.y, chara.localPosition.z - 50);
				audio.PlayOneShot(soundTeleport);
				GUI_Game.gui_tooltip = "There is something mysterious pushing you back...";
			}
			yield return new WaitForSeconds(0.1f);
		}
	}

	public void Update ()
	{
		if (Vector3.Distance(chara.position, transform.position) < 15)
		{
			if (inRange == false) GUI_Game.gui_tooltip = "Achu";
			inRange = true;
		}
		else inRange = false;

		// The dialog opens only when GUI_Game.openCloseDialog(true, true) returns true, and that
		// call is made only when the player is in range and has pressed Fire3.
		if (inRange == true && Input.GetButtonDown("Fire3") && GUI_Game.openCloseDialog(true, true))
		{
			audio.PlayOneShot(soundAchu);
			showGui = true;
		}

		// These defaults are reset every frame, so a page that sets nothing shows Achu as speaker,
		// plays soundButton and closes after one page.
		charaName = "Achu";
		soundToPlay = soundButton;
		whenToQuit = 2;
		
		// Progress 5 and 6 show a single page each, and messageNumb is not used for them.
		if(adventureIslandStart.adventureIslandProgress == 5)
		{
			message = "Glitch fail. You should not be seeing this. ";
		}
		if(adventureIslandStart.adventureIslandProgress == 6)
		{
			message = "We agreed that you defeat robots, we release prisoners.";
		}
			
		// soundToPlay on each page is played when the player clicks past that page, so it is the
		// voice of the next speaker. For example, page 2 sets soundValarie before page 3 shows
		// Valarie Stubbins. Pages 8 and 11 keep the soundButton default.
		if(adventureIslandStart.adventureIslandProgress == 7)
		{
			whenToQuit = 12;
			if(messageNumb==1)
			{
				message = "Are they finished?";
				soundToPlay = soundPepper;
			}
			if(messageNumb==2)
			{
				charaName = "Pepper Roni";
				message = "Yes. They are.";
				soundToPlay = soundValarie;
			}
		
			if(messageNumb==3)
			{
				charaName = "Valarie Stubbins";
				message = "Can we go now? Please?";
				soundToPlay = soundAchu;
			}
		
			if(messageNumb==4)
			{
				message = "Not yet. First, Pepper must find the Crystal Brick.";
				soundToPlay = soundSky;
			}
		
			if(messageNumb==5)
			{
				charaName = "Sky Lane";
				message = "Where do you think it is?";
				soundToPlay = soundAchu;
			}
		
			if(messageNumb==6)
			{
				charaName = "Achu";
				message = "It may be in the fire cone.";
				soundToPlay = soundSky;
			}
		
			if(messageNumb==7)
			{
				charaName = "Sky Lane";
				message = "You mean the volcano? How can it be inside a volcano?";
				soundToPlay = soundPepper;
			}
			
			if(messageNumb==8)
			{
				charaName = "Pepper Roni";
				message = "Sky, don't you watch movies? The villain always has a hidden liar in the volcano.";
			}
		
			if(messageNumb==9)
			{
				charaName = "Pepper Roni";
				message = "Alright Achu, we'll do it, but we'll need help from some friends of ours...";
				soundToPlay = soundAchu;
			}
			
			if(messageNumb==10)
			{
				message = "Very well.";
				soundToPlay = soundNewGoal;
			}
			
			if(messageNumb==11)
			{
				charaName = "LEGO Island 3";
				message = "NEW GOAL: Talk to Johnny Thunder!";
			}
		}
		
		if(adventureIslandStart.adventureIslandProgress == 8)
		{
			message = "The Crystal Brick must be retrieved, Pepper. Please find it!";
		}
	}

	public void OnGUI ()
	{
		if(!showGui)
		{
			return;
		}
		else if(GUI_Game.dialogBox("Small", message, charaName, "[Continue]" , Skin))
		{
			// Update has already built this page from the old messageNumb, so soundToPlay here is
			// the sound of the page just left.
			messageNumb = messageNumb + 1;
			audio.PlayOneShot(soundButton);
			audio.PlayOneShot(soundToPlay);
			// At progress 7, clicking past page 11 makes messageNumb 12, which closes the dialog
			// and resets messageNumb to 1 for the next talk.
			if(messageNumb==whenToQuit)
			{
				GUI_Game.openCloseDialog(false, true);
				showGui = false;
				messageNumb = 1;
				if(adventureIslandStart.adventureIslandProgress == 7)
				{
					adventureIslandStart.adventureIslandProgress = 8;
					GUI_Game.goal1 = "- Find the Crystal Brick.";
				}
			}
		}
	}
}
