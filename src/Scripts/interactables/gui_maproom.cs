/*
 * Runs a map-room destination picker. It opens when the chara transform is within range and Fire3
 * is pressed. Start fills the destination buttons from GUI_Game.totalProgress. Update turns
 * selectedLevel into description and location text each frame. OnGUI draws the destination list
 * (dialogType 1), then an optional team picker (dialogType 2) that writes GUI_Game.newLevel3 and
 * newLevel4. travel then runs a cutscene coroutine and loads the chosen scene.
 */
using UnityEngine;
using System.Collections;

public class gui_maproom : MonoBehaviour
{
	public Transform chara;
	/// <summary>
	/// Remembers whether the player was already in range, so the tooltip is set only on the frame
	/// the player enters range.
	/// </summary>
	bool inRange = false;
	
	bool showGui = false;
	/// <summary>
	/// When non-empty, OnGUI draws this as a banner. It is set only by the cutscene coroutines.
	/// </summary>
	string showDestination = string.Empty;
	
	/// <summary>
	/// Stays true unless totalProgress is 5–9 or 12–16. While true, Travel skips the team picker
	/// and leaves immediately.
	/// </summary>
	bool bossLevel = true;
	public GameObject cutscene;
	public GameObject cutsceneSpace;
	
	string selectedLevel = string.Empty;
	string description = "Select a location!";
	string location = "N/A";
	/// <summary>
	/// 1 shows the destination list and 2 shows the team picker. Only the destination list's Travel
	/// button switches it to 2.
	/// </summary>
	int dialogType = 1;
	
	string selectedCharacter = string.Empty;
	string dialogHeader = string.Empty;
	int characterGridInt = 0;
	public Texture[] characterIcon;
	public string[] characters;
	int charactersToGo = 2;
	
	/// <summary>
	/// Holds five empty labels until Start fills them. On boss progress values it is replaced by a
	/// one-element array.
	/// </summary>
	string[] buttons = new string[5] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty }; // maximum 5 buttons
	
	public AudioClip soundButton;
	public AudioClip soundNoway;
	public AudioClip soundNew;
	public AudioClip warpSpeed;
	
	public AudioClip[] soundArray;
	public Texture[] imageArray;

	public GUIStyle centerText;

	public GUISkin skinLI3;
	
	public IEnumerator Start ()
	{
		// totalProgress is read only after a one-second delay, so the buttons stay blank until
		// then.
		yield return new WaitForSeconds(1f);
		
		// For example, totalProgress 7 gives the five Earth destinations and 14 gives the five
		// space ones. A value of 10 matches neither range, so bossLevel stays true.
		if (GUI_Game.totalProgress >= 5 && GUI_Game.totalProgress < 10)
		{
			bossLevel = false;
			
			buttons[0] = "Ninja Valley";
			buttons[1] = "Castle Island";
			buttons[2] = "Pirate Bay";
			buttons[3] = "Adventure Island";
			buttons[4] = "Sandy Bay";	
		}
		
		if (GUI_Game.totalProgress >= 12 && GUI_Game.totalProgress < 17)
		{
			bossLevel = false;
			
			buttons[0] = "Starbase Epsilon";
			buttons[1] = "Xalax";
			buttons[2] = "Planet U";
			buttons[3] = "Aquatus";
			buttons[4] = "Sentai";	
		}
		
		if (bossLevel)
		{
			// The single entry is filled below. For example, totalProgress below 5 gives "LEGO
			// City", 10 gives "LEGO Island" and 11 gives "Mars".
			buttons = new string[1];
		}
		
		if (GUI_Game.totalProgress < 5)
		{
			buttons[0] = "LEGO City";
		}
		if (GUI_Game.totalProgress == 10)
		{
			buttons[0] = "LEGO Island";
		}
		if (GUI_Game.totalProgress == 11)
		{
			buttons[0] = "Mars";
		}
	}
	
	public void Update ()
	{
		// 17 world units is the interaction radius, measured between chara and this object.
		if (Vector3.Distance(chara.position, transform.position) < 17)
		{
			if (!inRange) GUI_Game.gui_tooltip = "Map";
			inRange = true;
		}
		else
		{
			inRange = false;
		}
		
		if (inRange && Input.GetButtonDown("Fire3"))
		{
			// The dialog is shown only when GUI_Game.openCloseDialog reports success, and the
			// button sound plays only then.
			if (GUI_Game.openCloseDialog(true, true))
			{
				audio.PlayOneShot(soundButton);
				showGui = true;
			}
		}
		
		if (dialogType == 1)
		{
			dialogHeader = "Select your destination!";
		}
		
		if (dialogType == 2)
		{
			dialogHeader = "Choose your team!";
		}
		
		// Re-run every frame as a chain of string matches. A selectedLevel with no match,
		// including empty, keeps the previous description and location.
		if (selectedLevel == "LEGO Island")
		{
			description = "LEGO Island is a small island-town with a population of 47 people. There you can find the best pizza in the world. The island was discovered by the crew of the shipwrecked Gustatory Delight in 1964. Key locations include the Pizzeria and Infocenter.";
			location = "Bermuda Triangle, off the coast of Florida";
		}
		
		if (selectedLevel == "LEGO City")
		{
			description = "LEGO City has a population of 2.5 million, and is a major shopping, buisiness, and tourist destination. The recently elected Mayor Sandy Beaches governs the city. Key locations include Town Hall, Hexagon, and the city's many bridges.";
			location = "Florida/Georgia Border, United States of America";
		}
		
		if (selectedLevel == "Ninja Valley")
		{
			description = "Nobody knows too much about Ninja Valley. What is known is that the Ansui River divides the valley in half, and at the end of the river is Ying Yang Island. Ninja Valley seems to have a never-ending conflict between the Ninjas and the Samuri.";
			location = "Sea of Japan";
		}
		
		if (selectedLevel == "Castle Island")
		{
			description = "Castle Island is located off the coast of England. Many factions inhabit the island. King Leo leads the noble lions, and Vladek the evil scorpions. Rumors also tell of the evil Fright Knights who live in the dead forest and the legendary Knights of the Yellow Castle.";
			location = "Between England and France";
		}
		
		if (selectedLevel == "Pirate Bay")
		{
			description = "Captain Redbeard leads his armada of pirate forces at Pirate Bay. Here, there is a conflict between the Spanish Military and Redbeard's bucaneers. Pirate Bay is also a popular location for treasure hunting...";
			location = "On the coast of Spain";
		}
		
		if (selectedLevel == "Adventure Island")
		{
			description = "The location where Johnny Thunder has had many of his adventures. Adventure Island is mostly made up of desert and jungle, but there are swamp areas too. Rumors tell that dinosaurs that survived asteroid impact millions of years ago still live here...";
			location = "Off the coast of South America";
		}
		
		if (selectedLevel == "Sandy Bay")
		{
			description = "Sandy Bay is a small town with a population of about 150. Many scientists live here, as it is close to the location where the airplane was invented. Sandy Bay was the test site for the Galactic Portal, which went to Xalax. Racing is the most popular sport here.";
			location = "Outer Banks, North Carolina, United States";
		}
		
		if (selectedLevel == "Mars")
		{
			description = "Even though nicknamed the ''Red Planet'', Mars is quite a habitable world. Alien life exists here, as well as several human colonies. Mars features the largest canyon and mountain in the known universe.";
			location = "0.52 AU from Earth";
		}
		
		if (selectedLevel == "Starbase Epsilon")
		{
			description = "Starbase Epsilon is the top-secret headquarters for the Alpha Team. The space station features a fleet of high tech vehicles capable for any environment, be it undersea, in the arctic, or anywhere else. Dash Justice leads the Alpha Team.";
			location = "70 AU from Earth";
		}
		
		if (selectedLevel == "Xalax")
		{
			description = "Xalax is a planet where racing is the meaning of life. The native Ramas are some of the best drivers in the Galaxy, only Rocket Racer has beaten them. Xalax used to be accessable from the Sandy Bay portal before it was destroyed by the Brickster.";
			location = "14 Lightyears from Earth";
		}
		
		if (selectedLevel == "Planet U")
		{
			description = "Planet U is a mysterious planet. All that is known about it is the fact that it has the potential for life and water, and large energy readings radiate from it. The LMS Explorer dissapeared near this reigon several years ago.";
			location = "45 Lightyears from Earth";
		}
		
		if (selectedLevel == "Aquatus")
		{
			description = "A failed Earth colony. When supplies ran low 10 years ago, the many underwater cities broke out into war. This location is known as the ''Aquazone''. There are many factions in this war, such as the Aquaraiders and Hydronauts.";
			location = "47 Lightyears from Earth";
		}
		
		if (selectedLevel == "Sentai")
		{
			description = "An Earth colony that heavily relied on man-made robots. But when they evolved, the rebelled. The main landmark is the Sentai Mountain, which has split in two.";
			location = "79 Lightyears from Earth";
		}
		
		if (selectedLevel == "Aqua Magnum")
		{
			description = "A planet that is entirely covered with fresh water. There is the remote possibility for aquatic life, but nothing really special.";
			location = "300 Lightyears from Earth";
		}
		
		if (selectedLevel == "Ogel Prime")
		{
			description = "The base of The Brickster himself. Here, The Brickster produces his BricksterBots and formulates his evil plans. Ogel Prime was started in 1972, but was never finished, as the Brickster never finishes anything he starts. At the north and south poles lie statues of the Brickster.";
			location = "1000 Lightyears from Earth";
		}
		
		if (selectedLevel == "New Jeresy")
		{
			description = "Don't go here. For the sake of the children, don't.";
			location = "Hell";
		}
	}
	
	public void OnGUI ()
	{
		GUI.skin = skinLI3;
		
		// Drawn outside the showGui check, so the banner stays up during the cutscene after the
		// dialog has closed.
		if (showDestination != string.Empty)
		{
			GUI.Box(new Rect(Screen.width/2-200, 100, 400, 23), showDestination);
		}
		
		if (showGui)
		{
			GUI.Box(new Rect(Screen.width/2-200,Screen.height/2-150,400,300), dialogHeader);
			
			if (dialogType == 1)
			{
				if (GUI.Button(new Rect(Screen.width/2-190, Screen.height/2+120, 185, 20), "Exit"))
				{
					// The return value is ignored here. Exit always hides the dialog.
					GUI_Game.openCloseDialog(false, false);
					audio.PlayOneShot(soundButton);
					showGui = false;
				}

				if (GUI.Button(new Rect(Screen.width/2+10, Screen.height/2+120, 185, 20), "Travel"))
				{
					// For a normal destination, Travel needs a selection and only moves on to the
					// team picker. Pressing it with nothing selected does nothing.
					if (!bossLevel && selectedLevel != string.Empty)
					{
						audio.PlayOneShot(soundButton);
						dialogType = 2;
					}
					
					if (bossLevel)
					{
						GUI_Game.dialogOpen = false;
						// The cutscene coroutines wait with WaitForSeconds, which counts scaled
						// time, so timeScale must be 1 for their delay to elapse and the scene to
						// load.
						Time.timeScale = 1;
						travel();
						showGui = false;
					}
				}
		
				for (int i = 0; i < buttons.Length; i++)
				{
					// Row i is drawn 25 pixels below row i-1, starting at height/2-125. For
					// example, the fifth button (i = 4) sits at height/2-25.
					if(GUI.Button(new Rect(Screen.width/2-190, Screen.height/2-150+(i*25)+25, 150, 20), buttons[i]))
					{
						audio.PlayOneShot(soundButton);
						selectedLevel = buttons[i];
					}	
				}
				
				if (selectedLevel == string.Empty)
				{
					GUI.Label(new Rect(Screen.width/2-190,Screen.height/2,200,20), "Select your location...");
				}
				else
				{
					GUI.Label(new Rect(Screen.width/2-190,Screen.height/2,200,20), "Name: " + selectedLevel);
					GUI.Label(new Rect(Screen.width/2-190,Screen.height/2+25,380,60), "Description: " + description);
					GUI.Label(new Rect(Screen.width/2-190,Screen.height/2+90,380,20), "Location: " + location);
				}
				
				// billboards
				
				if (selectedLevel == "LEGO City")
				{
					// Only three destinations have a picture, taken from imageArray indices 1 to
					// 3. Index 0 is not drawn here.
					GUI.Label(new Rect(Screen.width/2-30, Screen.height/2-120, 190, 140), imageArray[1]);
				}
				
				if (selectedLevel == "Ninja Valley")
				{
					GUI.Label(new Rect(Screen.width/2-30, Screen.height/2-120, 190, 140), imageArray[2]);
				}
				
				if (selectedLevel == "Adventure Island")
				{
					GUI.Label(new Rect(Screen.width/2-30, Screen.height/2-120, 190, 140), imageArray[3]);
				}
			}
			
			if (dialogType == 2)
			{
				GUI.Label(new Rect(Screen.width/2-190, Screen.height/2-130,380,20), "Your team is: Pepper, Sky, " + GUI_Game.newLevel3 + ", " + GUI_Game.newLevel4 + ".", centerText);
				
				// The grid is five columns wide. Its index is later used to read characters[] in
				// setChar, so characterIcon and characters must be in the same order.
				characterGridInt = GUI.SelectionGrid(new Rect(Screen.width/2-190, Screen.height/2-105, 380, 220), characterGridInt, characterIcon, 5);
				
				if (GUI.Button(new Rect(Screen.width/2-190, Screen.height/2+120, 185, 20), "Select Character"))
				{
					// assign character to chosen one
						
					if (GUI_Game.newLevel3 == string.Empty)
					{
						addCharacter(3, characterGridInt);
						return;
					}
					else
					{
						if (GUI_Game.newLevel4 == string.Empty)
						{
							addCharacter(4, characterGridInt);
							return;
						}
						else
						{
							// Reached only when both slots already hold a name.
							audio.PlayOneShot(soundNoway);
							GUI_Game.gui_tooltip = "Your team is full!";
						}
					}
				
					
				}
				
				// Travel works here even if no team member was added.
				if (GUI.Button(new Rect(Screen.width/2+10, Screen.height/2+120, 185, 20), "Travel"))
				{
					GUI_Game.dialogOpen = false;
					Time.timeScale = 1;
					travel();
					showGui = false;
				}
			}
		}
	}
	
	public void travel ()
	{
		// selectedLevel is what the banner shows, while destinationName is the scene passed to
		// Application.LoadLevel. For example, "LEGO Island" loads "Battle for LEGO Island".
		string destinationName = selectedLevel;
		
		if (selectedLevel == string.Empty)
		{
			// With no selection, only the refusal sound plays. The boss path still hides the
			// dialog afterwards.
			audio.PlayOneShot(soundNoway);
		}
		else
		{
			if (selectedLevel == "LEGO Island")
			{
				destinationName = "Battle for LEGO Island";
			}
		
			audio.PlayOneShot(soundNew);
				
			// Progress of 11 or more uses the 15-second space cutscene, and lower progress uses
			// the 5-second one. For example, Mars at progress 11 takes the space route.
			if (GUI_Game.totalProgress >= 11)
			{
				StartCoroutine(cutscenePlaySpace(selectedLevel, destinationName));
			}
			else
			{
				StartCoroutine(cutscenePlay(selectedLevel, destinationName));
			}
		}
	}

	public IEnumerator cutscenePlay (string level, string dest)
	{
		showDestination = "Now travelling to " + level;
		cutscene.active = true;
		// Hides the GUI_Game overlay for the cutscene and restores it just before the new scene
		// loads.
		GUI_Game.showGui = false;
		yield return new WaitForSeconds (5f);
		GUI_Game.showGui = true;
		Application.LoadLevel(dest);
	}
	
	public IEnumerator cutscenePlaySpace (string level, string dest)
	{
		Destroy(GameObject.Find("Earth Decor/Bridge Amb"));

		audio.volume = 2f;
		showDestination = "Now travelling to " + level;
		audio.PlayOneShot(warpSpeed);
		// SetActiveRecursively activates the whole cutsceneSpace hierarchy, whereas setting
		// .active on cutscene affects only that root object.
		cutsceneSpace.SetActiveRecursively(true);
		GUI_Game.showGui = false;
		yield return new WaitForSeconds (15f);
		GUI_Game.showGui = true;
		Application.LoadLevel(dest);
	}
		
	public void addCharacter (int teamSlot, int character)
	{
		// The button sound plays even when the character turns out to be locked.
		audio.PlayOneShot(soundButton);
	
		// Index 0 is always allowed. Indices 1–5 need legoCity, 6–9 ninjaValley, 10–14
		// castleIsland, 15–19 sandyBay and 20–24 adventureIsland to equal 1. For example, index 7
		// with ninjaValley 0 leaves the slot empty, and index 25 or more never assigns.
		if (character == 0)
		{
			setChar(teamSlot, character);
		}
		if (character < 6 && character >= 1 && GUI_Game.legoCity == 1)
		{
			setChar(teamSlot, character);
		}
		if (character < 10 && character >= 6 && GUI_Game.ninjaValley == 1)
		{
			setChar(teamSlot, character);
		}
		if (character < 15 && character >= 10 && GUI_Game.castleIsland == 1)
		{
			setChar(teamSlot, character);
		}
		if (character < 20 && character >= 15 && GUI_Game.sandyBay == 1)
		{
			setChar(teamSlot, character);
		}
		if (character < 25 && character >= 20 && GUI_Game.adventureIsland == 1)
		{
			setChar(teamSlot, character);
		}
	}
	
	public void setChar (int teamSlot, int character)
	{
		// Any teamSlot other than 3 or 4 changes nothing.
		if (teamSlot == 3)
		{
			GUI_Game.newLevel3 = characters[character];
		}
		
		if (teamSlot == 4)
		{
			GUI_Game.newLevel4 = characters[character];
		}
	}
}
