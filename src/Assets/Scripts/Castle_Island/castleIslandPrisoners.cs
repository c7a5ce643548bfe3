/*
 * Runs the prisoner rescue scene on Castle Island. A self-repeating auxUpdate check, started from
 * Main, either shoves the player back while castleIslandStart.castleIslandProgress is below 3, or
 * from 3 on marks the player as in range. While in range, Update opens the dialog on Fire3.
 * LateUpdate picks the speaker, text and next voice from messageNumb, and OnGUI advances
 * messageNumb on each Continue press. After the eleventh line the scene sets progress to 4,
 * enables the wizard and army objects and destroys itself.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class castleIslandPrisoners : MonoBehaviour
{
	public Transform chara;
	public GameObject willa;
	public GameObject wizard;
	public GameObject army;
	private bool inRange = false;
	private bool showGui = false;
	/// <summary>
	/// Current dialog line, from 1 to 11; reaching 12 ends the scene.
	/// </summary>
	private int messageNumb = 1;
	private string message = string.Empty;
	private string charaName = string.Empty;
	public AudioClip soundButton;
	public AudioClip soundNewGoal;
	public AudioClip soundPepper;
	public AudioClip soundSky;
	public AudioClip soundClickitt;
	public AudioClip soundRom;
	public AudioClip soundPete;
	public AudioClip soundWilla;
	/// <summary>
	/// Key read by charaSound; the string "null" matches none of its cases, so no voice plays.
	/// </summary>
	private string soundToPlay = string.Empty;
	public GUISkin Skin;

	public void Start()
	{   
		// Willa stays hidden until the seventh line, and the wizard until the scene ends.
		willa.gameObject.active = false;
		wizard.gameObject.active = false;
	}

	public IEnumerator auxUpdate()
	{
	if(castleIslandStart.castleIslandProgress >= 3)
	{
		if (Vector3.Distance(chara.position, transform.position) < 15)
				{
					inRange = true;
					
					GUI_Game.gui_tooltip= "Dr. Clickitt, Pete Bog, Captain Rom";
				}
				else
				{
				inRange = false;
				}
		}
	if(castleIslandStart.castleIslandProgress < 3)
	{
		// Below progress 3 the prisoners can't be reached: each tick within 77 units moves the
		// player 10 units along this object's backward axis.
		if (Vector3.Distance(chara.position, transform.position) < 77)
				{
					audio.PlayOneShot(soundWilla);
					GUI_Game.gui_tooltip= "There is something pushing you back...";
					Vector3 deltaPos = transform.TransformDirection(0, 0, -10);
					chara.localPosition += deltaPos;
				}
	}
		// WaitForSeconds uses scaled time, so while a dialog holds timeScale at 0.0001 this loop
		// barely advances.
		yield return new WaitForSeconds (0.25f);
		// Sending the message runs auxUpdate again, so the range check repeats about every quarter
		// second of game time.
		SendMessage("auxUpdate");
	}
	
	public void Update()
	{
		if (inRange == true && Input.GetButtonDown("Fire3")) 
		{
			showGui = true;
			// A near-zero time scale freezes gameplay, while OnGUI, which is driven by events
			// rather than time, still takes button presses.
			Time.timeScale=0.0001f;
			GUI_Game.dialogOpen =true;
			audio.PlayOneShot(soundRom);
		}
	}
	
	public void LateUpdate()
	{
		// The soundToPlay set here is read only after the next Continue press, so it names the
		// speaker of the following line. At message 1 it is "Pete Bog", and pressing Continue
		// shows Pete Bog's line and plays his clip.
		if (messageNumb == 1)
		{
			charaName = "Captain CD Rom";
			message = "You're under arrest! Oh, it's you! Then you're not under arrest, Pepper. It's good to see you!";
			soundToPlay = "Pete Bog";
		}
		if (messageNumb == 2)
		{
			charaName = "Pete Bog";
			message = "Glad you're here, Pepper.";
			soundToPlay = "Clickitt";
		}
		if (messageNumb == 3)
		{
			charaName = "Dr. Clickitt";
			message = "Yes indeed. My god, the medicine that is practiced here is horrific!";
			soundToPlay = "Pepper";
		}
		if (messageNumb == 4)
		{
			charaName = "Pepper Roni";
			message = "Glad to see that all of you are okay. I came here to bust you out.";
			soundToPlay = "Willa";
		}
		if (messageNumb == 5)
		{
			charaName = "????? ??? ?????";
			message = "*The voice seems to come out of thin air.* Not so fast!";
			soundToPlay = "Sky";
		}
		if (messageNumb == 6)
		{
			charaName = "Sky Lane";
			message = "Who are you?";
			soundToPlay = "null";
		}
		if (messageNumb == 7)
		{
			charaName = "LEGO Island 3";
			message = "*A figure appears out of thin air.*";
			soundToPlay = "Willa";
		}
		if (messageNumb == 8)
		{
			charaName = "Willa the Witch";
			message = "My name is Willa the Witch, dearie! *Cackles!*";
			soundToPlay = "null";
		}
		if (messageNumb == 9)
		{
			charaName = "LEGO Island 3";
			message = "*Pepper quickly lets his friends go free. Willa spawns Fright Knights out of thin air.*";
			soundToPlay = "Willa";
		}
		if (messageNumb == 10)
		{
			charaName = "Willa the Witch";
			message = "AFTER THEM!!!!";
			soundToPlay = "New Goal";
		}
		if (messageNumb == 11)
		{
			charaName = "LEGO Island 3";
			message = "NEW GOAL: RUUUUUNNNN!!!";
		}
	}
	
	public void Main ()
	{
		StartCoroutine(auxUpdate());
	}
	
	public void OnGUI() 
	{
		GUI.skin = Skin;
		
		if(showGui == true)
		{
		GUI.Box (new Rect (Screen.width / 2 - 130, Screen.height / 2 - 100, 260, 200), charaName);
		GUI.Label (new Rect (Screen.width / 2 - 120, Screen.height / 2 - 80, 240,170), message);
		if (GUI.Button (new Rect (Screen.width / 2 - 120, Screen.height / 2 + 70, 240, 20), "[Continue]"))
			{
			messageNumb++;
			audio.PlayOneShot(soundButton);
				SendMessage("charaSound");
			// Willa appears exactly as the line announcing her figure is shown.
			if (messageNumb == 7)		
				willa.gameObject.active = true;
			// Past the last line, restore time, set the new goal and progress 4, and enable the
			// wizard and army before removing this trigger.
			if (messageNumb == 12)
			{
			showGui = false;
			Time.timeScale=1;
			GUI_Game.dialogOpen =false;
			GUI_Game.goal1 = "- RUUUUUUNNN!!!";
			castleIslandStart.castleIslandProgress = 4;
			wizard.gameObject.active = true;
			army.gameObject.active = true;
			Destroy(gameObject);
			}
			}
		}
	}
	
	public void charaSound()
	{
		if(soundToPlay == "Pepper")
			audio.PlayOneShot(soundPepper);
		if(soundToPlay == "Pete Bog")
			audio.PlayOneShot(soundPete);
		if(soundToPlay == "Clickitt")
			audio.PlayOneShot(soundClickitt);
		if(soundToPlay == "Sky")
			audio.PlayOneShot(soundSky);
		if(soundToPlay == "Willa")
			audio.PlayOneShot(soundWilla);
		if(soundToPlay == "New Goal")
			audio.PlayOneShot(soundNewGoal);
	}

}
