/*
 * Offers a pickup. When the player is within activateDist and presses Fire3, it stores itemToGive
 * in a free GUI_Game slot and, unless global, raises the current character's health, capped at
 * 100, then destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class itemPickup : MonoBehaviour
{
	public int healthToGive = 0;
	public int energyToGive = 0;
	public bool @global = false;
	public string itemToGive = "";
	public int studsToGive = 0;
	public bool destroy = true;
	public int activateDist = 15;
	public string type = "Pickup";
	public string nameItem = "";
	public AudioClip soundGive;
	public AudioClip soundNo;

	private Transform chara;
	private bool inRange = false;

	public void Start ()
	{
		var find = GameObject.FindWithTag("Player");
		chara = find.transform;
	}

	public void Update ()
	{
		// A type of Collide skips the range check, so inRange stays false and Fire3 does nothing
		// here.
		if(type != "Collide")
		{
			if(Vector3.Distance(transform.position, chara.position) < activateDist)
			{
				inRange = true;
				if(itemToGive != "")
				{
					GUI_Game.gui_tooltip = itemToGive;
				}
				else
				{
					GUI_Game.gui_tooltip = nameItem;
				}
			}
			else
			{
				inRange = false;
			}
		}
		
		if(inRange == true)
		{
			if(Input.GetButtonDown("Fire3"))
			{
				pickup();
			}
		}
	}


	public void pickup()
	{
		int item_pos;
		item_pos = GUI_Game.findEmptyItem();

		if(itemToGive != "" && item_pos != 47)
		{
			GUI_Game.items[item_pos] = itemToGive;
		}
		if(!@global)
		{
			float healthDif = 100-healthToGive;
			// With healthToGive 30, a health of 60 becomes 90, but a health of 80 exceeds 70 and
			// is set to 100.
			if(healthDif >= GUI_Game.charHealth[GUI_Game.scn-1])
			{
				GUI_Game.charHealth[GUI_Game.scn-1] = GUI_Game.charHealth[GUI_Game.scn-1] + healthToGive;
			}
			else
			{
				GUI_Game.charHealth[GUI_Game.scn-1] = 100;
			}
		}
		// If an item is owed but findEmptyItem returned 47, the object is kept.
		if(destroy && (itemToGive == "" || item_pos != 47))
		{
			Destroy(gameObject);
		}
	}
}
