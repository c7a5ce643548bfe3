/*
 * Refills the plane's static health to 150 and missiles to 50 while the airplane transform stays
 * within 75 units, at most once per minute. Start sets didRestore false every 60 seconds, and
 * restore, started on first approach, checks every 30 seconds.
 */
using System;
using System.Collections;

[Serializable]
public class bfliArlington : UnityEngine.MonoBehaviour
{
	private bool didRestore = true;
	private bool restoring = false;
	public UnityEngine.Transform airplane;

	public IEnumerator Start ()
	{
		while (true)
		{
			yield return new UnityEngine.WaitForSeconds (60);
			didRestore = false;
		}
	}

	public void Update ()
	{
		if (!restoring && UnityEngine.Vector3.Distance (airplane.position, transform.position) < 75)
			StartCoroutine (restore ());
	}

	public IEnumerator restore ()
	{
		restoring = true;
		while (true)
		{
			yield return new UnityEngine.WaitForSeconds (30);
			if (!didRestore && UnityEngine.Vector3.Distance (airplane.position, transform.position) < 75)
			{
				didRestore = true;
				bfliAirplane.health = 150;
				bfliAirplane.missilesLeft = 50;
			}
		}
	}
}
