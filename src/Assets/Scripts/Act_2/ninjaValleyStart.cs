using UnityEngine;
using System.Collections;
[System.Serializable]
public class ninjaValleyStart : MonoBehaviour {
	
	private bool showGui = true;
	private int messageNumb = 1;
	private string message = "Hello, and welcome to LEGO Island 3! Use the arrow keys to move around, space to jump, and control to talk or interact.";
	private string charaName = "Infomaniac (via holo)";
	public AudioClip sound_ok;
	public AudioClip new_goal;
	public AudioClip soundInfo;
	public AudioClip soundPepper;
	private AudioClip soundToPlay;
	public GUISkin Skin;

	/// <summary>
	/// Static counters shared with other valley scripts. They outlive this object, so Start sets
	/// them back to 0 on each scene start.
	/// </summary>
	public static int NV_numbOfBots = 0;
	public static int NV_yiyaisleEnemiesGone = 0;
	public static int NV_progress = 0;

	IEnumerator Start () {
		yield return null;
		NV_progress = 0;
		NV_numbOfBots = 0;
		NV_yiyaisleEnemiesGone = 0;

		GUI_Game.characters[0] = "Jitsuro";
		GUI_Game.characters[1] = "Huiko";
		// 0.001 rather than zero keeps per-frame code running while the world is held still for
		// the call.
		Time.timeScale = 0.001f;
		GUI_Game.dialogOpen = true;
		audio.PlayOneShot(soundInfo);
	}

	//----------------------------------------------

	void Update () {
		soundToPlay = sound_ok;
		charaName = "Infomaniac (via hologram)";
		if (messageNumb == 1) {
			message = "Pepper! Come in, Pepper! Can you hear me?";
			soundToPlay = soundPepper;
		}
		if (messageNumb == 2) {
			message = "Loud and clear!";
			charaName = "Pepper Roni";
			soundToPlay = soundInfo;
		}
		if (messageNumb == 3) message = "Good. Very good indeed.";
		if (messageNumb == 4) message = "Now Pepper, listen carefully. I am about to tell you about your identity you will be assuming.";
		if (messageNumb == 5) {
			message = "Shugu once told me about a ''Jitsuro'', a young ninja in-training about your age when he dissapeared. What if he were to suddenly show up?";
			soundToPlay = soundPepper;
		}
		if (messageNumb == 6) {
			message = "Ah... I see. I'll talk to you later, my signal is breaking up!";
			charaName = "Pepper Roni";
			soundToPlay = new_goal;
		}
		
		if (messageNumb == 7) {
			message = "NEW GOAL: Find the Ninja Village.";
			charaName = "LEGO Island 3";
		}
	}
	//----------------------------------------------

	void OnGUI (){
		if (showGui == true) {
			if (GUI_Game.dialogBox("Small", message, charaName, "[Continue]", Skin)) {
				messageNumb += 1;
				audio.PlayOneShot(sound_ok);
				audio.PlayOneShot(soundToPlay);
		
				if (messageNumb == 8) {
					Time.timeScale = 1;
					GUI_Game.dialogOpen = false;
					showGui = false;
					GUI_Game.goal1 = "- Find the village and talk to Shugu.";
				}
			}
		}
	}
}
