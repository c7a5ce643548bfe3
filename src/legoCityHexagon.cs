using UnityEngine;

[System.Serializable]
public class legoCityHexagon : MonoBehaviour
{
	//Declarations
	private string message = string.Empty;
	/// <summary>
	/// Values 1 to 9 select the line that Update shows. Reaching 10 ends the call.
	/// </summary>
	private int messageNumb = 1;
	private string charaName = string.Empty;
	private bool showGui = false;
	//Audio
	public AudioClip soundButton;
	public AudioClip soundNewGoal;
	public AudioClip soundRingtone;
	public AudioClip soundLuna;
	public AudioClip soundPepper;
	private AudioClip soundToPlay;
	//GUISkin
	public GUISkin Skin;

	//Ring the phone and open the dialog
	public void cityHall ()
	{
		this.audio.PlayOneShot(soundRingtone);
		GUI_Game.dialogOpen = true;
		// A time scale of 0.001 all but freezes gameplay while OnGUI keeps drawing the dialog. It
		// goes back to 1 once the last line is passed.
		Time.timeScale = 0.001f;
		showGui = true;
	}
	
	// Update is called once per frame
	public void Update ()
	{
		//Dialog here ->
		if (messageNumb == 1)
		{
			charaName = "LEGO Island 3";
			message = "*Your phone is ringing!*";
			soundToPlay = soundPepper;
		}
		if (messageNumb == 2)
		{
			charaName = "Pepper Roni";
			message = "Luna?";
			soundToPlay = soundLuna;
		}
		if (messageNumb == 3)
		{
			charaName = "Luna Rom (via phone)";
			message = "Pepper! Have you secured the Hexagon yet?";
			soundToPlay = soundPepper;
		}
		if (messageNumb == 4)
		{
			charaName = "Pepper Roni";
			message = "Yeah, I have. What's next?";
			soundToPlay = soundLuna;
		}
		if (messageNumb == 5)
		{
			charaName = "Luna Rom (via phone)";
			message = "The belly of the beast, Pepper. City Hall.";
			soundToPlay = soundButton;
		}
		if (messageNumb == 6)
		{
			charaName = "Luna Rom (via phone)";
			message = "Your mission, should you choose to accept it, is to go into the building and retrieve the Power Brick shard.";
			soundToPlay = soundPepper;
		}
		if (messageNumb == 7)
		{
			charaName = "Pepper Roni";
			message = "What about Mayor Sandy Beaches? You said she was in there too.";
			soundToPlay = soundLuna;
		}
		if (messageNumb == 8)
		{
			charaName = "Luna Rom";
			message = "Yeah, I guess you could rescue her too.";
			soundToPlay = soundNewGoal;
		}
		if (messageNumb == 9)
		{
			charaName = "LEGO Island 3";
			message = "NEW GOAL: Go to city hall!";
			soundToPlay = soundButton;
		}
	}
	
	public void OnGUI ()
	{
		//If boolean state is set to True, show dialog box.
		//If player presses button...
		if (showGui == true)
		{
			if ( GUI_Game.dialogBox ("Small", message, charaName, "[Continue]", Skin) )
			{
				//Play sound and move on
				this.audio.PlayOneShot (soundButton);
				this.audio.PlayOneShot (soundToPlay);
				messageNumb++;
				
				//and when done...
				if (messageNumb == 10)
				{
					//Set states, Return time stuff to normal, set goal, set guid number
					showGui = false;
					GUI_Game.dialogOpen = false;
					Time.timeScale = 1;
					GUI_Game.goal1 = "- Go to the City Hall!";
					//Change Guide number...
					LC_Start.legoCityProgress = 4;
				}
			}
		}
	}
}
