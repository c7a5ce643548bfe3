/*
 * Spins the object at speed degrees per second around Y or local Z; any other axis value leaves it
 * still.
 */
using UnityEngine;

[System.Serializable]
public class spinOnAxis : MonoBehaviour
{
	public int speed = 10;
	public string axis = "Y";

	public void Update () {
	  if(axis == "Y")
	  {
	  	transform.Rotate(0, speed * Time.deltaTime, 0);
	  }
	  
	  if(axis == "Z")
	  {
	  	Vector3 angles = transform.localEulerAngles;
	  	angles.z = (transform.localEulerAngles.z + speed * Time.deltaTime);
	  	transform.localEulerAngles = angles;
	  }
	}
}
