/*
 * Tracks the boss's health: each collision with an object named Giant Pizza costs one point. At
 * zero, Die sets progress to 8 and destroys the Boss object five seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class sandyBaySpider : MonoBehaviour {
	
	private int health = 10;
	public AudioClip soundHit;
	public AudioClip soundDie;
	
	public GameObject boom;
	
	public GUISkin Skin;
	
	public IEnumerator Die () {
		sandyBayStart.sandyBayProgress = 8;
		audio.PlayOneShot(soundDie);
		yield return new WaitForSeconds(5);
		GameObject boss = GameObject.Find("Boss");
		Destroy(boss);
	}
	
	public void OnCollisionEnter (Collision pizza) {
		if (pizza.gameObject.name=="Giant Pizza") {
			audio.PlayOneShot(soundHit);
			health--;
			if (health==0) StartCoroutine(Die());
		}
	}
	
	public void OnGUI () {
		GUI.skin = Skin; // Lets use one skin
		
		// Appending "0" turns health into a percent, so 7 shows as 70%.
		GUI.Box(new Rect(Screen.width/2-110,15,220,20), "BricksterBot MegaSpider Health: "+health+"0%");
	}
	
}
