/*
 * Plays the opening radio dialog of Castle Island as soon as the scene starts, and holds the
 * island's shared progress counters. Start pauses time and opens the dialog. Update fills in the
 * current line and applies a height limit to the player. OnGUI steps through the six lines before
 * setting the first goal.
 */
using UnityEngine;

[System.Serializable]
public class castleIslandStart : MonoBehaviour
{
	public Transform chara;
	private bool showGui = true;
	private int messageNumb = 1;
	private string message = string.Empty;
	private string charaName = string.Empty;
	public AudioClip soundButton;
	public AudioClip soundNewGoal;
	public AudioClip soundPepper;
	public AudioClip soundInfo;
	private string soundToPlay = string.Empty;
	public GUISkin Skin;
	
	/// <summary>
	/// Static, so the other Castle Island scripts read and advance the same story stage; 1 is the
	/// opening, and the prisoners scene waits for 3.
	/// </summary>
	public static int castleIslandProgress = 1;
	public static int frightKnightsDefeated = 0;

	public void Main()
	{
	}
	
	public void Start()
	{   
	showGui = true;
	GUI_Game.dialogOpen = true;
	Time.timeScale=0.0001f;
	audio.PlayOneShot(soundInfo);
	}
	
	public void Update()
	{
		if(messageNumb == 1)
		{
			charaName = "The Infomaniac";
			message = "Come in, Pepper! Can you hear me?";
			// Each line's soundToPlay voices the next speaker once Continue is pressed, because
			// OnGUI runs charaSound before the next Update refreshes it.
			soundToPlay = "Pepper";
		}
		if(messageNumb == 2)
		{
			charaName = "Pepper Roni";
			message = "Loud and clear, Infomaniac. I'm here on Castle Island in my knight outfit. What should I do?";
			soundToPlay = "Info";
		}
		if(messageNumb == 3)
		{
			charaName = "The Infomaniac";
			message = "Go to King Leo's Castle and ask him if there is anything wrong.";
			soundToPlay = "Pepper";
		}
		if(messageNumb == 4)
		{
			charaName = "Pepper Roni";
			message = "Okay! It's off to the castle!";
			soundToPlay = "New Goal";
		}
		if(messageNumb == 5)
		{
			charaName = "LEGO Island 3";
			message = "NEW GOAL: Go to the castle!";
			soundToPlay = "null";
		}
		if(messageNumb == 6)
		{
			charaName = "LEGO Island 3";
			message = "NOTE: The water is freezing! Stay out of it!";
			soundToPlay = "null";
		}
	
	// EXTRA
	    if (chara.position.y < 12)
	    {
       		GUI_Game.charHealth[GUI_Game.scn-1] = 0;
       	}
	}
	
	public void OnGUI() 
	{
	GUI.skin = Skin;
		if(showGui == true)
		{
		GUI.Box (new Rect (Screen.width / 2 - 130, Screen.height / 2 - 100, 260, 200), charaName);
		GUI.Label (new Rect (Screen.width / 2 - 120, Screen.height / 2 - 80, 240,170), message);
		if (GUI.Button (new Rect (Screen.width / 2 - 120, Screen.height / 2 + 70, 240, 20), "[Continue]"))
			{
			messageNumb++;
			audio.PlayOneShot(soundButton);
				SendMessage("charaSound");
			// Continuing from the sixth line closes the dialog; messageNumb goes back to 1, but
			// showGui stays false, so the dialog does not reopen.
			if (messageNumb == 7)
			{
			showGui = false;
			Time.timeScale=1;
			GUI_Game.dialogOpen =false;
			messageNumb = 1;
			GUI_Game.goal1 = "- Go to King Leo's Castle!";
			}
			}
		}
	}
	
	public void charaSound()
	{
		if(soundToPlay == "Pepper")
			audio.PlayOneShot(soundPepper);
		if(soundToPlay == "Info")
			audio.PlayOneShot(soundInfo);
		if(soundToPlay == "New Goal")
			audio.PlayOneShot(soundNewGoal);
	}
}
