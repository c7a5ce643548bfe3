/*
 * Switches among three cameras by where the target is, every frame. Above heightY only the first
 * camera is on. Below it, the second or third camera is chosen by the sign of the target's x
 * position.
 */
using System;
using UnityEngine;

[Serializable]
public class Level2Cameras : MonoBehaviour
{
	public GameObject camera1;

	public GameObject camera2;

	public GameObject camera3;

	public Transform target;

	public int heightY;

	public Level2Cameras()
	{
		this.heightY = 14;
	}

	public void Start()
	{
		this.camera1.camera.enabled = true;
		this.camera2.camera.enabled = false;
		this.camera3.camera.enabled = false;
	}

	public void Update()
	{
		if (this.target.position.y < this.heightY)
		{
			if (this.target.position.x > 0f)
			{
				this.camera1.camera.enabled = false;
				this.camera2.camera.enabled = true;
				this.camera3.camera.enabled = false;
			}
			// Below the height, an x of exactly 0 matches neither branch, so the previous frame's
			// camera stays on.
			if (this.target.position.x < 0f)
			{
				this.camera1.camera.enabled = false;
				this.camera2.camera.enabled = false;
				this.camera3.camera.enabled = true;
			}
		}
		if (!(this.target.position.y < this.heightY))
		{
			this.camera1.camera.enabled = true;
			this.camera2.camera.enabled = false;
			this.camera3.camera.enabled = false;
		}
	}

	public void Main()
	{
	}
}
