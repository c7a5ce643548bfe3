/*
 * A thrown projectile that nudges itself forward on spawn, reacts to what it hits, and can be
 * picked up by hovering the mouse over it. Hits on buildings, projectiles or terrain retag it
 * "Dead Projectile", which is the tag collect checks before hiding and removing it. Every
 * collision also schedules its own removal after 60 seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class pizzactrl : MonoBehaviour
{

public GameObject self;
public Transform chara;

public GameObject splode;
/// <summary>
/// Set only at the end of Start, so collisions before then skip all tag and sound handling.
/// </summary>
private bool amIActive;
private int howManyTimes;
private bool soundPlayed;
public string whatAmI;

public AudioClip pizza_hit;
public AudioClip pizza_collect;

public pizzactrl()
{
	amIActive = false;
	howManyTimes = 0;
	soundPlayed = false;
	whatAmI = "Pizza";
	return;
}
public void Start ()
{
	// Regular projectiles shift 5 units up and 4 forward in their own orientation; a "Giant Pizza"
	// shifts 8 forward only.
	if (whatAmI != "Giant Pizza")
	{
		Vector3 offset = base.transform.TransformDirection(0, 5f, 4);
		base.transform.localPosition = base.transform.localPosition + offset;
	}
	else
	{
		Vector3 offset = base.transform.TransformDirection(0f, 0, 8);
		base.transform.localPosition = base.transform.localPosition + offset;
	}
	amIActive = true;
	return;
}


public IEnumerator OnCollisionEnter(Collision collision)
{
	if (amIActive == true)
	{
		if (collision.gameObject.tag == "Building")
		{
			gameObject.tag = "Dead Projectile";
			gameObject.audio.PlayOneShot(pizza_hit);
		}
		if (collision.gameObject.tag == "Projectile")
		{
			gameObject.tag = "Dead Projectile";
		}
		if (collision.gameObject.tag == "Terrain")
		{
			howManyTimes++;
			gameObject.tag = "Dead Projectile";
			if (howManyTimes == 1)
			{
				gameObject.audio.PlayOneShot(pizza_hit);
			}
			if (whatAmI == "Hotsy Totsy" && howManyTimes == 3)
			{
				gameObject.particleEmitter.emit = false;
			}
		}
		if (collision.gameObject.name == "Spider Boss")
		{
			yield return new WaitForSeconds(0.1f);
			Destroy(gameObject);
		}
	}
	yield return new WaitForSeconds(60);
	Destroy(gameObject);
}


public IEnumerator collect()
{
	if (gameObject.tag == "Dead Projectile")
	{
		renderer.enabled = false;
		// OnMouseOver fires every frame while hovered, so this flag limits the pickup sound to one
		// play.
		if (soundPlayed == false)
		{
			audio.PlayOneShot(pizza_collect);
			soundPlayed = true;
		}
		if (whatAmI == "Pizza")
			{GUI_Game.gui_tooltip = "You just picked up one of your pizzas!";}
		if (whatAmI == "Spike")
			{GUI_Game.gui_tooltip = "You just picked up one of your Ninja Spikes!";}
		yield return new WaitForSeconds(1.2f);
		Destroy(gameObject);
	}
}


public void OnMouseOver ()
{
	SendMessage("collect", 0);
	return;
}


public void Main ()
{
	return;
}

}
