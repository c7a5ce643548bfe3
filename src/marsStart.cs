/*
 * Opens the mission with a six-line radio talk and holds the mission's shared static state. Start
 * waits one frame, then pauses time and shows the dialog. Update fills in each line and OnGUI
 * advances it until the talk ends, the first goal is set and progress becomes 1.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class marsStart : MonoBehaviour {
	private bool showGui = false;
	private string message = string.Empty;
	private string charaName = string.Empty;
	private int messageNumb = 1;
	public AudioClip soundButton;
	public AudioClip soundInfo;
	public AudioClip soundPepper;
	public AudioClip soundNewGoal;
	private AudioClip soundToPlay;
	/// <summary>
	/// marsSensors accepts sensors only while this is 2 and adds one after the fifth sensor.
	/// marsTooFar destroys itself at 3. Being static, the value is shared by all instances and
	/// scripts.
	/// </summary>
	public static int progress = 0;
	public GUISkin Skin;
	public static int sensors = 0;

	// Pepper teleports, he arrives on Mars.
	public System.Collections.IEnumerator Start () {
		yield return null;
		Time.timeScale = 0;
		showGui = true;
		GUI_Game.dialogOpen = true;
		audio.PlayOneShot(soundInfo);
	}
	
	// Update is called once per frame
	public void Update () {
		// First dialog
		if (messageNumb == 1) {
			charaName = "The Infomaniac";
			message = "Pepper! Come in Pepper!";
			soundToPlay = soundPepper;
		}
		if (messageNumb == 2) {
			charaName = "Pepper Roni";
			message = "Loud and clear, Infomaniac!";
			soundToPlay = soundInfo;
		}
		if (messageNumb == 3) {
			charaName = "The Infomaniac";
			message = "Good! You are now on Mars, Pepper.";
			soundToPlay = soundPepper;
		}
		if (messageNumb == 4) {
			charaName = "Pepper Roni";
			message = "I can see that, sir.";
			soundToPlay = soundInfo;
		}
		if (messageNumb == 5) {
			charaName = "The Infomanaic";
			message = "Go to the Martian Base and talk to the astronauts there. They will help you find the Power Brick Shard.";
			soundToPlay = soundNewGoal;
		}
		if (messageNumb == 6) {
			charaName = "LEGO Island 3";
			message = "NEW GOAL: Head to the base!";
			soundToPlay = soundButton;
		}
	}
	
	// Dialog boxes
	public void OnGUI()
	{
		if (!showGui) return;
		// Dialog box
		if (GUI_Game.dialogBox ("Small", message, charaName, "[Continue]", Skin)) {
			messageNumb++;
			audio.PlayOneShot(soundButton);
			audio.PlayOneShot(soundToPlay);
			// If messageNumb is 7, end the dialog and start the mission.
			if(messageNumb == 7) {
				GUI_Game.openCloseDialog(false, true);
				showGui = false;
				messageNumb = 1;
				GUI_Game.goal1 = "- Find the Earth base!";
				progress = 1;
				GUI_Game.characters[0] = "Astronaut Pepper";
				GUI_Game.characters[1] = "Astronaut Sky";
				GUI_Game.selected_char_name = GUI_Game.characters[0];
				GUI_Game.forceCharaChange = true;
			}
		}
	}
	
}
