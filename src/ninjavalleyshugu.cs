/*
 * Runs Shugu's talk-to dialog in Ninja Valley. Update checks whether the player is within 15
 * units, opens the dialog on Fire3 and picks the current line from NV_progress and messageNumb
 * each frame. OnGUI advances through the lines on Continue. The stage-0 introduction is the long
 * conversation, and finishing it sets the bot-hunting goal, awards 50 points and moves to stage 1.
 * At stage 4, Shugu's object removes itself.
 */
using UnityEngine;

[System.Serializable]
public class ninjavalleyshugu : MonoBehaviour {
	bool inRange = false;
	bool showGui = false;
	string charaName = "Shugu";
	int messageNumb = 1;
	string message = System.String.Empty;
	int awesome = 47;
	private Transform chara;
	public AudioClip soundButton;
	public AudioClip soundShugu;
	public AudioClip soundPepper;
	public AudioClip soundSky;
	public AudioClip soundDhyana;
	public AudioClip soundGenshin;
	public AudioClip soundNewGoal;
	private AudioClip soundToPlay;
	private int whenToQuit = 0;
	public GUISkin Skin;
	
	public void Start() {
		// A Player-tagged object must exist at start, since its transform is read in every Update.
		chara = GameObject.FindWithTag("Player").transform;
	}
		
	public void Update() {
		if (Vector3.Distance(chara.position, transform.position) < 15) {
			if (!inRange) {
				// Written only on entering range, so the tooltip is not rewritten each frame while
				// the player stays near.
				GUI_Game.gui_tooltip = "Shugu";
			}
			inRange = true;
		} else {
			inRange = false;
		}
		if (inRange && Input.GetButtonDown("Fire3")) {
			// The dialog opens only if openCloseDialog permits it. Time then slows to 0.001, which
			// effectively stops gameplay while the GUI keeps drawing.
			if (GUI_Game.openCloseDialog(true, true)) {
				audio.PlayOneShot(soundShugu);
				showGui = true;
				GUI_Game.dialogOpen = true;
				Time.timeScale = 0.001f;
			}
		}
		// These are per-frame defaults. A one-line stage closes on the first Continue, because
		// messageNumb 1 becomes 2 and matches whenToQuit.
		charaName = "Shugu";
		soundToPlay = soundButton;
		whenToQuit = 2;
		if (ninjaValleyStart.NV_progress == 1)
		{
			message = "Our village is in your hands, Jitsuro. Go defeat the BricksterBots!";
		}
		if (ninjaValleyStart.NV_progress == 2)
		{
			message = "It is good that you have returned safely. Master Genshin wishes to speak to you.";
		}
		if (ninjaValleyStart.NV_progress == 3)
		{
			message = "Jitsuro, you must rescue those in the Samuri Villiage";
		}
		if (ninjaValleyStart.NV_progress == 4)
		{
			// Removes Shugu from the scene once the story reaches stage 4.
			Destroy(gameObject);
		}
		if (ninjaValleyStart.NV_progress == 10)
		{
			message = "All of Ninja Valley kowtows to you, Pepper. Thank you, and good luck on your next adventure!";
		}
		if (ninjaValleyStart.NV_progress == 0)
		{
			whenToQuit = 16;
			if (messageNumb == 1)
			{
				message = "Who are you?";
				soundToPlay = soundPepper;
			}
			if (messageNumb == 2)
			{
				charaName = "Jitsuro";
				message = "My name is Jitsuro.";
				soundToPlay = soundGenshin;
			}
			if (messageNumb == 3)
			{
				charaName = "Genshin";
				message = "Jitsuro? Is that really you?";
				soundToPlay = soundPepper;
			}
			if (messageNumb == 4)
			{
				charaName = "Jitsuro";
				message = "Yes du... I mean... sir...";
				soundToPlay = soundShugu;
			}
			if (messageNumb == 5)
			{
				message = "And who do you have with you?";
				soundToPlay = soundSky;
			}
			if (messageNumb == 6)
			{
				charaName = "Huiko";
				message = "I am Huiko. Jitsuro found me and... trained me.";
				soundToPlay = soundButton;
			}
			if (messageNumb == 7)
			{
				charaName = "LEGO Island 3";
				message = "*Pepper nods*";
				soundToPlay = soundDhyana;
			}
			if (messageNumb == 8)
			{
				charaName = "Dhyana";
				message = "Then it is good to have you back, Jitsuro. We welcome you back to our village.";
				soundToPlay = soundGenshin;
			}
			if (messageNumb == 9)
			{
				charaName = "Genshin";
				message = "And we need you. An ancient prophecy is being fulfilled.";
				soundToPlay = soundButton;
			}
			if (messageNumb == 10)
			{
				charaName = "Genshin";
				message = "A man who calls himself \'\'The Brickster\'\' has invaded our valley. He has allied with the Samuri and has an army of machines.";
				soundToPlay = soundPepper;
			}
			if (messageNumb == 11)
			{
				charaName = "Jitsuro";
				message = "The Brickster? Then I can help you! I have faced him before.";
				soundToPlay = soundShugu;
			}
			if (messageNumb == 12)
			{
				message = "You have?";
				soundToPlay = soundPepper;
			}
			if (messageNumb == 13)
			{
				charaName = "Jitsuro";
				message = "Yes. Three times.";
				soundToPlay = soundGenshin;
			}
			if (messageNumb == 14)
			{
				charaName = "Genshin";
				message = "Then go kill ten of the machines. Come back when you are finished.";
				soundToPlay = soundNewGoal;
			}
			if (messageNumb == 15)
			{
				charaName = "LEGO Island 3";
				message = "NEW GOAL: Defeat ten Ninja BricksterBots!";
				soundToPlay = soundButton;
			}
		}
	}
	
	public void OnGUI() {
		if (!showGui) {
			return;
		}
		if (GUI_Game.dialogBox("Small", message, charaName, "[Continue]", Skin)) {
			messageNumb = messageNumb + 1;
			audio.PlayOneShot(soundButton);
			audio.PlayOneShot(soundToPlay);
			if (messageNumb == whenToQuit) {
				// Closes by restoring normal time and clearing the dialog flag directly, rather
				// than through openCloseDialog.
				Time.timeScale = 1;
				GUI_Game.dialogOpen = false;
				showGui = false;
				messageNumb = 1;
				// Only the stage-0 conversation sets whenToQuit above 2, so this runs just after
				// it. With NV_numbOfBots at 0, the goal reads "- Defeat Ninja BricksterBots:
				// 0/10".
				if (whenToQuit != 2)
				{
					GUI_Game.goal1 = "- Defeat Ninja BricksterBots: " + ninjaValleyStart.NV_numbOfBots + "/10";
					ninjaValleyStart.NV_progress = 1;
					GUI_Game.points = GUI_Game.points + 50;
				}
			}
		}
	}
	
	public void Main() {
	}
} // end of ninjavalleyshugu
