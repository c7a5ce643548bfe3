using UnityEngine;
using System.Collections;

[System.Serializable]
public class legoCityBridge : MonoBehaviour
{
	//Declarations
	//Transforms
	private Transform chara;
	//Other stuff
	private bool showGui = false;
	private string charaName = string.Empty;
	private string message = string.Empty;
	private string buttonName = string.Empty;
	private int messageNumb = 1;
	private bool inRange = false;
	private bool isBridgeOpen = false;
	//Audio
	public AudioClip soundNewGoal;
	public AudioClip soundPepper;
	public AudioClip soundLuna;
	public AudioClip soundSky;
	public AudioClip soundButton;
	public AudioClip soundPhone;
	public AudioClip soundNoWay;
	private AudioClip soundToPlay;
	//GameObjects
	public GameObject bridge;
	//GUI Skin
	public GUISkin Skin;

	// Use this for initialization
	public void Start ()
	{
		//Find
		GameObject go = GameObject.FindWithTag("Player");
		//Transform
		chara = go.transform;
	}
	
	// Update is called once per frame
	public void Update ()
	{
		//If player is in range and hasn't pressed it, display GUI tooltip
		if (Vector3.Distance(chara.position, this.transform.position) < 15)
		{
			if (inRange == false)
			{
				GUI_Game.gui_tooltip = "Bridge Controls";
			}
			inRange = true;
		}
		else
		{
			inRange = false;
		}
		
		//if player is in range, presses action button, has completed the story, and isn't open yet
		if (inRange == true)
		{
			// Opens only at legoCityProgress 1. bridgeEvents sets isBridgeOpen at once, so
			// repeated presses do not rerun it.
			if ( Input.GetButtonDown ("Fire3") && LC_Start.legoCityProgress == 1 && isBridgeOpen == false )
			{
				//Fire the bridge events
				StartCoroutine( bridgeEvents() );
			}
		}
		
		//Bridge dialog text
		if (messageNumb == 1)
		{
			charaName = "LEGO Island 3";
			message = "Your phone is ringing!";
			// The button label is set only on some pages. Pages 3 to 5 keep "[Continue]" from page
			// 2, and page 7 resets it after "[Hang Up]".
			buttonName = "[Answer Phone]";
			// Each soundToPlay is the voice of the next page's speaker, played on Continue. Page 1
			// sets Pepper's because she speaks page 2.
			soundToPlay = soundPepper;
		}
		if (messageNumb == 2)
		{
			charaName = "Pepper Roni";
			message = "That must be Luna. Hello?";
			buttonName = "[Continue]";
			soundToPlay = soundLuna;
		}
		if (messageNumb == 3)
		{
			charaName = "Luna Rom (via phone)";
			message = "Pepper! I see you opened the bridge.";
			soundToPlay = soundPepper;
		}
		if (messageNumb == 4)
		{
			charaName = "Pepper Roni";
			message = "I sure did, Luna. What do I do next?";
			soundToPlay = soundLuna;
		}
		if (messageNumb == 5)
		{
			charaName = "Luna Rom (via phone)";
			message = "Even though the Brickster has control of the city, the webcams still work. I was able to access one and I saw a vehicle taking what looked like Mama, Papa, Nick, and Laura over to the fire station!";
			soundToPlay = soundPepper;
		}
		if (messageNumb == 6)
		{
			charaName = "Pepper Roni";
			message = "Then it looks like the Hexagon may have to wait. Thanks Luna!";
			buttonName = "[Hang Up]";
			soundToPlay = soundSky;
		}
		if (messageNumb == 7)
		{
			charaName = "Sky Lane";
			message = "Who is this ''Luna'' anyway, Pepper?";
			buttonName = "[Continue]";
			soundToPlay = soundPepper;
		}
		if (messageNumb == 8)
		{
			charaName = "Pepper Roni";
			message = "I met her when she came to spend the summer of '99 in LEGO Island with her uncle, Captain CD Rom.";
			// Page 9 has the same speaker, so the button clip is played in place of a voice.
			soundToPlay = soundButton;
		}
		if (messageNumb == 9)
		{
			charaName = "Pepper Roni";
			message = "We had lots of adventures together. We rescued a friend from a haunted house, saved the Crystal Brick, returned a stolen painting, and defeated the Brickster in space.";
			soundToPlay = soundSky;
		}
		if (messageNumb == 10)
		{
			charaName = "Sky Lane";
			message = "Just curious. Let's go! Mama, Papa, Nick, and Laura need us.";
			soundToPlay = soundNewGoal;
		}
		if (messageNumb == 11)
		{
			charaName = "LEGO Island 3";
			message = "NEW GOAL: Go to the Fire Station and rescue your friends!";
			soundToPlay = soundButton;
		}
	}
	
	public void OnGUI ()
	{
		//If there's stuff to show...
		if (showGui == true)
		{
			//and player presses the dialogbox OK button...
			if ( GUI_Game.dialogBox ("Small", message, charaName, buttonName, Skin) )
			{
				//Play sound and do stuff
				this.audio.PlayOneShot (soundButton);
				this.audio.PlayOneShot (soundToPlay);
				messageNumb++;
				
				//when done...
				if (messageNumb == 12)
				{
					//close dialog, resume time, set goal
					showGui = false;
					GUI_Game.dialogOpen = false;
					Time.timeScale = 1;
					GUI_Game.goal1 = "- Go to the fire station and rescue your friends.";
					// Progress 2 ends the bridge's part, so this script does not open the bridge
					// again.
					LC_Start.legoCityProgress = 2;
				}
			}
		}
	}

	public IEnumerator bridgeEvents ()
	{
		//Open the bridge
		this.isBridgeOpen = true;
		// The bridge object needs an Animation holding a clip named "bridgeTurn".
		bridge.animation.Play ("bridgeTurn");
		this.audio.PlayOneShot (soundNewGoal);
		// This wait runs before the time scale is lowered, so it lasts 4 real seconds.
		yield return new WaitForSeconds(4);
		
		//Enable phone ring sound and GUI
		this.audio.PlayOneShot (soundPhone);
		this.showGui = true;
		GUI_Game.dialogOpen = true;
		// Slows the game almost to a stop while the phone call is shown. OnGUI sets it back to 1
		// after the last page.
		Time.timeScale = 0.00001f;
	}
}
