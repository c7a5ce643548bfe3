using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public class sandyBayBossCannon : MonoBehaviour
{
	// Public Stuff
	public Transform chara; //point this at your player character to detect the player when the player is near it.
	public GameObject superPizza; //drop your "super pizza" (see the "Giant LEGO Pizza" Gizmo) inside this slot to have it shoot!
	public AudioClip soundFire;
	public MeshRenderer bodyColor;
	// Private Stuff
	private bool inRange;
	private bool usedUp;
	private int countdown;

	public sandyBayBossCannon()
	{
		inRange = false;
		usedUp = false;
		countdown = 0;
	}

	public virtual void Update()
	{
		//if player is close
		if (Vector3.Distance(chara.position,transform.position) < 30)
		{
			inRange = true;
			//display tooltip:
			GUI_Game.gui_tooltip = "Pizza Cannon";
		}
		else
		{
			inRange = false;
		}
		//when im close and click
		if (inRange && Input.GetButtonDown("Fire3"))
		{
			if (!usedUp)
			{
				//clone a flying pizza
				GameObject clone = (GameObject)Instantiate(superPizza);
				//move it to the cannon firing position
				clone.transform.position = transform.position + new Vector3(0,17,15);
				//reset its Y rotation:
				Vector3 rot = clone.transform.eulerAngles;
				// Pitch is set to 270 and written back first. The angles are then read again, so
				// the yaw copied from the cannon lands on top of that pitch.
				rot.x = 270;
				clone.transform.eulerAngles = rot;
				rot = clone.transform.eulerAngles;
				rot.y = this.transform.eulerAngles.y;
				clone.transform.eulerAngles = rot;
				//resize it:
				clone.transform.localScale = clone.transform.localScale * 9;
				//throw it forward
				clone.rigidbody.velocity = transform.up * -100;
				clone.gameObject.name = "Giant Pizza";
				//play sound
				audio.PlayOneShot(soundFire);
				//wait
				usedUp = true;
				// One shot, then a reload. The body stays red until myCountdown turns it orange
				// again.
				countdown = 30;
				StartCoroutine(myCountdown());
				bodyColor.materials[0].color = Color.red;
			}
			else
			{
				//display "sorry" sign
				GUI_Game.gui_tooltip = "Out of ammo!";
			}
		}
	}

	public virtual System.Collections.IEnumerator myCountdown()
	{
		// The decrement comes before the first wait, so a countdown of 30 frees the cannon after
		// about 29 seconds.
		while (usedUp)
		{
			countdown = countdown - 1;
			if (countdown == 0)
			{
				bodyColor.materials[0].color = new Color(1,0.5f,0,1);
				usedUp = false;
				yield break;
			}
			yield return new WaitForSeconds(1);
		}
	}

	public virtual void Main()
	{
	}
}
