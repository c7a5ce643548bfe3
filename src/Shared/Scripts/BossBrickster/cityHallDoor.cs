/*
 * Drives the approach to the mayor's office. Pressing Fire3 within 25 units opens the door once.
 * After two two-second waits, openUp slows time, activates the enemies and shows a four-line
 * exchange. Update picks the speaker, text and dismiss clip for the current counter, and OnGUI
 * advances the counter on each Continue and plays that clip. At 5, OnGUI restores time, closes the
 * dialog and sets the goal text.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class cityHallDoor : MonoBehaviour 
{
	private bool inRange = false;
	public AudioClip soundOpen;
	public GameObject enemies;
	public Transform chara;
	private bool isOpen = false;
	private string message = string.Empty;
	private bool showGui = false;
	private int messageNumb = 1;
	private string charaName = string.Empty;
	private AudioClip soundToPlay;
	public AudioClip soundBrickster;
	public AudioClip soundButton;
	public AudioClip soundNewGoal;
	public AudioClip soundPepper;
	public GUISkin Skin;
	
	public void Update () 
	{
		if(Vector3.Distance(transform.position, chara.position) < 25)
		{
			// The tooltip is set only on the frame the player enters range, not on every frame
			// inside it.
			if(!inRange)
				GUI_Game.gui_tooltip = "Office of the Mayor";
			inRange = true;
		}
		else
			inRange = false;	
		
		// isOpen is set before openUp's first wait, so the door sequence cannot be started twice.
		if(inRange == true && Input.GetButtonDown("Fire3") && isOpen == false)
			StartCoroutine(this.openUp());
		
		if(messageNumb == 1)
		{
			charaName = "The Brickster";
			message = "Hello Pepper! Do you need THIS?! *holds up Power Brick Shard*";
			// soundToPlay is played when this line is dismissed, so it pairs with the next
			// speaker: message 1 belongs to the Brickster, and leaving it plays soundPepper as
			// Pepper's line appears.
			soundToPlay = soundPepper;
		}
		
		if(messageNumb == 2)
		{
			charaName = "Pepper Roni";
			message = "Brickster! Hand over the shard now!";
			soundToPlay = soundBrickster;
		}
		
		if(messageNumb == 3)
		{
			charaName = "The Brickster";
			message = "Why Pepper, you forgot to say the magic word! HAHAHAHAHAHAHA!";
			soundToPlay = soundNewGoal;
		}
		
		if(messageNumb == 4)
		{
			charaName = "LEGO Island 3";
			message = "NEW GOAL: Defeat the Brickster and get the shard!";
			soundToPlay = soundButton;
		}
	}
	
	public IEnumerator openUp()
	{
		isOpen = true;
		audio.PlayOneShot(soundNewGoal);
		// Both waits run at normal time scale; time is slowed only after the second, so the door
		// animation plays at full speed.
		yield return new WaitForSeconds(2);
		animation.Play("cityHallDoor");
		audio.PlayOneShot(soundOpen);
		yield return new WaitForSeconds(2);
		
		showGui = true;
		Time.timeScale = 0.00001f;
		GUI_Game.dialogOpen = true;
		enemies.active = true;
		enemies.SetActiveRecursively(true);
		audio.PlayOneShot(soundBrickster);
	}
	
	public void OnGUI()
	{
		if(!showGui) return;	
		if(GUI_Game.dialogBox("Small", message, charaName, "[Continue]", Skin))
		{
			messageNumb = messageNumb + 1;
			audio.PlayOneShot(soundToPlay);
			audio.PlayOneShot(soundButton);
			if(messageNumb == 5)
			{
					showGui = false;	
					Time.timeScale = 1;	
					GUI_Game.dialogOpen = false;
					GUI_Game.goal1 = "- Defeat the Brickster!";
			}
		}
	}
}
