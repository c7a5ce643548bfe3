using UnityEngine;
using System;
using System.Collections;

// Code information
	// There is a jukebox that players interact with when they are near it.
	// Playing a track costs 5 studs.


[Serializable]
public class Jukebox : MonoBehaviour 
{
	// Opening variables
		private bool inRange = false;
		private bool showGui = false;
		public string[] songArray;
		public bool hub = false;
		public AudioClip[] musicArray;
		private int songPlaying = 1;
		// Internet api
		private bool streamFromInternet = false;
		private string myUrl = "http://www.forum.example/index.php?showtopic=1";
	
	public AudioClip soundButton;
	public AudioClip soundNo;
	public GUISkin Skin;
	
	public void Start ()
	{
		if(hub == false)
		{
			// Play initial music
			audio.loop = true;
			// Tracks are numbered from 1 and index musicArray directly. Outside the hub,
			// musicArray needs at least two clips.
			audio.clip = musicArray[1];
			audio.Play();
		}
	}
	
	// Update (fixed-intervals = twice/second)
	public IEnumerator auxUpdate()
	{
		GameObject player = GameObject.FindWithTag("Player");
		
		// Check if player is in range to use jukebox
		if (Vector3.Distance(player.transform.position, transform.position) < 15)
			inRange = true;
		if(Vector3.Distance(player.transform.position, transform.position) > 15)
			inRange = false;

		yield return new WaitForSeconds(0.5f);
		// Call auxUpdate
		SendMessage("auxUpdate");
		yield return null;
	}
	
	public void Update()
	{	
	
		// Open the jukebox menu GUI with Left Shift key
		if(Input.GetButtonDown("Fire3") && inRange == true)
		{
			showGui = true;
			GUI_Game.dialogOpen = true;
			audio.PlayOneShot(soundButton);
			// Near-zero time scale pauses play while the menu is open.
			Time.timeScale = 0.00001f;
		}


	}
	
	public void newTrack(int track)
	{
		// Exactly 5 studs is enough and leaves 0.
		if((GUI_Game.studs - 5) >= 0)
		{
			GUI_Game.studs = GUI_Game.studs - 5;
			Time.timeScale = 1;
			GUI_Game.dialogOpen = false;
			showGui = false;
			audio.PlayOneShot(soundButton);
			if(hub == true)
			{
				musicCtrl.changeMusic = true;
				// In the hub, the track is shifted into musicCtrl's numbering: track 1 becomes
				// music 9.
				musicCtrl.music_numb = track + 8;
			}
			else
				{
				// Selects one of the tracks from the music array to the first audio source
				audio.Stop();
				audio.clip = musicArray[track];
				audio.Play();
				}
		}
		else
		{
			// A failed purchase also closes the menu and resumes the game.
			audio.PlayOneShot(soundNo);
			GUI_Game.dialogOpen = false;
			Time.timeScale = 1;
			GUI_Game.gui_tooltip = "You do not have enough studs!";
			showGui = false;
		}
	}

	public void OnGUI()
	{
		GUI.skin = Skin;
		if(showGui == true)
		{
			// Makes the transparent box over the screen
			GUI.Box ( new Rect((Screen.width/2)-100, (Screen.height/2)-120, 200, 240), "Jukebox");
			
			// Welcome text in the box
			GUI.Label(new Rect((Screen.width/2)-95, (Screen.height/2)-105, 190, 30), "Welcome to the Jukebox! Select your favorite song to play. Cost: 5 studs.");			
			
			// Done Button
			if(GUI.Button(new Rect((Screen.width/2)-95, (Screen.height/2)+90, 190, 20), "Done"))
			{
				GUI_Game.dialogOpen = false;
				Time.timeScale = 1;
				showGui = false;
				audio.PlayOneShot(soundButton);
			}
			
			// Track 1 Button
			if(GUI.Button(new Rect((Screen.width/2)-95, (Screen.height/2)-60, 190, 20), songArray[0]))		
				newTrack (1);
			
			// Track 2 Button
			if(songArray.Length >= 2)
				if(GUI.Button(new Rect((Screen.width/2)-95, (Screen.height/2)-35, 190, 20), songArray[1]))
					newTrack (2);
			
			// Track 3 Button
			if(songArray.Length >= 3)
				if(GUI.Button(new Rect((Screen.width/2)-95, (Screen.height/2)-10, 190, 20), songArray[2]))
					newTrack (3);	
				
			// Track 4 Button
			if(songArray.Length >= 4)
				if(GUI.Button(new Rect((Screen.width/2)-95, (Screen.height/2)+15, 190, 20), songArray[3]))
					newTrack (4);
					
			// Custom Song Button
			if(GUI.Button(new Rect((Screen.width/2)-95, (Screen.height/2)+65, 190, 20), "Stream from Internet"))		
			{
				audio.PlayOneShot(soundButton);
				if(streamFromInternet == true)
					streamFromInternet = false;
				else
					streamFromInternet = true;
			}
			
			else if(streamFromInternet == true)
			{
				GUI.Box( new Rect((Screen.width/2)-150, (Screen.height/2)+130, 300, 50), "Enter URL");
				myUrl = GUI.TextField(new Rect((Screen.width/2)-145, (Screen.height/2)+150, 240, 20), myUrl);
				// Go Button
				if(GUI.Button(new Rect((Screen.width/2)+100, (Screen.height/2)+150, 30, 20), "Go"))		
				{
					StartCoroutine(getInternets());
				}
			}
		}
	}
	
	public IEnumerator getInternets()
	{
		// Stops the current music
		audio.Stop();
		// Request the URL
		WWW www = new WWW(myUrl);
		audio.clip = www.audioClip;
		yield return www;
		audio.Play();
		yield return null;
	}
	
	public IEnumerator Main()
	{
		yield return StartCoroutine("auxUpdate");
		yield return null;
	}
}
