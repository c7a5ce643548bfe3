using System;
using System.Collections;

[Serializable]
public class bfliArlington : UnityEngine.MonoBehaviour
{
	private bool didRestore = true;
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
		if (UnityEngine.Vector3.Distance (airplane.position, transform.position) < 75)
			StartCoroutine (restore ());
	}

	public IEnumerator restore ()
	{
		while (true)
		{
			yield return new UnityEngine.WaitForSeconds (30);
			if (!didRestore)
			{
				didRestore = true;
				bfliAirplane.health = 150;
				bfliAirplane.missilesLeft = 50;
			}
		}
	}
}
