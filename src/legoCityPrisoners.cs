/*
 * Runs the conversation with the captured group of four (Mama, Papa, Nick and Laura) and then
 * hands the scene over to the walkers. Update tracks whether the player is within 15 units, opens
 * the dialog on Fire3, and each frame loads the speaker, text and follow-up sound for the current
 * messageNumb. OnGUI draws the box and advances messageNumb when its button is pressed. After the
 * tenth line it closes the dialog, sets the Hexagon goal, raises legoCityProgress to 3, activates
 * the walkers and destroys the prisoners.
 */
using UnityEngine;

[System.Serializable]
public class legoCityPrisoners : MonoBehaviour
{
	//Declarations
	private Transform chara;
	private bool inRange = false;
	private bool showGui = false;
	private int messageNumb = 1;
	private string message = string.Empty;
	private string charaName = string.Empty;
	//Audio
	public AudioClip soundButton;
	public AudioClip soundNewGoal;
	public AudioClip soundPepper;
	public AudioClip soundSky;
	public AudioClip soundNick;
	public AudioClip soundLaura;
	public AudioClip soundMama;
	public AudioClip soundPapa;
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
			// The tooltip is set only on the frame the player crosses into range, not on every
			// frame while they stay there.
			if (inRange == false)
			{
				GUI_Game.gui_tooltip = "Mama, Papa, Nick, and Laura";
			}
			inRange = true;
		}
		else
		{
			inRange = false;
		}
		
		//if player is in range, presses action button,
		//and is able to open dialogs...
		if (inRange == true)
		{
			// Because && short-circuits, openCloseDialog is called only on the frame Fire3 is
			// pressed, and its result decides whether the dialog may open.
			if ( Input.GetButtonDown ("Fire3") && GUI_Game.openCloseDialog(true, true) )
			{
				//Text stuff
				showGui = true;
				this.audio.PlayOneShot (soundNick);
			}
		}
		
		//Messages
		if (messageNumb == 1)
		{
			charaName = "Nick Brick";
			message = "Pepper! Sky!";
			soundToPlay = soundMama;
		}
		if (messageNumb == 2)
		{
			charaName = "Mama Brickolini";
			message = "Glad to see you both!";
			soundToPlay = soundLaura;
		}
		if (messageNumb == 3)
		{
			charaName = "Laura Brick";
			message = "What are you doing here, Pepper?";
			soundToPlay = soundPepper;
		}
		if (messageNumb == 4)
		{
			charaName = "Pepper Roni";
			message = "We came here to LEGO City because there was nowhere else to go. LEGO Island has been lost to the Brickster...";
			soundToPlay = soundNick;
		}
		if (messageNumb == 5)
		{
			charaName = "Nick Brick";
			message = "Well, LEGO City isn't any better. I remember that the Brickster captured all but several of LEGO Island's citizens. He brought us here for some reason.";
			soundToPlay = soundPapa;
		}
		if (messageNumb == 6)
		{
			charaName = "Papa Brickolini";
			message = "So, do we abandon LEGO Island forever?";
			soundToPlay = soundSky;
		}
		if (messageNumb == 7)
		{
			charaName = "Sky Lane";
			message = "Certainly not forever. In fact, the Pizzeria still stands!";
			soundToPlay = soundPepper;
		}
		if (messageNumb == 8)
		{
			charaName = "Pepper Roni";
			message = "Listen, go back to the ship. It's across the LEGO City Bridge that we just opened. Wait there for us.";
			soundToPlay = soundButton;
		}
		if (messageNumb == 9)
		{
			charaName = "Pepper Roni";
			message = "Sky and I are going to the Hexagon.";
			soundToPlay = soundNewGoal;
		}
		if (messageNumb == 10)
		{
			charaName = "LEGO Island 3";
			message = "NEW GOAL: Defeat the BricksterBots surrounding the Hexagon!";
			soundToPlay = soundButton;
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
				messageNumb++;
				// messageNumb is already incremented, but Update has not run since, so soundToPlay
				// still holds the clip chosen for the line just dismissed.
				this.audio.PlayOneShot (soundButton);
				this.audio.PlayOneShot (soundToPlay);
				
				//when done...
				if (messageNumb == 11)
				{
					//close dialog, set stuff
					GUI_Game.openCloseDialog(false, true);
					showGui = false;
					// Resetting to 1 makes any later conversation start from the first line again.
					messageNumb = 1;
					
					//Change goal text
					GUI_Game.goal1 = "- Defeat the BricksterBots at the Hexagon: " + LC_Start.LC_hexagonBBots + "/15";
					
					//Load walkers, remove prisoners
					LC_Start.legoCityProgress = 3;
					
					// Both objects must exist at these hierarchy paths. Find returns null
					// otherwise, and the next call would fail.
					GameObject prisoners = GameObject.Find ("People/Prisoners");
					GameObject walkers = GameObject.Find ("People/Walkers");
					// Destroy takes effect at the end of the frame, so the prisoners are removed
					// only after the walkers are already active.
					walkers.SetActiveRecursively (true);
					Destroy (prisoners);
				}
			}
		}
	}
}
