using System;
using UnityEngine;

[Serializable]
public class pirateBayTiki : MonoBehaviour
{
	// Private Stuff
	private Transform chara;
	private bool inRange;
	private bool isFinding;
	
	// Public Stuff
	public AudioClip soundNewGoal; //your sound when new goal announced
	public AudioClip soundFound; //your sounds when treasure hunting
	public AudioClip soundNo; //your "no-can-do" sound

	public pirateBayTiki()
	{
		inRange = false;
		isFinding = false;
	}

	public virtual void Start()
	{
		chara = GameObject.FindWithTag("Player").transform;
	}

	public virtual void Update()
	{
		//if player is close
		if (Vector3.Distance(transform.position,chara.position) < 15)
		{
			//display message if i wasn't close last frame
			if (!inRange)
			{
				GUI_Game.gui_tooltip = "Islander Statue Part";
			}
			inRange = true;
		}
		else
		{
			inRange = false;
		}
		// isFinding blocks further presses during the 3 s wait in find(), so a part is counted
		// only once.
		if (inRange && Input.GetButtonDown("Fire3") && !isFinding)
		{
			// The action is refused while the skateboard is out or GUI_Game.occupied is set.
			// isFinding stays false, so the player can try again.
			if (GUI_Game.skateboardOut || GUI_Game.occupied)
			{
				//play sound
				audio.PlayOneShot(soundNo);
				GUI_Game.gui_tooltip = "You cannot do this right now.";
			}
			else
			{
				isFinding = true;
				StartCoroutine(find());
			}
		}
	}

	/// <summary>
	/// The part is counted at once and removed after the wait. The 3 s wait runs on scaled time, so
	/// a lowered Time.timeScale lengthens it. Progress moves to 8 only when the shared count is
	/// exactly 10.
	/// </summary>
	public virtual System.Collections.IEnumerator find()
	{
		//play sound
		audio.PlayOneShot(soundFound);
		//increase statue parts
		pirateBayStart.tikiParts = pirateBayStart.tikiParts + 1;
		//increase goal counter
		GUI_Game.goal1 = "- Find the statue parts: " + pirateBayStart.tikiParts + "/10";
		//wait
		yield return new WaitForSeconds(3);
		//if we've got all 10 statue parts
		if (pirateBayStart.tikiParts == 10)
		{
			//progress the story
			pirateBayStart.pirateBayProgress = 8;
			//play sound
			audio.PlayOneShot(soundNewGoal);
			//display new goal
			GUI_Game.goal1 = "- Talk to King Kahunka!";
		}
		//destroy the statue part collectible:
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
