/*
 * Runs Sparky's dialogue, chosen by the shared progress counter. At 1, 4 and 8 a multi-line scene
 * plays, and other tracked values show a single line. Update rebuilds the message, speaker, next
 * clip and end point from messageNumb every frame, and OnGUI advances messageNumb on Continue.
 * When a scene ends, progress moves from 1 to 2, 4 to 5 or 8 to 9, the shared goal text changes
 * and points are added.
 */
using UnityEngine;

[System.Serializable]
public class sandyBaySparky : MonoBehaviour {
	
	private Transform chara;
	private bool inRange = false;
	private bool showGui = false;
	private int messageNumb = 1;
	private string message = string.Empty;
	private string charaName = string.Empty;
	private int whenToQuit = 0;
	public AudioClip soundButton;
	public AudioClip soundSparky;
	public AudioClip soundPepper;
	public AudioClip soundSky;
	public AudioClip soundNewGoal;
	private AudioClip soundToPlay;
	
	public GUISkin Skin;
	
	public void Start() {
		GameObject playerObj = GameObject.FindWithTag("Player"); //To get the player
		chara = playerObj.transform;
	}
	
	public void Update () {
		if (Vector3.Distance(chara.position, transform.position) < 15) {
			if (inRange == false) {
				GUI_Game.gui_tooltip = "Sparky";
			}
			inRange = true;
		}
		else {
			inRange = false;
		}
		
		// Talking needs the player in range, a Fire3 press and the shared dialog check; the tiny
		// time scale nearly stops the scene until OnGUI closes the dialog.
		if (inRange == true && Input.GetButtonDown("Fire3") && GUI_Game.openCloseDialog(true,true)) {
			audio.PlayOneShot(soundSparky);
			showGui = true;
			GUI_Game.dialogOpen = true;
			Time.timeScale = 0.001F;
		}
		
		// These resets run every frame, so any line that sets no charaName or soundToPlay falls
		// back to Sparky as speaker and to the button click.
		whenToQuit = 2;
		charaName = "Sparky";
		soundToPlay = soundButton;
		// Single-line values keep whenToQuit at 2, so one Continue closes the box.
		if (sandyBayStart.sandyBayProgress==2) {
			message = "I think Dr. Science wants to see y'all...";
		}
		if (sandyBayStart.sandyBayProgress==3) {
			message = "I've got a bad feeling about this...";
		}
		if (sandyBayStart.sandyBayProgress==5) {
			message = "We need to secure the beach and evacuate the town, Pepper!";
		}
		if (sandyBayStart.sandyBayProgress==9) {
			message = "Goodbye, Pepper! Come back and visit some time!";
		}
		if (sandyBayStart.sandyBayProgress==1) {
			// There are nine lines, so the ninth Continue brings messageNumb to 10 and closes the
			// scene.
			whenToQuit = 10;
			if (messageNumb==1) {
				message = "Hello, strangers! What brings you to Sandy Bay?";
				soundToPlay = soundPepper;
			}
			if (messageNumb==2) {
				charaName = "Pepper Roni";
				message = "Uh... are you Sparky?";
				soundToPlay = soundSparky;
			}
			if (messageNumb==3) {
				message = "Sure am. What can I do for you two?";
				soundToPlay = soundSky;
			}
			if (messageNumb==4) {
				charaName = "Sky Lane";
				message = "We were looking for the intergalactic portal. We were hoping to set it to Ogel Prime.";
				soundToPlay = soundPepper;
			}
			if (messageNumb==5) {
				charaName = "Pepper Roni";
				message = "To defeat the Brickster.";
				soundToPlay = soundSparky;
			}
			if (messageNumb==6) {
				message = "Lucky you, I know just how to program it. One moment please...";
			}
			if (messageNumb==7) {
				charaName = "LEGO Island 3";
				message = "*Sparky gets on his computer and begins typing in things. He saves the file on a flash drive.*";
				soundToPlay = soundSparky;
			}
			if (messageNumb==8) {
				// The clip chosen here is the new-goal sound, heard as the goal line appears.
				message = "Here are the coordinates. Just give this flash drive to Dr. Science over at the portal.";
				soundToPlay = soundNewGoal;
			}
			if (messageNumb==9) {
				charaName = "LEGO Island 3";
				message = "NEW GOAL: Go talk to Dr. Science!";
			}
		}
		if (sandyBayStart.sandyBayProgress==4) {
			whenToQuit = 10;
			if (messageNumb==1) {
				message = "Did you just see that? Thank goodness you're all right...";
				soundToPlay = soundSky;
			}
			if (messageNumb==2) {
				charaName = "Sky Lane";
				message = "How could something like that possibly happen?";
				soundToPlay = soundSparky;
			}
			if (messageNumb==3) {
				message = "Oh... it's kind of a two-way portal...";
				soundToPlay = soundPepper;
			}
			if (messageNumb==4) {
				charaName = "Pepper Roni";
				message = "Well, that explains why the BricksterBots are suddenly here...";
				soundToPlay = soundSparky;
			}
			if (messageNumb==5) {
				message = "We need to evacuate the city. *Yelling loudly* Because our mayor just sits in City Hall doing nothing!";
				soundToPlay = soundPepper;
			}
			if (messageNumb==6) {
				charaName = "Pepper Roni";
				message = "Where too?";
				soundToPlay = soundSparky;
			}
			if (messageNumb==7) {
				message = "The beach. It's large, but you need to clear it of robots.";
				soundToPlay = soundPepper;
			}
			if (messageNumb==8) {
				charaName = "Pepper Roni";
				message = "Okay then!";
				soundToPlay = soundNewGoal;
			}
			if (messageNumb==9) {
				charaName = "LEGO Island 3";
				message = "NEW GOAL: Secure the beach!";
			}
		}
		if (sandyBayStart.sandyBayProgress==8) {
			whenToQuit = 5;
			if (messageNumb==1) {
				message = "Wow, what a day...";
				soundToPlay = soundPepper;
			}
			if (messageNumb==2) {
				charaName = "Pepper Roni";
				message = "Sorry about the portal... and Dr. Science... and about everything else...";
				soundToPlay = soundSparky;
			}
			if (messageNumb==3) {
				message = "It's fine, Pepper. You saved us, and that's what matters.";
			}
			if (messageNumb==4) {
				message = "Now, I'm sure you have other adventures waiting for you. " +
					"As you say on LEGO Island, see ya later, Brickulator!";
			}
		}
	}
	
	public void OnGUI () {
		if (showGui) {
			if (GUI_Game.dialogBox("Large", message, charaName, "[Continue]", Skin)) {
				messageNumb++;
				audio.PlayOneShot(soundButton);
				// The magic right here
				audio.PlayOneShot(soundToPlay);
				// messageNumb goes back to 1 so the next conversation starts from its first line.
				if (messageNumb==whenToQuit) {
					showGui = false;
					Time.timeScale = 1.0F;
					GUI_Game.dialogOpen = false;
					messageNumb = 1;
					// The checks run in sequence but cannot chain, because each new value (2, 5,
					// 9) matches none of the later tests.
					if (sandyBayStart.sandyBayProgress==1) {
						GUI_Game.goal1 = "- Talk to Dr. Science!";
						sandyBayStart.sandyBayProgress=2;
						GUI_Game.points+=50;
					}
					if (sandyBayStart.sandyBayProgress==4) {
						sandyBayStart.sandyBayProgress=5;
						// The goal shows the beach robot count out of 15, for example 3/15 once
						// three have been counted.
						GUI_Game.goal1 = "- Secure the beach: "+sandyBayStart.sandyBayBeachBots+"/"+"15";
						GUI_Game.points+=100;
					}
					if (sandyBayStart.sandyBayProgress==8) {
						sandyBayStart.sandyBayProgress=9;
						GUI_Game.goal1 = "- Head to the SS LEGO Island.";
						// Points added: 50 after the first scene, 100 after the second and 20
						// after the farewell.
						GUI_Game.points+=20;
					}
				}
			}
		}
	}
	
}
