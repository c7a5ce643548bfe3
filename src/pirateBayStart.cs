using System.Collections;
using UnityEngine;

public class pirateBayStart : MonoBehaviour {
	/// <summary>
	/// Static, so the other scripts use it directly by class name. It is the story step that
	/// selects every character's dialog.
	/// </summary>
	public static int pirateBayProgress = 1;
	public static string side = "LEGO Island"; // User's side
	public static int bricksterBotsDefeated = 0; // Amount of BricksterBots destroyed
	public static int tikiParts = 0; // Amount of Tiki pieces collected

	private bool showGui = true;
	private int messageNumb = 1;

	private string charaName = "";
	private string message = "";
	public Texture pirateFlag;
	public Texture britishFlag;

	public AudioClip soundPepper;
	public AudioClip soundSky;
	public AudioClip soundButton;
	public AudioClip soundNewGoal;
	private AudioClip soundToPlay;

	private bool yourSide = false;
	public GUISkin Skin;

	public IEnumerator Start() {
		Time.timeScale = 0.00001f;
		audio.PlayOneShot(soundPepper);
		GUI_Game.dialogOpen = true;
		
		// WaitForSeconds uses scaled time, so with time nearly stopped the wait is very short. The
		// freeze and open-dialog flag are then applied again.
		yield return new WaitForSeconds(0.0000001f);
		Time.timeScale = 0.00001f;
		GUI_Game.dialogOpen = true;
	}

	public void Update() {
		if(messageNumb == 1) {
			charaName = "Pepper Roni";
			message = "Well, here we are, Pirate Bay.";
			soundToPlay = soundSky;
		}
		
		if(messageNumb == 2) {
			charaName = "Sky Lane";
			message = "We best be careful, Pepper. This is a highly unstable reigon of the globe.";
			soundToPlay = soundPepper;
		}
		
		if(messageNumb == 3) {
			charaName = "Pepper Roni";
			message = "But whose side are we on? The Royal Navy or the Pirates?";
			soundToPlay = soundSky;
		}
		
		if(messageNumb == 4) {
			charaName = "Sky Lane";
			message = "Well, the Royal Navy is the government-recognized authority in this reigon...";
			soundToPlay = soundPepper;
		}
		
		if(messageNumb == 5) {
			charaName = "Pepper Roni";
			message = "Yeah, but I really like pirates...";
			soundToPlay = soundButton;
		}
		
		if(messageNumb == 6)
			yourSide = true;
		
		if(messageNumb == 7)
			charaName = "LEGO Island 3";
	}

	public void OnGUI() {
		GUI.skin = Skin;
		
		if(showGui == false)
			return;
			
		if(yourSide == false) {
			if(GUI_Game.dialogBox("Small", message, charaName, "[Continue]", Skin)) {
				audio.PlayOneShot(soundButton);
				audio.PlayOneShot(soundToPlay);
				messageNumb++;
				
				if(messageNumb == 8) {
					Time.timeScale = 1;
					showGui = false;
					GUI_Game.dialogOpen = false;
					GUI_Game.selected_char_name = GUI_Game.characters[0];
					GUI_Game.forceCharaChange = true;
				}
			}
		} else {
			GUI.Box(new Rect((Screen.width/2)-140, (Screen.height/2)-70, 280, 140), "Choose your side!");
			
			// Both flag buttons reuse messageNumb 7, so Update sets only the speaker, and the goal
			// message set here is what the dialog shows.
			if(GUI.Button(new Rect((Screen.width/2)-135, (Screen.height/2)-35, 130, 80), britishFlag)) {
				messageNumb = 7;
				audio.PlayOneShot(soundNewGoal);
				message = "NEW GOAL: Find the Navy port!";
				GUI_Game.characters[0] = "Lieutenant Pepper";
				GUI_Game.characters[1] = "Sky Lane";
				GUI_Game.goal1 = "- Find the Navy port!";
				side = "Navy";
				yourSide = false;
			}
			
			if(GUI.Button(new Rect((Screen.width/2)+5, (Screen.height/2)-35, 130, 80), pirateFlag)) {
				messageNumb = 7;
				audio.PlayOneShot(soundNewGoal);
				message = "NEW GOAL: Find the Pirate hangout!";
				GUI_Game.characters[0] = "Pepper the Pirate";
				GUI_Game.characters[1] = "Lady Sky";
				GUI_Game.goal1 = "- Find the Pirate hangout!";
				side = "Pirate";
				yourSide = false;
			}
		}
	}
}
