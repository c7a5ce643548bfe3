/*
 * Lets the player trigger an explosive rig. While the player is within distance units, the tooltip
 * names the rig, and pressing Fire3 starts blowUp, which waits waitTime seconds, enables rig and
 * plays boom.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class dynamite : MonoBehaviour
{
	public int waitTime = 0;
	private Transform chara;
	public AudioClip boom;
	public GameObject rig;
	public int distance = 15;
	
	private bool inRange = false;
	private bool activated = false;
	
	public void Start ()
	{
		var find = GameObject.FindWithTag("Player");
		chara = find.transform;
	}
	
	public void Update ()
	{
		if(Vector3.Distance(chara.position, transform.position) < distance)
		{
			inRange = true;
			if(activated == false)
			{
				GUI_Game.gui_tooltip = "Explosive Rig";
			}
		}
		else
		{
			inRange = false;
		}
		
		if(inRange == true)
		{
			if(Input.GetButtonDown("Fire3") && activated == false)
			{
				StartCoroutine (blowUp());
			}
		}
	}
	
	public IEnumerator blowUp ()
	{
		if(waitTime != 0)
		{
			GUI_Game.gui_tooltip = "Explosion in " + waitTime + " seconds.";
		}
		else
		{
			GUI_Game.gui_tooltip = "BOOOOOMMMMM!!!";
		}
		// activated is set before the wait, so pressing Fire3 during the countdown starts no
		// second coroutine; a waitTime of 0 shows the immediate message instead.
		activated = true;
		yield return new WaitForSeconds (waitTime);
		rig.active = true;
		if(boom)
		{
			audio.PlayOneShot(boom);
		}
	}
}
