/*
 * Plays a scripted cutscene dialogue. Start opens the dialog box after a 40-second delay, nearly
 * freezes game time and shows the first line. Each frame, Update maps the current message number
 * to a speaker name, a text and a sound cue, and OnGUI draws the box and raises the number on each
 * Continue click. charaSounds turns the cue into a voice clip plus a switch among three cutscene
 * cameras. Some message numbers also destroy scene objects or change music through the static
 * musicCtrl fields, and reaching 48 hands control back to the main camera at normal speed.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ogelStart : MonoBehaviour
{
	/// <summary>
	/// Text and speaker title are rewritten by Update every frame from messageNumb, and OnGUI draws
	/// them.
	/// </summary>
	public string message = string.Empty;
	public bool showGui = false;
	/// <summary>
	/// Current dialog step, starting at 1. Update covers steps 1 through 47, and OnGUI ends the
	/// scene once a click raises it to 48.
	/// </summary>
	public int messageNumb = 1;
	public string charaName = string.Empty;
	public GameObject invisibleWall;
	/// <summary>
	/// Each cue in charaSounds that switches cameras enables exactly one of camera4, camera5 and
	/// camera6 and disables the other two.
	/// </summary>
	public GameObject camera4;
	public GameObject camera5;
	public GameObject camera6;
	public GameObject mainCamera;
	public GameObject bolognaLight;
	public Transform chara;
	public GameObject gobjectBster;
	public GameObject bolognaRoni;
	/// <summary>
	/// Cue chosen by Update for the current step. charaSounds compares it as a plain string, so
	/// values such as "null" and "end" match no branch and play nothing.
	/// </summary>
	private string soundToPlay = string.Empty;
	public AudioClip soundBrickster;
	public AudioClip soundBricksterTaunt;
	public AudioClip soundBricksterEvilLaugh;
	public AudioClip soundPepper;
	public AudioClip soundBologna;
	public AudioClip soundNewGoal;
	public AudioClip soundButton;
	public GUISkin Skin;
	public static int ogelIslandProgress = 1;
	
	public IEnumerator Start()
	{
		camera5.camera.enabled = false;
		camera6.camera.enabled = false;
		// WaitForSeconds counts scaled game time, so the dialog appears after 40 seconds at the
		// time scale in effect during the wait.
		yield return new WaitForSeconds(40);
		camera4.camera.enabled = true;
		GUI_Game.showGui = true;
		GUI_Game.dialogOpen = true;
		showGui = true;
		// A time scale of 0.001 all but freezes physics and scaled timers while the dialog is
		// open. Update and OnGUI still run every frame, so the dialog stays usable; the end of the
		// scene in OnGUI sets the scale back to 1.
		Time.timeScale = 0.001F;
		// The first line belongs to the Brickster, so his clip plays here; the clips for later
		// lines come from charaSounds.
		audio.PlayOneShot(soundBrickster);
	}
	
	public void Update()
	{
		if(messageNumb == 1)
		{
			charaName = "The Brickster";
			message = "Well Pepper, I hope you like the view!";
			soundToPlay = "null";
		}
		
		if(messageNumb == 2)
		{
			charaName = "The Brickster";
			message = "Because you're going to be seeing it for a long, long, time...";
			soundToPlay = "null";
		}
		
		if(messageNumb == 3)
		{
			charaName = "LEGO Island 3";
			message = "*The Brickster begins to turn away*";
			soundToPlay = "Pepper";
		}
		
		if(messageNumb == 4)
		{
			charaName = "Pepper Roni";
			message = "Wait! I have one question to ask you...";
			soundToPlay = "Brickster";
		}
		
		if(messageNumb == 5)
		{
			charaName = "The Brickster";
			message = "Hm? Well, I suppose you're no threat, so I might as well. What is it, spice boy?";
			soundToPlay = "Pepper";
		}
		
		if(messageNumb == 6)
		{
			charaName = "Pepper Roni";
			message = "When your army took LEGO Island, you split up the Power Brick and spread it across the universe. I went and recovered all the shards.";
			soundToPlay = "null";
		}
		
		if(messageNumb == 7)
		{
			charaName = "Pepper Roni";
			message = "But when I fell into your trap, you thanked me for the shards. Why did you split it up if you needed it so bad?";
			soundToPlay = "Brickster Laugh";
		}
		
		if(messageNumb == 8)
		{
			charaName = "LEGO Island 3";
			message = "*The Brickster simply laughs*";
			soundToPlay = "Brickster";
		}
		
		if(messageNumb == 9)
		{
			charaName = "The Brickster";
			message = "Now Pepper, who said it was my doing?";
			soundToPlay = "Pepper";
		}
		
		if(messageNumb == 10)
		{
			charaName = "Pepper Roni";
			message = "No... you don't mean...";
			soundToPlay = "Brickster";
		}
		
		if(messageNumb == 11)
		{
			charaName = "The Brickster";
			message = "It wasn't I who split up the Power Brick, Pepper! It was the United States Military!";
			soundToPlay = "null";
		}
		
		if(messageNumb == 12)
		{
			charaName = "The Brickster";
			message = "They split it up to keep it away from me! The blast from the fision spread the shards across space!";
			soundToPlay = "null";
		}
		
		if(messageNumb == 13)
		{
			charaName = "The Brickster";
			message = "So, I suppose I should thank you again just to be polite. Thank you, Pepper.";
			soundToPlay = "null";
		}
		
		if(messageNumb == 14)
		{
			charaName = "The Brickster";
			message = "Now, I have a question for you, Pepper. How does one keep a moron in suspense?";
			soundToPlay = "Pepper";
		}
		
		if(messageNumb == 15)
		{
			charaName = "Pepper Roni";
			message = "How?";
			soundToPlay = "Brickster";
		}
		
		if(messageNumb == 16)
		{
			charaName = "The Brickster";
			message = "I might tell you tomorrow. Hahaha!";
			soundToPlay = "Brickster Taunt";
		}
		
		if(messageNumb == 17)
		{
			charaName = "LEGO Island 3";
			message = "*The Brickster and his BricksterBot guards turn away and walk away.*";
			// Leaving this step plays the Bologna clip and shows camera6 for the speaker whose
			// name appears as question marks until step 22.
			soundToPlay = "Bologna";
		}
		
		if(messageNumb == 18)
		{
			charaName = "??????? ????";
			message = "So, he got you too?";
			soundToPlay = "Pepper";
		}
		
		if(messageNumb == 19)
		{
			charaName = "Pepper Roni";
			message = "Yes, he did. But I've beaten him many times before...";
			soundToPlay = "Bologna";
		}
		
		if(messageNumb == 20)
		{
			charaName = "??????? ????";
			message = "Same here.";
			soundToPlay = "null";
		}
		
		if(messageNumb == 21)
		{
			charaName = "LEGO Island 3";
			message = "*The mysterious figure steps out of the shadows.*";
			soundToPlay = "Bologna";
		}
		
		if(messageNumb == 22)
		{
			charaName = "Bologna Roni";
			message = "It must run in the family.";
			soundToPlay = "Pepper";
		}
		
		if(messageNumb == 23)
		{
			charaName = "Pepper Roni";
			message = "......Dad?";
			soundToPlay = "null";
		}
		
		if(messageNumb == 24)
		{
			charaName = "LEGO Island 3";
			message = "*Pepper and his father hug.*";
			soundToPlay = "Bologna";
		}
		
		if(messageNumb == 25)
		{
			charaName = "Bologna Roni";
			message = "My have you grown, son.";
			soundToPlay = "Pepper";
		}
		
		if(messageNumb == 26)
		{
			charaName = "Pepper Roni";
			message = "Dad... how did you wind up here?";
			soundToPlay = "Bologna";
		}
		
		if(messageNumb == 27)
		{
			charaName = "Bologna Roni";
			message = "It was so long ago that I barely remember, son. All I know is that it had something to do with the Brickster.";
			soundToPlay = "Pepper";
		}
		
		if(messageNumb == 28)
		{
			charaName = "Pepper Roni";
			message = "And speaking of the Brickster, we have to do something to stop him.";
			soundToPlay = "Bologna";
		}
		
		if(messageNumb == 29)
		{
			charaName = "Bologna Roni";
			message = "And how do we do that? I've been in here for 12 years, and I have not found a way to escape.";
			soundToPlay = "Pepper";
		}
		
		if(messageNumb == 30)
		{
			charaName = "Pepper Roni";
			message = "The Brickster may be insane, Dad, but you can learn somehting from him.";
			soundToPlay = "null";
		}
		
		if(messageNumb == 31)
		{
			charaName = "LEGO Island 3";
			message = "*Pepper pulls out his cellphone and dials a number. The phone begins to ring*";
			soundToPlay = "Pepper";
		}
		
		if(messageNumb == 32)
		{
			charaName = "Pepper Roni";
			message = "Now watch this...";
			soundToPlay = "null";
		}
		
		if(messageNumb == 33)
		{
			charaName = "Ogel Pizza (On Phone)";
			message = "Hello, this is the Ogel Island Pizzeria. May I take your order?";
			// Leaving this step leads to Pepper's impersonation. The new step is past 18, so the
			// Brickster clip plays with camera5 rather than camera4.
			soundToPlay = "Brickster";
		}
		
		if(messageNumb == 34)
		{
			charaName = "Pepper Roni (Impersonating Brickster)";
			message = "Uh... yes... I would like the hottest pizza you have ever made delivered to the jail. As a welcoming gift for young Pepper.";
			soundToPlay = "null";
		}
		
		if(messageNumb == 35)
		{
			charaName = "Ogel Pizza (On Phone)";
			message = "Your honor! I'm glad you called. Could you possibly do me a favor? My kids are big fans. Could you get me an autograph when you pick up the Pizza at the jail?";
			soundToPlay = "Brickster";
		}
		
		if(messageNumb == 36)
		{
			charaName = "Pepper Roni (Impersonating Brickster)";
			message = "Oooh... uh... I'm sorry... I have... stuff to do... so I can't be there.";
			soundToPlay = "null";
		}
		
		if(messageNumb == 37)
		{
			charaName = "Ogel Pizza (On Phone)";
			message = "Oh, you're working on that big project? Operation Finale.";
			soundToPlay = "Brickster";
		}
		
		if(messageNumb == 38)
		{
			charaName = "Pepper Roni (Impersonating Brickster)";
			message = "Ah, yes! Operation Finale! I know everything about it because I'm the Brickster. But could you tell my friend who is listening to this phone call too what it is?";
			soundToPlay = "null";
		}
		
		if(messageNumb == 39)
		{
			charaName = "Ogel Pizza (On Phone)";
			message = "Yeah, there gonna make that giant statue of you come to life to destroy Earth. Then the bricks will be collected and shipped to Ogel to complete the planet.";
			soundToPlay = "Brickster";
		}
		
		if(messageNumb == 40)
		{
			charaName = "Pepper Roni (Impersonating Brickster)";
			message = "Okay, thank you! Bye. *Hangs up*.";
			soundToPlay = "null";
		}
		
		if(messageNumb == 41)
		{
			charaName = "LEGO Island 3";
			message = "*Two minutes later, the pizza delivery bot arrives.*.";
			soundToPlay = "null";
		}
		
		if(messageNumb == 42)
		{
			charaName = "Pizza Bot";
			message = "Greetings Earthlings. That is 7 of your Earth studs.";
			soundToPlay = "null";
		}
		
		if(messageNumb == 43)
		{
			charaName = "LEGO Island 3";
			message = "*Pepper hands the robot 10 studs, then takes the Pizza.";
			soundToPlay = "Pepper";
		}
		
		if(messageNumb == 44)
		{
			charaName = "Pepper Roni";
			message = "Now, if you will excuse me...";
			soundToPlay = "null";
		}
		
		if(messageNumb == 45)
		{
			charaName = "LEGO Island 3";
			message = "*Pepper holds the pizza up to the force field. The heat disrupts it, setting them free. Pepper throws the pizza in the face of the bot.";
			soundToPlay = "Pepper";
		}
		
		if(messageNumb == 46)
		{
			charaName = "Pepper Roni";
			message = "We have somewhere to go.";
			soundToPlay = "New Goal";
		}
		
		if(messageNumb == 47)
		{
			charaName = "LEGO Island 3";
			message = "NEW GOAL: Go to the statue!";
			// "end" matches no branch in charaSounds, so nothing plays. The click that leaves this
			// step raises messageNumb to 48, which OnGUI treats as the end of the scene.
			soundToPlay = "end";
		}
	}
	
	public void OnGUI()
	{
		// The skin is set before any drawing, so the box, label and button all use it.
		GUI.skin = Skin;
		
		if(showGui)
		{
			// The box is 300 by 200 pixels, centered on the screen, with the speaker name as its
			// title. The label and the button sit inside it, and the button spans 70 to 92 pixels
			// below center, just above the box's bottom edge at 100.
			GUI.Box(new Rect(Screen.width / 2 - 150, Screen.height / 2 - 100, 300, 200), charaName);
			
			GUI.Label(new Rect(Screen.width / 2 - 140, Screen.height / 2 - 85, 280, 150), message);
			
			if(GUI.Button(new Rect(Screen.width / 2 - 140, Screen.height / 2 + 70, 280, 22), "[Continue]"))
			{
				// The order matters: the step is raised first, then charaSounds reads the cue that
				// Update stored for the old step while its camera check sees the new number, then
				// the button click sound plays.
				messageNumb++;
				charaSounds();
				audio.PlayOneShot(soundButton);
				
				if(messageNumb == 18)
				{
					// The Brickster's object is removed on arriving at step 18, right after the
					// step in which he walks away.
					Destroy(gobjectBster);
				}
				
				if(messageNumb == 22)
				{
					// At step 22 the light object is destroyed and musicCtrl is told to change to
					// music number 3; step 29 later changes it to 4.
					Destroy(bolognaLight);
					musicCtrl.changeMusic = true;
					musicCtrl.music_numb = 3;
				}
				
				if(messageNumb == 29)
				{
					musicCtrl.changeMusic = true;
					musicCtrl.music_numb = 4;
				}
				
				if(messageNumb == 48)
				{
					// Step 48 follows the last message. The wall and the bolognaRoni object are
					// removed, GUI_Game.characters[1] is set, the cutscene cameras give way to
					// mainCamera, and time runs normally again. Because showGui becomes false, the
					// button is no longer drawn and messageNumb stays at 48.
					Destroy(invisibleWall);
					Destroy(bolognaRoni);
					GUI_Game.characters[1] = "Bologna Roni";
					camera4.camera.enabled = false;
					camera5.camera.enabled = false;
					camera6.camera.enabled = false;
					mainCamera.camera.enabled = true;
					Time.timeScale = 1.0F;
					GUI_Game.dialogOpen = false;
					showGui = false;
				}
			}
		}
	}
	
	/// <summary>
	/// Turns the current cue into a clip and a camera choice. The branches are separate ifs, but
	/// any cue string matches at most one of them. "Brickster Taunt" and "New Goal" play a clip
	/// without touching the cameras.
	/// </summary>
	public void charaSounds()
	{
		if(soundToPlay == "Pepper")
		{
			audio.PlayOneShot(soundPepper);
			camera4.camera.enabled = false;
			camera5.camera.enabled = true;
			camera6.camera.enabled = false;
		}
		
		if(soundToPlay == "Brickster")
		{
			audio.PlayOneShot(soundBrickster);
			
			// messageNumb already holds the new step here. The cue at step 15 leads to step 16 and
			// uses camera4, while the cue at step 33 leads to step 34 and uses camera5.
			if(messageNumb < 18)
			{
				camera4.camera.enabled = true;
				camera5.camera.enabled = false;
				camera6.camera.enabled = false;
			}
			
			else
			{
				camera4.camera.enabled = false;
				camera5.camera.enabled = true;
				camera6.camera.enabled = false;
			}
		}
		
		if(soundToPlay == "Brickster Laugh")
		{
			audio.PlayOneShot(soundBricksterEvilLaugh);
			camera4.camera.enabled = true;
			camera5.camera.enabled = false;
			camera6.camera.enabled = false;
		}
		
		if(soundToPlay == "Brickster Taunt")
		{
			audio.PlayOneShot(soundBricksterTaunt);
		}
		
		if(soundToPlay == "Bologna")
		{
			audio.PlayOneShot(soundBologna);
			camera4.camera.enabled = false;
			camera5.camera.enabled = false;
			camera6.camera.enabled = true;
		}
		
		if(soundToPlay == "New Goal")
		{
			audio.PlayOneShot(soundNewGoal);
		}
	}
}
