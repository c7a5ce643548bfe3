/*
 * Moves a projectile forward at speed units per second and, while heatseeking, turns it toward the
 * player. When it touches a character controller, it damages the player once through GUI_Game and
 * destroys itself.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class evilPojectile : MonoBehaviour
{
	public string named = "";
	public bool isHeatseeking = true;
	public int trackingTime = 3;
	public int speed = 20;
	public int rotationSpeed = 20;

	private Transform chara;
	private int timer = 0;
	private bool didHit = false;

	public void Start ()
	{
		var find = GameObject.FindWithTag("Player");
		chara = find.transform;
		StartCoroutine(clock());
	}

	/// <summary>
	/// Restarts itself every second, so timer counts whole seconds since Start.
	/// </summary>
	public IEnumerator clock () {
		yield return new WaitForSeconds(1);
		timer += 1;
		StartCoroutine(clock());
	}

	public void Update () {
		Vector3 motion = new Vector3(0,0,speed);
		motion *= Time.deltaTime;
		// With trackingTime 3, steering runs while timer is 0 to 3 and stops after about four
		// seconds; the projectile then flies straight.
		if(timer <= trackingTime)
		{
			if(isHeatseeking == true)
			{
				transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(chara.position - transform.position), Time.deltaTime * rotationSpeed);
			}
		}
		transform.Translate(motion);
	}

	public void OnControllerColliderHit (ControllerColliderHit hit) {
		if(didHit)
		{
			return;
		}
		didHit = true;
		GUI_Game.doPlayerDamage(0,named,47);
		Destroy(gameObject);
	}
}
