/*
 * Each frame, aligns the object's up axis with the ground normal within 5 units below.
 */
using UnityEngine;

[System.Serializable]
public class raycastAway : MonoBehaviour
{
	public void Update () {
		RaycastHit hit;
		if(Physics.Raycast(transform.position, -Vector3.up, out hit, 5))
		{
			Quaternion rot = Quaternion.FromToRotation(Vector3.up, hit.normal);
			transform.rotation = rot;
		}
	}
}
