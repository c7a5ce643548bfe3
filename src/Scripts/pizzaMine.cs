/*
 * Runs a timed mine. Start finds the root object named after the mine plus Warning Light and shows
 * it red while arming for five seconds. It then blinks the light and explodes after timer more
 * seconds, unless the player touched it first. Contact while armed explodes the mine and subtracts
 * damageToPlayer from the current character's health, floored at 0.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class pizzaMine : MonoBehaviour
{
	public int damageToEnemy = 5;
	public int damageToPlayer = 50;
	public int timer = 60;
	public AudioClip soundBoom;
	public GameObject explosion;

	private GameObject warningLight;
	private bool bombActive = false;
	private bool didGoOff = false;

	public IEnumerator Start () {
		string name = gameObject.name;
		warningLight = GameObject.Find("/" + name + "Warning Light");
		warningLight.renderer.material.color = Color.red;
		yield return new WaitForSeconds(5);
		bombActive = true;
		StartCoroutine(colorful());
		yield return new WaitForSeconds(timer);
		if(didGoOff == false)
		{
			StartCoroutine(boom());
		}
	}

	public IEnumerator colorful () {
		var x = 1;
		while (timer != 0) {
			if(x == 1)
			{
				warningLight.renderer.material.color = new Color(0, 0.5f, 0, 1);
			}
			else
			{
				warningLight.renderer.material.color = Color.green;
			}
			// x alternates between 1 and -1, swapping dark and bright green every half second.
			x *= -1;
			yield return new WaitForSeconds(0.5f);
		}
	}

	public void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "Player" && bombActive == true) 
		{
			StartCoroutine(boom());
			GUI_Game.charHealth[GUI_Game.scn-1] = GUI_Game.charHealth[GUI_Game.scn-1] - damageToPlayer;
			if(GUI_Game.charHealth[GUI_Game.scn-1] <= 0)
			{
				GUI_Game.charHealth[GUI_Game.scn-1] = 0;
			}
		}
	}

	public IEnumerator boom ()
	{
		// Clearing bombActive stops repeated contact damage, and didGoOff stops the timer from
		// exploding the mine again; the object is destroyed five seconds later.
		didGoOff = true;
		bombActive = false;
		explosion.active = true;
		audio.PlayOneShot(soundBoom);
		yield return new WaitForSeconds(5);
		Destroy(gameObject);
	}
}
