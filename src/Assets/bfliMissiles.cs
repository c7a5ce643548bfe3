/*
 * Missile that locks onto the nearest Enemy Fighter at launch and steers toward it for 10 seconds.
 * After that it turns on gravity and drops the lock, and it self-destructs 20 seconds later.
 * Hitting terrain, a building or an enemy fighter also runs blowUp, which renames the missile,
 * plays the blast and destroys it after 3 seconds.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class bfliMissiles : MonoBehaviour
{
private Transform target;
public GameObject boom;
public int speed=20;
public AudioClip soundBoom;

private bool enableLock=false;

public IEnumerator Start()
{
boom.active=false;
GameObject closest=findTarget();
// With no enemy present, the missile flies straight with no lock.
enableLock=closest!=null;
if (enableLock)
	target=closest.transform;
yield return new WaitForSeconds(10);
rigidbody.useGravity=true;
enableLock=false;
yield return new WaitForSeconds(20);
StartCoroutine(blowUp());

}

public GameObject findTarget ()
{
GameObject[] enemies;
enemies = GameObject.FindGameObjectsWithTag("Enemy Fighter");  

GameObject closest = null;
float distance = Mathf.Infinity;
var pos = transform.position;

foreach (GameObject go in enemies)
  {
	var diff = go.transform.position - pos;
	var curDistance = diff.sqrMagnitude;
	if (curDistance < distance) 
	{
		closest = go;
		distance = curDistance;
	}
  }
return closest;
}


public void Update()
{
if (enableLock && target)
{
var rotation2 = Quaternion.LookRotation(target.position - transform.position);
// This turn rate is ten times the jets', so the missile tracks tightly.
transform.rotation = Quaternion.Slerp (transform.rotation, rotation2, Time.deltaTime * 10);
}

}

public IEnumerator blowUp()
{
// Renaming stops bfliStarfighters from counting this as a hit, because it only matches the name
// Missile(Clone).
gameObject.name="Missile Dead";

audio.PlayOneShot(soundBoom);

yield return new WaitForSeconds(3);

Destroy(this.gameObject);
}


public IEnumerator OnCollisionEnter(Collision collision) {


if (collision.gameObject.tag=="Terrain")
	StartCoroutine(blowUp());
if (collision.gameObject.tag=="Building")
	StartCoroutine(blowUp());
if (collision.gameObject.tag=="Enemy Fighter")
 {
  // Waiting one frame leaves the name unchanged while the fighter's own OnCollisionEnter runs, so
  // the hit still deals damage.
  yield return null;
	StartCoroutine(blowUp());	
 }


}
}
