/*
 * Pulls the main camera to this object's position while the player is within dist. A second after
 * the player leaves, it hands control back to the usual camera scripts. Entering and leaving each
 * stop the other coroutine first, so the two never run together. With dist left at 0, the range
 * test never passes.
 */
using UnityEngine;

[System.Serializable]
public class spaceMuseumCamera : MonoBehaviour {
	private GameObject mainCamera;
	private GameObject chara;
	private bool inRange = false;
	public int dist = 0;
	public int rate = 5;

	// Use this for initialization
	public void Start () {
		mainCamera = Camera.main.gameObject;
		chara = GameObject.FindWithTag("Player");
	}
	
	// Update is called once per frame
	public void Update () {
		if(Vector3.Distance(this.transform.position, chara.transform.position) < dist) {
			if(!inRange) { StopCoroutine("opera"); StartCoroutine("moveCamera"); }
			inRange = true;
		}
		else
		{
			if(inRange) { StopCoroutine("moveCamera"); StartCoroutine("opera"); }
			inRange = false;
		}
	}
	
	public System.Collections.IEnumerator moveCamera() {
		var orbit = (Behaviour)mainCamera.GetComponent(typeof(legoIslandCam));
		var follow = (Behaviour)mainCamera.GetComponent(typeof(SmoothFollow));
		orbit.enabled = false;
		follow.enabled = false;
		while(mainCamera.transform.position != transform.position) {
			// Each frame the camera covers rate × deltaTime of the remaining gap, for example 5 ×
			// 0.02 = 10 percent. Unity's != treats near-equal vectors as equal, which lets the
			// loop end.
			mainCamera.transform.position = Vector3.Lerp(mainCamera.transform.position, transform.position, rate * Time.deltaTime);
			yield return null;
		}
		yield break;
	}
	
	public System.Collections.IEnumerator opera() {
		yield return new WaitForSeconds (1.0F);
		var orbit = (Behaviour)mainCamera.GetComponent(typeof(legoIslandCam));
		var follow = (Behaviour)mainCamera.GetComponent(typeof(SmoothFollow));
		orbit.enabled = true;
		follow.enabled = true;
		
	}
	
}
