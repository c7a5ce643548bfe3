/*
 * Runs Captain Redbeard: he faces the player within range, and Fire3 opens a dialog whose content
 * depends on both pirateBayStart.side and pirateBayStart.pirateBayProgress. Update rebuilds the
 * current line every frame. Progress values without a story step get a single line, and the rest
 * get a numbered sequence whose length is set by whenToQuit. OnGUI shows the line, advances
 * messageNumb on Continue, and on the closing click moves the shared progress forward, sets the
 * goal text and adds points. At progress 9 on the Pirate side, closing also activates bossObject.
 */
using UnityEngine;

public class pirateBayRedbeard : MonoBehaviour {
	public AudioClip soundRedbeard;
	public AudioClip soundPepper;
	public AudioClip soundSky;
	public AudioClip soundButton;
	public AudioClip soundNewGoal;
	private AudioClip soundToPlay;
	public GUISkin Skin;
	/// <summary>
	/// Assigned in the inspector. It is turned on only when the Pirate-side progress-9 conversation
	/// ends, which moves progress to 10.
	/// </summary>
	public GameObject bossObject;

	private Transform chara;
	private bool inRange = false;
	private bool showGui = false;
	private Quaternion defaultRotate;

	private string message = "";
	private int messageNumb = 1;
	private string charaName = "";

	private int whenToQuit = 2; // The message number that the dialog box quits.

	public void Start() {
		GameObject go = GameObject.FindWithTag("Player");
		chara = go.transform;
		defaultRotate = transform.rotation;
	}

	public void Update() {
		// The talk range here is 17 units. The rest works like the other characters: the tooltip
		// is set on entry, the captain faces the player in range, and outside range he slerps back
		// to defaultRotate.
		if(Vector3.Distance(chara.position, transform.position) < 17) {
			
			if(!inRange)
				GUI_Game.gui_tooltip = "Captain Redbeard";
				
			inRange = true;
			transform.rotation = GUI_Game.lookAtPlayer(chara.position, transform.position, transform.rotation);
		} else {
			inRange = false;
			transform.rotation = Quaternion.Slerp(transform.rotation, defaultRotate, Time.deltaTime*10);
		}
			
		// Fire3 opens the dialog only in range and only if GUI_Game.openCloseDialog(true, true)
		// returns true. Short-circuiting means that call is skipped otherwise.
		if(inRange == true && Input.GetButtonDown("Fire3") && GUI_Game.openCloseDialog(true, true)) {
			showGui = true;
			audio.PlayOneShot(soundRedbeard);
		}
		
		// These per-frame defaults apply to any line that does not override them. With whenToQuit
		// at 2, a single-line reply closes after one Continue, and soundToPlay falls back to the
		// button click.
		whenToQuit = 2;
		charaName = "Captain Redbeard";
		soundToPlay = soundButton;
		
		// Every side other than "Pirate" takes the else branch. That includes "Navy" and the
		// initial "LEGO Island" value used before a side is chosen.
		if(pirateBayStart.side == "Pirate") {
			// Each of these single-line states leaves whenToQuit at 2, so one Continue closes the
			// box and the closing code changes nothing for these progress values.
			if(pirateBayStart.pirateBayProgress == 2)
				message = "ARRRRG, those BricksterBots need to be defeated, I say!";
				
			if(pirateBayStart.pirateBayProgress == 4)
				message = "Go talk to Admiral Broadside! We need this alliance if we be survivin'.";
				
			if(pirateBayStart.pirateBayProgress == 6)
				message = "We need King Kahuka and his forces to win this battle, ARRRG!";
				
			if(pirateBayStart.pirateBayProgress == 7)
				message = "We need King Kahuka and his forces to win this battle, ARRRG!";
			
			if(pirateBayStart.pirateBayProgress == 8)
				message = "We need King Kahuka and his forces to win this battle, ARRRG!";
			
			if(pirateBayStart.pirateBayProgress == 10)
				message = "The Brickster's army approaches! Man the cannons!";
				
			if(pirateBayStart.pirateBayProgress == 12)
				message = "Good sailin', matey!";
				
			if(pirateBayStart.pirateBayProgress == 1) {
				whenToQuit = 11;
						
				if(messageNumb == 1) {
					message = "Arrrrg, and who might ye be?";
					soundToPlay = soundPepper;
				}
				 
				if(messageNumb == 2) {
					charaName = "Pepper Roni";
					message = "Uh, ARRRRG! I be Pepper from LEGO Island!";
					soundToPlay = soundRedbeard;
				}
				
				if(messageNumb == 3) {
					message = "LEGO Island, you say?";
					soundToPlay = soundSky;
				}
				
				if(messageNumb == 4) {
					charaName = "Sky Lane";
					message = "*In very fluent Pirate* Arrrrg, ye be correct, matey!";
					soundToPlay = soundRedbeard;
				}
				
				if(messageNumb == 5) {
					message = "ARRRRG!";
					soundToPlay = soundPepper;
				}
				
				if(messageNumb == 6) {
					charaName = "Pepper Roni *whispering to Sky*";
					message = "I thought you dissaproved of the pirates?";
					soundToPlay = soundSky;
				}
				
				if(messageNumb == 7) {
					charaName = "Sky Lane *whispering to Pepper*";
					message = "You were right Pepper. This be real fun, matey!";
					soundToPlay = soundRedbeard;
				}
				
				if(messageNumb == 8)
					message = "We have a bit of a problem, we do. Ye see, that Brickster has invaded our here island.";
				
				if(messageNumb == 9) {
					message = "If ye can defeat ten of them robots, then I may throw in some treasure for you! ARRRRG!";
					soundToPlay = soundNewGoal;
				}
				
				if(messageNumb == 10) {
					charaName = "LEGO Island 3";
					message = "NEW GOAL: Defeat ten BricksterBots!";
				}
			}
			
			// This is reached after the bot goal leads to progress 3. whenToQuit 9 gives eight
			// lines, and closing moves progress to 4 with the goal of talking to Broadside.
			if(pirateBayStart.pirateBayProgress == 3) {
				whenToQuit = 9;
				
				if(messageNumb == 1)
					message = "ARRRG, you did a fine job, Pepper! Now, on to more pressing matters...";
					
				if(messageNumb == 2) {
					message = "You see, we are just outnumbered by the Brickster. We cannot match his forces.";
					soundToPlay = soundPepper;
				}
				
				if(messageNumb == 3) {
					charaName = "Pepper Roni";
					message = "Well, what do you want us to do about it?";
					soundToPlay = soundRedbeard;
				}
				
				if(messageNumb == 4)
					message = "ARRRG, we need to make an alliance with the Imperial Navy.";
							
				if(messageNumb == 5) {
					message = "Yes, I can hardly believe it meself.";
					soundToPlay = soundPepper;
				}
				
				if(messageNumb == 6) {
					charaName = "Pepper Roni";
					message = "Alright, what do you want us to do?";
					soundToPlay = soundRedbeard;
				}
				
				if(messageNumb == 7) {
					message = "Go to the Imperial base on the other side of the island. Then talk to them Imperials about proposing a treaty so we can defeat the Brickster and get back to our own war!";
					soundToPlay = soundNewGoal;
				}
				
				if(messageNumb == 8) {
					charaName = "LEGO Island 3";
					message = "NEW GOAL: Go to the Imperial base!";
				}
			}
			
			// The Pirate-side report after the alliance. Seven is the quit number, so six lines
			// are shown, and closing moves progress from 5 to 6, pointing the player at King
			// Kahuka.
			if(pirateBayStart.pirateBayProgress == 5) {
				whenToQuit = 7;

				if(messageNumb == 1) {
					message = "ARRRRG! What news ye bring?";
					soundToPlay = soundPepper;
				}
				 
				if(messageNumb == 2) {
					charaName = "Pepper Roni";
					message = "Admiral Broadside has agreed to allign his fleet with us, Cap'n!";
					soundToPlay = soundRedbeard;
				}
				
				if(messageNumb == 3)
					message = "Excelent! ARRRG!";
				
				if(messageNumb == 4)
					message = "Now, I have a task for you two. We are even against The Brickster, but we need more forces.";
				
				if(messageNumb == 5) {
					message = "Now, scamper along to the island, we need their help!";
					soundToPlay = soundNewGoal;
				}
				
				if(messageNumb == 6) {
					charaName = "LEGO Island 3";
					message = "NEW GOAL: Negotiate with King Kahuka!";
				}
			}
			
			// Reached once King Kahuka's conversation has set progress to 9. Closing this six-line
			// talk sets progress to 10 and activates the boss.
			if(pirateBayStart.pirateBayProgress == 9) {
				whenToQuit = 7;

				if(messageNumb == 1) {
					message = "Were ye able to do what I told ye to?";
					soundToPlay = soundPepper;
				}
				 
				if(messageNumb == 2) {
					charaName = "Pepper Roni";
					message = "Uh... ARRRG dude, yes.";
					soundToPlay = soundSky;
				}
				
				if(messageNumb == 3) {
					charaName = "Sky Lane";
					message = "ARRRRG, for we helped him with a task, and he agree to fight the Brickster with us!";
					soundToPlay = soundRedbeard;
				}
				
				if(messageNumb == 4)
					message = "Well that be good news, because the Brickster's forces are amassing!";
				
				if(messageNumb == 5) {
					message = "Go aboard our ship, and prepare to fire the cannons and defeat his navy!";
					soundToPlay = soundNewGoal;
				}
				
				if(messageNumb == 6) {
					charaName = "LEGO Island 3";
					message = "NEW GOAL: Defeat the Brickster's armada!";
				}
			}
			

			if(pirateBayStart.pirateBayProgress == 11) {
				whenToQuit = 6;

				if(messageNumb == 1) {
					message = "Good fightin' matey!";
					soundToPlay = soundSky;
				}
				 
				if(messageNumb == 2) {
					charaName = "Sky Lane";
					message = "ARRRRG, the pleasure was ours!";
					soundToPlay = soundRedbeard;
				}
				
				if(messageNumb == 3) {
					message = "You saved Pirate Bay. And remember, if ye need any help on yer quest at all, just holler.";
					soundToPlay = soundPepper;
				}
				
				if(messageNumb == 4) {
					charaName = "Pepper Roni";
					message = "Will do, Cap'n!";
					soundToPlay = soundRedbeard;
				}
				
				if(messageNumb == 5)
					message = "Happy sailin'! And come back to visit, ARRRRRG!";
			}
		} else {
			// On this branch most states are one-line refusals or pointers toward the Admiral.
			if(pirateBayStart.pirateBayProgress == 1)
				message = "ARRRRG, we don't want your kind here. Go away!";
				
			if(pirateBayStart.pirateBayProgress == 2)
				message = "ARRRRG, we don't want your kind here. Go away!";
			
			if(pirateBayStart.pirateBayProgress == 3)
				message = "ARRRRG, we don't want your kind here. Go away!";
				
			if(pirateBayStart.pirateBayProgress == 5)
				message = "Scamper along and report the news to your Admiral!";
				
			if(pirateBayStart.pirateBayProgress == 6)
				message = "We need King Kahuka in this forces to win this battle, ARRRG!";
				
			if(pirateBayStart.pirateBayProgress == 7)
				message = "We need King Kahuka in this forces to win this battle, ARRRG!";
			
			if(pirateBayStart.pirateBayProgress == 8)
				message = "We need King Kahuka in this forces to win this battle, ARRRG!";
				
			if(pirateBayStart.pirateBayProgress == 9)
				message = "Admiral Broadside needs to talk to you, matey.";
			
			if(pirateBayStart.pirateBayProgress == 10)
				message = "Why are ye talking to me? The Brickster's forces need defeatin'!";
			
			if(pirateBayStart.pirateBayProgress == 11)
				message = "Great shootin', matey! I hear Admiral Broadside needs to talk to you.";
				
			if(pirateBayStart.pirateBayProgress == 12)
				message = "Good sailin', matey!";
				
			// Progress 4 is the only multi-line conversation on this branch: eleven lines, since
			// whenToQuit is 12. Its closing click moves progress to 5, gated by the side being
			// "Navy".
			if(pirateBayStart.pirateBayProgress == 4) {
				whenToQuit = 12;
						
				if(messageNumb == 1) {
					message = "ARRRRG, what be it you want?";
					soundToPlay = soundPepper;
				}
				 
				if(messageNumb == 2) {
					charaName = "Pepper Roni";
					message = "Admiral Broadside sent me.";
					soundToPlay = soundRedbeard;
				}
				
				if(messageNumb == 3) {
					message = "Arr, you be working with that scum?";
					soundToPlay = soundSky;
				}
				
				if(messageNumb == 4) {
					charaName = "Sky Lane";
					message = "Yes, but hear us out!";
					soundToPlay = soundPepper;
				}
				
				if(messageNumb == 5) {
					charaName = "Pepper Roni";
					message = "You see dude, we came here to propose a treaty. Both of us are being attacked by the Brickster's forces, and if we temporarily...";
					soundToPlay = soundRedbeard;
				}
				
				if(messageNumb == 6) {
					message = "A treaty?!?!??! ARRRRRRRG! I'd rather wind up in Davey Jones' Locker!";
					soundToPlay = soundPepper;
				}
				
				if(messageNumb == 7) {
					charaName = "Pepper Roni";
					message = "Well, I'm from LEGO Island. Or should I say was from LEGO Island...";
					soundToPlay = soundSky;
				}
				
				if(messageNumb == 8) {
					charaName = "Sky Lane";
					message = "The Brickster attacked us overnght. I saw it with my own eyes. He destroyed everything in only a few hours. Do you want Pirate Bay to have the same fate?";
					soundToPlay = soundRedbeard;
				}
				
				if(messageNumb == 9)
					message = "Arrrg, you be right.";
					
				if(messageNumb == 10) {
					message = "Tell Admiral Broadside that the pirates will temporaraly allign ourselves with him.";
					soundToPlay = soundNewGoal;
				}
				
				if(messageNumb == 11) {
					charaName = "LEGO Island 3";
					message = "NEW GOAL: Report the good news to Admiral Broadside!";
				}
			}
		}
	}

	// Show the speech bubble
	public void OnGUI() {
		if(showGui == false)
			return;
			
		// A true return from GUI_Game.dialogBox advances to the next line. The clip played is the
		// one Update picked for the line just dismissed, together with the button sound.
		if(GUI_Game.dialogBox("Small", message, charaName, "[Continue]", Skin)) {
			messageNumb++;
			audio.PlayOneShot(soundToPlay);
			audio.PlayOneShot(soundButton);
			
			if(messageNumb == whenToQuit) {
				// Closing restores normal time scale and clears the shared dialogOpen flag, so
				// other characters can open their dialogs again.
				Time.timeScale = 1;
				showGui = false;
				GUI_Game.dialogOpen = false;
				
				// Each transition is gated by a side. Because the blocks run in order, a newly set
				// value never matches a later block with the same side. For example, 3 becomes 4
				// on the Pirate side, but block 4 needs "Navy", so one close advances exactly one
				// step.
				if(pirateBayStart.pirateBayProgress == 1) {
					if(pirateBayStart.side == "Pirate") {
						// The goal text starts the count with the current
						// pirateBayStart.bricksterBotsDefeated value.
						GUI_Game.goal1 = "- Defeat the BricksterBots: " + pirateBayStart.bricksterBotsDefeated + "/10";
						pirateBayStart.pirateBayProgress = 2;
						GUI_Game.points += 50;
					}
				}
				
				if(pirateBayStart.pirateBayProgress == 3) {
					if(pirateBayStart.side == "Pirate") {
						GUI_Game.goal1 = "- Talk to Admiral Broadside!";
						pirateBayStart.pirateBayProgress = 4;
						GUI_Game.points += 50;
					}
				}
				
				if(pirateBayStart.pirateBayProgress == 4) {
					if(pirateBayStart.side == "Navy") {
						GUI_Game.goal1 = "- Report the good news to the Admiral!";
						pirateBayStart.pirateBayProgress = 5;
						GUI_Game.points += 50;
					}
				}
				
				if(pirateBayStart.pirateBayProgress == 5) {	
					if(pirateBayStart.side == "Pirate") {
						GUI_Game.goal1 = "- Talk to King Kahuka!";
						pirateBayStart.pirateBayProgress = 6;
						GUI_Game.points += 50;
					}
				}
				
				if(pirateBayStart.pirateBayProgress == 9) {	
					if(pirateBayStart.side == "Pirate") {
						GUI_Game.goal1 = "- Defeat the BricksterBot Navy!";
						// Both the active flag and SetActiveRecursively are set, so the boss
						// object and its children are all enabled.
						bossObject.active = true;
						bossObject.SetActiveRecursively(true);
						
						pirateBayStart.pirateBayProgress = 10;
						GUI_Game.points += 50;
					}
				}
				
				if(pirateBayStart.pirateBayProgress == 11) {	
					if(pirateBayStart.side == "Pirate") {
						GUI_Game.goal1 = "- Return to the SS LEGO Island.";					
						pirateBayStart.pirateBayProgress = 12;
						GUI_Game.points += 50;
					}
				}
				
				messageNumb = 1;
			}
		}
	}
}
