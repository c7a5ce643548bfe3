/*
 * Plays the Brickster's defeat dialogue once Die is called. Time is slowed and two lines are
 * shown. After the second Continue, shardEvents restores time, reveals the shard two seconds
 * later, destroys the enemy group and clears the combat flag.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class cityHallBrickster : MonoBehaviour 
{
	private bool showGui = false;
	public GameObject shard;
	public GameObject enemies;
	private string message = string.Empty;
	private int messageNumb = 0;
	public AudioClip soundBxster;
	public AudioClip soundButton;
	public AudioClip soundHuzzah;
	public GUISkin Skin;
	
	public void Die () // called externally
	{
		showGui = true;
		audio.PlayOneShot(soundBxster);
		Time.timeScale = 0.0001f;
		GUI_Game.dialogOpen = true;
	}
	
	public void Update () 
	{
		if(messageNumb == 0)
			message = "ARGH! The pizza burns! The pizza burns!";
		
		if(messageNumb == 1)
			message = "Fine, have your shard, Pepper. But you have not seen the last of me!";
	}
	
	public void OnGUI () 
	{
		if(!showGui) return;
		
		if(GUI_Game.dialogBox("Small", message, "The Brickster", "[Continue]", Skin))
		{
			audio.PlayOneShot(soundButton);
			messageNumb++;
			// The counter reaches 2 only on the press that dismisses the second line, so the
			// coroutine is started on that press alone; later presses move the counter past 2.
			if(messageNumb == 2) StartCoroutine(this.shardEvents());
		}
	}
	
	public IEnumerator shardEvents()
	{
		Time.timeScale = 1;
		showGui = false;
		GUI_Game.dialogOpen = false;
		audio.PlayOneShot(soundHuzzah);
		// WaitForSeconds counts scaled time, so timeScale is restored to 1 before this wait; at
		// 0.0001 the two seconds would take vastly longer in real time.
		yield return new WaitForSeconds(2);
		shard.active = true;
		shard.SetActiveRecursively(true);
		Destroy(enemies);
		GUI_Game.combat = false;
	}
}
