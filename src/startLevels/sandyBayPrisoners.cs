/*
 * Drives a proximity dialogue whose script depends on sandyBayStart.sandyBayProgress. Update
 * rebuilds the line, the speaker and the next clip from messageNumb every frame, while OnGUI
 * advances messageNumb on Continue and closes the dialog once it reaches whenToQuit. Finishing the
 * progress-6 scene sets progress to 7 and activates the boss.
 */
using UnityEngine;

[System.Serializable]
public class sandyBayPrisoners : MonoBehaviour {
	
	public AudioClip soundPepper;
	public AudioClip soundSky;
	public AudioClip soundNewGoal;
	public AudioClip soundNubby;
	public AudioClip soundNancy;
	public AudioClip soundStudz;
	public AudioClip soundRodda;
	public AudioClip soundButton;
	
	private Transform chara;
	private bool inRange = false;
	private bool showGui = false;
	private string message = string.Empty;
	private int messageNumb = 1;
	private string charaName = string.Empty;
	private int whenToQuit = 0;
	private AudioClip soundToPlay;
	
	public GUISkin Skin;
	
	public GameObject boss;
	
	public void Start() {
		GameObject playerObj = GameObject.FindWithTag("Player"); //To get the player
		chara = playerObj.transform;
	}
	
	public void Update () {
		if (Vector3.Distance(chara.position, transform.position) < 15) {
			if (inRange == false) {
				GUI_Game.gui_tooltip = "Nubby, Nancy, Rhoda, and Studz";
			}
			inRange = true;
		}
		else {
			inRange = false;
		}
		
		if (inRange == true && Input.GetButtonDown("Fire3") && GUI_Game.openCloseDialog(true,true)) {
			audio.PlayOneShot(soundNubby);
			showGui = true;
			GUI_Game.dialogOpen = true;
			// The tiny time scale nearly halts the scene while the dialog is open; OnGUI sets it
			// back to 1 on close.
			Time.timeScale = 0.001F;
		}
		
		// These defaults apply unless progress is 6, so a single Continue closes the dialog as
		// messageNumb goes from 1 to 2.
		charaName = "Nubby Stevens";
		whenToQuit = 2;
		soundToPlay = soundButton;
		if (sandyBayStart.sandyBayProgress==6) {
			// Eight lines are shown; the eighth Continue raises messageNumb to 9 and ends the
			// scene.
			whenToQuit = 9;
			if (messageNumb==1) {
				message = "Pepper!";
				// soundToPlay holds the voice of the next speaker, played when the Continue for
				// this line is pressed.
				soundToPlay = soundPepper;
			}
			if (messageNumb==2) {
				charaName = "Pepper Roni";
				message = "Nubby! Nancy! Studz! Rodda!";
				soundToPlay = soundSky;
			}
			if (messageNumb==3) {
				charaName = "Sky Lane";
				message = "Where did you come from?";
				soundToPlay = soundNubby;
			}
			if (messageNumb==4) {
				message = "Pepper! Good to see you, pal!";
				soundToPlay = soundNancy;
			}
			if (messageNumb==5) {
				charaName = "Nancy Nubbins";
				message = "We were in some sort of prison on Ogel Prime. A portal opened up, and I saw some BricksterBots jump " +
					"through it.";
				soundToPlay = soundNubby;
			}
			if (messageNumb==6) {
				message = "Uh... Pepper?";
				soundToPlay = soundPepper;
			}
			if (messageNumb==7) {
				charaName = "Pepper Roni";
				message = "*Pepper looks behind him.* Uh oh...";
				soundToPlay = soundNewGoal;
			}
			if (messageNumb==8) {
				charaName = "LEGO Island 3";
				message = "NEW GOAL: Defeat the giant BricksterBot Spider! (Use the cannons to fire giant pizzas. " +
					"When a cannon is red, it means out of ammo. Wait for them to recharge, then fire again!)";
			}
		}
		if (sandyBayStart.sandyBayProgress==7) {
			message = "Pepper! Defeat the giant BricksterBot... thing!";
		}
	}
	
	public void OnGUI() {
		if (showGui) {
			if (GUI_Game.dialogBox("Small", message, charaName, "[Continue]", Skin)) {
				messageNumb++;
				audio.PlayOneShot(soundButton);
				// The magic right here
				audio.PlayOneShot(soundToPlay);
				if (messageNumb==whenToQuit) {
					Time.timeScale = 1.0F;
					GUI_Game.dialogOpen = false;
					showGui = false;
					messageNumb = 1;
					// Only the progress-6 scene uses 9, so shorter talks never trigger the boss.
					if (whenToQuit==9) {
						sandyBayStart.sandyBayProgress=7;
						// Both calls are made so that the boss and all its children end up active.
						boss.active = true;
						boss.SetActiveRecursively(true);
					}
				}
			}
		}
	}
	
}
