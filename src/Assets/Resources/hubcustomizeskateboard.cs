/*
 * Lets the player recolor the skateboard through a dialog opened with Fire3 while in range. A
 * coroutine started from Main polls the distance to chara every 0.25 seconds to set inRange.
 * Update opens the window. OnGUI edits myColor with three sliders and previews it, and on
 * Customize it stores the color in GUI_Game.skateboardColor and broadcasts changeColor.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class hubcustomizeskateboard : MonoBehaviour {
public Transform chara;
public bool inRange = false;
public bool showGui = false;
public Color myColor = new Color(1,1,0,1);
public AudioClip soundButton;
public AudioClip soundDecal;
public GUISkin Skin;
public GUIStyle previewColor;

public IEnumerator auxUpdate () {
	while (true) {
		// At exactly 9 units neither test matches, so inRange keeps its previous value.
		if (Vector3.Distance(chara.position, transform.position) < 9) {
			if (!inRange) GUI_Game.gui_tooltip = "Customize Skateboard!"; 
			inRange = true;
			}
		if (Vector3.Distance(chara.position, transform.position) > 9) inRange = false;
	yield return new WaitForSeconds(0.25f);
	}
}

public void Update () {
	if (Input.GetButtonDown("Fire3") && inRange == true) {
		GUI_Game.dialogOpen = true;
		showGui = true;
		audio.PlayOneShot(soundButton);
		}
}

public void OnGUI () {
	GUI.skin = Skin;
	if (showGui == true) {
		GUI.Box(new Rect(Screen.width/2 - 140, Screen.height/2 - 140, 280, 280), "Customize Skateboard");
		GUI.Label(new Rect(Screen.width/2 - 130, Screen.height/2 - 125, 260, 100), "Welcome! Drag the sliders to customize the color of your Skateboard! When you're done, hit the customize button. Remember, it costs 15 studs!");
		GUI.Label(new Rect(Screen.width/2 - 130, Screen.height/2 - 10, 50, 20), "Red");
		GUI.Label(new Rect(Screen.width/2 - 130, Screen.height/2 + 15, 50, 20), "Green");
		GUI.Label(new Rect(Screen.width/2 - 130, Screen.height/2 + 40, 50, 20), "Blue");
		
		myColor.r = GUI.HorizontalSlider(new Rect(Screen.width/2 - 70, Screen.height/2 - 10, 100, 30), myColor.r, 0.0f, 1.0f);
		myColor.g = GUI.HorizontalSlider(new Rect(Screen.width/2 - 70, Screen.height/2 + 15, 100, 30), myColor.g, 0.0f, 1.0f);
		myColor.b = GUI.HorizontalSlider(new Rect(Screen.width/2 - 70, Screen.height/2 + 40, 100, 30), myColor.b, 0.0f, 1.0f);
		// The preview style's text color is rebuilt on every GUI pass from the sliders, with alpha
		// forced to 1.
		previewColor.normal.textColor = new Color(myColor.r, myColor.g, myColor.b, 1);
		GUI.Label(new Rect(Screen.width/2 - 130, Screen.height/2 + 70, 200, 30), "This is your color.", previewColor);
		if (GUI.Button(new Rect(Screen.width/2 - 130, Screen.height/2 + 110, 120, 22), "Customize!")) {
			// Requires at least 15 studs; BroadcastMessage below calls changeColor on this object
			// and all its children.
			if (!(GUI_Game.studs < 15)) {
				GUI_Game.skateboardColor = myColor;
				audio.PlayOneShot(soundDecal);
				BroadcastMessage("changeColor");
				showGui = false;
				GUI_Game.dialogOpen = false;
				GUI_Game.gui_tooltip = "Skateboard has been customized!";
				}
			else {
				GUI_Game.gui_tooltip = "You do not have enough studs.";
			}
			}
		
		if (GUI.Button(new Rect(Screen.width/2 + 10, Screen.height/2 + 110, 120, 22), "Cancel")) { 
			// Cancel discards the slider changes by resetting to Color.yellow before the dialog
			// next opens.
			myColor = Color.yellow;
			showGui = false;
			GUI_Game.dialogOpen = false;
			}
	}
}

public IEnumerator Main () {
	while(true)
	{
		yield return StartCoroutine("auxUpdate");
		yield return null;
	}
	
}
}
