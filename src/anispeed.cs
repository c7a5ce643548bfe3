using UnityEngine;
using System;
using System.Collections;

// Code Information
	// This is how animations speed/reverse/delay

[Serializable]
public class anispeed : MonoBehaviour {

// Opening Variables
	public float animationSpeed = 1.0f;
	
	public string animationName = String.Empty;
	
	public bool reverse = false;
	
	public bool waitToStart = false;
	
	public int waitTime = 0;
	
	public bool aniLoop = false;
	
	/// <summary>
	/// Returning IEnumerator makes Unity run Start as a coroutine, so the wait below delays
	/// playback.
	/// </summary>
	public IEnumerator Start () {
		if(waitToStart == true)
		{
			// waitTime counts whole seconds.
			yield return new WaitForSeconds(waitTime);
			animation.Play(animationName);
		}
		
		//if the reverse boolean is set, reverse the animation by the animation speed
		if(reverse == false)
			animation[animationName].speed = animationSpeed;
		// A negative speed plays the clip backward.
		if(reverse == true)
			animation[animationName].speed = 0-animationSpeed;
		
		//play the animation normally	
		if(waitToStart == false)
			animation.Play(animationName);
		else
			yield return null;
	
	}		
	
	public void Main()
	{
	}
}
