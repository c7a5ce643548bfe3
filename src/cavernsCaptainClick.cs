using UnityEngine;
using System.Collections;

[System.Serializable]
public class cavernsCaptainClick : MonoBehaviour {
	private Transform chara;
	private bool inRange = false;
	private bool showGui = false;
	private string message = string.Empty;
	private string charaName = string.Empty;
	private int messageNumb = 1;
	public AudioClip soundPepper;
	public AudioClip soundSky;
	public AudioClip soundNewGoal;
	public AudioClip soundButton;
	public AudioClip soundCaptainClick;
	public AudioClip soundBob;
	public AudioClip soundLuna;
	public AudioClip soundDj;
	private AudioClip soundToPlay;
	public GUISkin Skin;
	
	public void Start()
		{
		var current = GameObject.FindWithTag("Player");
		chara = current.transform;
		}
	
	public void Update() {
	// The tooltip is set only on the frame the player enters the 15-unit range, not on every frame
	// while inside it.
	if (Vector3.Distance(chara.position, transform.position) < 15){
		if (inRange == false) {
			GUI_Game.gui_tooltip = "Captain Click"; }
		inRange = true;
	} else {
		inRange = false; }
	// The dialog opens only if GUI_Game.openCloseDialog(true, true) also returns true.
	if (inRange && Input.GetButtonDown("Fire3") && GUI_Game.openCloseDialog(true, true)){
		GetComponent<AudioSource>().PlayOneShot(soundCaptainClick);
		showGui = true; 
			}
	charaName = "Captain Click";
	soundToPlay = soundButton;
	
	if (messageNumb == 1){
		message = "ARRRRG, I needs me beauty sleep! Go away!";
		soundToPlay = soundPepper; }
	if (messageNumb == 2){
		charaName = "Pepper Roni";
		message = "Captain Click... he's real!";
		soundToPlay = soundLuna; }
	if (messageNumb == 3){
		charaName = "Luna Rom";
		message = "And he has Technitian Bob!";
		soundToPlay = soundCaptainClick; }
	if (messageNumb == 4){
		message = "I too be real! Why wouldn't I be?";
		soundToPlay = soundBob; }
	if (messageNumb == 5){
		charaName = "Technitian Bob";
		message = "Pepper! Good to see you! And don't worry, he doesn't ''have'' me.";
		soundToPlay = soundSky; }
	if (messageNumb == 6){
		charaName = "Sky Lane";
		message = "What?";
		soundToPlay = soundCaptainClick; }
	if (messageNumb == 7){
		message = "It be the old code of the sea, young lady. Whenever a ship be in distress, ye must find a way to help it if yer near...";
		soundToPlay = soundPepper; }
	if (messageNumb == 8){
		charaName = "Pepper Roni";
		message = "But... you're a pirate!";
		soundToPlay = soundCaptainClick; }
	if (messageNumb == 9){
		message = "I be a pirate and an honorable sailor. Technitian Bob here and his crew stumbled upon me lair without food, saying a great disaster happened.";
		soundToPlay = soundDj;}
	if (messageNumb == 10){
		charaName = "DJ Radio";
		message = "We hid in the silo during the attack. But it wasn't cool when the fuse blew for the controls to open the hatch...";
		soundToPlay = soundPepper; }
	if (messageNumb == 11){
		charaName = "Pepper Roni";
		message = "It's good to know you're alright. Bob, we need your help.";
		soundToPlay = soundLuna; }
	if (messageNumb == 12){
		charaName = "Luna Rom";
		message = "The Power Brick has been split up. We found some shards, but we think the rest are not on this planet. We need to build a spaceship.";
		soundToPlay = soundSky; }
	if (messageNumb == 13){
		charaName = "Sky Lane";
		message = "Do you know where the remaining engine is?";
		soundToPlay = soundCaptainClick; }
	if (messageNumb == 14){
		message = "ARRRG, it was damaged in the attack...";
		soundToPlay = soundBob; }	
	if (messageNumb == 15){
		charaName = "Technitian Bob";
		message = "But thanks to Captain Click, we fixed it!";
		soundToPlay = soundPepper; }
	if (messageNumb == 16){
		charaName = "Pepper Roni";
		message = "Way cool! Thanks a lot Captain Click.";
		soundToPlay = soundCaptainClick; }
	if (messageNumb == 17){
		message = "ARRRRG! Good luck in the final frontier! And don't worry, I'll watch over LEGO Island."; }
	} // end update
	
	public void OnGUI(){
		if(showGui){
			if(GUI_Game.dialogBox("Small", message, charaName, "[Continue]", Skin)){
				messageNumb ++;
				GetComponent<AudioSource>().PlayOneShot(soundButton);
				GetComponent<AudioSource>().PlayOneShot(soundToPlay);
				if(messageNumb == 18){
					StartCoroutine(liftoff());
					showGui = false;
					messageNumb = 1;
						}
					}
				}	
			}
			
			
	public IEnumerator liftoff(){
		// timeScale is set to 1 first, so the 2-second WaitForSeconds, which uses scaled time,
		// runs at normal speed before the scene loads.
		Time.timeScale = 1f;
		GetComponent<AudioSource>().PlayOneShot(soundNewGoal);
		GUI_Game.dialogOpen = false;
		yield return new WaitForSeconds(2);
		Application.LoadLevel ("Cutscene Liftoff"); 
		}
	} // end script
