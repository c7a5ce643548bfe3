using UnityEngine;
using System.Collections;

[System.Serializable]
public class sandyBayPortal : MonoBehaviour {
	
	// Specific Gameobjects/things
	public GameObject botArmy; // The army of BricktserBots that inavde sandy bay
	public GameObject decorFishShip; // The fishing ship laying about on the seas
	public GameObject decorParticle; // A particle system that is implied to do...something
	public GameObject atomicExplosion; // A large boom
	public GameObject vortex; // The main vortex portal
	
	// Script controls
	public bool invading = false;
	public bool showGui = false; // If the GUI should be active or not
	public string message = string.Empty; // A message that will be shown in the GUI

	public int messageNumb = 1; // The message number, or message the GUI is on

	public string charaName = string.Empty;
	
	// Vortex controls
	public float offX = 0.001f;
	public float offY = 0.001f;
	
	// Sounds
	public AudioClip soundPepper;
	public AudioClip soundDrScience;
	public AudioClip soundSky;
	public AudioClip soundButton;
	public AudioClip soundNewGoal;
	public AudioClip soundBoom;
	public string soundToPlay = string.Empty; // The actual sound that plays
	
	public GUISkin Skin;
	
	public void Update () {
		// Only material index 1 scrolls, so the renderer needs at least two materials. offY feeds
		// x and offX feeds y. Both grow by 0.001 per frame, so the drift is diagonal and tied to
		// frame rate.
		renderer.materials[1].mainTextureOffset = new Vector2(offY, offX);
		offX += 0.001f;
		offY += 0.001f;
	}
	
	/// <summary>
	/// Starting by name looks up "events" on this behaviour at run time, so renaming that method
	/// gives no compile error.
	/// </summary>
	public IEnumerator Main()
	{
		// all this makes everything wait for the beginning pieces to concluded
		// before starting those events
		yield return StartCoroutine("events");
	}
	
}
