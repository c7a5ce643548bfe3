using System;
using UnityEngine;

[Serializable]
public class alphaCameras : MonoBehaviour
{
	public Transform chara;

	public void Update()
	{
		Quaternion rotation = transform.rotation;
		rotation.y = chara.rotation.y;
		transform.rotation = rotation;
	}

	public void Main()
	{
	}
}
