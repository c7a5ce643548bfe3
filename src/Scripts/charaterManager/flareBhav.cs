/*
 * Every half second, compares the Player-tagged object's height with underwaterLevel, then sends
 * an auxUpdate message to this object; Main starts the first pass.
 */
using UnityEngine;
using System.Collections;

public class flareBhav : MonoBehaviour
{
	public int underwaterLevel = 16;
	public int flareBrightness = 0;
	
	public void Start ()
	{
	}

	public IEnumerator auxUpdate()
	{
		GameObject player = GameObject.FindWithTag("Player");
		if (player.transform.position.y < underwaterLevel)
		{
		}
		if (player.transform.position.y > underwaterLevel)
		{
		}
		
		yield return new WaitForSeconds(0.5f);
		SendMessage("auxUpdate", 0);
	}
	
	public void Main ()
	{
		StartCoroutine(auxUpdate());
	}
}
