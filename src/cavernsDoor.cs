/*
 * Opens a cavern door once. Within 17 units, Fire3 plays the new-goal sound; after 3 seconds the
 * door animation and sound run and the next goal is set.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class cavernsDoor : MonoBehaviour {
	private bool inRange = false;
	private GameObject chara;
	private bool didOpen = false;
	public AudioClip soundNewGoal;
	public AudioClip soundOpen;
	
	
	public void Start (){
	chara = GameObject.FindWithTag("Player");
	}
	
	public void Update () {
	if (Vector3.Distance(chara.transform.position, transform.position) < 17){
		if (inRange == false){
			GUI_Game.gui_tooltip = "a Door";}
		inRange = true;
	} else {
		inRange = false; }
	// didOpen makes every later press do nothing.
	if (inRange && !didOpen && Input.GetButtonDown("Fire3")){
		didOpen = true;
		GetComponent<AudioSource>().PlayOneShot(soundNewGoal);
		StartCoroutine(open());
		}
	} // end update

	public IEnumerator open (){
	yield return new WaitForSeconds(3);	
	GetComponent<Animation>().Play();
	GetComponent<AudioSource>().PlayOneShot(soundOpen);
	GUI_Game.goal1 = "- Talk to Captain Click!";
	}
}
