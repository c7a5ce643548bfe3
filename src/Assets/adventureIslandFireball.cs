/*
 * Moves a fireball that homes in on the player for a few seconds, which the player can turn toward
 * Sam Sinister by hitting it. It moves each frame along its local x axis and turns toward whatever
 * seek names. Seeking starts after 1 s and stops after the countdown. The fireball destroys itself
 * 21 s after spawning, or as soon as a controller collider hit is reported.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class adventureIslandFireball : MonoBehaviour
{
	public AudioClip soundHit;

	private GameObject chara;
	private GameObject sinister;
	private int countdownTime = 5;
	private string seek = "False";
	private int rotationSpeed = 90;
	private int speed = 15;

	public IEnumerator Start ()
	{
		gameObject.name = "Fireball";
		chara = GameObject.FindWithTag("Player");
		sinister = GameObject.Find("Volcano Lair/Enemies/Sam Sinister");
		yield return new WaitForSeconds(1);
		// Starts homing only after 1 s, then lets countdown end it.
		seek = "Player";
		StartCoroutine(countdown());
		yield return new WaitForSeconds(20);
		Destroy(gameObject);
	}

	public void Update () 
	{
		// Gives +1 or -1 from the sign of x, so fireballs on either side of x = 0 move in opposite
		// directions along local x.
		float side = transform.position.x / Mathf.Abs(transform.position.x);
		
		Vector3 forward = transform.TransformDirection(Vector3.right * speed * side);
		
		Quaternion targetRotation;
		if (seek == "Player")
		{
		    targetRotation = Quaternion.LookRotation(transform.position - chara.transform.position);
		    transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, rotationSpeed * Time.deltaTime);
	   	}
	   	
		if (seek == "Sinister")
		{
		    targetRotation = Quaternion.LookRotation(transform.position - sinister.transform.position);
		    transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, rotationSpeed * Time.deltaTime);
	   	}
	   	
		transform.Translate(forward * Time.deltaTime);
	}

	public IEnumerator countdown ()
	{
		// Counts down 5 one-second ticks, then sets seek to "False" so the fireball flies
		// straight. A redirect to Sinister made before this point is also cleared when the count
		// hits 0.
		while(countdownTime != 0)
		{
	   		countdownTime = countdownTime - 1;
			if(countdownTime == 0)seek = "False";
			yield return new WaitForSeconds(1);
	   	}
	}

	public void OnCollisionEnter (Collision trigger)
	{
		if(trigger.gameObject.tag == "Projectile")
		{
			seek = "Sinister";
			audio.PlayOneShot(soundHit);
		}
	}

	public void OnControllerColliderHit (ControllerColliderHit hit)
	{
		// Damages the player through GUI_Game.doPlayerDamage with the arguments shown, then
		// removes the fireball.
		GUI_Game.doPlayerDamage(0, "Fireball", 47);
		Destroy(gameObject);
	}
}
