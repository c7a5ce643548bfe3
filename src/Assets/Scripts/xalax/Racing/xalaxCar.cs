/*
 * Runs a player car through a race. Start plays a countdown, then sets canMove and starts a loop
 * that estimates the speed shown on screen. FixedUpdate moves and turns the car from input only
 * while canMove is set, and Update fires the held powerup and starts turn sounds. Colliding with a
 * brick named by colour stores that powerup, and white bricks raise multiplier. Firing a powerup
 * picks its level from multiplier and resets both fields. OnGUI draws the countdown text and the
 * speed.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

[Serializable]
public class xalaxCar : MonoBehaviour {
	public float speed = 3;
	public int rotateSpeed = 25;
	public int health = 5;
	private string powerup = string.Empty;
	private int multiplier = 0;
	private int place = 10;
	private bool canMove = false;
	private bool shieldOn = false;
	private bool hasPowerup = false;
	private bool turning = false;
	private string startup = string.Empty;
	private int fauxVelocity = 0;
	private int clock = 0;
	private int[] lapTimes = new int[] { 0, 0, 0 };
	public AudioClip[] carSounds;
	public AudioClip[] greenSounds;
	public AudioClip[] redSounds;
	public AudioClip[] blueSounds;
	public AudioClip[] yellowSounds;
	public AudioClip[] soundStart;
	public AudioClip soundPickup;
	public GameObject[] points;
	public GameObject[] traps;
	public GameObject shield;
	public GameObject[] greenAdds;
	public GameObject[] projectiles;
	public GUISkin Skin;
	/// <summary>
	/// Reads soundStart[0] to soundStart[4], so that array needs at least five clips. The countdown
	/// text is cleared three seconds after "GO!!!!!!!".
	/// </summary>
	public IEnumerator Start() {
		GameObject cam = Camera.main.gameObject;
		audio.PlayOneShot(soundStart[0]);
		yield return new WaitForSeconds(1);
		for(int i=1;i<5;i++) {
			audio.PlayOneShot(soundStart[i]);
			if(i==1) startup = "Start Engines";
			if(i==2) startup = "Standby";
			if(i==3) startup = "Wait for it...";
			if(i==4) startup = "GO!!!!!!!";
			yield return new WaitForSeconds(1);
		}
		audio.Play();
		canMove = true;
		// The speed estimate loop starts only once the countdown has finished.
		StartCoroutine(findFauxVelocity());
		yield return new WaitForSeconds(3);
		startup = string.Empty;
	}
	public void FixedUpdate() {
		//if the car cant move, stop
		if(canMove==false) return;
		//read the controls
		float h = Input.GetAxisRaw("Horizontal");
		float v = Input.GetAxisRaw("Vertical");
		//move/rotate the car
		Vector3 vec = Vector3.zero;
		// Only the z axis is set, so the car moves straight forward or back. The raw axis is -1, 0
		// or 1, so the distance per second is at most speed.
		vec.z = v * speed;
		transform.Translate(vec*Time.deltaTime);
		// Turning uses the smoothed axis, while forward movement uses the raw axis.
		transform.Rotate(0,Input.GetAxis("Horizontal")*rotateSpeed*Time.deltaTime,0);
	}
	public IEnumerator findFauxVelocity() {
		while(true) {
			float v = Input.GetAxisRaw("Vertical");
			// With speed 3, this gives 3*3600/150 = 72. The integer Random.Range excludes its
			// upper bound, so it adds -2 to 2, and the display shows 70 to 74.
			float calcs = speed*3600;
			calcs /= 150;
			calcs += UnityEngine.Random.Range(-2,3);
			if(v!=0) fauxVelocity = (int)calcs; else fauxVelocity = 0;
			if(canMove==false) fauxVelocity=0;
			yield return new WaitForSeconds(0.3f);
		}
	}
	/// <summary>
	/// Turns a count of seconds into m:ss, for example 125 becomes "2:05".
	/// </summary>
	public string findTimer(int t) {
		int sec = t%60;
		int min = t/60;
		if(sec>9) return min+":"+sec; else return min+":0"+sec;
	}
	public void Update() {
		if(powerup!=string.Empty && Input.GetButtonDown("Fire3")) usePowerup();
		// The turning flag stops a second key press from starting another overlapping sound loop.
		if((Input.GetKeyDown("left") || Input.GetKeyDown("right") || Input.GetKeyDown("a") || Input.GetKeyDown("d")) && !turning) StartCoroutine(soundTurn());
	}
	public IEnumerator soundTurn() {
		turning = true;
		// Replays the turn clip every 1.682 seconds for as long as a horizontal key is held.
		while(Input.GetAxisRaw("Horizontal")!=0) {
			audio.PlayOneShot(carSounds[0]);
			yield return new WaitForSeconds(1.682f);
		}
		turning = false;
	}
	/// <summary>
	/// Only multiplier values 0 to 3 match a branch. Each handler it calls clears both powerup and
	/// multiplier.
	/// </summary>
	public void usePowerup() {
		//green brick powerups
		if(powerup=="Green") {
			if(multiplier==0) StartCoroutine(greenBrick(1.5f,0,3));
			if(multiplier==1) StartCoroutine(greenBrick(2f,1,5));
			if(multiplier==2) StartCoroutine(greenBrick(3f,2,8));
			if(multiplier==3) StartCoroutine(greenFour());
		}
		if(powerup=="Blue") {
			if(multiplier==0) StartCoroutine(blueBrick(5,0,Color.blue));
			if(multiplier==1) StartCoroutine(blueBrick(7,1,Color.red));
			if(multiplier==2) StartCoroutine(blueBrick(10,2,Color.green));
			if(multiplier==3) StartCoroutine(blueBrick(15,3,Color.white));
		}
		if(powerup=="Red") {
			if(multiplier==0) redBrick(0,75);
			if(multiplier==1) redBrick(1,100);
			if(multiplier==2) redBrick(2,125);
			if(multiplier==3) redBrick(3,150);
		}
		if(powerup=="Yellow") {
			yellowBrick(multiplier);
		}
	}
	/// <summary>
	/// Boosts speed for secs, then divides the same factor back out. For example, speed 3 with
	/// factor 1.5 becomes 4.5 for 3 seconds, then returns to 3.
	/// </summary>
	public IEnumerator greenBrick(float speedFactor, int level, float secs) {
		powerup = string.Empty;
		multiplier = 0;
		speed *= speedFactor;
		audio.PlayOneShot(greenSounds[level]);
		//show the animation
		greenAdds[level].active=true;
		//yield default time
		yield return new WaitForSeconds(secs);
		//recovery
		greenAdds[level].active=false;
		//re-return the firepower back
		speed /= speedFactor;
	}
	/// <summary>
	/// Moves the car to the nearest object in points, which needs at least one entry, then freezes
	/// it for 3 seconds.
	/// </summary>
	public IEnumerator greenFour() {
		powerup = string.Empty;
		multiplier = 0;
		GameObject theOne = null;
		float low = Mathf.Infinity;
		for(int i=0;i<points.Length;i++) {
			float d = Vector3.Distance(points[i].transform.position,transform.position);
			if(d<low) {
				low = d;
				theOne = points[i];
			}
		}
		audio.PlayOneShot(greenSounds[3]);
		transform.position = theOne.transform.position;
		canMove = false;
		yield return new WaitForSeconds(3);
		canMove = true;
	}
	/// <summary>
	/// Shows the shield tinted by level and sets shieldOn for secs seconds.
	/// </summary>
	public IEnumerator blueBrick(float secs, int level, Color color) {
		powerup = string.Empty;
		multiplier = 0;
		shield.active=true;
		shield.renderer.material.color = color;
		audio.PlayOneShot(blueSounds[level]);
		shieldOn = true;
		yield return new WaitForSeconds(secs);
		shield.active=false;
		shieldOn = false;
	}
	public void redBrick(int level, float velocity) {
		powerup = string.Empty;
		multiplier = 0;
		audio.PlayOneShot(redSounds[level]);
		// The spawn point is 2 units up and 4 forward in the car's own frame, and the projectile
		// flies along the car's forward direction.
		Vector3 vec = new Vector3(0,2,4);
		GameObject projectile = (GameObject)Instantiate(projectiles[level],transform.position+transform.TransformDirection(vec),transform.rotation);
		projectile.rigidbody.velocity = transform.forward*velocity;
	}
	public void yellowBrick(int level) {
		powerup = string.Empty;
		multiplier = 0;
		audio.PlayOneShot(yellowSounds[level]);
		// Drops the trap at the car's current position and facing.
		Instantiate(traps[level],transform.position,transform.rotation);
	}
	public void OnCollisionEnter(Collision col) {
		if(col.gameObject.name=="Red Brick") pickup("Red");
		if(col.gameObject.name=="Blue Brick") pickup("Blue");
		if(col.gameObject.name=="Yellow Brick") pickup("Yellow");
		if(col.gameObject.name=="Green Brick") pickup("Green");
		// White bricks stack up to level 3, and further ones leave it at 3. Picking up a coloured
		// brick replaces the stored powerup but keeps the multiplier.
		if(col.gameObject.name=="White Brick") {
			multiplier++;
			if(multiplier==4) multiplier = 3;
		}
	}
	public void pickup(string pc) {
		powerup = pc;
		audio.PlayOneShot(soundPickup);
	}
	public void OnGUI() {
		GUI.skin = Skin;
		// A 100-pixel box centred horizontally near the top of the screen.
		if(startup!=string.Empty) GUI.Box(new Rect(Screen.width/2-50,20,100,30),startup);
		GUI.Box(new Rect(10,10,100,30),fauxVelocity+" MPH");
	}
	public void Main() {}
}
