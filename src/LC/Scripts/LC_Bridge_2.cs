/*
 * A "Master" instance broadcasts OpenBridge to itself and its children, and each "Bridge" instance
 * that receives it plays its Default animation at speed 1.
 */
using UnityEngine;

[System.Serializable]
public class LC_Bridge_2 : MonoBehaviour 
{
	public string whatAmI = string.Empty;
	public AudioClip soundMove;
	
	public void Start () 
	{
		if(whatAmI == "Bridge") animation["Default"].speed = 1;
	}
	
	public void bridgeOpen ()
	{
		if(whatAmI == "Master")
			BroadcastMessage("OpenBridge", 0);
	}
		
	public void OpenBridge()
	{
		if(whatAmI == "Bridge")
			animation.Play("Default");
	}
}
