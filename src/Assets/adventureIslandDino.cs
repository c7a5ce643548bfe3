/*
 * Drives a fire-breathing enemy that spawns a fireball every few seconds and roars at random
 * intervals. Both loops run for as long as the object exists.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class adventureIslandDino : MonoBehaviour
{
	private Transform chara;
	public GameObject fireball;

	private int interval = 5;
	public AudioClip soundFire;
	public AudioClip soundRoar;

	public IEnumerator Start ()
	{
		GameObject player = GameObject.FindWithTag("Player");
		chara = player.transform;
		// Random.Range(-1, 2) on ints gives -1, 0 or 1, so each instance fires every 4, 5 or 6
		// seconds.
		interval = interval + Random.Range(-1, 2);
		yield return new WaitForSeconds(2);
		// Firing starts 2 s after spawn and roaring 2 s after that.
		StartCoroutine(fire());
		yield return new WaitForSeconds(2);
		StartCoroutine(roar());
	}

	public IEnumerator roar ()
	{
		while(true)
		{
			audio.PlayOneShot(soundRoar);
			// The upper bound is exclusive, so the pause is 3 to 6 whole seconds.
			int rndTime = Random.Range(3,7);
			yield return new WaitForSeconds(rndTime);
		}
	}

	public IEnumerator fire ()
	{
		while(true)
		{
			Vector3 modifier = new Vector3(0,15,-20);
			Instantiate(fireball, transform.position+modifier, new Quaternion(0,0,0,0));
			audio.PlayOneShot(soundFire);
			yield return new WaitForSeconds(interval);
		}
	}
}
