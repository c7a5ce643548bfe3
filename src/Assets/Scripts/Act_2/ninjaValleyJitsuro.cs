/*
 * Runs the two-part Jitsuro encounter: a short intro exchange when the component is enabled, and a
 * longer scene after Die is called. Update turns the shared counter messageNumb into the speaker
 * name, text and voice clip for the current line. guiCtrl draws the large dialog box, advances the
 * counter on Continue and ends each part. The defeated flag picks which script is shown, and Die
 * resets the counter so the second scene starts at its first line. Finishing the second scene sets
 * valley progress, refills party slots and removes this object.
 */
using UnityEngine;
[System.Serializable]
public class ninjaValleyJitsuro : MonoBehaviour {

	private string charaName = "";
	private string message = "";
	private bool showGui = false;
	private int messageNumb = 1;
	private bool defeated = false;
	private bool didActivate = false;
	public GUISkin Skin;
	public AudioClip soundPepper;
	public AudioClip soundJitsuro;
	public AudioClip soundSky;
	public AudioClip soundDhyana;
	public AudioClip soundGenshin;
	public AudioClip soundNewGoal;
	public AudioClip soundButton;
	public AudioClip soundShugu;
	public AudioClip soundDie;
	private AudioClip soundToPlay;

	//----------------------------------------------

	void OnEnable () {
		// Time is slowed almost to a stop rather than set to zero, so gameplay freezes while
		// Update and OnGUI still run every frame to drive the dialog.
		Time.timeScale = 0.00001f;
		audio.PlayOneShot(soundJitsuro);
		showGui = true;
		GUI_Game.dialogOpen = true;
		
	}

	//----------------------------------------------
	void Update () {
		// Default for lines that set no voice, so leaving such a line plays only the button sound,
		// twice.
		soundToPlay = soundButton;

		if (messageNumb == 1) {
			charaName = "???????";
			message = "I've been expecting you. The Brickster told me all about you, spice boy.";
			soundToPlay = soundPepper;
		}
		if (messageNumb == 2) {
			charaName = "Pepper Roni";
			message = "Who are you? Show yourself, dude!";
			soundToPlay = soundJitsuro;
		}
		if (messageNumb == 3) {
			charaName = "???????";
			message = "Or should I call you the dude with the food? Or... Pepper Roni?";
		}
		if (messageNumb == 4) {
			charaName = "LEGO Island 3";
			message = "*A figure appears.*";
			soundToPlay = soundJitsuro;
		}
		if (messageNumb == 5) {
			charaName = "Jitsuro";
			message = "I am the true Jitsuro! The Brickster told me much about you.";
		}
		if (messageNumb == 6) {
			message = "Prepare to meet your doom!";
			soundToPlay = soundNewGoal;
		}
		if (messageNumb == 7) {
			charaName = "LEGO Island 3";
			message = "NEW GOAL: Defeat Jitsuro!";
		}
		// This block runs after the intro checks, so for counts 1 to 7 it overwrites the intro's
		// name, text and clip; counts 8 to 13 exist only here.
		if (defeated == true) {
			if (messageNumb == 1) {
				charaName = "Jitsuro";
				message = "AARRRGH!!!";
				soundToPlay = soundButton;
			}
			if (messageNumb == 2) {
				charaName = "LEGO Island 3";
				message = "*Jitsuro collapses to the ground. As he falls, he drops a Power Brick Shard. Sky/Huiko along with Shugu, Dhyana, and Genshin walk up.*";
				soundToPlay = soundShugu;
			}
			if (messageNumb == 3) {
				charaName = "Shugu";
				message = "Very good... Pepper Roni.";
				soundToPlay = soundPepper;
			}
			if (messageNumb == 4) {
				charaName = "Pepper Roni";
				message = "Wha? How did you...";
				soundToPlay = soundShugu;
			}
			if (messageNumb == 5) {
				charaName = "Shugu";
				message = "Your voice. It was so nasaly that it was simply one I could never forget...";
				soundToPlay = soundDhyana;
			}
			if (messageNumb == 6) {
				charaName = "Dhyana";
				message = "Sky here told us who both of you were after we asked her some questions.";
				soundToPlay = soundSky;
			}
			if (messageNumb == 7) {
				charaName = "Sky Lane";
				message = "Don't worry, Pepper. They were actually quite nice...";
				soundToPlay = soundGenshin;
			}
			if (messageNumb == 8) {
				charaName = "Genshin";
				message = "Young Pepper, you have done Ninja Valley a great deed. To reward you, we give both you and Sky the honorary titles of Ninja Master.";
				soundToPlay = soundPepper;
			}
			if (messageNumb == 9) {
				charaName = "Pepper Roni";
				message = "But Shugu... I thought you told the Infomaniac that Jitsuro had dissapeared?";
				soundToPlay = soundShugu;
			}
			if (messageNumb == 10) {
				charaName = "Shugu";
				message = "*Sigh* The Jitsuro we knew disappeared. He betrayed us, Pepper.";
				soundToPlay = soundDhyana;
			}
			if (messageNumb == 11) {
				charaName = "Dhyana";
				message = "Young Pepper and Sky, you raised the evil cloud of the Brickster, you defeated the Samurai, and fought Jitsuro. All of Ninja Valley kowtows to you.";
			}
			if (messageNumb == 12) {
				charaName = "LEGO Island 3";
				message = "*The three ninjas kowtow to Pepper and Sky.*";
				soundToPlay = soundShugu;
			}
			if (messageNumb == 13) {
				charaName = "Shugu";
				message = "Now, I believe you must be on your way. So long!";
			}
		}

	}
	//----------------------------------------------

	void OnGUI (){
		if (showGui == true) guiCtrl();
	}

	//----------------------------------------------
	public void Die () {

		defeated = true;
		audio.PlayOneShot(soundDie);

		showGui = true;
		GUI_Game.dialogOpen = true;
		// Without this reset the counter would still be 8 from the intro, and the defeated scene
		// would open partway through.
		messageNumb = 1;
		Time.timeScale = 0.00001f;

	}
	//----------------------------------------------
	public void guiCtrl () {
		if (GUI_Game.dialogBox("Large", message, charaName, "[Continue]", Skin)) {
			messageNumb += 1;
			audio.PlayOneShot(soundButton);
			audio.PlayOneShot(soundToPlay);
			
			if (messageNumb == 8 && defeated == false) {
				showGui = false;
				GUI_Game.openCloseDialog(false, true);
			}
			if (messageNumb == 14 && defeated == true) {
				showGui = false;
				GUI_Game.openCloseDialog(false, true);
				ninjaValleyStart.NV_progress = 10;
				GUI_Game.characters[1] = "Huiko";
				GUI_Game.characters[2] = GUI_Game.newLevel3;
				GUI_Game.characters[3] = GUI_Game.newLevel4;

				Destroy(gameObject);
			}
		}
	}
}
