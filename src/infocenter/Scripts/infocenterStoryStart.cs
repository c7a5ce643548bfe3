/*
 * Shows a two-step opening note while time is slowed. OnGUI advances the counter on Continue. At
 * 2, onContinue swaps in the goal text; at 3, it hides the box and restores time.
 */
using UnityEngine;

[System.Serializable]
public class infocenterStoryStart : MonoBehaviour 
{
	private bool showGui = true;
	private int messageNumb = 1;
	/// <summary>
	/// The field's starting value is the first message shown, before any Continue press.
	/// </summary>
	private string message = "Uh oh! The BricksterBots have the Infomaniac! Better defeat them!";
	public AudioClip soundButton;
	public AudioClip soundNewGoal;	
	public GUISkin Skin;
	
	public void Start () 
	{
		Time.timeScale = 0.0001f;
	}
	
	public void onContinue()
	{
		if(messageNumb == 2)
		{
			audio.PlayOneShot(soundNewGoal);
			message = "NEW GOAL: Defeat the BricksterBots!";
		}
		
		if(messageNumb == 3)
		{
			showGui = false;
			Time.timeScale = 1;
		}
	}
	
	public void OnGUI ()
	{
		if(showGui == false) return;	
		
		if(GUI_Game.dialogBox("Small", message, "LEGO Island 3", "[Continue]", Skin))
		{
			messageNumb = messageNumb + 1;
			onContinue();
		}
	}
}
