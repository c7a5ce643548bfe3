/*
 * Counts down toward the finale's game-over dialog. Each run of timer lowers both counters once.
 * When the main count lands on zero, it waits, rewinds to 45 and, on platform 31, opens the loss
 * dialog.
 */
using UnityEngine;
using System.Collections; 

[System.Serializable]
public class FinaleBoss : MonoBehaviour {
	public Transform chara;
	public int whichPlatform = 1;
	public bool inRange = false;
	public int countdown = 45;
	public int countdownTaunt = 15;
	public int health = 100;
	
	// gui stuff
	public bool showGui = false;
	public bool showDialog = true;
	public string message = System.String.Empty;
	public int messageNumb = 1;
	public string charaName = System.String.Empty;
	public AudioClip soundButton;
	public AudioClip soundBricksterLaugh;
	public AudioClip soundBricksterCya;
	public GUISkin Skin;
	
	/// <summary>
	/// There is no loop here: starting from 1, countdown reaches 0, then after five seconds it
	/// resets to 45.
	/// </summary>
	public IEnumerator timer() {
		if (countdown > 0)
		{
			countdown = countdown - 1;
		}
		countdownTaunt = countdownTaunt - 1;
		if (countdown == 0)
		{
			yield return new WaitForSeconds(5);
			countdown = 45;
			if (whichPlatform == 31)
			{
				SendMessage("openDialog", 1);
				charaName = "LEGO Island 3: Game Over";
				message = "The Brickster has gotten the Power Brick! Click Continue to try again!";
			}
		}
	}
	
	public void openDialog(System.Object audioToPlay) {
		Time.timeScale = 0.00001f;
		GUI_Game.dialogOpen = true;
		// A boxed int 1 equals 1, so the call sent from timer plays the laugh.
		if (System.Object.Equals(audioToPlay, 1))
		{
			audio.PlayOneShot(soundBricksterLaugh);
		}
	}
	
	public IEnumerator Main() {
		yield return StartCoroutine("timer");
	}
} // end of FinaleBoss
