/*
 * Toggles the camera each time the player collides with this door. On the first hit both camera
 * scripts are turned off and the camera glides toward point; on the next hit they are turned back
 * on and the glide loop ends.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class hideoutCameraDoor : MonoBehaviour 
{
	private GameObject mainCamera;
	private bool isInside = false;
	public GameObject point;
	
	public void Start () 
	{
		mainCamera = Camera.main.gameObject;
	}
	
	public void OnCollisionEnter (Collision hit)
	{
		// run this only if its the player
		if(hit.gameObject.tag != "Player")
			return;
		
		Behaviour orbit = mainCamera.GetComponent(typeof(legoIslandCam)) as Behaviour;
		Behaviour follow = mainCamera.GetComponent(typeof(SmoothFollow)) as Behaviour;
		
		// go back outside
		if(isInside == true)
		{
			orbit.enabled = true;
			follow.enabled = true;		
			isInside = false;
		}
		
		// go inside
		else if(isInside == false)
		{	
			orbit.enabled = false;
			follow.enabled = false;		
			isInside = true;
			StartCoroutine(this.moveCamera());
		}
	}
	
	public IEnumerator moveCamera()
	{
		// Lerp covers the fraction 2 * deltaTime of the remaining gap each frame, for example 1/30
		// at 60 frames per second. The gap shrinks without reaching exact zero, and the loop ends
		// through Unity's tolerant vector inequality or as soon as isInside turns false.
		while(isInside && mainCamera.transform.position != point.transform.position)
		{
			mainCamera.transform.position = Vector3.Lerp(mainCamera.transform.position, point.transform.position, 2 * Time.deltaTime);
			yield return null;
		}
	}
}
