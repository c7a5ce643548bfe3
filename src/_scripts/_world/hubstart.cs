using UnityEngine;
using System.Collections;

//this script starts ingame and checks total progress. set totalProgressSet to change total progress in editor.

[System.Serializable]
public class hubstart : MonoBehaviour {
	// gui variables
	private bool showGui = true;
	private string message = "";
	private int messageNumb = 1;	//where to start in the "conversation"
	private string charaName = "";
	private AudioClip soundToPlay;	//changes upon each conversation
	private int whenToQuit = 0;		//when to quit each conversation

	// gui_game variables
	public int totalProgressSet = 0;
	public string hub = "SS LEGO Island";	//level name for total progress 0

	public AudioClip soundButton;	//for next button
	public AudioClip soundPepper;	//for pepper sounds
	public AudioClip soundInfo;	//for infomaniac sounds
	public AudioClip soundSky;	//for the sky sounds
	public AudioClip soundLuna;
	public AudioClip soundMama;
	public AudioClip soundNick;
	public AudioClip soundLaura;

	public Material skyboxEarth;
	public Material skyboxSpace;

	public GUISkin Skin;	//for the windows

	//set up things if this level is loaded
	public IEnumerator Start () {
		yield return null;

		//first entry level
		GUI_Game.studs += GUI_Game.points/10;	//add points to studs
		GUI_Game.points = 0;	//reset points
		//enable pepper in case pepper is not enabled yet
		GUI_Game.characters[0] = "Pepper Roni";
		
		//pause everything
		Time.timeScale = 0.001f;		//if time is 0, then the entire game codes won't work properly and the characters that dance also will do it faster
		GUI_Game.dialogOpen = true;
		
		whenToQuit = 2;	//quit at dialogue 3
		showGui = true;
		
		//in editor?
		if(Application.isEditor) {GUI_Game.totalProgress = totalProgressSet;}	//in editor, set total progress
		
		//show messages
		if (GUI_Game.totalProgress == 5) {
			// This is set one frame in, before hubtrophies reads it two frames in, and before
			// saveGame stores it.
			GUI_Game.legoCity = 1;
			audio.PlayOneShot(soundLuna);	//the sounds
		}
		if (GUI_Game.totalProgress == 6) {
			audio.PlayOneShot(soundMama);
		}
		if (GUI_Game.totalProgress == 10) {
			audio.PlayOneShot(soundInfo);
		}
		
		saveGame();	//save game
		setScene();
	}

	/// <summary>
	/// GameObject.Find returns only active objects, so both decor roots must be active when the
	/// scene loads, or the kept one comes back null and throws.
	/// </summary>
	public void setScene () {
		GameObject earthDecor = GameObject.Find("Earth Decor");	// what objects should be displayed
		GameObject spaceDecor = GameObject.Find("Space Decor");
		
		// inSpace is static and this method only ever sets it true. hubdoors reads it two frames
		// in.
		if (GUI_Game.totalProgress >= 11) {
		hubdoors.inSpace = true;
		RenderSettings.skybox = skyboxSpace;	//change the skybox
		Destroy(earthDecor);
		spaceDecor.SetActiveRecursively(true);	//turn on the parent and the children
		}else {
		RenderSettings.skybox = skyboxEarth;
		earthDecor.SetActiveRecursively(true);
		Destroy(spaceDecor);
		}
	}

	public void Update () {
		//update sound
		soundToPlay = soundButton;
		
		//dialogue
		if (GUI_Game.totalProgress == 4) {
			// whenToQuit is one past the last line. There are three lines here, so the third
			// Continue makes messageNumb 4 and closes the dialogue. It is rewritten every frame,
			// so the value set in Start only counts for progress values without a conversation,
			// where one Continue closes an empty box.
			whenToQuit = 4; 	//how many convos are on this level
			
			if (messageNumb == 1) {
			charaName = "LEGO Island 3";
			message = "Welcome aboard the SS LEGO Island!";
			}
			if (messageNumb == 2) {
			charaName = "LEGO Island 3";
			message = "This is the hub of the game. Feel free to explore and talk to people!";
			}
			if (messageNumb == 3) {
			charaName = "LEGO Island 3";
			message = "At the end of the hallway is the map room. Here you travel to your next destination. Good luck!";
			}
		}
		
		if (GUI_Game.totalProgress == 5) {
		whenToQuit = 7; 
			
			if (messageNumb == 1) {
			charaName = "Luna Rom";
			message = "So, got any sort of modern technology here on this boat?";
			soundToPlay = soundInfo;
			}
			if (messageNumb == 2) {
			charaName = "Infomaniac";
			message = "As a matter of fact, yes Luna! We have a large database on the ship stored on the most advanced recording format.";
			soundToPlay = soundLuna;
			}
			if (messageNumb == 3) {
			charaName = "Luna Rom";
			message = "Really?";
			soundToPlay = soundInfo;
			}
			if (messageNumb == 4) {
			charaName = "Infomaniac";
			message = "Yes! 8 Megabytes of information, all stored on 8-Track!";
			soundToPlay = soundLuna;
			}
			if (messageNumb == 5) {
			charaName = "Luna Rom";
			message = "Uh... good...";
			soundToPlay = soundInfo;
			}
			if (messageNumb == 6) {
			charaName = "Infomaniac";
			message = "We also have color TV on the bridge!";
			}
		}
		
		if (GUI_Game.totalProgress == 6) {
		whenToQuit = 6; 
			
			if (messageNumb == 1) {
			charaName = "Mama Brickolini";
			message = "So, Luna's joining us, Pepper?";
			soundToPlay = soundPepper;
			}
			if (messageNumb == 2) {
			charaName = "Pepper Roni";
			message = "Yeah, she is...";
			soundToPlay = soundMama;
			}
			if (messageNumb == 3) {
			charaName = "Mama Brickolini";
			message = "I remember when she first came to LEGO Island. You really liked her, Pepper...";
			soundToPlay = soundPepper;
			}
			if (messageNumb == 4) {
			charaName = "Pepper Roni";
			message = "We're only friends, Mama. Only friends. Just like... me and Sky...";
			soundToPlay = soundMama;
			}
			if (messageNumb == 5) {
			charaName = "Mama Brickolini";
			message = "Ah, I see, Pepper. I remember when Papa and I were... just friends...";
			}
		}
		
		if (GUI_Game.totalProgress == 10) {
		whenToQuit = 13; 
			
			if (messageNumb == 1) {
			charaName = "The Infomaniac";
			message = "Nick... Laura... come here... a ship is apporaching us...";
			soundToPlay = soundNick;
			}
			if (messageNumb == 2) {
			charaName = "Nick Brick";
			message = "Can you identify it?";
			soundToPlay = soundInfo;
			}
			if (messageNumb == 3) {
			charaName = "The Infomaniac";
			message = "Well, thanks to Luna's upgrades to the ship, now I can! It's the... USS Arlington!";
			soundToPlay = soundLaura;
			}
			if (messageNumb == 4) {
			charaName = "Laura Brick";
			message = "We're being radioed.";
			}
			if (messageNumb == 5) {
			charaName = "Colonel O'Truth";
			message = "Attention: This is Colonel O'Truth of the USS Arlington. Are you the SS LEGO Island?";
			soundToPlay = soundInfo;
			}
			if (messageNumb == 6) {
			charaName = "The Infomaniac";
			message = "We are indeed.";
			}
			if (messageNumb == 7) {
			charaName = "Colonel O'Truth";
			message = "President Colbert has just authorized Operation: Take back LEGO Island. We thought you could help.";
			soundToPlay = soundPepper;
			}
			if (messageNumb == 8) {
			charaName = "Pepper Roni";
			message = "*Walks in.* Hey guys, what's up?";
			soundToPlay = soundNick;
			}
			if (messageNumb == 9) {
			charaName = "Nick Brick";
			message = "The military has just asked us if we could participate in Operation: Take back LEGO Island.";
			soundToPlay = soundPepper;
			}
			if (messageNumb == 10) {
			charaName = "Pepper Roni";
			message = "I guess the guy who makes up the names is on vacation.";
			}
			if (messageNumb == 11) {
			charaName = "Colonel O'Truth";
			message = "Indeed he is. So, what is it?";
			soundToPlay = soundInfo;
			}
			if (messageNumb == 12) {
			charaName = "The Infomaniac";
			message = "Count us in.";
			}
		}
	}

	public void OnGUI () {
		if (!showGui) return;	//to hide gui
		//move onto next conversation
		if (GUI_Game.dialogBox("Small", message, charaName, "[Continue]", Skin)) {
			// soundToPlay still belongs to the line just left, since Update picks up the new line
			// next frame.
			messageNumb += 1;	//play sound:
			audio.PlayOneShot(soundButton);
			audio.PlayOneShot(soundToPlay);
			
			if (messageNumb == whenToQuit) {	//automatically quit when convo is done
				GUI_Game.openCloseDialog(false,true);
				showGui = false;
				messageNumb = 1;
			}
		}
	}

	//save game function
	public void saveGame () {
		//save values
		PlayerPrefs.SetInt("Total Progress", GUI_Game.totalProgress);	//save total progress
		PlayerPrefs.SetInt("LEGO City",GUI_Game.legoCity);
		PlayerPrefs.SetInt("Ninja Valley", GUI_Game.ninjaValley);
		PlayerPrefs.SetInt("Pirate Bay", GUI_Game.pirateBay);
		PlayerPrefs.SetInt("Adventure Island", GUI_Game.adventureIsland);
		PlayerPrefs.SetInt("Castle Island", GUI_Game.castleIsland);
		PlayerPrefs.SetInt("BFLI", GUI_Game.legoIslandBattle);
		PlayerPrefs.SetInt("Sandy Bay", GUI_Game.sandyBay);
		PlayerPrefs.SetInt("Studs", GUI_Game.studs);
		PlayerPrefs.SetString("Level", Application.loadedLevelName);		//add the current level name to the string
		
		// inventoryArray needs at least 20 entries, or this throws partway after the earlier keys
		// are already set.
		for (int i = 0; i < 20; i++) {	//save inventory
			PlayerPrefs.SetString("inv" + i, GUI_Game.inventoryArray[i]);
		}
	}
}
