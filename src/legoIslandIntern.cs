/*
 * Runs one of two paired characters, named by whichOneAmI, whose dialog depends on
 * legoIslandStart.legoIslandProgress. auxUpdate polls range, Update opens the dialog on Fire3,
 * LateUpdate picks the speaker, text, voice and closing step, and guiCtrl advances on Continue. At
 * progress 3 it plays the Brickster scene with a camera switch, then sets progress to 4.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class legoIslandIntern : MonoBehaviour {
	
	public string whichOneAmI = "Return";
	private string otherOne = "Enter";
	private bool inRange = false;
	private bool showGui = false;
	private string charaName = string.Empty;
	private string message = string.Empty;
	private int messageNumb = 0;
	private int whenToQuit = 0;
	private AudioClip soundToPlay;
	private AudioClip silence;
	public AudioClip soundButton;
	public AudioClip soundMe;
	public AudioClip soundPepper;
	public AudioClip soundYou;
	public AudioClip soundNewGoal;
	public AudioClip soundBrickster;
	public GameObject mainCamera;
	public GameObject bxsterCamera;
	public GameObject brickster;
	public GUISkin mySkin;
	
	public void Start(){
	// Any value other than Return or Enter leaves otherOne as Enter.
	if (whichOneAmI == "Return"){otherOne = "Enter"; }
	if (whichOneAmI == "Enter"){otherOne = "Return"; }
	}
	
	public IEnumerator  auxUpdate ()
		{
		GameObject player = GameObject.FindWithTag("Player");
		if (Vector3.Distance(player.transform.position, transform.position) < 15){
			inRange = true;
			GUI_Game.gui_tooltip = whichOneAmI; }
		// At exactly 15 units neither branch runs, and inRange keeps its last value.
		if (Vector3.Distance(player.transform.position, transform.position) > 15){
			inRange = false; }
		yield return new WaitForSeconds (0.5f);
		SendMessage ("auxUpdate");
		}

	public void Update () {
	if (Input.GetButtonDown("Fire3") && inRange == true && GUI_Game.openCloseDialog(true, true)){
		showGui = true;
		if (legoIslandStart.legoIslandProgress != 3){
			GetComponent<AudioSource>().PlayOneShot(soundMe); 
				}  else {
				GetComponent<AudioSource>().PlayOneShot(soundPepper);
				}
		}
		} //end update

	/// <summary>
	/// whenToQuit is the messageNumb that closes the dialog: 1 for the single lines at progress 1,
	/// 2 and 4, and 6 for the progress-3 scene. Any other progress value keeps the previous
	/// message. silence is never assigned, so it stays null and stands for no voice.
	/// </summary>
	public void LateUpdate()
	{
	charaName = whichOneAmI;
	whenToQuit = 1;
	soundToPlay = silence;
	if (legoIslandStart.legoIslandProgress == 1){
		message = "I hear the Infomaniac has something to say to you, Pepper."; }
	if (legoIslandStart.legoIslandProgress == 2){
		message = "Pepper! We were waiting on you. Wait, where is the Pizza we ordered?"; 
			}
	if (legoIslandStart.legoIslandProgress == 4){
		message = "The Brickster's loose! The Brickster's loose!"; }
	if (legoIslandStart.legoIslandProgress == 3){
		whenToQuit = 6;
		if (messageNumb == 0){
		charaName = "Pepper Roni";
		message = whichOneAmI + "! One Papa's Blue Chilli Ultrahot special.";
		soundToPlay = soundMe; }
		if (messageNumb == 1){
		charaName = whichOneAmI;
		message = otherOne + "! This pizza is very hot!";
		soundToPlay = soundYou; }
		if (messageNumb == 2){
		charaName = otherOne;
		message = "I think the patient shall live!";
		soundToPlay = soundPepper; }
		if (messageNumb == 3){
		charaName = "Pepper Roni";
		message = "Hold on... did you just hear that?";
		soundToPlay = soundBrickster; }
		if (messageNumb == 4){
		charaName = "The Brickster";
		message = "Hiya folks! Small world, ain't it? It's about to get a lot smaller. Hahahehahahahah! Now if you will exuse me, I have a small ''meeting'' with the Infomaniac.";
		soundToPlay = soundNewGoal; }
		if (messageNumb == 5){
		charaName = "LEGO Island 3";
		message = "NEW GOAL: Get the Brickster!";
		soundToPlay = silence;}
		}
		} //end LateUpdate

	public void OnGUI(){
	if (showGui){guiCtrl ();}
	}
	
	public void guiCtrl(){
	if (GUI_Game.dialogBox("Small", message, charaName, "[Continue]", mySkin)){
			messageNumb ++;
			if (soundToPlay != silence){
				GetComponent<AudioSource>().PlayOneShot(soundToPlay); }
			GetComponent<AudioSource>().PlayOneShot(soundButton);
			// This check is not gated by progress. In single-line dialogs messageNumb goes from 0
			// to 1, equals whenToQuit and is reset to 0, so it never reaches 4. At progress 3,
			// step 4 is the Brickster's line, seen through the Brickster camera.
			if (messageNumb == 4){
				musicCtrl.changeMusic = true;
				musicCtrl.music_numb = 3;
				brickster.active = true;
				brickster.transform.localScale = new Vector3(0.15f, 0.15f, 0.15f);
				mainCamera.camera.enabled = false;
				bxsterCamera.camera.enabled = true; }
			if (messageNumb == whenToQuit){
				GUI_Game.openCloseDialog(false, true);
				showGui = false;
				// Only the progress-3 scene advances progress, so reopening the dialog afterwards
				// shows the progress-4 line.
				if (legoIslandStart.legoIslandProgress == 3){
					GUI_Game.goal1 = "- Catch the Brickster!";
					legoIslandStart.legoIslandProgress = 4;
					mainCamera.camera.enabled = true;
					bxsterCamera.camera.enabled = false; }
				messageNumb = 0;
				}
			} // end dialog detection	
		} // end dialog box

	public void Main(){
	StartCoroutine(auxUpdate());
	}
	} // end script
