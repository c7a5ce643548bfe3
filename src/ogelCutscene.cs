/*
 * Plays the opening cutscene once at start. It locks player movement and hides the game GUI, then
 * shows three cutscene cameras for 10, 15 and 15 seconds. Finally it switches the music and hands
 * the view to camera4 with control restored.
 */
using UnityEngine; 
using System.Collections;

[System.Serializable]
public class ogelCutscene : MonoBehaviour {
	public GameObject mainCamera;
	public GameObject cutsceneCamera1;
	public GameObject cutsceneCamera2;
	public GameObject cutsceneCamera3;
	public GameObject camera4;
	
	public IEnumerator Start() {
		// Music track 1 plays during the cutscene, and track 2 is selected at the end.
		musicCtrl.changeMusic = true;
		musicCtrl.music_numb = 1;
		mainCamera.camera.enabled = false;
		cutsceneCamera1.camera.enabled = true;
		cutsceneCamera2.camera.enabled = false;
		cutsceneCamera3.camera.enabled = false;
		camera4.camera.enabled = false;
		GUI_Game.showGui = false;
		GUI_Game.dialogOpen = true;
		GUI_Game.canMove = false;
		// These waits use scaled time, so they lengthen if timeScale is lowered.
		yield return new WaitForSeconds(10);
		mainCamera.camera.enabled = false;
		cutsceneCamera1.camera.enabled = false;
		cutsceneCamera2.camera.enabled = true;
		cutsceneCamera3.camera.enabled = false;
		yield return new WaitForSeconds(15);
		mainCamera.camera.enabled = false;
		cutsceneCamera1.camera.enabled = false;
		cutsceneCamera2.camera.enabled = false;
		cutsceneCamera3.camera.enabled = true;
		yield return new WaitForSeconds(15);
		musicCtrl.changeMusic = true;
		musicCtrl.music_numb = 2;
		mainCamera.camera.enabled = false;
		cutsceneCamera3.camera.enabled = false;
		camera4.camera.enabled = true;
		GUI_Game.canMove = true;
		GUI_Game.showGui = true;
		GUI_Game.dialogOpen = false;
	}
	
	public void Main() {
	}
} // end of ogelCutscene
