/*
 * Once the mission reaches progress 3, a player within 15 units sees a tooltip and can press Fire3
 * to open the silo. Opening plays a sound, waits 2 seconds and loads the Caverns level.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class bfliSilo : MonoBehaviour
{
private Transform chara;
private bool inRange=false;
private bool isOpen=false;

public AudioClip soundNewGoal;


public void Start()
 {
GameObject go = GameObject.FindWithTag("Player");
chara=go.transform;

}

public void Update()
{

if (bfliStart.progress==3)
{

if (Vector3.Distance(chara.position, transform.position) < 15)
	{
	// The tooltip is set only on entering range, not on every frame.
	if(!inRange)
	GUI_Game.gui_tooltip="Space Mountain Silo";

	inRange=true;
  	}
else
	inRange=false;
	
if (inRange == true && isOpen==false && Input.GetButtonDown("Fire3"))
	 {

	 StartCoroutine(openUp());
	 }


}
}
public IEnumerator openUp()
{
// Set before the wait so repeated presses cannot start a second load.
isOpen=true;
audio.PlayOneShot(soundNewGoal);
yield return new WaitForSeconds(2);



Application.LoadLevel("Caverns");
}

}
