/*
 * Drives Dhyana's talk-to dialog in Ninja Valley. Update tracks whether the player is within 15
 * units and opens the dialog on Fire3. It also rebuilds the current line every frame from the
 * shared NV_progress stage and messageNumb. OnGUI shows that line, advances messageNumb on
 * Continue and, once messageNumb reaches whenToQuit, closes the dialog and applies the stage's
 * outcome. Finishing the stage-4 conversation unlocks Ying Yang Island and moves to stage 5. A
 * separate check reveals Jitsuro once stage 6 has cleared 20 enemies.
 */
using UnityEngine;

[System.Serializable]
public class ninjavalleydhyana : MonoBehaviour {
	bool inRange = false;
	bool showGui = false;
	int messageNumb = 1;
	string message = System.String.Empty;
	string charaName = System.String.Empty;
	public GameObject yingYangIsland;
	public GameObject jitsuro;
	public AudioClip soundButton;
	public AudioClip soundNewGoal;
	public AudioClip soundPepper;
	public AudioClip soundGenshin;
	public AudioClip soundSky;
	public AudioClip soundDhyana;
	private AudioClip soundToPlay;
	private int whenToQuit = 0;
	private Transform chara;
	public GUISkin Skin;
	
	public void Start() {
		// An object tagged Player must exist when this starts, because Update reads its position
		// every frame.
		chara = GameObject.FindWithTag("Player").transform;
	}
		
	public void Update() {
		if (Vector3.Distance(chara.position, transform.position) < 15) {
			if (!inRange) {
				// The tooltip is set only on the frame the player enters range, not on every frame
				// while inside it.
				GUI_Game.gui_tooltip = "Dhyana";
			}
			inRange = true;
		} else {
			inRange = false;
		}
		if (inRange && Input.GetButtonDown("Fire3")) {
			// The dialog opens only if openCloseDialog allows it. The tiny timeScale then all but
			// stops gameplay while OnGUI keeps drawing.
			if (GUI_Game.openCloseDialog(true, true)) {
				audio.PlayOneShot(soundDhyana);
				showGui = true;
				GUI_Game.dialogOpen = true;
				Time.timeScale = 0.001f;
			}
		}
		// These defaults are reapplied every frame. A one-line stage closes after a single
		// Continue, since messageNumb goes from 1 to whenToQuit 2.
		charaName = "Dhyana";
		soundToPlay = soundButton;
		whenToQuit = 2;
		if (ninjaValleyStart.NV_progress == 0)
		{
			message = "*She simply points to Shugu*";
		}
		if (ninjaValleyStart.NV_progress == 1)
		{
			message = "Those machines are very dangerous, Jitsuro. Please defeat them soon...";
		}
		if (ninjaValleyStart.NV_progress == 3)
		{
			message = "The Samurai are holding innocent people. Save them!";
		}
		if (ninjaValleyStart.NV_progress == 5)
		{
			message = "Our numbers are scarce, and we need to find Shugu, quickly!";
		}
		if (ninjaValleyStart.NV_progress == 4)
		{
			whenToQuit = 17;
			if (messageNumb == 1)
			{
				message = "Did you rescue them?";
				soundToPlay = soundPepper;
			}
			if (messageNumb == 2)
			{
				charaName = "Jitsuro";
				message = "I did indeed...";
				soundToPlay = soundGenshin;
			}
			if (messageNumb == 3)
			{
				charaName = "Genshin";
				message = "Very good, but we have more pressing matters on our hands.";
				soundToPlay = soundButton;
			}
			if (messageNumb == 4)
			{
				charaName = "Genshin";
				message = "Shugu has dissapeared.";
				soundToPlay = soundSky;
			}
			if (messageNumb == 5)
			{
				charaName = "Huiko";
				message = "That's not good. Where did he go?";
				soundToPlay = soundDhyana;
			}
			if (messageNumb == 6)
			{
				message = "The Brickster and the Samurai are amassing their forces at the Samurai Village. But we think that Shugu is on Ying Yang Island.";
				soundToPlay = soundPepper;
			}
			if (messageNumb == 7)
			{
				charaName = "Jitsuro";
				message = "Ying Yang Island?";
				soundToPlay = soundGenshin;
			}
			if (messageNumb == 8)
			{
				charaName = "Genshin";
				message = "It's an island in the shape of Ying Yang at the very end of the Ansui river.";
				soundToPlay = soundPepper;
			}
			if (messageNumb == 9)
			{
				charaName = "Jitsuro";
				message = "What do we need to do?";
				soundToPlay = soundDhyana;
			}
			if (messageNumb == 10)
			{
				message = "Go to Ying Yang Island and find Shugu.";
				soundToPlay = soundPepper;
			}
			if (messageNumb == 11)
			{
				charaName = "Jitsuro";
				message = "Indeed.";
			}
			if (messageNumb == 12)
			{
				charaName = "LEGO Island 3";
				message = "*Pepper and Sky begin to walk along.";
				soundToPlay = soundDhyana;
			}
			if (messageNumb == 13)
			{
				charaName = "Dhyana";
				message = "Huiko?";
				soundToPlay = soundSky;
			}
			if (messageNumb == 14)
			{
				charaName = "Huiko";
				message = "Yes, is there anything wrong?";
				soundToPlay = soundGenshin;
			}
			if (messageNumb == 15)
			{
				charaName = "Genshin";
				message = "We would just like to see you for one minute. *Nods to Pepper*. Go along, Jitsuro.";
				soundToPlay = soundNewGoal;
			}
			if (messageNumb == 16)
			{
				charaName = "LEGO Island 3";
				message = "NEW GOAL: Find Shugu!";
			}
		}
		if (ninjaValleyStart.NV_progress == 6 && ninjaValleyStart.NV_yiyaisleEnemiesGone == 20)
		{
			// This runs once, because moving to stage 7 stops the condition from matching again.
			jitsuro.SetActiveRecursively(true);
			ninjaValleyStart.NV_progress = 7;
		}
	}
			
	public void OnGUI() {
		if (!showGui) {
			return;
		}
		// On Continue, the button sound and the current line's clip both play before the line
		// count advances.
		if (GUI_Game.dialogBox("Small", message, charaName, "[Continue]", Skin)) {
			messageNumb = messageNumb + 1;
			audio.PlayOneShot(soundButton);
			audio.PlayOneShot(soundToPlay);
			if (messageNumb == whenToQuit) {
				GUI_Game.openCloseDialog(false, true);
				showGui = false;
				messageNumb = 1;
				// The stage is checked before it changes, so this outcome follows only the stage-4
				// conversation. It sets the island goal, shows the island and clears character
				// slots 1 to 3.
				if (ninjaValleyStart.NV_progress == 4)
				{
					GUI_Game.goal1 = "- Defeat the army at Ying Yang Island: 0/20";
					yingYangIsland.active = true;
					yingYangIsland.SetActiveRecursively(true);
					ninjaValleyStart.NV_progress = 5;
					GUI_Game.characters[2] = System.String.Empty;
					GUI_Game.characters[1] = System.String.Empty;
					GUI_Game.characters[3] = System.String.Empty;
				}
			}
		}
	}
	
	public void Main() {
	}
} // end of ninjavalleydhyana
