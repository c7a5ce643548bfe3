/*
 * Plays the level's opening dialogue and owns the static progress counters that the other level
 * scripts read and write. The coroutine Start resets both counters, waits one second, then opens
 * the dialog and nearly freezes time. Update picks the line, speaker and next clip from
 * messageNumb, and OnGUI advances it on Continue. After the eleventh line, progress becomes 1 and
 * the other scripts take over.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class sandyBayStart : MonoBehaviour {
	
	private bool showGui = false;
	private string message = string.Empty;
	private int messageNumb = 1;
	private string charaName = string.Empty;
	public AudioClip soundPepper;
	public AudioClip soundSteve;
	public AudioClip soundSky;
	public AudioClip soundButton;
	public AudioClip soundNewGoal;
	private AudioClip soundToPlay;
	
	public GUISkin Skin;
	
	/// <summary>
	/// Static, so its value survives scene loads; Start sets it back to 0 each time the level
	/// begins.
	/// </summary>
	public static int sandyBayProgress = 0;
	public static int sandyBayBeachBots = 0;
	
	public IEnumerator Start() {
		sandyBayProgress = 0;
		sandyBayBeachBots = 0;
		// The one-second wait runs before time is slowed, so it passes at normal speed.
		yield return new WaitForSeconds(1);
		showGui = true;
		// The near-zero time scale pauses gameplay while the dialog is shown; OnGUI sets it back
		// to 1 at the end.
		Time.timeScale = 0.0001F;
		GUI_Game.dialogOpen = true;
		audio.PlayOneShot(soundSteve);
	}
	
	public void Update () {
		soundToPlay = soundSteve;
		if (messageNumb==1) {
			charaName = "Steve";
			message = "What's up! Welcome to Sandy Bay!";
			soundToPlay = soundPepper;
		}
		if (messageNumb==2) {
			charaName = "Pepper Roni (To Sky)";
			message = "Everything appears normal. Maybe the Brickster has not come here yet...";
			soundToPlay = soundButton;
		}
		if (messageNumb==3) {
			charaName = "Pepper Roni";
			message = "Uh, hello there, dude! We're from LEGO Island.";
		}
		if (messageNumb==4) {
			charaName = "Steve";
			message = "Oh dude, I'm sorry about what happened there! That Brickster must be totally evil...";
			soundToPlay = soundSky;
		}
		if (messageNumb==5) {
			charaName = "Sky Lane";
			message = "He is. Listen, has there been any unusual activity? Our ship's scanners detected a large surge of energy...";
		}
		if (messageNumb==6) {
			charaName = "Steve";
			message = "I guess it might be from the intergalactic portal over there.";
			soundToPlay = soundPepper;
		}
		if (messageNumb==7) {
			charaName = "Pepper Roni";
			message = "Intergalactic Portal? What's that?";
		}
		if (messageNumb==8) {
			charaName = "Steve";
			message = "I can tell you what it does, but not how it works! It was made as a gateway to get to Xalax for racing " +
				"championchips. It can be used to get to other places too!";
			soundToPlay = soundSky;
		}
		if (messageNumb==9) {
			charaName = "Sky Lane";
			message = "Then we can program it to go to Ogel Prime and defeat the Brickster there!";
		}
		if (messageNumb==10) {
			charaName = "Steve";
			message = "Why don't y'all head into town and go talk to Sparky? He's a nice dude, and can help you out with that.";
			soundToPlay = soundNewGoal;
		}
		if (messageNumb==11) {
			charaName = "LEGO Island 3";
			message = "NEW GOAL: Go to Sandy Bay and talk to Sparky!";
			soundToPlay = soundButton;
		}
	}
	
	public void OnGUI () {
		if (showGui) {
			if (GUI_Game.dialogBox("Small", message, charaName, "[Continue]", Skin)) {
				messageNumb++;
				audio.PlayOneShot(soundButton);
				// The magic right here
				audio.PlayOneShot(soundToPlay);
				// There are eleven lines, so the eleventh Continue brings messageNumb to 12 and
				// ends the intro.
				if (messageNumb==12) {
					Time.timeScale = 1.0F;
					showGui = false;
					GUI_Game.dialogOpen = false;
					GUI_Game.goal1 = "- Talk to Sparky!";
					sandyBayProgress = 1;
				}
			}
		}
	}
	
}
