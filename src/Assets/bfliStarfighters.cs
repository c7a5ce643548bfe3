/*
 * Enemy fighter that circles on patrol until the player's airplane comes within
 * activationDistance, then chases it for good. While chasing, it fires laser bursts that cost
 * energy and damage the player, and it recharges energy over time. Missiles that hit it lower its
 * health through damage. On death it counts toward bfliStart.planes, and the seventh kill advances
 * the mission.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class bfliStarfighters : MonoBehaviour
{
private Transform chara;
public GameObject debris;
private bool inRange=false;
private bool amIActive=false;
public bool amIDead=false;
private int energy=100;

private bool trigger=false;
private int laser=1;

public bool enablePatrol=true;

public GameObject boom;
public int activationDistance=75;
public int speed=15;
public float health=25;
public int patrolSpeed=30;
public float patrolTurn=.1f;
public float turnSpeed=10;

public AudioClip soundLaser;
public AudioClip soundBoom;

public GameObject laser1;
public GameObject laser2;

public void Start()
 {
GameObject go = GameObject.Find("Player Airplane");
chara=go.transform;

// Random.Range with ints excludes the upper bound, so health ends up between 22 and 27 and speed
// between 12 and 15.
health=health + Random.Range(-3,3);
speed=speed + Random.Range(-3,1);

StartCoroutine(recharge());
}

/// <summary>
/// Regains 1 energy every half second, so refilling from empty takes 50 seconds.
/// </summary>
public IEnumerator recharge()
{
while(true)
 {
if (energy<100)
 energy+=1;
yield return new WaitForSeconds(.5f);
 }

}

public void Update()
{
if (amIDead==false)
{
moving();

// Activation is one way; amIActive is never cleared here, so the fighter keeps chasing even after
// the player moves away.
if(Vector3.Distance(chara.position, transform.position) < activationDistance && amIActive==false)
{
inRange=true;
amIActive=true;
}
}
}

public void moving()
{

var forward = Vector3.zero;

if (amIActive)
{
var rotation = Quaternion.LookRotation(chara.position - transform.position);
transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime * turnSpeed);

// Within 20 units the fighter stops moving forward but keeps turning to face the player.
if (Vector3.Distance(chara.position, transform.position)>20)
	forward = transform.TransformDirection (0,0,speed);
}

if (amIActive==false && enablePatrol==true)
{
// Turning toward its own right side each frame makes the patrol fly in a continuous circle.
var rotation2 = Quaternion.LookRotation(transform.TransformDirection(Vector3.right));
transform.rotation = Quaternion.Slerp (transform.rotation, rotation2, Time.deltaTime * patrolTurn);
forward=transform.TransformDirection (0,0,patrolSpeed);
}


transform.localPosition = transform.localPosition + forward * Time.deltaTime;


// This gives values 1 to 3, so a burst starts on about one frame in three, and only when energy is
// full and no burst is already running.
var doFire=Random.Range(1,4);

if (amIActive && energy==100 && trigger==false && doFire==2)
StartCoroutine(fireLasers());


}

public IEnumerator Die()
{

GameObject.Instantiate(debris, transform.position, transform.rotation);


bfliStart.planes+=1;
audio.PlayOneShot(soundBoom);

// The seventh kill sets progress to 1, clears the player to land and plays the carrier's
// animation.
if (bfliStart.planes==7)
{
bfliStart.progress=1;
bfliAirplane.clearForLanding=true;
GameObject uss = GameObject.Find("uss arlington");
uss.animation.Play();
}



yield return new WaitForSeconds(3);
Destroy(this.gameObject);
}

public IEnumerator fireLasers()
{

trigger=true;
// Each shot costs 2 energy every 0.1 seconds, so a full tank allows at most 50 shots, about 5
// seconds. The burst stops early if the aim ray loses the player.
while(energy>0 && findAim()==true && amIDead==false)
{ 
energy-=2;

audio.PlayOneShot(soundLaser);

if (laser==1)
	{
laser1.active=true;
laser2.active=false;
// The player loses health only on every other shot, and only while their weapons are on.
if (bfliAirplane.weaponsOn)
 bfliAirplane.health-=1;
laser=2;
yield return new WaitForSeconds(0.1f);
	}
else if (laser==2)
	{
laser1.active=false;
laser2.active=true;
laser=1;
yield return new WaitForSeconds(0.1f);
	}
}
trigger=false;
laser1.active=false;
laser2.active=false;
}

public bool findAim()
{
if (amIActive==false)
 return false;


RaycastHit hit;
// Returns true only when a ray up to 250 units straight ahead hits the player's own transform.
if (Physics.Raycast(transform.position, transform.TransformDirection (Vector3.forward), out hit, 250) && hit.collider.transform==chara)
return true;
else
return false;
}

public void damage(bool byMissile)
{

if (byMissile)
{
var dmg=Random.Range(5,10);
health-=dmg;
print(health);
}else
{
health-=.20f;
print(health);
}

 // amIDead makes sure Die starts only once, even after more hits.
 if (health<=0 && amIDead==false)
 {
amIDead=true;
StartCoroutine(Die());
 }
}

public void OnCollisionEnter(Collision collision)
{

if (collision.gameObject.name=="Missile(Clone)") 
{ 

damage(true);
}

}
}
