/*
 * Switches among four cameras by the player's z position and by whether time is slowed. A
 * coroutine picks camera 1, 2 or 3 once per second, but only while time scale is above 0.1. Update
 * keeps camera 1 trailing the player every frame and forces camera 4 alone while time scale is
 * below 0.1.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class trapCameras : MonoBehaviour
{
	public Transform chara;
	public GameObject camera1;
	public GameObject camera2;
	public GameObject camera3;
	public GameObject camera4;
	
	public void  Start ()
	{
		camera1.camera.enabled = true;
		camera2.camera.enabled = false;
		camera3.camera.enabled = false;
		camera4.camera.enabled = false;
	}
	
	public IEnumerator  auxUpdate ()
	{
		while (true) {
			if (Time.timeScale > 0.1f) camera4.camera.enabled = false;
			if (chara.position.z > -250 && Time.timeScale > 0.1f)
			{
				camera1.camera.enabled = true;
				camera2.camera.enabled = false;
				camera3.camera.enabled = false;
			}
			// Camera 2 covers z strictly between -290 and -250; at exactly either bound no branch
			// fires, so the previous camera stays on.
			if (chara.position.z < -250)
				if (chara.position.z > -290 && Time.timeScale > 0.1f)
				{
					camera1.camera.enabled = false;
					camera2.camera.enabled = true;
					camera3.camera.enabled = false;
				}
			if (chara.position.z < -290 && Time.timeScale > 0.1f)
			{
				camera1.camera.enabled = false;
				camera2.camera.enabled = false;
				camera3.camera.enabled = true;
			}
			
			yield return new WaitForSeconds(1.0f);
		}
	}
	
	public void Update () {
		// Camera 1 sits 24 units ahead of the player on z: a player at z = -100 puts the camera at
		// -76.
		float worldPos = chara.position.z + 24;
		
		Vector3 tempPos = camera1.transform.position;
		
		tempPos.z = worldPos;
		
		camera1.transform.position = tempPos;
		
		if ( Time.timeScale < 0.1f)
		{
			camera1.camera.enabled = false;
			camera2.camera.enabled = false;
			camera3.camera.enabled = false;
			camera4.camera.enabled = true;
		}
	}
	
	public IEnumerator  Main ()
	{
		while (true) {
			yield return StartCoroutine("auxUpdate");
		}
	}
}
