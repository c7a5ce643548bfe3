/*
 * Runs a capture point. A polling loop tracks whether the player is within 30 units, and Fire3 in
 * range starts a 15-second countdown. The countdown is cancelled if the player strays beyond 70
 * units, while a finished capture adds to the shared bfliStart.uplinks count. The ninth capture
 * swaps the Enemies object for the People object, changes the music and sets bfliStart.progress to
 * 2.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class bfliuplink : MonoBehaviour{
	public Transform chara;
	private bool captured = false;
	public Texture americanFlag;	
	private bool inRange = false;
	private bool inProgress = false;
	private int countdown = 17;
	private bool showGui = false;
	public AudioClip soundYay;
	public AudioClip soundNo;
	
	public GUISkin Skin;
	
	/// <summary>
	/// Checks range every 0.25 seconds and then messages auxUpdate on this object again so the
	/// check repeats; the tooltip is set only on the poll where the player enters range.
	/// </summary>
	public IEnumerator auxUpdate(){
		if(Vector3.Distance(chara.position, transform.position) < 30){
			if(!inRange){
				GUI_Game.gui_tooltip = "Command Post";
			}
			inRange = true;
		}else{
			inRange = false;
		}
		yield return new WaitForSeconds(0.25f);
		SendMessage("auxUpdate", 0);
	}
	
	public void Update(){
		if(bfliStart.progress == 3){
			return;
		}
		
		if(Input.GetButtonDown("Fire3") && inRange == true){
			if(!captured){
				if(!inProgress){
					StartCoroutine(capture());
				}
			}else{
				audio.PlayOneShot(soundNo);
				GUI_Game.gui_tooltip = "You have already captured this command post!";
			}
		}
	}
	
	public IEnumerator countdownTime(){
		// Each pass decrements before waiting, so from 15 the box first reads 14, and the loop
		// ends after 15 one-second waits or once checkForDistance clears inProgress.
		while(countdown != 0 && inProgress){
			countdown -= 1;
			yield return new WaitForSeconds(1);
			checkForDistance();
		}
	}
	
	public IEnumerator capture(){
		GUI_Game.gui_tooltip = "Capturing... please wait...";
		showGui = true;
		inProgress = true;
		countdown = 15;
		yield return StartCoroutine(countdownTime());
		// inProgress is false here only if the player walked away; captured stays false, so Fire3
		// can start the capture again.
		if(!inProgress){
			yield break;
		}
		showGui = false;
		GUI_Game.gui_tooltip = "Captured!";
		audio.PlayOneShot(soundYay);
		bfliStart.uplinks += 1;
		GUI_Game.goal1 = "- Capture the Command Posts: " + bfliStart.uplinks + "/9";
		captured = true;
		renderer.materials[6].mainTexture = americanFlag;
		renderer.materials[7].mainTexture = americanFlag;
		if(bfliStart.uplinks == 9){
			GameObject enemies = GameObject.Find("Enemies");
			GameObject people = GameObject.Find("People");
			people.active = true;
			people.SetActiveRecursively(true);
			Destroy(enemies);
			yield return new WaitForSeconds(3);
			musicCtrl.changeMusic = true;
			musicCtrl.music_numb = 2;
			GUI_Game.goal1 = "- Talk to the Infomaniac.";
			bfliStart.progress = 2;
		}
	}
	
	public void OnGUI(){
		GUI.skin = Skin;
		
		if(showGui){
			GUI.Box(new Rect(Screen.width / 2 - 200, 180, 400, 25), "Capturing. Please wait " + countdown + " seconds.");			
		}
	}
	
	public void checkForDistance(){
		if(Vector3.Distance(chara.position, transform.position) > 70){
			audio.PlayOneShot(soundNo);
			GUI_Game.gui_tooltip = "You moved too far away.";
			showGui = false;
			inProgress = false;
		}
	}
	
	public IEnumerator Main(){
		yield return StartCoroutine("auxUpdate");
	}
}
