/*
 * Shows a fixed Brickster message when a Projectile-tagged object hits this body. The collision
 * nearly pauses time and opens the dialog, and Continue closes it and resumes time. Every later
 * hit opens it again.
 */
using UnityEngine;

[System.Serializable]
public class legoIslandBrickster : MonoBehaviour {
	private bool showGui = false;
	public AudioClip soundBrickster;
	public AudioClip soundButton;
	
	public GUISkin Skin;
	
	public void OnCollisionEnter(Collision collision) {
	if (collision.gameObject.tag == "Projectile"){ 
	GetComponent<AudioSource>().PlayOneShot(soundBrickster);
	showGui = true;
	// At 0.0001 the game stays all but frozen until Continue sets timeScale back to 1.
	Time.timeScale = .0001f; 
	GUI_Game.dialogOpen = true;
			}
		} // end detection
	
	public void OnGUI(){
	GUI.skin = Skin;
	if (showGui){
	GUI.Box(new Rect((Screen.width/2)-130,(Screen.height/2)-100,260,200), "The Brickster");
	GUI.Label (new Rect((Screen.width/2)-120,(Screen.height/2)-80,240,170), "Why thank you for the Pizza, Pepper! Now I just let the fumes do the work... *holds to jail bars* Aw... no luck...");
	if (GUI.Button (new Rect((Screen.width/2)-120,(Screen.height/2)+70,240,20), "[Continue]")){
		showGui = false;
		Time.timeScale = 1f;
		GUI_Game.dialogOpen = false;
			} // end button click	
		} // end show gui
	}
} //end script
