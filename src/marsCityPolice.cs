/*
 * Makes this officer chase and detain the player. marsCityThingy starts activate on each officer.
 * Update books the player once any officer is within 10 units, and bookHim then takes over the
 * camera, moves the player to pointz and pauses time. OnGUI steps through a twelve-line talk whose
 * lines Update fills in. The static weGotHim flag is shared by every officer, so only the first to
 * close in books the player, and setting it ends every other chase loop.
 */
using UnityEngine;

[System.Serializable]
public class marsCityPolice : MonoBehaviour {
	private Transform chara;
	private bool isActive = false;
	public static bool weGotHim = false;
	public Transform pointz;
	public Transform camPoint;
	private int messageNumb = 1;
	private string charaName = string.Empty;
	private string message = string.Empty;
	private bool showGui = false;
	private AudioClip soundToPlay;
	public AudioClip soundPepper;
	public AudioClip soundSky;
	public AudioClip soundPolice;
	public AudioClip soundNewGoal;
	public AudioClip soundButton;
	public GUISkin Skin;
	
	// Use this for initialization
	public void Start () {
		// We find the player's Transform.
		GameObject ourChara = GameObject.FindWithTag ("Player");
		chara = ourChara.transform;
	}
	
	public System.Collections.IEnumerator activate(){
		isActive = true;
		// Each frame the officer turns toward the player's position, flattened to this object's
		// height so it stays upright. It then moves forward along its own facing at 20 units per
		// second.
		while (Vector3.Distance(chara.position, transform.position) > 10 && !weGotHim)
		{
			//Look at and rotate towards the player
			Vector3 relativePos = new Vector3 (chara.position.x, transform.position.y, chara.position.z);
			Quaternion Rotation = Quaternion.LookRotation(relativePos - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, Rotation, Time.deltaTime * 10);
			//Move forwards
			Vector3 Speed = new Vector3 (0, 0, 20);
			transform.Translate(Speed * Time.deltaTime);
			yield return null;
		}
	}
	
	// Update is called once per frame
	public void Update () {
		charaName = "MRP Officer";
		soundToPlay = soundButton;
		// What the guard will say?
		if (messageNumb == 1)
		{
			message = "I am an officer in the Martian Revolutionary Police. State your buisiness.";
			soundToPlay = soundPepper;
		}
		if (messageNumb == 2)
		{
			charaName = "Pepper Roni";
			message = "Look, we were just rumbling through the valley and...";
			soundToPlay = soundPolice;
		}
		if (messageNumb == 3)
		{
			message = "Nonscense. Why do you think your sensor dishes were malfunctioning? We know about your plan to invade us.";
			soundToPlay = soundSky;
		}
		if (messageNumb == 4)
		{
			charaName = "Sky Lane";
			message = "No point in arguing with him, Pepper. We need our Power Brick Shard that you used to help destroy LEGO Island.";
			soundToPlay = soundPolice;
		}
		if (messageNumb == 5)
		{
			message = "LEGO Island? What is a ''LEGO Island''?";
			soundToPlay = soundPepper;
		}
		if (messageNumb == 6)
		{
			charaName = "Pepper Roni";
			message = "You know, the place you and the Brickster destroyed? My home?";
			soundToPlay = soundPolice;
		}
		if (messageNumb == 7)
		{
			message = "We do not work with the Brickster! We hate him, he has done bad things to our people!";
			soundToPlay = soundPepper;
		}
		if (messageNumb == 8)
		{
			charaName = "Pepper Roni";
			message = "Oh. Then how about joining us in the fight against him?";
			soundToPlay = soundPolice;
		}
		if (messageNumb == 9)
		{
			message = "We will not work with you too. Humanity has wrecked our planet.";
			soundToPlay = soundPepper;
		}
		if (messageNumb == 10)
		{
			charaName = "Pepper Roni";
			message = "Aw...";
			soundToPlay = soundPolice;
		}
		if (messageNumb == 11) message = "Your trail is tomorrow. However, don't expect to live beyond that.";
		if (messageNumb == 12)
		{
			charaName = "LEGO Island 3";
			message = "*The guard leaves.*";
		}
		// This runs every frame whether or not activate was started, so walking within 10 units of
		// a standing officer also triggers the arrest. Setting the flag first stops bookHim from
		// starting twice.
		if(Vector3.Distance(chara.position, transform.position) < 10 && !weGotHim) {
				weGotHim = true;
				StartCoroutine("bookHim");
		}
	}
	
	public System.Collections.IEnumerator bookHim() {
		var cam = Camera.main.gameObject;
		var islandCam = cam.GetComponent<legoIslandCam>();
		var smoothFollow = cam.GetComponent<SmoothFollow>();
		islandCam.enabled = false;
		smoothFollow.enabled = false;
		cam.transform.position = camPoint.position;
		yield return null;
		yield return null;
		yield return null;
		showGui = true;
		chara.position = pointz.position;
		Time.timeScale = 0;
		GUI_Game.dialogOpen = true;
		audio.PlayOneShot(soundPolice);
	}
	
	
	public void OnGUI()
	{
		if (!showGui) return;
		// Dialog box
		if (GUI_Game.dialogBox ("Small", message, charaName, "[Continue]", Skin)) {
			messageNumb++;
			audio.PlayOneShot(soundButton);
			audio.PlayOneShot(soundToPlay);
			// If messageNumb is 13, end the dialog.
			if(messageNumb == 13) {
				GUI_Game.openCloseDialog(false, true);
				showGui = false;
				messageNumb = 1;
			}
		}
	}
	
}
