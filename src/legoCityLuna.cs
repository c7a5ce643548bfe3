using UnityEngine;

[System.Serializable]
public class legoCityLuna : MonoBehaviour
{
	//Vars
	//Declarations
	private bool showGui = false;
	private bool inRange = false;
	private string charaName = "Luna Rom";
	private string message = string.Empty;
	private int messageNumb = 1;
	/// <summary>
	/// whenToQuit is the messageNumb value that closes the dialog. It is 2 for a single hint line
	/// and 10 for the nine-line intro.
	/// </summary>
	private int whenToQuit = 0;
	//Transforms
	private Transform chara;
	//Audio
	public AudioClip soundButton;
	public AudioClip soundLuna;
	public AudioClip soundPepper;
	public AudioClip soundNewGoal;
	private AudioClip soundToPlay;
	//GUISkin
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
				GUI_Game.gui_tooltip = "Luna Rom";
			}
			inRange = true;
		}
		else
		{
			inRange = false;
		}
		
		//if player is in range, presses action button, and is able to open dialogs...
		if (inRange == true)
		{
			// Opening also needs GUI_Game.openCloseDialog to return true.
			if ( Input.GetButtonDown ("Fire3") && GUI_Game.openCloseDialog(true, true) )
			{
				//Text stuff
				this.audio.PlayOneShot (soundLuna);
				showGui = true;
				GUI_Game.dialogOpen = true;
				Time.timeScale = 0.001f;
			}
		}
		
		//Intro code for Luna
		//Displayed before bridgeOpening
		//Display custom messages after introduction
		charaName = "Luna Rom";
		// These defaults are reapplied every frame, and the progress checks below override them.
		soundToPlay = soundButton;
		whenToQuit = 2;
		if (LC_Start.legoCityProgress == 1)
		{
			message = "Head to the LEGO City Bridge, Pepper.";
		}
		if (LC_Start.legoCityProgress == 2)
		{
			message = "Pepper, I think you should head to the Fire Station now...";
		}
		
		// For any nonzero progress, Update stops here. At progress 1 or 2 a hint is shown. Other
		// values keep whatever message was last set.
		if (LC_Start.legoCityProgress != 0) return;
		
		if (LC_Start.legoCityProgress == 0)
		{
			//Display intro
			whenToQuit = 10;
			
			if (messageNumb == 1)
			{
				message = "Pepper! Is that you?";
				soundToPlay = soundPepper;
			}
			if (messageNumb == 2)
			{
				charaName = "Pepper Roni";
				message = "Luna! Great to see you. What happened?";
				soundToPlay = soundLuna;
			}
			if (messageNumb == 3)
			{
				charaName = "Luna Rom";
				message = "Pepper, all heck has broken out. The Brickster tried to invade, and he succeeded. Just look at all the propaganda he put up...";
				soundToPlay = soundButton;
			}
			if (messageNumb == 4)
			{
				message = "Many citizens, including Mayor Sandy Beaches, have been captured. The military has issued a quarantine of the city, so they blew most of the bridges. BricksterBots roam everywhere. I was one of the lucky ones who escaped.";
				soundToPlay = soundPepper;
			}
			if (messageNumb == 5)
			{
				charaName = "Pepper Roni";
				message = "Can I do anything to help?";
				soundToPlay = soundLuna;
			}
			if (messageNumb == 6)
			{
				charaName = "Luna Rom";
				message = "Start by opening the LEGO City Bridge. It's a drawbridge, so they just pulled it up instead of destroying it. It will allow us to get to the Hexagon. Here.";
				soundToPlay = soundButton;
			}
			if (messageNumb == 7)
			{
				charaName = "LEGO Island 3";
				message = "*Luna writes down her phone number and gives it to Pepper. Sky raises her eyebrows.*";
				soundToPlay = soundLuna;
			}
			if (messageNumb == 8)
			{
				charaName = "Luna Rom";
				message = "As soon as you do that, call me. I'll tell you what to do from there.";
				soundToPlay = soundNewGoal;
			}
			if (messageNumb == 9)
			{
				charaName = "LEGO Island 3";
				message = "NEW GOAL: Open the LEGO City Bridge!";
				soundToPlay = soundButton;
			}
		}
	}
	
	public void OnGUI ()
	{
		//If there's stuff to show...
		if (showGui == true)
		{
			//and player presses the dialogbox OK button...
			if ( GUI_Game.dialogBox ("Small", message, charaName, "[Continue]", Skin) )
			{
				//Play sound and do stuff
				this.audio.PlayOneShot (soundButton);
				// soundToPlay was chosen for the line just left and voices the next speaker.
				this.audio.PlayOneShot (soundToPlay);
				messageNumb++;
				
				//when done...
				if (messageNumb == whenToQuit)
				{
					//close dialog, resume time, set goal
					showGui = false;
					Time.timeScale = 1;
					GUI_Game.dialogOpen = false;
					
					// Resetting to 1 lets the dialog reopen. Each hint then runs 1 to 2 and closes
					// after a single press.
					messageNumb = 1;
					
					// Progress moves from 0 to 1 only when the intro finishes, so the intro plays
					// once and later talks show hints.
					if (LC_Start.legoCityProgress == 0)
					{
						GUI_Game.goal1 = "- Open the LEGO City Bridge.";
						LC_Start.legoCityProgress = 1;
					}
				}
			}
		}
	}
}
