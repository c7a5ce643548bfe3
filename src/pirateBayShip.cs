/*
 * Runs the ship that leaves Pirate Bay. Within 125 units, Fire3 opens a Yes/No box and slows time.
 * Yes calls leave, which records completion only when progress is 12 and then loads the "USS LEGO
 * Island" scene. No closes the box and restores time.
 */
using UnityEngine;

public class pirateBayShip : MonoBehaviour {
	private Transform chara;
	private bool inRange = false;
	private bool showGui = false;
	private string message = "";
	public GUISkin Skin;

	public void Start() {
		GameObject go = GameObject.FindWithTag("Player");
		chara = go.transform;
	}

	public void Update() {
		if(Vector3.Distance(chara.position, transform.position) < 125) {
			
			if(!inRange)
				GUI_Game.gui_tooltip = "SS LEGO Island";
				
			inRange = true;
		} else
			inRange = false;
		
		if(inRange == true && Input.GetButtonDown("Fire3") && GUI_Game.openCloseDialog(true, true)) {
			showGui = true;
			GUI_Game.dialogOpen = true;
			// The time scale is cut to 0.001 while the confirm box is up, so the world nearly
			// stops. Both buttons set it back to 1.
			Time.timeScale = .001f;
		}
		
		if(pirateBayStart.pirateBayProgress == 12)
			message = "Are you sure you want to leave Pirate Bay and return to the SS LEGO Island?";
		else
			message = "Are you sure you want to leave Pirate Bay and return to the SS LEGO Island? Your progress will be lost and you will have to restart the level.";
	}

	public void OnGUI() {
		GUI.skin = Skin;
		
		if(showGui) {
			// The box is 300 by 200 and centred. On a 1024x768 screen it sits at x 362, y 284.
			GUI.Box(new Rect((Screen.width/2)-150, (Screen.height/2)-100, 300, 200), "Are you sure?");
			GUI.Label(new Rect((Screen.width/2)-140, (Screen.height/2)-85, 280, 50), message);
			
			// Buttons
			if(GUI.Button(new Rect((Screen.width/2)-140, (Screen.height/2)+70, 135, 20), "Yes"))
				if(pirateBayStart.pirateBayProgress == 12)
					leave(true);
				else
					leave(false);
			
			if(GUI.Button(new Rect((Screen.width/2)+5, (Screen.height/2)+70, 135, 20), "No")) {
				showGui = false;
				GUI_Game.dialogOpen = false;
				Time.timeScale = 1;
			}
		}
	}

	public void leave(bool t) {
		// Player finished?
		if(t) {
			// totalProgress is counted only on the first completion. After that,
			// GUI_Game.pirateBay is already 1.
			if(GUI_Game.pirateBay == 0)
				GUI_Game.totalProgress++;
			
			GUI_Game.pirateBay = 1;
		}
		
		showGui = false;
		GUI_Game.dialogOpen = false;
		Time.timeScale = 1;
		Application.LoadLevel("USS LEGO Island");
	}
}
