/*
 * After a delay of wait tenths of a second (15 gives 1.5 s), spawns a gravity-free Pizza body
 * scaled to 55 every 0.3 seconds, sending it along the local right axis at 250 units per second.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class starshipFire : MonoBehaviour
{

public int wait;
public AudioClip soundFire;
public Rigidbody Pizza;

public starshipFire()
{
	wait = 0;
	return;
}

public IEnumerator Start ()
{
	yield return new WaitForSeconds(wait / 10.0f);
	StartCoroutine(auxUpdate());
}

public IEnumerator auxUpdate()
{
	Rigidbody orgPizza = Instantiate(Pizza, transform.position, transform.rotation) as Rigidbody;
	orgPizza.velocity = transform.right * 250;
	orgPizza.transform.localScale = new Vector3(55, 55, 55);
	orgPizza.rigidbody.useGravity = false;
	yield return new WaitForSeconds(0.3f);
	SendMessage("auxUpdate", 0);
}
public void Main ()
{
	return;
}

}
