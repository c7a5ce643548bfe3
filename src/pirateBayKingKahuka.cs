/*
 * Runs the King Kahuka character: it turns to face the player when nearby, and pressing Fire3
 * opens a click-through dialog. Update chooses the speaker, line, voice clip and dialog length
 * every frame from the shared pirateBayStart.pirateBayProgress value and the local messageNumb.
 * OnGUI draws the line and advances messageNumb on each Continue. When messageNumb reaches
 * whenToQuit, OnGUI closes the dialog, resets the counter and moves progress from 6 to 7 or from 8
 * to 9, updating the goal text and points.
 */
using UnityEngine;

public class pirateBayKingKahuka : MonoBehaviour {
	public AudioClip soundPepper;
	public AudioClip soundSky;
	public AudioClip soundNewGoal;
	public AudioClip soundButton;
	public AudioClip soundKahuka;
	private AudioClip soundToPlay;
	public GUISkin Skin;

	private Transform chara;
	private bool inRange = false;
	private bool showGui = false;
	private Quaternion defaultRotate;

	private string message = "";
	private string charaName = "";
	private int messageNumb = 1;

	private int whenToQuit = 8; // The message number that the dialog box quits.

	public void Start() {
		GameObject go = GameObject.FindWithTag("Player");
		chara = go.transform;
		defaultRotate = transform.rotation;
	}

	public void Update() {
		// Within 15 units the king turns toward the player. The tooltip is set only on the frame
		// he enters range. Outside range he slerps back to the rotation saved in Start, covering a
		// tenth of the remaining turn per 0.01 s of frame time.
		if(Vector3.Distance(chara.position, transform.position) < 15) {
			
			if(!inRange)
				GUI_Game.gui_tooltip = "King Kahuka";
				
			inRange = true;
			transform.rotation = GUI_Game.lookAtPlayer(chara.position, transform.position, transform.rotation);
		} else {
			inRange = false;
			transform.rotation = Quaternion.Slerp(transform.rotation, defaultRotate, Time.deltaTime*10);
		}
		
		// Because && short-circuits, GUI_Game.openCloseDialog(true, true) is called only when the
		// player is in range and has just pressed Fire3. The dialog shows only if that call
		// returns true.
		if(inRange == true && Input.GetButtonDown("Fire3") && GUI_Game.openCloseDialog(true, true)) {
			audio.PlayOneShot(soundKahuka);
			showGui = true;
		}
		
		// These defaults are reapplied every frame before the progress checks. A progress value
		// with no conversation therefore shows a single line: whenToQuit is 2, so one Continue
		// takes messageNumb from 1 to 2 and closes the box.
		charaName = "King Kahuka";	
		soundToPlay = soundButton;
		
		whenToQuit = 2;
		
		if(pirateBayStart.pirateBayProgress == 7)
			message = "Go and find those statue pieces. We no do battle without them!";
		
		if(pirateBayStart.pirateBayProgress == 9)
			message = "We agree to fight, now you must fight too.";
		
		if(pirateBayStart.pirateBayProgress == 6) {
			whenToQuit = 8;
			
			if(messageNumb == 1) {
				message = "Who you?";
				soundToPlay = soundPepper;
			}
			 
			if(messageNumb == 2) {
				charaName = "Pepper Roni";
				message = "I'm Pepper, and this is Sky.";
				soundToPlay = soundSky;
			}
			
			if(messageNumb == 3) {
				charaName = "Sky Lane";
				message = "We come with a message from Redbeard and Broadside...";
				soundToPlay = soundKahuka;
			}
			
			if(messageNumb == 4) {
				message = "Speak.";
				soundToPlay = soundPepper;
			}
			
			if(messageNumb == 5) {
				charaName = "Pepper Roni";
				message = "You see, they... we... need your help to defeat the Brickster.";
				soundToPlay = soundKahuka;
			}
			
			if(messageNumb == 6) {
				message = "Very well. We will help if visitors recover statue on main island. It has been split up.";
				soundToPlay = soundNewGoal;
			}
			
			if(messageNumb == 7) {
				charaName = "LEGO Island 3";
				message = "NEW GOAL: Find the ten statue pieces.";
			}
		}
		
		if(pirateBayStart.pirateBayProgress == 8) {
			whenToQuit = 6;
			
			if(messageNumb == 1) {
				message = "Did you recover the parts?";
				soundToPlay = soundPepper;
			}
			 
			if(messageNumb == 2) {
				charaName = "Pepper Roni";
				message = "We did, here you go.";
			}
			
			if(messageNumb == 3) {
				charaName = "LEGO Island 3";
				message = "*Pepper hands King Kahuka the statue parts.*";
				soundToPlay = soundKahuka;
			}
			
			if(messageNumb == 4) {
				message = "Our island will support you in your battle with the one who bricks.";
				soundToPlay = soundNewGoal;
			}
			
			if(messageNumb == 5) {
				charaName = "LEGO Island 3";
				
				// SIDE SPECIFIC
				if(pirateBayStart.side == "Pirate")
					message = "NEW GOAL: Talk to Captain Redbeard!";
					
				else
					message = "NEW GOAL: Talk to Admiral Broadside!";			
			}
		}
	}

	public void OnGUI() {
		if(showGui == false)
			return;
		
		if(GUI_Game.dialogBox("Small", message, charaName, "[Continue]", Skin)) {
			
			messageNumb++;
			audio.PlayOneShot(soundButton);
			audio.PlayOneShot(soundToPlay);
			
			// The messageNumb equality test ends the conversation. It resets the counter to 1 so
			// the next talk starts from the first line.
			if(messageNumb == whenToQuit) {
				GUI_Game.openCloseDialog(false, true);
				showGui = false;
				messageNumb = 1;
				
				// After 6 becomes 7, the following check for 8 no longer matches, so a single
				// close advances progress by only one step.
				if(pirateBayStart.pirateBayProgress == 6) {
					pirateBayStart.pirateBayProgress = 7;
					GUI_Game.goal1 = "- Find the statue parts: " + pirateBayStart.tikiParts + "/10";
					
					GameObject tiki = GameObject.Find("Tikis");
					tiki.SetActiveRecursively(true);
					GUI_Game.points += 50;
				}
				
				if(pirateBayStart.pirateBayProgress == 8) {
					pirateBayStart.pirateBayProgress = 9;
					
					// SIDE SPECIFIC
					if(pirateBayStart.side == "Pirate")
						GUI_Game.goal1 = "- Talk to Captain Redbeard!";
						
					if(pirateBayStart.side == "Navy")
						GUI_Game.goal1 = "- Talk to Admiral Broadside!";
						
					GUI_Game.points += 50;
				}
			}
		}
	}
}
