/*
 * Shows a warning dialog, with time paused, when the player hits this object. The object removes
 * itself once marsStart.progress reaches 3.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class marsTooFar : MonoBehaviour {
	private bool showGui = false;
	private bool canOpen = true;
	public AudioClip soundButton;
	public GUISkin Skin;
	
	// Dialog
	public void OnGUI()
	{
		if (!showGui) return;
		if (GUI_Game.dialogBox ("Small", "You're getting a bit too far away from base...", "LEGO Island 3", "[Continue]", Skin)) {
			audio.PlayOneShot(soundButton);
			GUI_Game.openCloseDialog(false, true);
			showGui = false;
			canOpen = false;
			// canOpen blocks new warnings until opener finishes. WaitForSeconds uses scaled time,
			// so the 3 seconds count only while the game is running.
			StartCoroutine("opener");
		}
	}
	
	// Can the player open the dialog?
	public System.Collections.IEnumerator opener() {
			yield return new WaitForSeconds (3);
			canOpen = true;
	}
	
	// Destroy this gameObject after finished Mars
	public void Update () {
		if(marsStart.progress == 3) Destroy(gameObject);
	}
	
	// When the player colldes with this,
	public void OnControllerColliderHit(ControllerColliderHit col) {
		if (col.gameObject.tag == "Player" && canOpen) {
			Time.timeScale = 0;
			showGui = true;
			audio.PlayOneShot(soundButton);
			GUI_Game.dialogOpen = true;
		}
	}
}
