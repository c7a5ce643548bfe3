/*
 * Flies an allied jet around a loop of waypoints and, when an object tagged Enemy Fighter comes
 * within 250 units, turns toward it and fires alternating lasers that drain its health. The divert
 * flag acts as a cooldown: Start keeps it set for a random 10 to 24 seconds, and each engagement
 * keeps it set for 15 seconds (5 seconds of firing, then 10 more). While inRange is true,
 * fireLasers keeps shooting and Update steers at the current closest enemy instead of the
 * waypoints.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class bfliJetsAllies : MonoBehaviour
{


public Transform[] points;
public float speed;
public GameObject laser1;
public GameObject laser2;
public AudioClip soundLaser;

private bool inRange=false;
private int loco=0;
private int mod=-1;
private bool divert=true;

public IEnumerator Start()
{

divert=true;

yield return new WaitForSeconds(Random.Range(10,25));


divert=false;

}

public GameObject FindClosestEnemy () {

GameObject[] enemies;
enemies = GameObject.FindGameObjectsWithTag("Enemy Fighter");  

GameObject closest = null;
float distance = Mathf.Infinity;
var pos = transform.position;

foreach (GameObject go in enemies)
  {
	var diff = go.transform.position - pos;
	// Squared distances keep the same order as real distances, so the square root can be skipped.
	var curDistance = diff.sqrMagnitude;
	if (curDistance < distance) 
	{
		closest = go;
		distance = curDistance;
	}
  }
return closest;
}


private GameObject closestEnemy;

public void Update()
{
closestEnemy=FindClosestEnemy();


if (closestEnemy && Vector3.Distance(transform.position,closestEnemy.transform.position)<250 && inRange==false && divert==false)
{
	inRange=true;
	StartCoroutine(fiveSeconds());
	StartCoroutine(fireLasers());


	// Blocks a new engagement until fiveSeconds clears divert.
	divert=true;
}


if (inRange==false)
 {
// Within 5 units the jet moves on to the next waypoint; otherwise it turns toward the current one.
if (Vector3.Distance(transform.position,points[loco].position) <=5)
 loco=getNewPoint(loco);
 else
 {
var rotation = Quaternion.LookRotation(points[loco].position - transform.position);
transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime * 1);
}

}
else if (closestEnemy)
{
var rotation2 = Quaternion.LookRotation(closestEnemy.transform.position - transform.position);
transform.rotation = Quaternion.Slerp (transform.rotation, rotation2, Time.deltaTime * 1);
}

// Forward motion happens only at full time scale, so the jet stays put while bfliStart's intro
// dialog has time slowed.
if (Time.timeScale==1)
{
var forward = transform.TransformDirection (0,0,speed);
transform.localPosition = transform.localPosition + forward * Time.deltaTime;
}
}

public IEnumerator fiveSeconds()
{
yield return new WaitForSeconds(5);
inRange=false;
yield return new WaitForSeconds(10);
divert=false;

}

public IEnumerator fireLasers()
{
var idx=1;
// The target is fetched once, so the lasers keep hitting that fighter even if another one later
// becomes closer.
var component=closestEnemy.GetComponent<bfliStarfighters>();
while(inRange==true)
{ 
audio.PlayOneShot(soundLaser);
if (idx==1)
	{
laser1.active=true;
laser2.active=false;
idx=2;
component.health-=.10f;

yield return new WaitForSeconds(0.1f);
	}
else if (idx==2)
	{
laser1.active=false;
laser2.active=true;
idx=1;
yield return new WaitForSeconds(0.1f);
	}
}
laser1.active=false;
laser2.active=false;

}

/// <summary>
/// This wraps around the loop; with 4 points, index 3 goes back to 0.
/// </summary>
public int getNewPoint(int idx)
{
if (idx+1==points.Length)
 return 0;
else
 return idx+1;
}
}
