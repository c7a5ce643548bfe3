/*
 * Swims a fish toward random points in a 1500 by 1500 area below the water surface, and picks a
 * new point once it is within 5 units of the current one. If the player comes within 5 units,
 * runAway doubles its speed and retargets it for five seconds. Speed stays 0 until getSpeed is
 * called.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class fishBhav : MonoBehaviour
{
	private int speed = 0;
	private int underwaterLevel = 0;
	private Vector3 spacePoint = Vector3.zero;
	private GameObject mainCamera;
	private GameObject chara;
	private bool scared = false;

	public GameObject body;

	public void Start ()
	{
		chara = GameObject.FindWithTag("Player");
		mainCamera = Camera.main.gameObject;
		GameObject water = GameObject.FindWithTag("Water");
		underwaterLevel = (int)water.transform.position.y;
		spacePoint = getNewPoint();
	}

	public Vector3 getNewPoint ()
	{
		int rngX = Random.Range(0, 1500);
		// Integer Random.Range excludes the maximum, so with water at height 20 the y value falls
		// between 2 and 14.
		int rngY = Random.Range(2, underwaterLevel - 5);
		int rngZ = Random.Range(0, 1500);
		return new Vector3(rngX, rngY, rngZ);
	}
	
	public void Update () {
	    var forward = Vector3.forward;
	    transform.Translate(forward * speed * Time.deltaTime);
	    var destRot = Quaternion.LookRotation(spacePoint - transform.position);
	    transform.rotation = Quaternion.Slerp(transform.rotation, destRot, Time.deltaTime * 1);
	    if(Vector3.Distance(transform.position, spacePoint) < 5)
	    {
	    	spacePoint = getNewPoint();
	    }
	    if(!scared && Vector3.Distance(transform.position, chara.transform.position) < 5)
	    {
	    	StartCoroutine(runAway());
	    }
	}

	public IEnumerator runAway ()
	{
		// scared stops Update from starting another runAway, so speed is doubled only once and
		// halved back afterwards.
		scared = true;
		speed = speed * 2;
		spacePoint = getNewPoint();
		yield return new WaitForSeconds(5);
		speed = speed / 2;
		scared = false;
	}

	public void getSpeed (object idx)
	{
		// Adds between -2 and 2, so a base speed of 6 yields 4 to 8.
		speed = (int)idx + Random.Range(-2,3);
	}
}
