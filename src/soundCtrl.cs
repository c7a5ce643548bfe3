/*
 * Starts its clip muted after an initial delay, then checks the tagged Player's distance every
 * half second, using distanceVolume inside distanceActiv units and 0 beyond it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class soundCtrl : MonoBehaviour
{

public AudioClip soundToPlay;
public int howLongToWait;
public bool loopEnabled;
public int distanceActiv;
public int distanceVolume;

public soundCtrl()
{
	howLongToWait = 0;
	loopEnabled = false;
	distanceActiv = 0;
	distanceVolume = 0;
	return;
}

public IEnumerator Start ()
{
	yield return new WaitForSeconds(howLongToWait);
	base.audio.volume = 0;
	base.audio.loop = loopEnabled;
	base.audio.clip = soundToPlay;
	base.audio.Play();
}

public IEnumerator auxUpdate()
{
	GameObject Player = GameObject.FindWithTag("Player");
	if (Vector3.Distance(Player.transform.position, transform.position) < distanceActiv)
	{
		base.audio.volume = distanceVolume;
	}
	// At exactly distanceActiv neither branch runs, so the previous volume stays.
	if (Vector3.Distance(Player.transform.position, transform.position) > distanceActiv)
	{
		base.audio.volume = 0;
	}
	yield return new WaitForSeconds(0.5f);
	// Calling itself by name after each wait keeps the distance check repeating.
	SendMessage("auxUpdate", 0);
}
public void Main ()
{
	StartCoroutine(auxUpdate());
	return;
}

}
