using UnityEngine;

[System.Serializable]
public class marsSensors : MonoBehaviour {
	private Transform chara;
	private bool inRange = false;
	private bool isCaptured = false;
	public AudioClip soundNewGoal;
	public AudioClip soundCollect;

	// Use this for initialization
	public void Start () {
		// We find trhe player's Transform.
		var ourChara = GameObject.FindWithTag ("Player");
		chara = ourChara.transform;
	}
	
	// Update is called once per frame
	public void Update () {
		// If the player is close, show a Hit Fire3 tip.
		if(Vector3.Distance(chara.position, transform.position) < 15) {
			// Set only when entering range, so the tip isn't reassigned every frame while the
			// player stays near.
			if (!inRange) GUI_Game.gui_tooltip = "Sensor";
			inRange = true;
		}
		else inRange = false;
		// Hit Fire3 to collect the sensor.
		if (inRange && Input.GetButtonDown ("Fire3") && GUI_Game.openCloseDialog(false, true) && !isCaptured && GUI_Game.selected_char_name == "Astronaut Sky" && marsStart.progress == 2) {
			audio.PlayOneShot(soundCollect);
			marsStart.sensors = marsStart.sensors + 1;
			// Each dish counts once. marsStart.sensors is shared by all dishes, so five separate
			// captures reach 5.
			isCaptured = true;
			// Update the goals.
			GUI_Game.goal1 = "- Fix the five sensor dishes: " + marsStart.sensors + "/5";
			if(marsStart.sensors == 5) StartCoroutine("finish"); // If the player has 5 sensors, end this mission.
		}
	}
	
	// Your sensors are fixed!
	public System.Collections.IEnumerator finish() {
		yield return new WaitForSeconds (2);
		audio.PlayOneShot(soundNewGoal);
		GUI_Game.goal1 = "- Talk to Commander Robinson!";
		// Progress goes from 2 to 3, which blocks further sensor collection.
		marsStart.progress = marsStart.progress + 1;
	}
}
