/*
 * Controls the parachuting minigame. The player steers through rings and scores points by ring
 * colour. Time is almost frozen until the player dismisses the instructions, and the score is
 * shown at the top centre of the screen.
 */
using UnityEngine;

[System.Serializable]
public class parachuteCtrl : MonoBehaviour
{
	public GUISkin Skin;

	private int points = 0;
	private bool message = true;
	private bool didLand = false;

	public AudioClip soundButton;
	public AudioClip[] soundRing;
	public AudioClip soundComplete;

	public void Start() 
	{
		// Nearly stops game time while the instruction box is up. Clicking Continue in OnGUI sets
		// it back to 1.
		Time.timeScale = 0.0001f;
	}

	public void Update ()
	{
	     // Moves forward 0.5 units per frame at full Vertical input and turns 0.5 degrees per
	     // frame at full Horizontal input.
	     transform.Translate(0, 0, Input.GetAxis("Vertical")*0.5f);
	     transform.Rotate(0, Input.GetAxis("Horizontal")*0.5f, 0);
	}

	public void OnGUI ()
	{
		GUI.skin = Skin;
		GUI.Box (new Rect((Screen.width/2)-50, 20, 100, 20), (""+points));
		
		if(message == true)
		{
			GUI.Box (new Rect((Screen.width/2)-130, (Screen.height/2)-100, 260, 200), "Parachuting");
			GUI.Label (new Rect((Screen.width/2)-120,(Screen.height/2)-80, 240, 170), "Use the arrow keys to control Pepper. Fly through as many rings as possible, and don't forget to deploy your parachute!");
			if (GUI.Button (new Rect((Screen.width/2)-120,(Screen.height/2)+70, 240, 20), "[Continue]"))
			{
				message = false;
				Time.timeScale = 1;
				audio.PlayOneShot(soundButton);
			}
		}
	}

	public void OnTriggerEnter(Collider trigger)
	{
		// Rings are matched by GameObject name. Green, Blue, Red, Silver and Gold give 15, 25, 50,
		// 100 and 150 points and play soundRing[0] to [4], so the array needs at least five clips.
		if(trigger.gameObject.name == "Green Ring")
		{
			audio.PlayOneShot(soundRing[0]);
			points = points + 15;
		}
		if(trigger.gameObject.name == "Blue Ring")
		{
			audio.PlayOneShot(soundRing[1]);
			points = points + 25;
		}
		if(trigger.gameObject.name == "Red Ring")
		{
			audio.PlayOneShot(soundRing[2]);
			points = points + 50;
		}
		if(trigger.gameObject.name == "Silver Ring")
		{
			audio.PlayOneShot(soundRing[3]);
			points = points + 100;
		}
		if(trigger.gameObject.name == "Gold Ring")
		{
			audio.PlayOneShot(soundRing[4]);
			points = points + 150;
		}
	}
}
