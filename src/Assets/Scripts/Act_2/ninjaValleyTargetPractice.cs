/*
 * Runs a timed throwing minigame at this spot. Within 12 units, Fire3 opens a Begin dialog; its
 * Continue calls enable(true), which hides the player, shows this thrower, swaps to the game
 * camera, and starts the target and a 60 second countdown. While the game is active, horizontal
 * input turns the thrower and Fire2 launches spikes. When the countdown ends, an End dialog
 * appears, and its Continue calls enable(false), which reverses those changes and awards points.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class ninjaValleyTargetPractice : MonoBehaviour {

	/// <summary>
	/// Static so the target's collision script can add to it; enable(true) clears it each round.
	/// </summary>
	public static int targetsHit = 0;
	public int turnSpeed = 3;
	public GameObject spike;
	public GameObject gameCamera;
	public GameObject target;
	private bool gameActive = false;
	private string spikeType = "";
	private Transform chara;
	private bool inRange = false;
	private GameObject mainCamera;
	private string guiType = "";
	private bool showGui = false;
	private int timeLeft = 60;
	public GUISkin Skin;
	public AudioClip soundThrow;
	public GUIStyle centeredText;

	//---------------------------------------------
	
	public void Start () {
		chara = GameObject.FindWithTag("Player").transform;
		mainCamera = Camera.main.gameObject;
		
	}
	//----------------------------------------------
	
	public void Update () {
		if (Vector3.Distance(transform.position, chara.position) < 12 && gameActive == false) {
			inRange = true;
			GUI_Game.gui_tooltip = "Target Practice";
		}
		if (Vector3.Distance(transform.position, chara.position) > 12) inRange = false;
		if (inRange == true) {
			if (gameActive == false && Input.GetButtonDown("Fire3")) {
				showGui = true;
				guiType = "Begin";
				Time.timeScale = 0.00001f;
				GUI_Game.dialogOpen = true;
			}
		}
		
		if (gameActive == false) return;
		float turnInput = Input.GetAxis("Horizontal");
		// eulerAngles are in degrees, so with turnSpeed 3 and full input the thrower turns 3
		// degrees per second.
		float turnStep = turnSpeed * Time.deltaTime;
		Vector3 angles = transform.eulerAngles;
		angles.y += turnInput * turnStep;
		transform.eulerAngles = angles;
		
		if (Input.GetButtonDown("Fire2")) throwSpike();
	}
	//----------------------------------------------
	
	public void enable (bool start) {
		guiType = "";
		if (start == true) {
			GUI_Game.ctrlOn = false;
			gameActive = true;
			timeLeft = 60;
			StartCoroutine(countdown());
			GUI_Game.occupied = true;
			showGui = true;
			GUI_Game.showGui = false;
			// Scaling to zero hides the player model without deactivating it, while this thrower
			// is shown at full size; enable(false) swaps the two back.
			chara.localScale = new Vector3(0,0,0);
			transform.localScale = new Vector3(4.1f,4.1f,4.1f);
			mainCamera.camera.enabled = false;
			gameCamera.camera.enabled = true;
			target.animation.Play("targetRun");
			targetsHit = 0;
			Time.timeScale = 1;
		}
		
		else {
			GUI_Game.ctrlOn = true;
			gameActive = false;
			GUI_Game.showGui = true;
			GUI_Game.occupied = false;
			chara.localScale = new Vector3(4.1f,4.1f,4.1f);
			transform.localScale = new Vector3(0,0,0);
			mainCamera.camera.enabled = true;
			gameCamera.camera.enabled = false;
			// Two points per hit, so 7 hits add 14.
			GUI_Game.points += (targetsHit*2);
			Time.timeScale = 1;
			target.animation.Stop();
			target.animation.Rewind();
			// Hits raise this speed, so it is set back to 1 for the next round.
			target.animation["targetRun"].speed = 1;
			showGui = false;
			GUI_Game.dialogOpen = false;
		}
	}
	//----------------------------------------------
	
	public void throwSpike () {
		audio.PlayOneShot(soundThrow);
		GameObject newSpike = (GameObject)Instantiate(spike,transform.position,transform.rotation);
		newSpike.rigidbody.velocity = transform.forward * 50;
	}

	//----------------------------------------------

	public IEnumerator countdown () {
		// Time runs at normal speed while the game is active, so the 60 ticks last about a minute.
		while (timeLeft > 0) {
			timeLeft -= 1;
			yield return new WaitForSeconds(1);
		}
		showGui = true;
		guiType = "End";
		Time.timeScale = 0.00001f;
		GUI_Game.dialogOpen = true;
	}
	//----------------------------------------------
	public void OnGUI (){
		GUI.skin = Skin;
		if (showGui == true) {
			// The score and timer show whenever showGui is set, including over the Begin and End
			// dialogs.
			GUI.Box(new Rect (Screen.width/2 - 50, 10, 100, 50),"");
			GUI.Label(new Rect (Screen.width/2 - 48, 12, 96, 20),"Targets Hit: " + targetsHit,centeredText);
			GUI.Label(new Rect (Screen.width/2 - 48, 32, 96, 20),"Time left: " + timeLeft,centeredText);

			if (guiType == "Begin") {
				if (GUI_Game.dialogBox("Small", "Use the left and right keys to aim. Hit the target as many times as possible within a minute!", "LEGO Island 3", "[Continue]",Skin)) enable(true);
			}
			if (guiType == "End") {
				if (GUI_Game.dialogBox("Small", "You hit " + targetsHit + " targets.", "LEGO Island 3", "[Continue]",Skin)) enable(false);
			}
		}
	}
}
