/*
 * Runs a one-time door scene. Within 25 units, Fire3 opens the door; three seconds later time is
 * nearly frozen and a scripted conversation appears. LateUpdate maps messageNumb to speaker, line
 * and voice cue, OnGUI advances messageNumb on each Continue click, and charaSounds plays the cue.
 * After the eighth line the scene changes, to the main menu or the next level depending on beta.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class trapDoor : MonoBehaviour
{
	
	public Transform chara;
	public bool inRange = false;
	public bool showGui = false;
	private bool didOpen = false;
	public int messageNumb = 1;
	public string message = string.Empty;
	public string charaName = string.Empty;
	public bool beta = true;
	public AudioClip soundButton;
	public AudioClip soundPepper;
	public AudioClip soundBrickster;
	public AudioClip soundDoorOpen;
	public string soundToPlay = string.Empty;
	public GUISkin Skin;
	
	public void  Start ()
	{
		// Putting the clip on layer 1 gives it priority over any layer-0 clips playing on this
		// object.
		animation["hubDoorOpen"].layer = 1;
	}
	
	public IEnumerator  auxUpdate ()
	{
		while (true) {
			if (Vector3.Distance(chara.position, transform.position) < 25)
			{
				GUI_Game.gui_tooltip = "Large energy signature behind this door.";
				inRange = true;
			}
			// At exactly 25 units neither check matches, so inRange keeps its last value.
			if (Vector3.Distance(chara.position, transform.position) > 25)
				inRange = false;
			
			yield return new WaitForSeconds(0.5f);
		}
	}
	
	public void  Update ()
	{
		bool canAffordIt = true;
		// didOpen is set on the first line of openDoor, before its first yield, so a later press
		// cannot start the sequence a second time.
		if (inRange == canAffordIt && !didOpen && Input.GetButtonDown("Fire3"))
			StartCoroutine(openDoor());
	}
	
	public IEnumerator  openDoor ()
	{
		didOpen = true;
		animation.Play("hubDoorOpen");
		audio.PlayOneShot(soundDoorOpen);
		// The 3-second wait runs before time is slowed, so it lasts real seconds while the door
		// animates.
		yield return new WaitForSeconds(3);
		audio.PlayOneShot(soundBrickster);
		Time.timeScale = 0.001f;
		GUI_Game.dialogOpen = true;
		showGui = true;
	}
	
	public void  LateUpdate ()
	{
		bool beta_xbox = true;
		if (messageNumb == 1)
		{
			charaName = "The Brickster";
			message = "Hello there, Pepper! Looking for THIS? *Holds a Power Brick shard*";
			soundToPlay = "Pepper";
		}
		
		if (messageNumb == 2)
		{
			charaName = "Pepper Roni";
			message = "Brickster! You'll never get away with what you're planning...";
			soundToPlay = "Brickster";
		}
		
		if (messageNumb == 3)
		{
			charaName = "The Brickster";
			message = "Why Pepper, I belive I already have.";
			soundToPlay = "null";
		}
		
		if (messageNumb == 4)
		{
			charaName = "LEGO Island 3";
			message = "*The Brickster takes away the Power Brick shards from Pepper.*";
			soundToPlay = "Brickster";
		}
		
		if (messageNumb == 5)
		{
			charaName = "The Brickster";
			message = "It's mine! All mine! Mine I tell ya, mine!";
			soundToPlay = "null";
		}
		
		if (messageNumb == 6)
		{
			charaName = "The Brickster";
			message = "Pepper Roni, you are hereby now a prisoner of Ogel Prime.";
			soundToPlay = "null";
		}
		
		if (messageNumb == 7)
		{
			charaName = "The Brickster";
			message = "You've just made the biggest mistake of your virtual life, pal!";
			soundToPlay = "Brickster";
		}
		
		if (messageNumb == 8) {
			// beta_xbox is true, so this branch runs when beta is true.
			if (beta == beta_xbox)
			{
				charaName = "LEGO Island 3";
				message = "To Be Continued on November 26, 2009";
				soundToPlay = "null";
			}
			if (beta == false)
			{
				charaName = "LEGO Island 3";
				message = "To Be Continued... immediently.";
				soundToPlay = "null";
			}
		}
	}
	
	public void  OnGUI ()
	{
		bool canAffordIt = true;
		GUI.skin = Skin;
		if (showGui == canAffordIt)
		{
			GUI.Box(new Rect(Screen.width/2-130, Screen.height/2-100, 260, 200), charaName);
			GUI.Label(new Rect(Screen.width/2-120, Screen.height/2-80, 240, 170), message);
			if (GUI.Button(new Rect(Screen.width/2-120, Screen.height/2 + 70, 240, 23), "[Continue]"))
			{
				messageNumb++;
				audio.PlayOneShot(soundButton);
				charaSounds();
				if (messageNumb == 9)
				{
					if (beta == canAffordIt)
					{
						Application.LoadLevel("Main Menu");
						Time.timeScale = 1;
						GUI_Game.dialogOpen = false;
					}
					if (beta == false)
					{
						Application.LoadLevel("Ogel Island");
						Time.timeScale = 1;
						GUI_Game.dialogOpen = false;
					}
				}
			}
		}
	}
	
	public void charaSounds () {
		if (soundToPlay == "null")
		{
		}
		if (soundToPlay == "Pepper")
			audio.PlayOneShot(soundPepper);
		
		if (soundToPlay == "Brickster")
			audio.PlayOneShot(soundBrickster);
	}
	
	public IEnumerator  Main ()
	{
		while (true) {
			yield return StartCoroutine("auxUpdate");
		}
	}
}
