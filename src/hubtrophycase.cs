/*
 * A trophy case the player opens by pressing Fire3 within 15 units. Opening it hides the character
 * by scaling it to zero, turns off game controls and the main GUI, and starts two coroutines: one
 * glides the camera to a fixed viewing point, the other turns the camera toward the selected
 * trophy. isEnabled is the shared flag that ends those loops. Close undoes this and glides the
 * camera back.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class hubtrophycase : MonoBehaviour
{
	public GameObject myCamera;
	private Transform chara;
	private bool inRange;
	private bool showGui;
	private String[] locations;
	private bool isEnabled;
	private int selectedInt;
	private Vector3 defaultLocation;
	private Vector3 newLocation;
	public GameObject[] trophies;
	public AudioClip[] sounds;
	public AudioClip soundButton;
	public GUISkin Skin;

	public hubtrophycase()
	{
		inRange = false;
		showGui = false;
		// selectedInt indexes both this array and trophies, so trophies must not be longer than
		// these 14 names.
		locations = new String[]{"LEGO City", "Ninja Valley", "Castle Island", "Adventure Island", "Pirate Bay", "Sandy Bay", "Battle for LEGO Island", "Mars", "Starbase Epsilon", "Sentai", "Aquatus", "Planet U", "Xalax", "Ogel Prime"};
		isEnabled = false;
		selectedInt = 0;
		defaultLocation = new Vector3(94f, 17f, -18f);
		newLocation = new Vector3(82.5f, 23.5f, -38f);
	}

	public IEnumerator Start()
	{
		GameObject player = GameObject.FindWithTag("Player");
		chara = player.transform;
		yield return null;
		yield return null;
		// Hides names by progress. At 4, every name except index 0 is hidden. Below 11, indices 6
		// to 13 are hidden. At 11, indices 8 to 13 are hidden. Above 11, only index 13 is hidden.
		if (GUI_Game.totalProgress == 4)
		{
			for (int i = 1; i < 14; i++)
			{
				locations[i] = "???????";
			}
		}
		else if (GUI_Game.totalProgress < 11)
		{
			for (int i = 6; i < 14; i++)
			{
				locations[i] = "???????";
			}
		}
		else if (GUI_Game.totalProgress == 11)
		{
			for (int i = 8; i < 14; i++)
			{
				locations[i] = "???????";
			}
		}
		else if (GUI_Game.totalProgress > 11)
		{
			locations[13] = "???????";
		}
	}

	public void Update()
	{
		if (Vector3.Distance(chara.position, transform.position) < 15)
		{
			// The tooltip is set only on the frame the player enters range.
			if (!inRange)
			{
				GUI_Game.gui_tooltip = "Trophy Case";
			}
			inRange = true;
		}
		else
		{
			inRange = false;
		}
		// The isEnabled check stops a second open while the case is showing.
		if (inRange && Input.GetButtonDown("Fire3") && !isEnabled)
		{
			chara.transform.localScale = Vector3.zero;
			GUI_Game.ctrlOn = false;
			showGui = true;
			GUI_Game.showGui = false;
			isEnabled = true;
			audio.PlayOneShot(soundButton);
			StartCoroutine_Auto(moveCameraToCase());
			StartCoroutine_Auto(lookAtTrophy());
		}
	}

	public IEnumerator moveCameraToCase()
	{
		myCamera.GetComponent<SmoothLookAt>().enabled = false;
		// Each step covers deltaTime*5 of the remaining distance, about 8% at 60 fps. Closing ends
		// the loop, so it does not compete with moveCameraToDefault.
		while (myCamera.transform.position != newLocation && isEnabled)
		{
			myCamera.transform.position = Vector3.Lerp(myCamera.transform.position, newLocation, Time.deltaTime * 5);
			yield return new WaitForSeconds(Time.deltaTime);
		}
	}

	public IEnumerator moveCameraToDefault()
	{
		myCamera.GetComponent<SmoothLookAt>().enabled = true;
		while (myCamera.transform.position != defaultLocation && !isEnabled)
		{
			myCamera.transform.position = Vector3.Lerp(myCamera.transform.position, defaultLocation, Time.deltaTime * 5);
			yield return new WaitForSeconds(Time.deltaTime);
		}
	}

	public IEnumerator lookAtTrophy()
	{
		// selectedInt is read on every step, so Back and Next turn the camera toward the new
		// trophy.
		while (isEnabled)
		{
			Quaternion targetRotation = Quaternion.LookRotation(trophies[selectedInt].transform.position - myCamera.transform.position);
			myCamera.transform.rotation = Quaternion.Slerp(myCamera.transform.rotation, targetRotation, Time.deltaTime * 10);
			yield return new WaitForSeconds(Time.deltaTime);
		}
	}

	public void OnGUI()
	{
		GUI.skin = Skin;
		if (!showGui)
		{
			return;
		}
		GUI.Box(new Rect(Screen.width / 2 - 150, Screen.height - 100, 300, 30), locations[selectedInt]);
		if (GUI.Button(new Rect(Screen.width / 2 - 200, Screen.height - 100, 40, 30), "Back"))
		{
			prevTrophy();
		}
		if (GUI.Button(new Rect(Screen.width / 2 + 160, Screen.height - 100, 40, 30), "Next"))
		{
			nextTrophy();
		}
		if (GUI.Button(new Rect(Screen.width / 2 - 200, Screen.height - 60, 400, 30), "Close"))
		{
			close();
		}
	}

	public void prevTrophy()
	{
		audio.PlayOneShot(soundButton);
		// The index stops at 0 and does not wrap. The button sound still plays at either end.
		if (selectedInt - 1 == -1)
		{
			return;
		}
		selectedInt = selectedInt - 1;
	}

	public void nextTrophy()
	{
		audio.PlayOneShot(soundButton);
		if (selectedInt + 1 == trophies.Length)
		{
			return;
		}
		selectedInt = selectedInt + 1;
	}

	public void close()
	{
		// The scale is reset to a fixed 5, not to the scale the character had before opening.
		chara.transform.localScale = new Vector3(5f, 5f, 5f);
		GUI_Game.ctrlOn = true;
		GUI_Game.showGui = true;
		showGui = false;
		isEnabled = false;
		audio.PlayOneShot(soundButton);
		StartCoroutine_Auto(moveCameraToDefault());
	}

	public void Main()
	{
	}
}
