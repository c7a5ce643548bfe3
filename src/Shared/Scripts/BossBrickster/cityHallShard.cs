/*
 * Lets the player collect the shard with Fire3 within 15 units. The script disables itself, adds
 * one to total progress, marks the city done and loads the island scene three seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class cityHallShard : MonoBehaviour 
{
	private bool inRange = false;
	public Transform chara;
	public AudioClip soundNewGoal;
	
	public void Update () 
	{
		if(Vector3.Distance(chara.position, transform.position) < 15)
		{
			if(!inRange) GUI_Game.gui_tooltip = "Power Brick Shard";
			inRange = true;
		}
		else
			inRange = false;	
		
		if(inRange == true && Input.GetButtonDown("Fire3"))
		{
			StartCoroutine(this.collectShard());
		}
	}
	
	public IEnumerator collectShard()
	{
		// Disabling here keeps Update from starting the coroutine again, so totalProgress is
		// incremented once per pickup.
		enabled = false;
		audio.PlayOneShot(soundNewGoal);
		GUI_Game.totalProgress++;
		GUI_Game.legoCity = 1;
		yield return new WaitForSeconds(3);
		Application.LoadLevel("USS LEGO Island");
	}
}
