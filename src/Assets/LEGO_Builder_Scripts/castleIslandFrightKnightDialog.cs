using UnityEngine;

[System.Serializable]
public class castleIslandFrightKnightDialog : MonoBehaviour{
	
	//create variables
	private int messageNumb = 1;
	
	private string message = string.Empty;
	private string charaName = string.Empty;
	
	private bool showGui = false;
	
	public AudioClip soundPepper;
	public AudioClip soundSky;
	public AudioClip soundButton;
	public AudioClip soundNewGoal;
	
	private string soundToPlay = string.Empty;
	
	public GUISkin Skin;
	
	public void FrightKnightEvents(){
		//card goes up and pause the game
		showGui = true;
		audio.PlayOneShot(soundPepper);
		// A scale of 0.0001 rather than 0 nearly stops gameplay while Update and OnGUI keep
		// running, so the dialog can still advance.
		Time.timeScale = 0.0001f;
		GUI_Game.dialogOpen = true;
	}
	
	public void Update(){
		//define dialog here
		if(messageNumb == 1){
			charaName = "Pepper Roni";
			message = "Okay... now what?";
			soundToPlay = "Sky";
		}
		
		if(messageNumb == 2){
			charaName = "Sky Lane";
			message = "Look at that castle in the distance!";
			soundToPlay = "null";
		}
		
		if(messageNumb == 3){
			charaName = "LEGO Island 3";
			message = "*Pepper pulls out some binoculars.*";
			soundToPlay = "Pepper";
		}
		
		if(messageNumb == 4){
			charaName = "Pepper Roni";
			message = "Hey! I think I see people there! They look like LEGO Islanders!";
			soundToPlay = "Sky";
		}
		
		if(messageNumb == 5){
			charaName = "Sky Lane";
			message = "Shouldn't we talk to Jayko first?";
			soundToPlay = "Pepper";
		}
		
		if(messageNumb == 6){
			charaName = "Pepper Roni";
			message = "We need to rescue our friends first, Sky.";
			soundToPlay = "Sky";
		}
		
		if(messageNumb == 7){
			charaName = "Sky Lane";
			message = "Okay... if you say so...";
			soundToPlay = "New Goal";
		}
		
		if(messageNumb == 8){
			charaName = "LEGO Island 3";
			message = "NEW GOAL: Rescue your friends!";
			soundToPlay = "null";
		}
	}
	
	public void OnGUI(){
		GUI.skin = Skin;
		
		if(showGui == true){
			//standard dialog
			GUI.Box(new Rect(Screen.width / 2 - 150, Screen.height / 2 - 100, 300, 200), charaName);
			GUI.Label(new Rect(Screen.width / 2 - 140, Screen.height / 2 - 85, 280, 150), message);
			
			if(GUI.Button(new Rect(Screen.width / 2 - 140, Screen.height / 2 + 70, 280, 22), "[Continue]")){
				// charaSounds runs before Update has refreshed soundToPlay for the new number, so
				// it plays the cue queued by the line just dismissed.
				messageNumb += 1;
				charaSounds();
				audio.PlayOneShot(soundButton);
				if(messageNumb == 9){
					showGui = false;
					GUI_Game.goal1 = "- Rescue your friends!";
					Time.timeScale = 1;
					GUI_Game.dialogOpen = false;
				}
			}
		}
	}
	
	public void charaSounds(){
		// "null" is a literal string marking silence, not a null reference.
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
	}
	
	public void Main(){
	}
}
