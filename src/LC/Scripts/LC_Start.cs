/*
 * Runs the opening dialogue of the city level. Time is nearly frozen while four messages are
 * shown, and each Continue press advances the counter. At the fifth step the dialog is hidden and
 * time is restored. Separately, the current character's health is set to zero on any frame the
 * player is below height 3.
 */
using UnityEngine;

[System.Serializable]
public class LC_Start : MonoBehaviour 
{
	public Transform chara;
	private bool showGui = true;
	private int messageNumb = 1;
	private string message = string.Empty;
	public AudioClip soundButton;
	public AudioClip soundNewGoal;	
	public GUISkin Skin;
	
	public static int LC_hexagonBBots = 0;
	public static int legoCityProgress = 0;
	
	public void Start () 
	{
		messageNumb = 1;
		// Slows the world nearly to a halt until guiCtrl sets the scale back to 1 when the counter
		// reaches 5.
		Time.timeScale = 0.001f;
		GUI_Game.dialogOpen = true;
		// scn is treated as one-based here, so scn 1 maps to charHealth[0].
		GUI_Game.charHealth[(GUI_Game.scn - 1)] = 100;
	}
	
	public void Update () 
	{
		if(messageNumb == 1)
			message = "The city looks deserted. What happened here? Did the Brickster strike?" ;
		
		if(messageNumb == 2)
			message = "Maybe you should walk around a bit... see what's going on. Maybe find some survivors?";
		
		if(messageNumb == 3)
			message = "NEW GOAL: Find the survivors!";
		
		if(messageNumb == 4)
			message = "TIP: Don't go onto the water! It's very cold, you will freeze to death!";
		
		// Step 5 hides the dialog from Update as well; guiCtrl has already restored time on the
		// same press.
		if(messageNumb == 5)
			showGui = false;
		
		// don't fall in the water... DIE!
		if(chara.position.y < 3)
		{
			// Health is written as zero on every frame the player stays below y 3.
			GUI_Game.charHealth[(GUI_Game.scn - 1)] = 0;
		}
	}

	public void OnGUI ()
	{
		if(showGui) guiCtrl();
	}
		
	public void guiCtrl()
	{
		if(GUI_Game.dialogBox("Small", message, "LEGO Island 3", "[Continue]", Skin))
		{
			messageNumb = messageNumb + 1;
			audio.PlayOneShot(soundButton);
			
			if(messageNumb == 5)
			{
				audio.PlayOneShot(soundNewGoal);
				GUI_Game.dialogOpen = false;
				Time.timeScale = 1;	
			}
		}
	}
}
