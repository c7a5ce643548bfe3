/*
 * Loads the Basement scene three seconds after the player presses Fire3 within 15 units of the
 * elevator, but only once infocenterQuest1 has set didFinish.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class infocenterElevator : MonoBehaviour 
{
	private bool inRange = false;
	private Transform chara;
	public AudioClip soundNewGoal;
	
	public void Start () 
	{
		// The player is looked up by tag once, so a Player-tagged object must exist when this
		// Start runs.
		GameObject player  = GameObject.FindWithTag("Player");
		chara = player.transform;
	}
	
	public void Update () 
	{
		if(Vector3.Distance(chara.position, transform.position) < 15)
		{
			if(!inRange) GUI_Game.gui_tooltip = "Elevator";	
			inRange = true;
		}
		else
			inRange = false;
		
		if(inRange == true && Input.GetButtonDown("Fire3") && infocenterQuest1.didFinish == true)
		{
			StartCoroutine(this.goingDown());
		}
	}
	
	public IEnumerator goingDown()
	{
		// Disabling stops Update from restarting the descent during the wait.
		enabled = false;
		audio.PlayOneShot(soundNewGoal);
		yield return new WaitForSeconds(3);		
		Application.LoadLevel("Basement");
	}
	
}
