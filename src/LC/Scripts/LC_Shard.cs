/*
 * Lets the player pick up the shard with Fire3 when within 15 units, then sets the city flag and
 * loads the island scene one second later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LC_Shard : MonoBehaviour 
{
	public Transform chara;
	public AudioClip soundNewGoal;
	public bool inRange = false;
	
	public void Update () 
	{
		if(Vector3.Distance(chara.position, transform.position) < 15)
		{
			GUI_Game.gui_tooltip = "Power Brick Shard";
			inRange = true;
		}
		
		// At exactly 15 units neither test matches, so inRange keeps its previous value.
		if(Vector3.Distance(chara.position, transform.position) > 15)
			inRange = false;
		
		if(inRange && Input.GetButtonDown("Fire3"))
		{
			StartCoroutine(this.collectShard());
		}
	}
	
	public IEnumerator collectShard()
	{
		// Disabling the component first stops Update from starting the coroutine again during the
		// one-second wait.
		enabled = false;
		audio.PlayOneShot(soundNewGoal);
		GUI_Game.legoCity = 1;
		yield return new WaitForSeconds(1);
		Destroy(gameObject);
		Application.LoadLevel("USS LEGO Island");
	}
}
