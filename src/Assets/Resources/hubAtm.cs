/*
 * Shows a bank dialog when the player stands near this object and presses Fire3. A polling
 * coroutine, started from Main, checks every quarter second whether chara is within 10 units and
 * sets inRange and the tooltip. Update reads inRange to open the dialog and nearly freeze game
 * time. OnGUI draws the window while showGui is set.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class hubAtm : MonoBehaviour {

public Transform chara;
public bool inRange = false;
public bool showGui = false;
private int totalAmount = 0;
private float depositSlider = 0;
private float withdrawSlider = 0;
private int toolbar = 0;
private string[] toolbarStrings = {"Deposit", "Withdraw"};
public AudioClip soundButton;
public AudioClip soundNoway;
public AudioClip soundKaching;
public GUISkin Skin;

public void Start () {
}

/// <summary>
/// Loops forever, so inRange is refreshed on a fixed 0.25 second cadence rather than every frame;
/// WaitForSeconds counts scaled time.
/// </summary>
public IEnumerator auxUpdate () {
	while (true) {
		if (Vector3.Distance(chara.position, transform.position) < 10) {
			inRange = true;
			GUI_Game.gui_tooltip = "First National Bank of LEGO Island";
		}
		else inRange = false;
		yield return new WaitForSeconds(0.25f);
	}
}

public void Update () {
	if (inRange == true && Input.GetButtonDown("Fire3")) {
		showGui = true;
		Time.timeScale = 0.0001f;
		GUI_Game.dialogOpen = true;
	}
}

public void OnGUI () {
	GUI.skin = Skin;
	if (showGui == true) {
		GUI.Box (new Rect (Screen.width/2 - 150, Screen.height/2 - 150, 300, 300), "FNBOLI");
		GUI.Label (new Rect (Screen.width/2 - 140, Screen.height/2 - 135, 280, 70), "Welcome to the First National Bank of LEGO Island! You can manage your account here by making deposits and withdrawls. You earn interest on the money in your account.");
		// Selection index 0 shows the deposit slider and 1 the withdraw slider; both range from 0
		// to totalAmount.
		toolbar = GUI.SelectionGrid (new Rect(Screen.width/2 - 140, Screen.height/2 - 60, 280, 25), toolbar, toolbarStrings, 1);
		if (toolbar == 0) depositSlider = GUI.HorizontalSlider (new Rect (Screen.width/2 - 140, Screen.height/2 - 30, 100, 30), depositSlider, 0.0f, totalAmount);
		if (toolbar == 1) withdrawSlider = GUI.HorizontalSlider (new Rect (Screen.width/2 - 140, Screen.height/2 - 30, 100, 30), withdrawSlider, 0.0f, totalAmount);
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
