/*
 * Runs the Infomaniac conversation. Start counts the objects tagged Enemy, and each Update
 * recounts them. While any remain, Update keeps a single reminder line and writes the defeated
 * count into the goal text. Once none remain, Update picks the speaker, line and dismiss clip from
 * messageNumb. Pressing Fire3 near the Infomaniac opens the box, and guiCtrl advances the counter
 * until it equals whenToQuit. At that point guiCtrl restores time, closes the dialog, sets the
 * static didFinish flag read by the elevator, and rewinds to the first line.
 */
using UnityEngine;

[System.Serializable]
public class infocenterQuest1 : MonoBehaviour 
{
	public Transform chara;
	private string charaName = "Infomaniac";
	private int messageNumb = 1;
	private string message = string.Empty;
	private bool inRange = false;
	private bool showGui = false;
	private bool enemiesDefeated = false;
	private int whenToQuit = 0;
	public AudioClip soundInfo;
	public AudioClip soundPepper;
	public AudioClip soundSky;
	public AudioClip soundNewGoal;
	public AudioClip soundButton;
	private AudioClip soundToPlay;
	public GUISkin skin_LI3;
	private int numbEnem = 0;
	/// <summary>
	/// Static so the elevator can read it; once set to true, this script never clears it.
	/// </summary>
	public static bool didFinish = false;
	
	public void Start () 
	{
		GameObject[] theEnemies = GameObject.FindGameObjectsWithTag("Enemy");
		// The count taken here, at start, is the total shown in the goal text; Update's recount
		// gives how many remain.
		numbEnem = theEnemies.Length;
	}
	
	public void Update () 
	{
		// Searching by tag on every frame gives the number of enemies still present.
		GameObject[] theEnemies = GameObject.FindGameObjectsWithTag("Enemy");
		
		if(Vector3.Distance(chara.transform.position, transform.position) < 15)
		{
			if(!inRange) GUI_Game.gui_tooltip = "Infomaniac";	
			inRange = true;
		}
		else
			inRange = false;	
		
		// Because && stops at the first false test, openCloseDialog is called only when the player
		// is in range and presses Fire3; its result decides whether the box opens.
		if(inRange == true && Input.GetButtonDown("Fire3") && GUI_Game.openCloseDialog(true, true))
		{
			showGui = true;
			audio.PlayOneShot(soundInfo);
		}
		
		if(theEnemies.Length != 0)
		{
			// Example: with 5 enemies at start and 3 found now, defeat is 2 and the goal reads "-
			// Defeat the BricksterBots: 2/5.".
			var defeat = numbEnem - theEnemies.Length;
			GUI_Game.goal1 = "- Defeat the BricksterBots: " + defeat + "/" + numbEnem + ".";
			charaName = "Infomaniac";
			message = "Pepper! Defeat those dastardly BricksterBots!";
			soundToPlay = soundButton;
			// With whenToQuit at 2, the first Continue takes messageNumb from 1 to 2 and closes
			// the box. The rewind to 1 lets the reminder show again on the next talk.
			whenToQuit = 2;
		}
		else // no more enemies; time to start talking...
		{
			enemiesDefeated = true;
			whenToQuit = 20; // quit after reading all possible messages

			if(messageNumb == 1)
			{
				message = "Pepper...";
				soundToPlay = soundPepper;
			}
			
			if(messageNumb == 2)
			{
				charaName = "Pepper Roni";
				message = "Sir, I am terribly sorry!";
				soundToPlay = soundInfo;
			}
			
			if(messageNumb == 3)
			{
				charaName = "Infomaniac";
				message = "You better be, Pepper. LEGO Island is destroyed, the Brickster has captured the citizens...";
				soundToPlay = soundPepper;
			}
			
			if(messageNumb == 4)
			{
				charaName = "Pepper Roni";
				message = "Well, at least I didn't let the Brickster out this time!";
				soundToPlay = soundInfo;
			}
			
			if(messageNumb == 5)
			{
				charaName = "Infomaniac";
				message = "That does not matter now! What matters is that all of LEGO Island needed you and you were sleeping right through it. Your father was prepared when the Brickster made his first strike in 1984...";
				soundToPlay = soundPepper;
			}
			
			if(messageNumb == 6)
			{
				charaName = "Pepper Roni";
				message = "Don't bring my father into this, old man!";
				soundToPlay = soundSky;
			}
			
			if(messageNumb == 7)
			{
				charaName = "Sky Lane";
				message = "QUIET!!!!";
				soundToPlay = soundButton;
			}
			
			if(messageNumb == 8)
			{
				charaName = "LEGO Island 3";
				message = "*There is silence*";
				soundToPlay = soundSky;
			}
			
			if(messageNumb == 9)
			{
				charaName = "Sky Lane";
				message = "While you two were bickering, I downloaded some data off those BricksterBot heads. I learned that the Infocenter is surrounded, and they plan to destroy it, with us in it, in ten minutes.";
				soundToPlay = soundPepper;
			}
			
			if(messageNumb == 10)
			{
				charaName = "Pepper Roni";
				message = "Well, we have to escape somehow!";
				soundToPlay = soundInfo;
			}
			
			if(messageNumb == 11)
			{
				charaName = "Infomaniac";
				message = "Escape? We can't simply abandon our home! We need to stay and fight.";
				soundToPlay = soundSky;
			}
			
			if(messageNumb == 12)
			{
				charaName = "Sky Lane";
				message = "Sir, I do not think this is worth fighting for! The island is deserted, the Brickster probably has more robots on the way...";
				soundToPlay = soundButton;
			}
			
			if(messageNumb == 13)
			{
				charaName = "Sky Lane";
				message = "I do not say this lightly, but we have to leave LEGO Island.";
				soundToPlay = soundButton;
			}
			
			if(messageNumb == 14)
			{
				charaName = "LEGO Island 3";
				message = "*There is silence*";
				soundToPlay = soundInfo;
			}
			
			if(messageNumb == 15)
			{
				charaName = "Infomaniac";
				message = "Surrender?";
				soundToPlay = soundPepper;
			}
			
			if(messageNumb == 16)
			{
				charaName = "Pepper Roni";
				message = "Sir, the Brickster has won this battle, but not the war. If LEGO Island's citizens are not here, then they are somewhere else. The Power Brick has been split up and spread across the universe.";
				soundToPlay = soundButton;
			}
			
			if(messageNumb == 17)
			{
				charaName = "Pepper Roni";
				message = "We won't gain anything by staying on LEGO Island.";
				soundToPlay = soundButton;
			}
			
			if(messageNumb == 18)
			{
				charaName = "LEGO Island 3";
				message = "*There is silence.*";
				soundToPlay = soundInfo;
			}
			
			if(messageNumb == 19)
			{
				charaName = "Infomaniac";
				message = "Follow me into the elevator. I think I know how we can escape...";
				soundToPlay = soundButton;
			}
		}
	}
	
	public void OnGUI()
	{
		if(showGui) guiCtrl();
	}
	
	public void guiCtrl()
	{
		if(GUI_Game.dialogBox("Large", message, charaName, "[Continue]", skin_LI3))
		{
			// The button click and the line's clip start on the same press and overlap.
			audio.PlayOneShot(soundButton);
			audio.PlayOneShot(soundToPlay);	
			messageNumb++;
			
			// If the enemies fall while the reminder is open, whenToQuit jumps to 20 and the box
			// moves on into the full talk instead of closing at 2.
			if(messageNumb == whenToQuit)
			{
				// This script never lowers the time scale itself; it only sets it back to 1 here.
				Time.timeScale = 1;
				showGui = false;
				GUI_Game.dialogOpen = false;
				
				// didFinish becomes true only when the closing pass was the full talk after every
				// enemy was gone, which unlocks the elevator.
				if(enemiesDefeated == true)
					didFinish = true;
				
				// reset back to 1 to be read again
				messageNumb = 1;
			}
		}
	}
}
