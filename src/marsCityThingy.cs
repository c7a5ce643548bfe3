/*
 * Runs the talk that sends the police after the player. Coming within 250 units once opens a
 * five-line dialog with time paused. Finishing it starts marsCityPolice.activate on every object
 * in policepeople and resumes time. Update picks each line's speaker, text and clip, and OnGUI
 * advances them.
 */
using UnityEngine;

[System.Serializable]
public class marsCityThingy : MonoBehaviour {
	private Transform chara;
	private bool inRange = false;
	private bool showGui = false;
	private string message = string.Empty;
	private string charaName = string.Empty;
	private int messageNumb = 1;
	private bool opened = false;
	public GameObject[] policepeople;
	public AudioClip soundPepper;
	public AudioClip soundPepperNo;
	public AudioClip soundSky;
	public AudioClip soundPolice;
	public AudioClip soundNewGoal;
	public AudioClip soundButton;
	private AudioClip soundToPlay;
	public GUISkin Skin;
	
	// Use this for initialization
	public void Start () {
		// We find the player's Transform.
		var ourChara = GameObject.FindWithTag ("Player");
		chara = ourChara.transform;
	}
	
	// Update is called once per frame
	public void Update () {
		// If the player is close to the city, open dialog.
		if(Vector3.Distance(chara.position, transform.position) < 250 && !opened) {
			// inRange starts openDialog only on the frame the player enters range, and opened then
			// blocks any later trigger.
			if(!inRange) StartCoroutine("openDialog");
			inRange = true;
		}
		else inRange = false;
		charaName = "Pepper Roni";
		soundToPlay = soundButton;
		// What will dialogs say?
		if (messageNumb == 1)
		{
			message = "That's odd... I don't see any Power Brick Shard here...";
			soundToPlay = soundSky;
		}
		if (messageNumb == 2)
		{
			charaName = "Sky Lane";
			message = "Yeah. Maybe if we could sneak inside one of the buildings...";
			soundToPlay = soundPolice;
		}
		if (messageNumb == 3)
		{
			charaName = "MRP Officer";
			message = "Halt!";
			soundToPlay = soundPepperNo;
		}
		if (messageNumb == 4)
		{
			charaName = "Pepper Roni";
			message = "Uh oh...";
			soundToPlay = soundPolice;
		}
		if (messageNumb == 5) {
			charaName = "MRP Officer";
			message = "You are under arrest by the Martian Revolutionary Police!";
		}
	}
		
	public System.Collections.IEnumerator openDialog() {
		yield return null;
		showGui = true;
		opened = true;
		Time.timeScale = 0;
		GUI_Game.dialogOpen = true;
		audio.PlayOneShot(soundPepper);
	}
	
	public void closeDialog() {
		for(int i = 0; i < policepeople.Length; i++) {
			var copCode = policepeople[i].GetComponent<marsCityPolice>();
			// The coroutine is started through the officer's own component, so it belongs to that
			// officer's object. Every entry in policepeople needs a marsCityPolice component.
			copCode.StartCoroutine(copCode.activate());
		}
		showGui = false;
		opened = true;
		Time.timeScale = 1;
		GUI_Game.dialogOpen = false;
	}
	
	// Dialog
	public void OnGUI()
	{
		if (!showGui) return;
		// Dialog box
		if (GUI_Game.dialogBox ("Small", message, charaName, "[Continue]", Skin)) {
			messageNumb++;
			audio.PlayOneShot(soundButton);
			audio.PlayOneShot(soundToPlay);
			// If messageNumb is 6, call the cops to the player.
			if(messageNumb == 6) closeDialog();
		}
	}
	
}
