using UnityEngine;
using System.Collections;

[System.Serializable]
public class hubdoors : MonoBehaviour {	
	//transform & audio vars
	public Transform chara;	//to determine the distance between the doors and the player
	public AudioClip soundOpen; //sound of the door opening
	public AudioClip soundClose;	//sound of the door closing
	
	//actual variables
	private bool inRange = false;	//to determine whether or not the player is in range
	public string whereToGo = "";	//the setting for the whereToGoInt variable; you activate a different number (see below) for each string setting
	public int whereToGoInt = 0;	//to determine what track to play when this door is used
	public GameObject[] cameraArray;	//to determine which camera to turn on
	public int openRange = 8;	//range at which the door can be opened
	public GameObject bridgeAmb;	//bridge ambience turn on/off object
	public static bool inside = true;	//to see if the player is inside or outside the hub
	public static bool bridge = false;	//to see if the player is on the bridge or not
	public static bool inSpace = false;	//to see if the player is in space or not
	
	private string[] whereToGos = new string[] {"Bridge","Deck","Sickbay/Bank","Maproom","Brig","Pizzeria","Garage","Pepper's Quarters"};
	
	public IEnumerator Start () {
		animation["hubDoorOpen"].layer = 1;	//make this animation layer one up so that the false animation does not screw it up on frame 0
		// These are static and outlive a scene load, so every scene start resets them.
		bridge = false;	//make sure we are not on the bridge shenanigans when we start the game
		inside = true;	//make sure we on a camera and off the map screen
		// Two frames let hubstart.setScene, which runs after one yielded frame, set inSpace before
		// it is read here.
		yield return null;	//wait a frame
		yield return null;	//wait a frame
		if (inSpace) bridgeAmb.active = false;	//turn off the bridge ambience
	}
	
	public void Update () {
		//update the tooltip
		if (Vector3.Distance(chara.position, transform.position) < openRange) {
			inRange = true;	//make the doors open, then close
			GUI_Game.gui_tooltip = whereToGo;	//display a tooltip
		}
		if (Vector3.Distance(chara.position, transform.position) > openRange) inRange = false;	//stop the door from opening when the player is too far away
		
		//activate the door
		if (inRange && Input.GetButtonDown("Fire3")) {
			animation.Play("hubDoorOpen");	//play the open animation
			audio.PlayOneShot(soundOpen);	//play the open sound
			StartCoroutine(changeMusic());
			// StartCoroutine runs changeMusic up to its first yield right away, so changeMusic
			// reads inside before this line flips it.
			if (inside == true) {inside = false;}else if (inside == false) {inside = true;}	//enable and disable inside/outside
		}
	}
	
	/// <summary>
	/// cameraArray needs at least five entries. Indices 0 and 1 map to themselves and higher ones
	/// shift down one, so whereToGoInt 3 turns on cameraArray[2]. Both 1 and 2 give cameraArray[1],
	/// and any value above 5 or below 0 throws.
	/// </summary>
	public void changeCameras (int idx) {
		//turn off all cameras
		cameraArray[0].camera.enabled = false;
		cameraArray[1].camera.enabled = false;
		cameraArray[2].camera.enabled = false;
		cameraArray[3].camera.enabled = false;
		cameraArray[4].camera.enabled = false;
		
		//turn cameras back on
		if (idx == 0) {
			cameraArray[0].camera.enabled = true;	//start cameras
		}else if (idx == 1) {
			cameraArray[1].camera.enabled = true;	//bridge camera
		}else {
			cameraArray[idx-1].camera.enabled = true;	//when you click on the map, the doors load the other cameras
		}
	}
	
	//timer for some effects
	public IEnumerator changeMusic () {
		musicCtrl.changeMusic = true;	//change the music
		// The bridge flag keeps a second use from repeating the move. The three writes leave the
		// player at (-12, 34, 5), and the return below leaves them at (-50, 15, 25).
		if (whereToGoInt == 1 && !bridge) {	//if you on the deck, you are not on the bridge and you want to go up there
			chara.position = new Vector3(-12, chara.position.y, chara.position.z);	//move the player up so the player is not hidden anymore
			chara.position = new Vector3(chara.position.x, 34, chara.position.z);
			chara.position = new Vector3(chara.position.x, chara.position.y, 5);
			bridge = true;	//disable the bridge so the player can not move the position up and down
			if (inSpace) bridgeAmb.active = true;	//turn ON bridge ambience
		}
		
		if (whereToGoInt == 0 && bridge == true) {	//if you on the bridge and you want to go back to the deck
			chara.position = new Vector3(-50, chara.position.y, chara.position.z);	//move player back
			chara.position = new Vector3(chara.position.x, 15, chara.position.z);
			chara.position = new Vector3(chara.position.x, chara.position.y, 25);
			bridge = false;	//back on the deck
			if (inSpace) bridgeAmb.active = false;	//turn OFF bridge ambience
		}
		
		if (inside == true) {
		musicCtrl.music_numb = whereToGoInt;	//play the music
		changeCameras(whereToGoInt);
		// WaitForSeconds counts scaled time, so while Time.timeScale is lowered the close sound
		// comes later in real time.
		yield return new WaitForSeconds (4);
		audio.PlayOneShot(soundClose);	//play the close sound
		}else if (inside == false) {
		musicCtrl.music_numb = -1;	//no music so the game doesn't lag
		changeCameras(0);
		yield return new WaitForSeconds (4);
		audio.PlayOneShot(soundClose);	//play the close sound
		}
	}
}
