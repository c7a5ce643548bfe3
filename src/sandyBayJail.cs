using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public class sandyBayJail : MonoBehaviour
{
	// Private Stuff
	private bool[] toggley; //this variable gives each key a red/green value
	// Public Stuff
	public AudioClip soundToggle; // button press sound
	public GameObject[] toggleArray; // with these, set each key in the order they filled up the key lock, so I can change colors accordingly.
	private Transform chara;

	public sandyBayJail()
	{
		// There are always five keys. Start sets all five, so toggleArray needs at least five
		// entries.
		toggley = new bool[]{true, true, true, true, true};
	}

	public virtual void Start()
	{
		for (int i = 0; i < 5; i++)
		{
			// Each key starts red or green at random: false gives red, true gives green.
			toggley[i] = GUI_Game.randomBool();
			changeColor(i,toggley[i]);
		}
	}

	public virtual void changeColor(object key, bool tog)
	{
		//turn the key red
		if (!tog)
		{
			toggleArray[RuntimeServices.NormalizeArrayIndex(toggleArray, RuntimeServices.UnboxInt32(key))].renderer.material.color = Color.red;
		}
		else
		{
			toggleArray[RuntimeServices.NormalizeArrayIndex(toggleArray, RuntimeServices.UnboxInt32(key))].renderer.material.color = Color.green;
		}
	}

	public virtual void Main()
	{
	}
}
