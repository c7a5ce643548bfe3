/*
 * Activates its whole child hierarchy when enabled, relays an "enableJitsuro" message to itself
 * and its children, and swaps an old citizen group for a new one.
 */
using System;
using UnityEngine;

[System.Serializable]
public class armyCtrl : MonoBehaviour
{
	
	public void  OnEnable ()
	{
		gameObject.SetActiveRecursively(true);
	}
	
	public void awakenJitruso () {
		BroadcastMessage("enableJitsuro");
	}
	
	public GameObject sandyBayPeepsOld;
	
	public GameObject sandyBayPeeps;
	
	public void  enableSBayCitizens ()
	{
		sandyBayPeeps.gameObject.active = true;
		Destroy(sandyBayPeepsOld);
	}
	
	public void  Main ()
	{
	}
}
