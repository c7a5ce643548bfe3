/*
 * Plays the prisoner rescue conversation once the player is near the captives at the matching
 * stage of the valley quest. A coroutine checks the player's distance every half second and sets
 * inRange. Update picks the current line from messageNumb and opens the dialog on Fire3 or Tab
 * when NV_progress is 3. OnGUI draws the box and advances on Continue, and charaSound maps the
 * string key in soundToPlay to a clip. Leaving the final line sets progress to 4, updates the goal
 * and destroys the object.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class ninjaValleyPrisoners : MonoBehaviour {
	
	private bool inRange = false;
	private bool showGui = false;
	private int messageNumb = 1;
	private string message = "";
	private string charaName = "";
	public AudioClip soundPepper;
	public AudioClip soundSky;
	public AudioClip soundRed;
	public AudioClip soundLuckyLarry;
	public AudioClip soundGlen;
	public AudioClip soundDorothy;
	public AudioClip soundAaronSuper;
	public AudioClip soundButton;
	public AudioClip soundNewGoal;
	/// <summary>
	/// Holds a speaker key, not a clip. The key set on a line names the next speaker, whose voice
	/// charaSound plays when that line is left; "null" matches no key, so nothing extra plays.
	/// </summary>
	public string soundToPlay = "";
	public GUISkin Skin;

	void Awake () {
		StartCoroutine(auxUpdate());
	}

	//----------------------------------------------

	void Update () {
		if (messageNumb == 1) {
			charaName = "Red Greenbase";
			message = "Uh oh!";
			soundToPlay = "Aaron Super";
		}
		if (messageNumb == 2) {
			charaName = "Aaron Super";
			message = "As if Samurai were not enough to deal with! Now we have ninjas too!";
			soundToPlay = "Pepper";
		}
		if (messageNumb == 3) {
			charaName = "Jitsuro (whispering)";
			message = "No guys, it's me! Pepper Roni! I'm only disguised as a ninja!";
			soundToPlay = "Dorothy";
		}
		if (messageNumb == 4) {
			charaName = "Dorothy Funberg";
			message = "Pepper! Is that really you?";
			soundToPlay = "null";
		}
		if (messageNumb == 5) {
			charaName = "LEGO Island 3";
			message = "*Pepper nods*";
			soundToPlay = "Lucky Larry";
		}
		if (messageNumb == 6) {
			charaName = "Lucky Larry";
			message = "Pepper!";
			soundToPlay = "Red Greenbase";
		}
		if (messageNumb == 7) {
			charaName = "Red Greenbase";
			message = "Good to see you!";
			soundToPlay = "Sky";
		}
		if (messageNumb == 8) {
			charaName = "Huiko";
			message = "We came to get you out of here.";
			soundToPlay = "Glen Funberg";
		}
		if (messageNumb == 9) {
			charaName = "Glen Funberg";
			message = "About time. The Samurai were keeping us here for the Brickster...";
			soundToPlay = "Pepper";
		}
		if (messageNumb == 10) {
			charaName = "Jitsuro";
			message = "Our boat is out in the bay. Quickly!";
			soundToPlay = "New Goal";
		}
		if (messageNumb == 11) {
			charaName = "LEGO Island 3";
			message = "NEW GOAL: Head back to the villiage and talk to Dhyana.";
			soundToPlay = "null";
		}
		if (messageNumb == 12) showGui = false;
		
		if (ninjaValleyStart.NV_progress == 3 && inRange == true) {
			if (Input.GetButtonDown("Fire3")) {
				showGui = true;
				Time.timeScale = 0.00001f;
				GUI_Game.dialogOpen = true;
				audio.PlayOneShot(soundRed);
			}
			if (Input.GetKeyDown("tab")) {
				showGui = true;
				Time.timeScale = 0.00001f;
				GUI_Game.dialogOpen = true;
				audio.PlayOneShot(soundRed);
			}
		}

	}

	//----------------------------------------------
	
	IEnumerator auxUpdate () {
		GameObject playerCharacter = GameObject.FindWithTag ("Player");
		// A distance of exactly 15 matches neither check, so inRange keeps its last value.
		if (Vector3.Distance(playerCharacter.transform.position, transform.position) < 15) {
			GUI_Game.gui_tooltip = "Red, Glen, Super, and Dorothy";
			inRange = true;
		}
		if (Vector3.Distance(playerCharacter.transform.position, transform.position) > 15) inRange = false;
		// WaitForSeconds follows Time.timeScale, so while a dialog slows time, the next check is
		// delayed far beyond half a second.
		yield return new WaitForSeconds (0.5f);
		// Calls auxUpdate again by name so the distance check repeats.
		SendMessage("auxUpdate", 0);
	}

	//----------------------------------------------

	void OnGUI () {
		GUI.skin = Skin;
		if (showGui == true) {
			GUI.Box(new Rect (Screen.width/2 - 130, Screen.height/2 - 100, 260, 200),charaName);
			GUI.Label(new Rect (Screen.width/2 - 120, Screen.height/2 - 80, 240, 170),message);
		}

		if (showGui == true) {
			if (GUI.Button(new Rect (Screen.width/2 - 120, Screen.height/2 + 70, 240, 20),"[Continue]")){ 
				messageNumb += 1;
				audio.PlayOneShot(soundButton);
				// messageNumb has already moved on, but soundToPlay keeps the key from the line
				// just left until the next Update, so the next speaker's voice plays.
				SendMessage("charaSound",0);
			if (messageNumb == 12) {
					showGui = false;
					Time.timeScale = 1;
					GUI_Game.dialogOpen = false;
					GUI_Game.goal1 = "- Talk to Dhyana";
					ninjaValleyStart.NV_progress = 4;
					Destroy(gameObject);
				}
			}
		}
	}

	//----------------------------------------------

	void charaSound () {
		if (soundToPlay == "Pepper") audio.PlayOneShot(soundPepper);
		if (soundToPlay == "Sky") audio.PlayOneShot(soundSky);
		if (soundToPlay == "Lucky Larry") audio.PlayOneShot(soundLuckyLarry);
		if (soundToPlay == "Aaron Super") audio.PlayOneShot(soundAaronSuper);
		if (soundToPlay == "Red Greenbase") audio.PlayOneShot(soundRed);
		if (soundToPlay == "Glen Funberg") audio.PlayOneShot(soundGlen);
		if (soundToPlay == "Dorothy") audio.PlayOneShot(soundDorothy);
		if (soundToPlay == "New Goal") audio.PlayOneShot(soundNewGoal);
	}
}
