/*
 * Runs the wizard who sends the player away after the escape. A repeating auxUpdate, started from
 * Main, marks the player in range within 15 units. Fire3 then pauses time and opens a six-line
 * dialog whose text LateUpdate picks from messageNumb. The Continue press after the last line
 * calls close, which restores time, switches music, moves the player, sets progress 5 and destroys
 * the army and this object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class castleIslandWizard : MonoBehaviour
{
	public Transform chara;
	public GameObject army;
	private bool inRange = false;
	private bool showGui = false;
	private int messageNumb = 1;
	private string message = string.Empty;
	private string charaName = string.Empty;
	public AudioClip soundPepper;
	public AudioClip soundButton;
	public AudioClip soundWizard;
	public AudioClip soundSky;
	public AudioClip soundNewGoal;
	private string soundToPlay = string.Empty;
    public GUISkin Skin;

	public IEnumerator auxUpdate()
	{
		if (Vector3.Distance(chara.position, transform.position) < 15)
				{
					inRange = true;
					GUI_Game.gui_tooltip= "Wizard";
				}
				else
				{
				inRange = false;
				}
		// Scaled wait, so polling nearly stops while a dialog holds timeScale at 0.0001.
		yield return new WaitForSeconds (0.25f);
		SendMessage("auxUpdate");
	}
	
	public void Update()
	{
		if (Input.GetButtonDown("Fire3") && inRange == true) 
		{
			showGui = true;
			Time.timeScale=0.0001f;
			GUI_Game.dialogOpen =true;
			audio.PlayOneShot(soundWizard);
		}
	}
	
	/// <summary>
	/// As in the prisoners scene, soundToPlay is read on the next Continue press and so voices the
	/// next speaker; "null" plays nothing.
	/// </summary>
	public void LateUpdate()
	{
		if (messageNumb == 1)
		{
			charaName = "The Wizard";
			message = "Who are you?";
			soundToPlay = "Pepper";
		}
		if (messageNumb == 2)
		{
			charaName = "Pepper Roni";
			message = "I am Pepper and this is my friend Sky Lane. We're from LEGO Island...";
			soundToPlay = "Sky";
		}
		if (messageNumb == 3)
		{
			charaName = "Sky Lane";
			message = "...and we need a way out of here!";
			soundToPlay = "Wizard";
		}
		if (messageNumb == 4)
		{
			charaName = "The Wizard";
			message = "Ah, I can help you with that!";
			soundToPlay = "null";
		}
		if (messageNumb == 5)
		{
			charaName = "LEGO Island 3";
			message = "*POOF!*";
			soundToPlay = "Wizard";
		}
		if (messageNumb == 6)
		{
			charaName = "The Wizard";
			message = "And with that, they were gone!";
			soundToPlay = "null";
		}
	}
	
	/// <summary>
	/// Ends the dialog and the scene; called from OnGUI once messageNumb passes the sixth line.
	/// </summary>
	public void close()
	{
		Time.timeScale=1;
		GUI_Game.dialogOpen =false;
		showGui = false;
		// Sets musicCtrl's change flag along with music_numb 2.
		musicCtrl.changeMusic = true;
		musicCtrl.music_numb = 2;
	
	// Teleports the player to the fixed point (200, 26, 1470).
	Vector3 pos = chara.position;
	pos.x = 200;
		pos.y = 26;
		pos.z = 1470;
	chara.position = pos;
		
		// Progress 5 is the stage the scene after the escape builds on.
		castleIslandStart.castleIslandProgress = 5;
		GUI_Game.goal1 = "- Talk to the Knights of the Yellow Castle.";
		
		// Removes the army that the prisoners scene enabled, then this wizard.
		Destroy(army);
		Destroy(gameObject);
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
			if(messageNumb == 7)
				close();
			}
		}
	}
	
	public void charaSound()
	{
		if(soundToPlay == "Pepper")
			audio.PlayOneShot(soundPepper);
		if(soundToPlay == "Sky")
			audio.PlayOneShot(soundSky);
		if(soundToPlay == "Wizard")
			audio.PlayOneShot(soundWizard);
	}

	public void Main()
	{
		StartCoroutine(auxUpdate());
	}
	
}
