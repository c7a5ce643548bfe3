/*
 * Drives one enemy cannon. Once awaken is called, findAim rescans playerCannons every 5 seconds
 * for objects still named "Player Cannon", keeps the last match as its target with a fresh random
 * aim offset of -2 to 2 per axis, and starts fireLoop if it is not already firing. Update keeps
 * the cannon turned toward that point. A hit from "Cannonball Player" runs die, which stops both
 * loops and, 5 seconds later, lowers pirateBayBossCtrl.enemyCannons and destroys the cannon.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class pirateBayBossCannonEmen : MonoBehaviour
{
	public GameObject[] playerCannons;
	public GameObject explosion;
	public GameObject dummy;
	public GameObject cannonball;
	private int index = 0;
	private Vector3 aimCompensate;
	private bool isEnabled = false;
	private bool isDead = false;
	private bool targetFound = false;
	private bool firing = false;
	private int interval = 0;
	public AudioClip soundFire;
	public AudioClip soundBoom;
	
	public void Start()
	{
		// Integer Random.Range excludes its upper bound, so shots are spaced 2 to 9 seconds apart.
		interval = Random.Range(2, 10);
	}
	
	public void awaken()
	{
		isEnabled = true;
		StartCoroutine(findAim());
	}
	
	public IEnumerator findAim()
	{
		while(!isDead)
		{
			targetFound = false;
			aimCompensate = new Vector3(Random.Range(-2, 3), Random.Range(-2, 3), Random.Range(-2, 3));
			
			for(int i = 0; i < playerCannons.Length; i++)
			{
				if(playerCannons[i].name == "Player Cannon")
				{
					targetFound = true;
					if(!firing)
						StartCoroutine(fireLoop(i));
					index = i;
				}
			}
			
			yield return new WaitForSeconds(5);
		}
	}
	
	public void Update()
	{
		if(!targetFound)
		{
			return;
		}
		
		transform.LookAt(playerCannons[index].transform.position + aimCompensate);
	}
	
	public IEnumerator fireLoop(object idx)
	{
		firing = true;
		while(targetFound)
		{
			// The integer range is 1 to 9, so each interval has a one-in-nine chance to fire.
			if(Random.Range(1, 10) == 4)
			{
				GameObject shoot = Instantiate(cannonball, transform.position, transform.rotation) as GameObject;
				shoot.rigidbody.velocity = 150 * transform.forward;
				shoot.name = "Cannonball Enemy";
				audio.PlayOneShot(soundFire);
			}
			
			yield return new WaitForSeconds(interval);
		}
		firing = false;
	}
	
	public void OnCollisionEnter(Collision col)
	{
		if(!isDead && col.gameObject.name == "Cannonball Player")
		{
			StartCoroutine(die());
		}
	}
	
	public IEnumerator die()
	{
		isDead = true;
		targetFound = false;
		Instantiate(explosion, transform.position, transform.rotation);
		Instantiate(dummy, transform.position, transform.rotation);
		audio.PlayOneShot(soundBoom);
		yield return new WaitForSeconds(5);
		pirateBayBossCtrl.enemyCannons--;
		Destroy(gameObject);
	}
}
