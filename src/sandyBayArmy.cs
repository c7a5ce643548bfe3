/*
 * A scene component whose Update and Main bodies are empty, so it adds no per-frame behaviour.
 */
using System;
using UnityEngine;

[Serializable]
public class sandyBayArmy : MonoBehaviour
{
	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
