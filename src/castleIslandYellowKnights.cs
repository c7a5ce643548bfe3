/*
 * Runs the Golden Knight conversation on Castle Island. auxUpdate polls the player's distance, and
 * Update opens the dialog on Fire3 while in range, nearly stopping game time. LateUpdate fills in
 * the speaker, text and next voice cue from messageNumb, and OnGUI draws the box and advances
 * messageNumb on Continue. After the fifteenth line, Continue turns Pepper into the wizard,
 * changes the music and the progress, moves the player and disables this component.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class castleIslandYellowKnights : MonoBehaviour {
	public Transform chara;
	private bool inRange = false;
	private bool showGui = false;
	private string charaName = string.Empty;
	private int messageNumb = 1;
	private string message = string.Empty;
	public AudioClip soundButton;
	public AudioClip soundPepper;
	public AudioClip soundSky;
	public AudioClip soundNewGoal;
	public AudioClip soundKnight;
	private string soundToPlay = "null";
	public GUISkin Skin;
	
	/// <summary>
	/// Within 15 units this sets inRange and the tooltip, then after a scaled 0.25 s wait sends the
	/// auxUpdate message to this object again. While the dialog holds timeScale near zero the wait
	/// barely advances, so inRange keeps its last value.
	/// </summary>
	public IEnumerator  auxUpdate ()
{
		if (Vector3.Distance(chara.position, transform.position) < 15){
			inRange = true;
			GUI_Game.gui_tooltip = "Golden Knight"; } else {
			inRange = false; }
		yield return new WaitForSeconds (0.25f);
		SendMessage ("auxUpdate");
}

	public void Update (){
	if (Input.GetButtonDown("Fire3") && inRange == true){
		GetComponent<AudioSource>().PlayOneShot (soundKnight);
		// A timeScale of 0.00001 all but pauses the game while the dialog is up; OnGUI sets it
		// back to 1 when the conversation ends.
		Time.timeScale = .00001f; 
		GUI_Game.dialogOpen = true;
		showGui = true;
			} // end use button
				} // end update

		// CHARACTER CHAT
		public void LateUpdate()
		{
		if (messageNumb == 1){
				charaName = "Golden Knight";
				message = "Who are you, stranger? And how did you get to our island?";
				soundToPlay = "Pepper";
				}
			if (messageNumb == 2){
				charaName = "Pepper Roni";
				message = "I'm Pepper Roni. And this is my friend, Sky Lane. We're from LEGO Island. Who are you?";
				soundToPlay = "Knight";
				}
			if (messageNumb == 3){
				charaName = "Golden Knight";
				message = "We are the Knights of the Yellow Castle.";
				soundToPlay = "Sky";
				}
			if (messageNumb == 4){
				charaName = "Sky Lane";
				message = "So you all do exist...";
				soundToPlay = "Knight";
				}
			if (messageNumb == 5){
				charaName = "Golden Knight";
				message = "We captured this man named Vermicus. He was tampering with the timeline. Vladek's forces are massing.";
				soundToPlay = "Pepper";
				}
			if (messageNumb == 6){
				charaName = "Pepper Roni";
				message = "What can we do to help?";
				soundToPlay = "Knight";
				}
			if (messageNumb == 7){
				charaName = "Golden Knight";
				message = "We already do have a plan, young Pepper. Vladek is not like every other enemy you have encountered. He will not simply follow you until you throw pizzas at him.";
				soundToPlay = "Pepper";
				}
			if (messageNumb == 8){
				charaName = "Pepper Roni";
				message = "Then how do I beat him?";
				soundToPlay = "Knight";
				}
			if (messageNumb == 9){
				charaName = "Golden Knight";
				message = "With magic.";
				soundToPlay = "Pepper";
				}
			if (messageNumb == 10){
				charaName = "Pepper Roni";
				message = "But I'm not...";
				soundToPlay = "null";
				}
			if (messageNumb == 11){
				charaName = "LEGO Island 3";
				message = "*The knight takes out a bottle filled with some sort of potion. He opens it and throws the contents on Pepper.*";
				soundToPlay = "Pepper";
				}
			if (messageNumb == 12){
				charaName = "Pepper Roni";
				message = "Whoa....";
				soundToPlay = "null";
				}
			if (messageNumb == 13){
				charaName = "LEGO Island 3";
				message = "*Pepper finds himself as a wizard!*";
				soundToPlay = "Knight";
				}
			if (messageNumb == 14){
				charaName = "Golden Knight";
				message = "Remember, it will wear off once you leave Castle Island. Now, defeat Vladek!";
				soundToPlay = "New Goal";
				}
			if (messageNumb == 15){
				charaName = "LEGO Island 3";
				message = "NEW GOAL: Defeat Vladek!";
				soundToPlay = "null";
				}
			}
	
		// GUI CHAT
		public void OnGUI(){
		GUI.skin = Skin;
		if (showGui == true){
		GUI.Box(new Rect((Screen.width/2)-130,(Screen.height/2)-100,260,200), charaName);
		GUI.Label (new Rect((Screen.width/2)-120,(Screen.height/2)-80,240,170), message);
		if (GUI.Button (new Rect((Screen.width/2)-120,(Screen.height/2)+70,240,20), "[Continue]")){
			messageNumb ++;
			GetComponent<AudioSource>().PlayOneShot(soundButton);
			SendMessage ("charaSound");
		if (messageNumb == 16){
			GUI_Game.characters[0] = "Pepper the Wizard";
			GUI_Game.selected_char_name = "Pepper the Wizard";
			GUI_Game.characters[1] = string.Empty;
			GUI_Game.characters[2] = string.Empty;
			GUI_Game.characters[3] = string.Empty;
			GUI_Game.forceCharaChange = true;
			musicCtrl.changeMusic = true;
			musicCtrl.music_numb = 3;
			Time.timeScale = 1f; 
			GUI_Game.dialogOpen = false;
			showGui = false;
			castleIslandStart.castleIslandProgress = 6;
			// Disabling the component stops Update, LateUpdate and OnGUI, so the dialog cannot
			// reopen.
			enabled = false;
			// Each step reads the position back before editing one axis; the three writes leave
			// the player at y 26 and z 875 with x unchanged.
			var old_pos = chara.position;
			old_pos.z = 330;
			chara.position = old_pos;
			old_pos = chara.position;
			old_pos.y = 26;
			chara.position = old_pos;
			old_pos = chara.position;
			old_pos.z = 875;
			chara.position = old_pos; }
				}
			} // end show gui
		} // end gui
		
		/// <summary>
		/// Plays the clip named by soundToPlay; any other string, including "null", plays nothing.
		/// </summary>
		public void charaSound(){
		if (soundToPlay == "Pepper"){GetComponent<AudioSource>().PlayOneShot(soundPepper);} 
		if (soundToPlay == "Sky"){GetComponent<AudioSource>().PlayOneShot(soundSky);}
		if (soundToPlay == "Knight"){GetComponent<AudioSource>().PlayOneShot(soundKnight);}
		if (soundToPlay == "New Goal"){GetComponent<AudioSource>().PlayOneShot(soundNewGoal);}
		}

		public void Main(){
		StartCoroutine(auxUpdate());
		}
		} // end script
