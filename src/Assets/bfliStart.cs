/*
 * Runs the opening mission briefing. Start slows time almost to a stop and marks a dialog as open.
 * Update picks the speaker, text and sound for the current messageNumb, and OnGUI draws the box.
 * Each Continue click moves to the next message, and after the sixth one time runs at normal speed
 * again. The static counters and progress are shared with other scripts, such as the fighters
 * counting kills and the silo checking progress.
 */
using UnityEngine;

[System.Serializable]
public class bfliStart : MonoBehaviour
{
private bool showGui = true;

private int messageNumb=1;



private string charaName = string.Empty;
private string message = string.Empty;

public AudioClip soundPepper;
public AudioClip soundInfo;
public AudioClip soundOtruth;
public AudioClip soundNewGoal;
public AudioClip soundButton;
private AudioClip soundToPlay;

public GUISkin Skin;




public static int bots=0;
public static int uplinks=0;
public static int planes=0;

public static int progress=0;

public void Start()
{
// Other scripts check for timeScale of exactly 1 before moving, so the scene stays frozen during
// the briefing.
Time.timeScale = 0.0001f;

audio.PlayOneShot(soundOtruth);

GUI_Game.dialogOpen=true;
}


public void Update()
{

if (messageNumb==1)
	{
	charaName="Colonel O'Truth";
	message="Alright, Pepper. Here is your mission: to blow up the Brickster's air forces, and then capture the command posts on the ground.";
	soundToPlay=soundPepper;
}

if (messageNumb==2)
	{
	charaName="Pepper Roni";
	message="Alright, but how do I fly the plane?";
	soundToPlay=soundInfo;
}

if (messageNumb==3)
	{
	charaName="The Infomaniac";
	message="Press the space bar to accelerate. Use the W, S, A, D, Q, and E keys to manuver the plane.";
	soundToPlay=soundButton;
}


// Message 4 sets no charaName, so it keeps the previous speaker's name.
if (messageNumb==4)
	{
	message="Use the left mouse button to fire lasers, and the right mouse button to fire torpedoes. The G key activates shields, but you cannot use weapons while they are up.";
	soundToPlay=soundPepper;
}


if (messageNumb==5)
	{
	charaName="Pepper Roni";
	message="Alright, I don't know why you're acting like this is a video game...";
	soundToPlay=soundNewGoal;
}


if (messageNumb==6)
	{
	charaName="LEGO Island 3";
	message="NEW GOAL: Defeat the Brickster's forces!";
	soundToPlay=soundButton;
}

}



public void OnGUI() {

// GUI BELOW

   if (showGui==false)
   return;


if( GUI_Game.dialogBox("Small", message, charaName, "[Continue]", Skin) )
{
messageNumb+=1;
// Plays the sound picked for the message just closed, together with the button click.
audio.PlayOneShot(soundToPlay);
audio.PlayOneShot(soundButton);

// After the sixth click, messageNumb is 7, which ends the briefing and gives control to the
// player.
if (messageNumb==7)
{
Time.timeScale = 1;
showGui=false;
GUI_Game.dialogOpen=false;
}

}

}

}
