/// <summary>
/// Drives the conversation with the fleet admiral, whose pages depend on pirateBayStart.side and
/// pirateBayStart.pirateBayProgress. Every frame, Update rebuilds the current page from those
/// values and messageNumb: the text, speaker name, sound, and the closing count in whenToQuit.
/// Update also opens the dialog when the player presses Fire3 within 17 units. OnGUI draws the page
/// through GUI_Game.dialogBox and advances messageNumb on each click. When messageNumb reaches
/// whenToQuit, the dialog closes, and for certain progress and side pairs the story moves one step
/// forward and awards 50 points.
/// </summary>
[System.Serializable]public class pirateBayBroadside : UnityEngine.MonoBehaviour
{
	private UnityEngine.Transform chara;
	
private bool inRange = false;
	
private bool showGui = false;
	
private string message = string.Empty;
	
private int messageNumb = 1;
	
private string charaName = string.Empty;
	
/// <summary>
/// The value messageNumb must reach to close the dialog. Update resets it to 2 each frame, so
/// single-page replies close on the first click.
/// </summary>
private int whenToQuit = 2;
	
public UnityEngine.AudioClip soundBroadside;
	
public UnityEngine.AudioClip soundPepper;
	
public UnityEngine.AudioClip soundSky;
	
public UnityEngine.AudioClip soundButton;
	
public UnityEngine.AudioClip soundNewGoal;
	
/// <summary>
/// The sound played when leaving a page. Update picks it per page to suit the speaker of the next
/// page.
/// </summary>
private UnityEngine.AudioClip soundToPlay;
	
public UnityEngine.GameObject bossObject;
	
public UnityEngine.GUISkin Skin;
	
	public void  Start()
	{
		chara = UnityEngine.GameObject.FindWithTag("Player").transform;
	}
	
	public void  Update()
	{
		// The tooltip is set only on the frame the player comes within 17 units.
		if (UnityEngine.Vector3.Distance(chara.position, transform.position) < 17)
		{
			if (!inRange)
				GUI_Game.gui_tooltip = "Admiral Broadside";
			inRange = true;
		}
		else
		{
			inRange = false;
		}
		// Opening plays the admiral's voice once; later pages rely on the soundToPlay that OnGUI
		// plays.
		if (inRange && UnityEngine.Input.GetButtonDown("Fire3") && GUI_Game.openCloseDialog(true, true))
		{
			showGui = true;
			audio.PlayOneShot(soundBroadside);
		}
		// These defaults are applied every frame before any branch. Pages that name another
		// speaker or sound override them, and a page that sets nothing keeps them.
		whenToQuit = 2;
		charaName = "Admiral Broadside";
		soundToPlay = soundButton;
		// Any side other than "Navy" takes the else branch, whose replies are mostly a single
		// page.
		if (pirateBayStart.side == "Navy")
		{
			// At progress 2, 4, 6, 7 and 8 the reply is a single page, so whenToQuit stays 2.
			if (pirateBayStart.pirateBayProgress == 2)
			{
				message = "We need you to defeat those robots. Come back when you are finished!";
			}
			if (pirateBayStart.pirateBayProgress == 4)
			{
				message = "As much as I loathe to say it, we must ally with the Pirates...";
			}
			if (pirateBayStart.pirateBayProgress == 6)
			{
				message = "If the Brickster\'s forces are massing, then we do not have much time...";
			}
			if (pirateBayStart.pirateBayProgress == 7)
			{
				message = "If the Brickster\'s forces are massing, then we do not have much time...";
			}
			if (pirateBayStart.pirateBayProgress == 8)
			{
				message = "If the Brickster\'s forces are massing, then we do not have much time...";
			}
			// Seven pages, so whenToQuit is 8: the seventh click brings messageNumb to 8 and
			// closes the dialog.
			if (pirateBayStart.pirateBayProgress == 1)
			{
				whenToQuit = 8;
				if (messageNumb == 1)
				{
					message = "Who are you, stranger? And why have you entered our territory";
					// A page's sound plays as the player leaves it, so this one voices the speaker
					// of the next page.
					soundToPlay = soundPepper;
				}
				if (messageNumb == 2)
				{
					// This page names another speaker; the next frame's defaults restore the
					// admiral's name for later pages.
					charaName = "Pepper Roni";
					message = "I\'m Pepper Roni, from LEGO Island.";
					soundToPlay = soundSky;
				}
				if (messageNumb == 3)
				{
					charaName = "Sky Lane";
					message = "We got word that the Brickster\'s army might be here.";
					soundToPlay = soundBroadside;
				}
				if (messageNumb == 4)
				{
					message = "Indeed so. Allow me to introduce myself...";
				}
				if (messageNumb == 5)
				{
					message = "I am Admiral Broadside, the commander of the fleet for Pirate Bay.";
				}
				if (messageNumb == 6)
				{
					message = "And I need your help. The Brickster has indeed invaded Pirate Bay, and if you can defeat ten of his robots, we would be greatful.";
					// The goal sound plays when moving onto the NEW GOAL page that follows.
					soundToPlay = soundNewGoal;
				}
				if (messageNumb == 7)
				{
					charaName = "LEGO Island 3";
					message = "NEW GOAL: Defeat ten BricksterBots!";
				}
			}
			if (pirateBayStart.pirateBayProgress == 3)
			{
				// Nine pages, so the dialog closes when the ninth click makes messageNumb 10.
				whenToQuit = 10;
				if (messageNumb == 1)
				{
					message = "Have they been defeated?";
					soundToPlay = soundPepper;
				}
				if (messageNumb == 2)
				{
					charaName = "Pepper Roni";
					message = "Uh... indeed they have!";
					soundToPlay = soundBroadside;
				}
				if (messageNumb == 3)
				{
					message = "Splendid! Now, I have another request...";
				}
				if (messageNumb == 4)
				{
					message = "I need you two to go over to Pirate Territory and talk to Redbeard. Because you\'re from LEGO Island, that makes you a neutral party.";
					soundToPlay = soundPepper;
				}
				if (messageNumb == 5)
				{
					charaName = "Pepper Roni";
					message = "Sounds good to me. What for?";
					soundToPlay = soundBroadside;
				}
				if (messageNumb == 6)
				{
					message = "The Brickster\'s forces are too many for even us to handle. This territory is to precious to be captured by the Brickster.";
				}
				if (messageNumb == 7)
				{
					message = "We need you to go and negotiate a treaty with him. Can you do that?";
					soundToPlay = soundPepper;
				}
				if (messageNumb == 8)
				{
					charaName = "Pepper Roni";
					message = "Indeed we can.";
					soundToPlay = soundNewGoal;
				}
				if (messageNumb == 9)
				{
					charaName = "LEGO Island 3";
					message = "NEW GOAL: Talk to Captain Redbeard!";
				}
			}
			if (pirateBayStart.pirateBayProgress == 5)
			{
				// Six pages; the step from progress 5 to 6 in OnGUI happens when the sixth page is
				// dismissed.
				whenToQuit = 7;
				if (messageNumb == 1)
				{
					message = "And...?";
					soundToPlay = soundPepper;
				}
				if (messageNumb == 2)
				{
					charaName = "Pepper Roni";
					message = "They agree.";
					soundToPlay = soundBroadside;
				}
				if (messageNumb == 3)
				{
					message = "Splendid! But we need more troops...";
					soundToPlay = soundSky;
				}
				if (messageNumb == 4)
				{
					charaName = "Sky Lane";
					message = "What about the islanders? Can we ally with them?";
					soundToPlay = soundBroadside;
				}
				if (messageNumb == 5)
				{
					message = "Hm... not a bad idea...";
					soundToPlay = soundNewGoal;
				}
				if (messageNumb == 6)
				{
					charaName = "LEGO Island 3";
					message = "NEW GOAL: Talk to King Kahuka!";
				}
			}
			if (pirateBayStart.pirateBayProgress == 9)
			{
				// Six pages; closing them in OnGUI also activates bossObject.
				whenToQuit = 7;
				if (messageNumb == 1)
				{
					message = "It\'s good that you\'re here. I just got some bad news via telegram.";
					soundToPlay = soundSky;
				}
				if (messageNumb == 2)
				{
					charaName = "Sky Lane";
					message = "What is it?";
					soundToPlay = soundPepper;
				}
				if (messageNumb == 3)
				{
					charaName = "Pepper Roni";
					message = "Telegram?";
					soundToPlay = soundBroadside;
				}
				if (messageNumb == 4)
				{
					message = "The Brickster\'s forces are massing on Pirate Bay. Pepper, I need you to go on board the Daedelus and defend us!";
					soundToPlay = soundPepper;
				}
				if (messageNumb == 5)
				{
					charaName = "Pepper Roni";
					message = "Will do, sir.";
					soundToPlay = soundNewGoal;
				}
				if (messageNumb == 6)
				{
					charaName = "LEGO Island 3";
					message = "NEW GOAL: Defeat the Brickster\'s Armada!";
				}
			}
			if (pirateBayStart.pirateBayProgress == 11)
			{
				// Five pages; closing them moves progress from 11 to 12.
				whenToQuit = 6;
				if (messageNumb == 1)
				{
					message = "Spectacular job, Pepper! You\'ve saved us all.";
					soundToPlay = soundPepper;
				}
				if (messageNumb == 2)
				{
					charaName = "Pepper Roni";
					message = "Thanks, sir. It was my pleasure...";
					soundToPlay = soundBroadside;
				}
				if (messageNumb == 3)
				{
					message = "Now, I understand that you and Sky must be very busy. But if you ever need support, contact us!";
					soundToPlay = soundSky;
				}
				if (messageNumb == 4)
				{
					charaName = "Sky Lane";
					message = "We\'ll keep that in mind.";
					soundToPlay = soundBroadside;
				}
				if (messageNumb == 5)
				{
					message = "Good luck in your travels!";
				}
			}
		}
		else
		{
			// Replies for the other side at progress 1 to 3 and 5 to 12 are one page each and
			// never advance progress. Only progress 4 holds a full conversation.
			if (pirateBayStart.pirateBayProgress == 1)
			{
				message = "Go away, you Pirate scum!";
			}
			if (pirateBayStart.pirateBayProgress == 2)
			{
				message = "Go away, you Pirate scum!";
			}
			if (pirateBayStart.pirateBayProgress == 3)
			{
				message = "Go away, you Pirate scum!";
			}
			if (pirateBayStart.pirateBayProgress == 5)
			{
				message = "We agreed to allie. Go tell Redbeard.";
			}
			if (pirateBayStart.pirateBayProgress == 6)
			{
				message = "If the Brickster\'s forces are massing, then we do not have much time...";
			}
			if (pirateBayStart.pirateBayProgress == 7)
			{
				message = "If the Brickster\'s forces are massing, then we do not have much time...";
			}
			if (pirateBayStart.pirateBayProgress == 8)
			{
				message = "If the Brickster\'s forces are massing, then we do not have much time...";
			}
			if (pirateBayStart.pirateBayProgress == 9)
			{
				message = "I believe your captain wishes to speak to you.";
			}
			if (pirateBayStart.pirateBayProgress == 10)
			{
				message = "Don\'t just stand there, fight the fleet!";
			}
			if (pirateBayStart.pirateBayProgress == 11)
			{
				message = "Great job, Pepper! Go talk to Redbeard now.";
			}
			if (pirateBayStart.pirateBayProgress == 12)
			{
				message = "Come back soon, Pepper.";
			}
			if (pirateBayStart.pirateBayProgress == 4)
			{
				// Ten pages, so whenToQuit is 11; dismissing the last page moves progress from 4
				// to 5 when the side is "Pirate".
				whenToQuit = 11;
				if (messageNumb == 1)
				{
					message = "I grow tired you you coming here. State your buisiness.";
					soundToPlay = soundPepper;
				}
				if (messageNumb == 2)
				{
					charaName = "Pepper Roni";
					message = "Uh... my buisiness is that of Captain Redbeard!";
					soundToPlay = soundBroadside;
				}
				if (messageNumb == 3)
				{
					message = "Redbeard? That cowardly pirate. He was a promising student of mine at the naval accademy before he and some of his friends dropped out...";
					soundToPlay = soundSky;
				}
				if (messageNumb == 4)
				{
					charaName = "Sky Lane";
					message = "ARRRG! But now, Cap\'n Redbeard neads ye help for the sake of Pirate Bay!";
					soundToPlay = soundBroadside;
				}
				if (messageNumb == 5)
				{
					message = "Are you being truthful?";
					soundToPlay = soundPepper;
				}
				if (messageNumb == 6)
				{
					charaName = "Pepper Roni";
					message = "Indeed we are! You see, he wants to propose a treaty of alliance against the Brickster.";
					soundToPlay = soundBroadside;
				}
				if (messageNumb == 7)
				{
					message = "Hmmmm......";
				}
				if (messageNumb == 8)
				{
					message = "Well, I suppose it wouldn\'t hurt...";
				}
				if (messageNumb == 9)
				{
					message = "Tell Captain Redbeard that he has a deal. I look forward to our collaboration.";
					soundToPlay = soundNewGoal;
				}
				if (messageNumb == 10)
				{
					charaName = "LEGO Island 3";
					message = "NEW GOAL: Report the good news to Captain Redbeard!";
				}
			}
		}
	}
	
	public void  OnGUI()
	{
		if (!showGui)
		{
			return;
		}
		// The box is drawn on every GUI pass while showGui is set, and a true result advances the
		// page.
		if (GUI_Game.dialogBox("Small", message, charaName, "[Continue]", Skin))
		{
			// messageNumb increments before the comparison, so a dialog of n pages closes when it
			// reaches whenToQuit = n + 1.
			messageNumb = messageNumb + 1;
			// Two one-shot sounds overlap: the voice or goal sound chosen for the page, and the
			// button click.
			audio.PlayOneShot(soundToPlay);
			audio.PlayOneShot(soundButton);
			if (messageNumb == whenToQuit)
			{
				// Restores normal game speed when the conversation ends.
				UnityEngine.Time.timeScale = 1.0F;
				// Clearing showGui stops OnGUI from drawing; dialogOpen is cleared directly on
				// GUI_Game.
				showGui = false;
				GUI_Game.dialogOpen = false;
				// Each check sets a progress value that no later check matches for the same side,
				// so one close advances the story by at most one step. For "Navy" the steps are
				// 1→2, 3→4, 5→6, 9→10 and 11→12; for "Pirate" the step is 4→5.
				if (pirateBayStart.pirateBayProgress == 1 && pirateBayStart.side == "Navy")
				{
					// The goal line shows the defeat count out of 10 as read at this moment.
					GUI_Game.goal1 = "- Defeat the BricksterBots: " + pirateBayStart.bricksterBotsDefeated + "/10";
					pirateBayStart.pirateBayProgress = 2;
					GUI_Game.points = GUI_Game.points + 50;
				}
				if (pirateBayStart.pirateBayProgress == 3 && pirateBayStart.side == "Navy")
				{
					GUI_Game.goal1 = "- Talk to Captain Redbeard!";
					pirateBayStart.pirateBayProgress = 4;
					GUI_Game.points = GUI_Game.points + 50;
				}
				if (pirateBayStart.pirateBayProgress == 5 && pirateBayStart.side == "Navy")
				{
					GUI_Game.goal1 = "- Talk to King Kahuka!";
					pirateBayStart.pirateBayProgress = 6;
					GUI_Game.points = GUI_Game.points + 50;
				}
				if (pirateBayStart.pirateBayProgress == 4 && pirateBayStart.side == "Pirate")
				{
					GUI_Game.goal1 = "- Report the good news to Captain Redbeard!";
					pirateBayStart.pirateBayProgress = 5;
					GUI_Game.points = GUI_Game.points + 50;
				}
				if (pirateBayStart.pirateBayProgress == 9 && pirateBayStart.side == "Navy")
				{
					GUI_Game.goal1 = "- Defeat the Brickster\'s Armada!";
					pirateBayStart.pirateBayProgress = 10;
					GUI_Game.points = GUI_Game.points + 50;
					// Turns on bossObject and all its children for the battle at progress 10.
					bossObject.SetActiveRecursively(true);
				}
				if (pirateBayStart.pirateBayProgress == 11 && pirateBayStart.side == "Navy")
				{
					GUI_Game.goal1 = "- Board the SS LEGO Island.";
					pirateBayStart.pirateBayProgress = 12;
					GUI_Game.points = GUI_Game.points + 50;
				}
				// Reset so the next conversation starts on its first page.
				messageNumb = 1;
			}
		}
	}
	
	public void  Main()
	{
	}
}
