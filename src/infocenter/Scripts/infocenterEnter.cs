/*
 * Within 40 units of the Information Center, Fire3 either runs GoInside, which loads the
 * Infocenter scene, or runs no, which plays a refusal sound and tooltip. The choice depends on
 * whether Level3Start.levelProgress equals 3.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class infocenterEnter : MonoBehaviour 
{
	public bool inRange = false;
	public Transform chara;
	public AudioClip soundNo;
	public AudioClip soundNewGoal;
	
	public void Update () 
	{
		if(Vector3.Distance(chara.position, transform.position) < 40)
		{
			if(!inRange) GUI_Game.gui_tooltip = "Information Center";	
			inRange = true;
		}
		
		// At exactly 40 units neither test matches, so inRange keeps its last value.
		if(Vector3.Distance(chara.position, transform.position) > 40)
			inRange = false;
		
		if(inRange && Input.GetButtonDown("Fire3"))
		{
			if(Level3Start.levelProgress == 3)
				SendMessage("GoInside", 0);
			else
				SendMessage("no", 0);
		}
	}
	
	public IEnumerator GoInside()
	{
		// Disabling stops Update from sending the message again during the 1.3-second wait.
		enabled = false;
		audio.PlayOneShot(soundNewGoal);
		yield return new WaitForSeconds(1.3f);
		Application.LoadLevel("Infocenter");
	}
	
	public void no()
	{
		audio.PlayOneShot(soundNo);
		GUI_Game.gui_tooltip = "It may not be a wise idea to go in yet...";
	}
}
