/*
 * Handles the conversation with Jayko. A polling loop sets inRange within 15 units, and Fire3 in
 * range opens the dialog and nearly freezes scaled time. LateUpdate picks the script from
 * castleIslandStart.castleIslandProgress, and OnGUI steps through it until messageNumb reaches
 * whenToQuit. Closing the first conversation sets the Fright Knight goal, moves progress to 2 and
 * activates the bridge.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class castleIslandJayko : MonoBehaviour{
	
	//create variables
	public Transform chara;
	public GameObject bridge;
	private bool showGui = false;
	private bool inRange = false;
	
	private string message = string.Empty;
	private int messageNumb = 1;
	private string charaName = string.Empty;
	/// <summary>
	/// One past the last message of the current script: 13 for the twelve-line first talk and 3 for
	/// the two-line reminder.
	/// </summary>
	private int whenToQuit = 0;
	
	public AudioClip soundButton;
	public AudioClip soundNewGoal;
	public AudioClip soundPepper;
	public AudioClip soundSky;
	public AudioClip soundJayko;
	
	private string soundToPlay = string.Empty;
	
	public GUISkin Skin;
	
	/// <summary>
	/// Rewrites the tooltip on every poll while in range. WaitForSeconds uses scaled time, so with
	/// timeScale at 0.0001 a 0.25-second wait stretches to about 2500 real seconds while the dialog
	/// is open.
	/// </summary>
	public IEnumerator auxUpdate(){
		if(Vector3.Distance(chara.position, transform.position) < 15){
			GUI_Game.gui_tooltip = "Jayko";
			inRange = true;
		}else{
			inRange = false;
		}
		yield return new WaitForSeconds(0.25f);
		SendMessage("auxUpdate", 0);
	}
	
	public void Update(){
		//if the player has pressed Fire3
		if(Input.GetButtonDown("Fire3") && inRange == true){
			showGui = true;
			Time.timeScale = 0.0001f;		//pause the game
			GUI_Game.dialogOpen = true;		//set flag to make sure nothing happens in dialog
			audio.PlayOneShot(soundJayko);
		}
	}
	
	public void LateUpdate(){
		// Progress 1 is the first meeting and progress 2 is the reminder. For any other value no
		// field is set here, so the dialog keeps whatever it last held.
		if(castleIslandStart.castleIslandProgress == 1){
			whenToQuit = 13;
			// Each line's soundToPlay is the voice of the following speaker and is played when the
			// line is dismissed; "null" is a literal string meaning silence.
			if(messageNumb == 1){
				charaName = "Sir Jayko";
				message = "Hail sir! What brings you here to Castle Island?";
				soundToPlay = "Pepper";
			}
			if(messageNumb == 2){
				charaName = "Pepper Roni";
				message = "Uh... I am Pepper Roni! From LEGO Island! I come to seek word of the Brickster!";
				soundToPlay = "Jayko";
			}
			if(messageNumb == 3){
				charaName = "Sir Jayko";
				message = "The Brickster, you say? I have much to say about him.";
				soundToPlay = "null";
			}
			if(messageNumb == 4){
				charaName = "Sir Jayko";
				message = "He used some sort of time portal to bring Vladek, an evil ruler from the time of my great-great-grandfather, forward to this year. Vladek then invaded our Kingdom and captured King Leo!";
				soundToPlay = "Sky";
			}
			if(messageNumb == 5){
				charaName = "Sky Lane";
				message = "What can we do to help?";
				soundToPlay = "Jayko";
			}
			if(messageNumb == 6){
				charaName = "Sir Jayko";
				message = "One thing is for sure: it is to early to march into Vladek's realm. We need the help of the Knights of the Yellow Castle.";
				soundToPlay = "Pepper";
			}
			if(messageNumb == 7){
				charaName = "Pepper Roni";
				message = "Knights of the Yellow Castle? Who are they?";
				soundToPlay = "Jayko";
			}
			if(messageNumb == 8){
				charaName = "Sir Jayko";
				message = "To tell you the truth, young Pepper, there is doubt that they even exist. But I think that they do. They have to. And we need their help.";
				soundToPlay = "null";
			}
			if(messageNumb == 9){
				charaName = "Sir Jayko";
				message = "Unfortunately, you will freeze to death in the water, and the canals are too narrow for your ship.";
				soundToPlay = "Pepper";
			}
			if(messageNumb == 10){
				charaName = "Pepper Roni";
				message = "Don't worry, we'll find a way. Somehow...";
				soundToPlay = "Jayko";
			}
			if(messageNumb == 11){
				charaName = "Sir Jayko";
				message = "Let's not get ahead of ourselves. First, we need to set up a distraction. Go into the realm of the Fright Knights and defeat seven of them.";
				soundToPlay = "New Goal";
			}
			if(messageNumb == 12){
				charaName = "LEGO Island 3";
				message = "NEW GOAL: Defeat seven of the Fright Knights!";
				soundToPlay = "null";
			}
		}
		
		if(castleIslandStart.castleIslandProgress == 2){
			whenToQuit = 3;
			if(messageNumb == 1){
				charaName = "Sir Jayko";
				message = "Has the task been completed, Pepper?";
				soundToPlay = "Pepper";
			}
			if(messageNumb == 2){
				charaName = "Pepper Roni";
				message = "Not yet, Sir Jayko. But it will be finished soon!";
				soundToPlay = "null";
			}
		}
	}
	
	public void OnGUI(){
		GUI.skin = Skin;
		
		if(showGui == true){
			//standard dialog
			GUI.Box(new Rect(Screen.width / 2 - 130, Screen.height / 2 - 100, 260, 200), charaName);
			GUI.Label(new Rect(Screen.width / 2 - 120, Screen.height / 2 - 80, 240, 170), message);
			
			// OnGUI runs after LateUpdate in a frame, so the charaSound message still sees the
			// soundToPlay of the line that was on screen.
			if(GUI.Button(new Rect(Screen.width / 2 - 120, Screen.height / 2 + 70, 240, 20), "[Continue]")){
				messageNumb += 1;
				audio.PlayOneShot(soundButton);
				SendMessage("charaSound", 0);
				if(messageNumb == whenToQuit){
					messageNumb = 1;
					Time.timeScale = 1;		//unpause the game
					GUI_Game.dialogOpen = false;
					showGui = false;
					if(castleIslandStart.castleIslandProgress == 1){
						// Progress moves to 2 only here, so the bridge appears and the shorter
						// reminder script applies from the next talk on.
						GUI_Game.goal1 = "- Defeat the Fright Knights: " + castleIslandStart.frightKnightsDefeated + "/7";
						castleIslandStart.castleIslandProgress = 2;
						bridge.gameObject.active = true;
					}
				}
			}
		}
	}
	
	public void charaSound(){
		if(soundToPlay == "null"){
			//do nothing!
		}
		if(soundToPlay == "Pepper"){
			audio.PlayOneShot(soundPepper);
		}
		if(soundToPlay == "Sky"){
			audio.PlayOneShot(soundSky);
		}
		if(soundToPlay == "New Goal"){
			audio.PlayOneShot(soundNewGoal);
		}
		if(soundToPlay == "Jayko"){
			audio.PlayOneShot(soundJayko);
		}
	}
	
	public IEnumerator Main(){
		yield return StartCoroutine("auxUpdate");
	}
}
