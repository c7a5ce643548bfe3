/*
 * Drives the Vladek confrontation. A repeating auxUpdate, started from Main, waits for
 * castleIslandProgress 6 to open the first dialog and for health to reach 0 to open the second.
 * Update chooses the line and voice clip from dialogNumb and messageNumb. OnGUI shows the castle
 * integrity bar and advances the dialog. Closing the first dialog sets progress 8, and closing the
 * second marks the island done.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class castleIslandVladek : MonoBehaviour
{
/// <summary>
/// Castle integrity, static so other scripts can lower it; the bar shows it in tens of percent.
/// </summary>
public static int health = 10;
private bool showGui = false;
private bool showDialog = false;
/// <summary>
/// 1 is the arrival dialog, 2 the defeat dialog.
/// </summary>
private int dialogNumb = 1;
private int messageNumb = 1;
private string message = string.Empty;
private string charaName = string.Empty;
private AudioClip soundToPlay;
public AudioClip soundPepper;
public AudioClip soundVladek;
public AudioClip soundButton;
public AudioClip soundNewGoal;
    public GUISkin Skin;
    
	public IEnumerator auxUpdate()
	{
		// Only exactly 0 switches to the defeat dialog, and yield break ends the loop, so it opens
		// once.
		if(health == 0)
		{
			Time.timeScale=0.0001f;
   	 		GUI_Game.dialogOpen = true;
			showDialog=true;
			dialogNumb = 2;
			messageNumb = 1;
			yield break;
		}
		
		if(castleIslandStart.castleIslandProgress == 6)
		{
		yield return new WaitForSeconds (0.25f);
		Time.timeScale=0.0001f;
   	 	GUI_Game.dialogOpen = true;
		audio.PlayOneShot(soundVladek);
		showDialog=true;
		// Moving past 6 keeps the intro dialog from reopening on later ticks.
		castleIslandStart.castleIslandProgress = 7;
	}
		yield return new WaitForSeconds (0.25f);
		SendMessage("auxUpdate");
	}
	
	public void Update ()
	{
		if(dialogNumb == 1)
		{
			if(messageNumb == 1)
			{
				charaName = "Vladek";
				message = "Curses! You must be Pepper, I suppose. How did you get here?";
				// Here soundToPlay holds the clip itself. It is played when leaving this line, so
				// it voices the next speaker.
				soundToPlay = soundPepper;
			}
			if(messageNumb == 2)
			{
				charaName = "Pepper Roni";
				message = "I don't know how myself!";
				soundToPlay = soundVladek;
			}
			if(messageNumb == 3)
			{
				charaName = "Vladek";
				message = "*yelling* Seal the castle! I don't want Pepper to get through!";
				soundToPlay = soundNewGoal;
			}
			if(messageNumb == 4)
			{
				charaName = "LEGO Island 3";
				message = "NEW GOAL: Destroy Vladek's castle by using the magic amplifiers!";
				soundToPlay = soundButton;
			}
		}
		
		if(dialogNumb == 2)
		{
			if(messageNumb == 1)
			{
				charaName = "LEGO Island 3";
				message = "*Vladek's castle collapses.*";
				soundToPlay = soundPepper;
			}
			if(messageNumb == 2)
			{
				charaName = "Pepper Roni";
				message = "Take that!";
				soundToPlay = soundVladek;
			}
			if(messageNumb == 3)
			{
				charaName = "Vladek";
				message = "Gr... fine! Have your power brick shard! I'll just go back to my own time.";
				soundToPlay = soundButton;
			}
			if(messageNumb == 4)
			{
				charaName = "LEGO Island 3";
				message = "*Vladek throws the Power Brick Shard at Pepper.*";
				soundToPlay = soundVladek;
			}
			if(messageNumb == 5)
			{
				charaName = "Vladek";
				message = "Klaatu Barada Nikto!";
				soundToPlay = soundButton;
			}
			if(messageNumb == 6)
			{
				charaName = "LEGO Island 3";
				message = "*Vladek dissapears, and Pepper finds himself back in the SS LEGO Island.*";
				soundToPlay = soundButton;
			}
		}
	}
	
public void OnGUI(){
GUI.skin = Skin;
int offSet = 0;

// Pushes the bar down 100 pixels while GUI_Game.combat is set.
if(GUI_Game.combat) offSet = offSet + 100;

// Appending "0%" to health turns 10 into "100%" and 7 into "70%".
if(showGui == true)
GUI.Box (new Rect (Screen.width / 2 - 100, 25 + offSet, 200, 20), "Vladek's Castle's Integrety: " +health+"0%");

if(showDialog==true)
{
if(GUI_Game.dialogBox("Small",message,charaName,"[Continue]",Skin))
{

			messageNumb++;
			audio.PlayOneShot(soundButton);
			audio.PlayOneShot(soundToPlay);
if(dialogNumb==1)
{
	// After the fourth line the intro closes, the integrity bar appears and messageNumb resets to
	// 1 for the defeat dialog.
	if(messageNumb==5)
	{
		Time.timeScale=1;
	    GUI_Game.dialogOpen =false;
	    GUI_Game.goal1 = "- Defeat Vladek!";
	    showDialog = false;
	    showGui = true;
	    messageNumb =1;
	    castleIslandStart.castleIslandProgress = 8;
	}
}
if(dialogNumb==2)
{
	if(messageNumb==7)
	{
		// After the sixth defeat line the island is marked complete and totalProgress goes up by
		// one; dialogOpen is left true here.
		GUI_Game.castleIsland = 1;
		Time.timeScale=1;
   	 	GUI_Game.dialogOpen = true;
   	 	GUI_Game.totalProgress ++;
	}
}
}
}
}

	public void Main()
	{
		StartCoroutine(auxUpdate());
	}
}
