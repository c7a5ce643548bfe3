/*
 * Runs a ship alert console: when the player is within 15 units and presses Fire3, a panel opens
 * whose buttons switch an alert state, held as a string, between Normal, Red and Yellow. Each
 * change plays its clip, sets the shared tooltip and broadcasts a message to this object and its
 * children. Choosing the state already in force only plays a refusal sound. Closing the panel
 * through close() restores the time scale and the shared dialog flag.
 */
using UnityEngine;

[System.Serializable]
public class hubAlertPanel : MonoBehaviour {
	
	private Transform chara;
	private bool inRange = false;
	private bool showGui = false;
	private string alert = "Normal";
	private bool triedBlackAlert = false;
	
	public AudioClip soundRed;
	public AudioClip soundYellow;
	public AudioClip soundButton;
	public AudioClip soundNo;
	
	public GUISkin Skin;
	
	public void Start() {
		GameObject playerObj = GameObject.FindWithTag("Player"); //To get the player
		chara = playerObj.transform;
	}
	
	public void Update () {
		// The tooltip is set only on the frame the player crosses into range, so it is not
		// rewritten every frame while they stay close.
		if (Vector3.Distance(chara.position, transform.position) < 15) {
			if (inRange == false) {
				GUI_Game.gui_tooltip = "Master Systems Display";
			}
			inRange = true;
		}
		else {
			inRange = false;
		}
		
		// The dialog gate is checked last, so it is called only when the player is in range and
		// Fire3 was pressed this frame.
		if (inRange == true && Input.GetButtonDown("Fire3") && GUI_Game.openCloseDialog(true,true)) {
			audio.PlayOneShot(soundButton);
			showGui = true;
		}
		
	}
	
	public void onRedAlert () {
		if (alert!="Red") {
			alert = "Red";
			// Assigning the clip before Play replaces the running alert sound, so switching from
			// Yellow to Red swaps the siren instead of layering it.
			audio.clip = soundRed;
			audio.Play();
			GUI_Game.gui_tooltip = "This is a red alert drill.";
			BroadcastMessage("redAlertNow");
		} else {
			audio.PlayOneShot(soundNo);
			GUI_Game.gui_tooltip = "Ship is already on Condition Red.";
		}
	}
	
	public void onYellowAlert () {
		if (alert!="Yellow") {
			alert = "Yellow";
			audio.clip = soundYellow;
			audio.Play();
			GUI_Game.gui_tooltip = "This is a tactical alert drill.";
			BroadcastMessage("yellowAlertNow");
		} else {
			audio.PlayOneShot(soundNo);
			GUI_Game.gui_tooltip = "Ship is already on Tactical Alert.";
		}
	}
	
	public void onNormalAlert () {
		if (alert!="Normal") {
			alert = "Normal";
			// Stop silences the alert clip that the Red or Yellow branch started.
			audio.Stop();
			GUI_Game.gui_tooltip = "Stand down battle stations.";
			BroadcastMessage("normalAlertNow");
		} else {
			audio.PlayOneShot(soundNo);
			GUI_Game.gui_tooltip = "Ship is already on Condition Normal.";
		}
	}
	
	public void OnGUI () {
		if (showGui) {
			GUI.skin = Skin; // Lets use one skin
			
			GUI.Box(new Rect(Screen.width/2-150,Screen.height/2-100,300,200), "//SYS_INTERFACE [MASTER_SYSTEMS_DISPLAY]");
			GUI.Label(new Rect(Screen.width/2-145,Screen.height/2-80,145,22), "Set Condition:");
			GUI.Label(new Rect(Screen.width/2+5,Screen.height/2-80,150,22), "Starship LEGO Island");
			GUI.Label(new Rect(Screen.width/2+5,Screen.height/2-60,100,22), "J-327 Orbiter");
			// Black Alert never changes the state or closes the panel; it only plays the refusal
			// sound.
			if (GUI.Button(new Rect(Screen.width/2-145,Screen.height/2-60,145,22), "Black Alert")) {
				triedBlackAlert = true;
				audio.PlayOneShot(soundNo);
			}
			if (GUI.Button(new Rect(Screen.width/2-145,Screen.height/2-30,145,22), "Red Alert")) {
				onRedAlert();
				close();
			}
			if (GUI.Button(new Rect(Screen.width/2-145,Screen.height/2,145,22), "Tactical Alert")) {
				onYellowAlert();
				close();
			}
			if (GUI.Button(new Rect(Screen.width/2-145,Screen.height/2+30,145,22), "Condition Normal")) {
				onNormalAlert();
				close();
			}
			
			if (GUI.Button(new Rect(Screen.width/2-145,Screen.height/2+75,290,22), "Close")) close();
		}
	}
	
	public void close () {
		showGui = false;
		Time.timeScale = 1.0F;
		GUI_Game.dialogOpen = false;
		triedBlackAlert = false;
		audio.PlayOneShot(soundButton);
	}
	
}
