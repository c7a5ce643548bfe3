/*
 * Each frame copies only the character's yaw onto this object, keeping its own pitch and roll.
 */
using System;
using UnityEngine;

[Serializable]
public class alphaCameras : MonoBehaviour
{
	public Transform chara;

	public void Update()
	{
		Vector3 rotation = transform.eulerAngles;
		rotation.y = chara.eulerAngles.y;
		transform.eulerAngles = rotation;
	}

	public void Main()
	{
	}
}
