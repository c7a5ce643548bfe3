using System;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public class sandyBayCheckpoint : MonoBehaviour
{
	// Private Stuff
	private GameObject controllers;
	// Public Stuff
	public AudioClip soundEnter;

	public virtual void Start()
	{
		//make this the main controllers GameObject
		controllers = GameObject.Find("Minigames/Beach Buggy Race/Controller");
	}

	public virtual void OnCollisionEnter(Collision col)
	{
		//play the sound
		audio.PlayOneShot(soundEnter);
		//tell the GameObject #Controllers I've been reached:
		object controllerScript = controllers.GetComponent(typeof(sandyBayBeachBuggyCtrl));
		// Any collision with this checkpoint counts as passing it, whatever hit it.
		UnityRuntimeServices.Invoke(controllerScript, "onCheckpoint", new object[]{}, typeof(MonoBehaviour));
	}

	public virtual void Main()
	{
	}
}
