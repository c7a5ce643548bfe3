using System;
using UnityEngine;

[Serializable]
public class sandyBayDrScience : MonoBehaviour
{
	public GameObject explosion; // the fiery explosion
	public GameObject portal; // the portal
	public GameObject botArmy; // the robot army
	// Private Variables
	private Transform chara;
	private bool inRange;
	private bool showGui;
	private int messageNumb;
	private string message;
	private string charaName;
	private int whenToQuit;
	// Public Variables
	public AudioClip soundButton; // sound when you click a button
	public AudioClip soundPepper; // sound when the "camera" - Pepper - speaks
	public AudioClip soundDrScience; // sound when I speak
	public AudioClip soundSky; // sound when the other protagonist speaks
	public AudioClip soundNewGoal;
	public AudioClip soundBoom;
	private AudioClip soundToPlay; // the sound to 'play' in a certain text chunk
	public GUISkin Skin; // GUI skin to use

	public sandyBayDrScience()
	{
		inRange = false;
		showGui = false;
		messageNumb = 1;
		message = string.Empty;
		charaName = string.Empty;
		whenToQuit = 0;
	}

	public virtual void Start()
	{
		chara = GameObject.FindWithTag("Player").transform;
	}

	public virtual void Update()
	{
		if (Vector3.Distance(chara.position,transform.position) < 15)
		{
			//display message if i wasn't close last frame
			if (!inRange)
			{
				GUI_Game.gui_tooltip = "Dr. Science";
			}
			inRange = true;
		}
		else
		{
			inRange = false;
		}
		// Dialog text and sounds are rebuilt from sandyBayProgress and messageNumb on every frame.
		// OnGUI only moves messageNumb forward.
		if (inRange && Input.GetButtonDown("Fire3") && GUI_Game.openCloseDialog(true,true))
		{
			//play Dr. Science sound
			audio.PlayOneShot(soundDrScience);
			//show gui
			showGui = true;
			GUI_Game.dialogOpen = true;
			//no drive
			Time.timeScale = 0.001f;
		}
		//set dialog options:
		charaName = "Dr. Science";
		// These are the defaults. At progress 1, whenToQuit 2 lets a single click close the
		// one-line dialog. Progress 0 and 4 set no message.
		whenToQuit = 2;
		soundToPlay = soundButton;
		//if the cutscene's already played out, but the portal isn't yet activated
		if (sandyBayStart.sandyBayProgress == 1)
		{
			message = "This portal is complicated to work, but very fun!";
		}
		//if the cutscene is just starting, and the protagonists show up
		if (sandyBayStart.sandyBayProgress == 2)
		{
			whenToQuit = 8;
			if (messageNumb == 1)
			{
				message = "Oh, hello! What can I do for you?";
				soundToPlay = soundPepper;
			}
			if (messageNumb == 2)
			{
				charaName = "Pepper Roni";
				soundToPlay = soundDrScience;
				message = "Hi there! Are you Dr. Science?";
			}
			if (messageNumb == 3)
			{
				message = "Sure am. What can I do for you?";
				soundToPlay = soundSky;
			}
			if (messageNumb == 4)
			{
				charaName = "Sky Lane";
				soundToPlay = soundDrScience;
				message = "You see, we're from LEGO Island, and...";
			}
			if (messageNumb == 5)
			{
				message = "Oh gosh, are you? I'm real sorry about what happenned there...";
				soundToPlay = soundPepper;
			}
			if (messageNumb == 6)
			{
				charaName = "Pepper Roni";
				soundToPlay = soundDrScience;
				message = "We talked to Sparky, and he gave us this flash drive. We were hoping you could get us to Ogel Prime?";
			}
			if (messageNumb == 7)
			{
				message = "Can do! Just let me plug it in and activate the portal...";
			}
		}
		//after the cutscene, the portal has been activated
		if (sandyBayStart.sandyBayProgress == 3)
		{
			whenToQuit = 6;
			if (messageNumb == 1)
			{
				charaName = "Sky Lane";
				message = "Dr. Science, what's going on?";
				soundToPlay = soundDrScience;
			}
			if (messageNumb == 2)
			{
				message = "Uh oh...";
				soundToPlay = soundPepper;
			}
			if (messageNumb == 3)
			{
				charaName = "Pepper Roni";
				message = "What is it?";
				soundToPlay = soundDrScience;
			}
			if (messageNumb == 4)
			{
				message = "I don't know how, but Ogel Prime is feeding us feedback! It's creating a hole in Spacetime over Sandy Bay!";
			}
			if (messageNumb == 5)
			{
				message = "QUICK!!! KIDS!!!! GET OUTTA HERE!!!";
			}
		}
	}

	public virtual void OnGUI()
	{
		if (!showGui)
		{
			return;
		}
		//tell the player what happens:
		if (GUI_Game.dialogBox("Small",message,charaName,"[Continue]",Skin))
		{
			// Update has not run since this click, so soundToPlay still belongs to the line just
			// left.
			messageNumb = messageNumb + 1;
			//play click sound
			audio.PlayOneShot(soundButton);
			//play text sound
			audio.PlayOneShot(soundToPlay);
			//quit:
			if (messageNumb == whenToQuit)
			{
				//put player in control:
				Time.timeScale = 1;
				GUI_Game.dialogOpen = false;
				showGui = false;
				//reset text chunk:
				messageNumb = 1;
				//if was intro, start rest of cutscene:
				if (whenToQuit == 8)
				{
					StartCoroutine(events());
				}
				//if was end of outro, start end of cutscbe:
				if (whenToQuit == 6)
				{
					StartCoroutine(byeByeBye());
				}
			}
		}
	}

	public virtual System.Collections.IEnumerator events()
	{
		// After 5 s, progress becomes 3 and showGui reopens the dialog with the next conversation,
		// without any Fire3 press.
		GUI_Game.goal1 = "- Wait for Dr. Science to activate the portal.";
		//Wait to end cutscene:
		yield return new WaitForSeconds(5);
		//play the right music
		musicCtrl.changeMusic = true;
		musicCtrl.music_numb = 2;
		sandyBayStart.sandyBayProgress = 3;
		//stop player control:
		Time.timeScale = 0.00001f;
		GUI_Game.dialogOpen = true;
		audio.PlayOneShot(soundSky);
		//start text bit three:
		showGui = true;
	}

	public virtual System.Collections.IEnumerator byeByeBye()
	{
		GUI_Game.goal1 = "- RUUUUUNNN!!!";
		//wait for protagonist - jumps at him
		yield return new WaitForSeconds(3);
		//play boom sound:
		audio.PlayOneShot(soundBoom);
		//make Dr. Science vanish:
		transform.localScale = new Vector3(0,0,0);
		//initiate fiery explosion
		explosion.active = true;
		explosion.SetActiveRecursively(true);
		//find the debris
		GameObject debris = GameObject.Find("Boom/Debris");
		//unparent the debris from the explosion
		debris.transform.parent = null;
		//initiate robot army
		botArmy.active = true;
		botArmy.SetActiveRecursively(true);
		//wait for Dr. Science to come back from dealing with the army:
		yield return new WaitForSeconds(5);
		GUI_Game.goal1 = "- Talk to Sparky.";
		//change our progression to show that Dr. Science is back
		sandyBayStart.sandyBayProgress = 4;
		// The portal and Dr. Science are destroyed 18 s after this coroutine starts.
		yield return new WaitForSeconds(10);
		//destroy portal
		Destroy(portal);
		//destroy Dr. Science
		Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
