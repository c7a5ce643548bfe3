using UnityEngine;
using System.Collections;

[System.Serializable]
public class legoCityHideoutDoor : MonoBehaviour
{
	//Declarations
	private bool inRange;
	private bool isOpened;
	//Transforms
	private Transform chara;
	//Audio
	public AudioClip soundOpen;
	public AudioClip soundYay;
	//GameObjects
	public GameObject lunaRom;

	// Use this for initialization
	public void Start ()
	{
		//Disable LunaRom
		lunaRom.active = false;
		// Luna stays hidden until the door is opened.
		lunaRom.SetActiveRecursively(false);
		
		//Find
		GameObject go = GameObject.FindWithTag("Player");
		//Transform
		chara = go.transform;
	}
	
	// Update is called once per frame
	public void Update ()
	{
		//Return nothing if opened already
		if (isOpened == true) return;
		
		//Show tooltip if player is close to the door
		if (Vector3.Distance(chara.position, this.transform.position) < 10)
		{
			// The tooltip is set only on the frame the player enters range, not every frame.
			if (inRange == false)
			{
				GUI_Game.gui_tooltip = "Door";
			}
			inRange = true;
		}
		else
		{
			inRange = false;
		}
		
		//If player in range and hits the action key
		//run openSesame()
		if (inRange == true)
		{
			if ( Input.GetButtonDown ("Fire3") )
			{
				// openSesame sets isOpened before its first yield, so Update returns early from
				// the next frame on. The coroutine cannot start twice.
				StartCoroutine( openSesame() );
			}
		}
	}
	
	public IEnumerator openSesame ()
	{
		//Set opened
		isOpened = true;
		
		//Show Luna
		lunaRom.active = true;
		lunaRom.SetActiveRecursively(true);
		this.audio.PlayOneShot (soundYay);
		yield return new WaitForSeconds(1.3f);
		
		//Open
		this.audio.PlayOneShot (soundOpen);
		this.animation.Play ("hideoutOpen");
		// The door is destroyed after a total wait of 9.3 scaled seconds (1.3 + 3 + 5).
		yield return new WaitForSeconds(3);
		
		//Goal
		GUI_Game.goal1 = "- Talk to Luna!";
				
		//Remove later
		yield return new WaitForSeconds(5);
		Destroy (this.gameObject);
	}
}
