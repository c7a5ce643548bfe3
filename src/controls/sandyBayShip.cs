/*
 * Shows a confirmation dialog for leaving the level. Within 75 units, Fire3 opens it and nearly
 * freezes time, and both its text and what Yes does depend on whether the shared progress counter
 * has reached 9. Yes calls leave, which records completion and loads the ship scene; No only
 * restores time and the dialog flag.
 */
using UnityEngine;

[System.Serializable]
public class sandyBayShip : MonoBehaviour {
	
	private Transform chara;
	private bool inRange = false;
	private bool showGui = false;
	private string message = string.Empty;
	
	public GUISkin Skin;
		
	public void Start () {
		GameObject playerObj = GameObject.FindWithTag("Player"); //To get the player
		chara = playerObj.transform;
	}
	
	public void Update () {
		if (Vector3.Distance(chara.position, transform.position) < 75) {
			if (inRange == false) {
				GUI_Game.gui_tooltip = "SS LEGO Island";
			}
			inRange = true;
		}
		else {
			inRange = false;
		}
		
		if (inRange == true && Input.GetButtonDown("Fire3") && GUI_Game.openCloseDialog(true,true)) {
			showGui = true;
			GUI_Game.dialogOpen = true;
			Time.timeScale = 0.001F;
		}
		
		// The message is rebuilt every frame, so the warning about lost progress drops away as
		// soon as progress reaches 9.
		if (sandyBayStart.sandyBayProgress==9) {
			message = "Are you sure you want to leave Sandy Bay and return to the SS LEGO Island?";
		} else {
			message = "Are you sure you want to leave Sandy Bay and return to the SS LEGO Island? " +
					"Your progress will be lost and you will have to restart the level.";
		}
	}
	
	public void OnGUI () {
		GUI.skin = Skin; // Lets use one skin
		
		if (showGui) {
			GUI.Box(new Rect(Screen.width/2-150,Screen.height/2-100,300,200), "Are you sure?");
			GUI.Label(new Rect(Screen.width/2-140,Screen.height/2-85,280,50), message);
			
			if (GUI.Button(new Rect(Screen.width/2-140,Screen.height/2+70,135,20), "Yes")) {
				if (sandyBayStart.sandyBayProgress==9) {
					leave(true);
				} else {
					leave(false);
				}
			}
			
			if (GUI.Button(new Rect(Screen.width/2+5,Screen.height/2+70,135,20), "No")) {
				showGui = false;
				GUI_Game.dialogOpen = false;
				Time.timeScale = 1.0F;
			}
			
		}
	}
	
	public void leave(bool completed) {
		if (completed) {
			// Overall progress rises only the first time the level is completed, because sandyBay
			// is then set to 1.
			if (GUI_Game.sandyBay==0) {
				GUI_Game.totalProgress++;
			}
			GUI_Game.sandyBay = 1;
		}
		showGui = false;
		GUI_Game.dialogOpen = false;
		// Time scale is restored before loading because it would otherwise stay near zero in the
		// next scene.
		Time.timeScale = 1.0F;
		Application.LoadLevel("USS LEGO Island");
	}
	
}
