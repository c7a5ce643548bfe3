/*
 * Plays the opening caverns conversation as soon as the scene starts. Start nearly pauses time and
 * opens the dialog, Update maps messageNumb to the speaker, text and next voice, and OnGUI
 * advances on Continue until the goal to explore the caves is set.
 */
using UnityEngine;

[System.Serializable]
public class cavernsStart : MonoBehaviour {
	private bool showGui = true;
	private int messageNumb = 1;
	private string charaName = string.Empty;
	private string message = string.Empty;
	public AudioClip soundPepper;
	public AudioClip soundButton;
	public AudioClip soundLuna;
	public AudioClip soundSky;
	public AudioClip soundNewGoal;
	private AudioClip soundToPlay;
	public GUISkin Skin;
	
	public void Start (){
	GetComponent<AudioSource>().PlayOneShot(soundSky);
	Time.timeScale = .0001f;
	GUI_Game.dialogOpen = true;
	}

	public void Update () {
	if (messageNumb == 1){
		charaName = "Sky Lane";
		message = "We seem to be missing an engine, and there is no sign of Technitian Bob...";
		soundToPlay = soundPepper; }
	if (messageNumb == 2){
		charaName = "Pepper Roni";
		message = "Well, what about that entrance there? Think we should explore?";
		soundToPlay = soundLuna; }
	if (messageNumb == 3){
		charaName = "Luna Rom";
		message = "I've got a bad feeling about this...";
		soundToPlay = soundPepper; }
	if (messageNumb == 4){
		charaName = "Pepper Roni";
		message = "Don't worry. If we all just stick together, we should be fine...";
		soundToPlay = soundNewGoal; }
	if (messageNumb == 5){
		charaName = "LEGO Island 3";
		message = "NEW GOAL: Explore the caves!";
		soundToPlay = soundButton; }
	} // end update

	public void OnGUI(){
		if(showGui){
			if(GUI_Game.dialogBox("Small", message, charaName, "[Continue]", Skin)){
				GetComponent<AudioSource>().PlayOneShot(soundButton);
				GetComponent<AudioSource>().PlayOneShot(soundToPlay);
				messageNumb ++;
				if(messageNumb == 6){
					Time.timeScale = 1f;
					showGui = false;
					GUI_Game.dialogOpen = false;
					GUI_Game.goal1 = "- Explore the caves!";
						}
					}
				}	
			}
		} // end script
