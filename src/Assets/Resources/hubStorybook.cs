/*
 * Runs an in-world story reader. When the Player-tagged object is within 15 units, Fire3 is
 * pressed and GUI_Game.openCloseDialog(true,true) returns true, the dialog opens. OnGUI then
 * switches on screenType between a Selection screen, which lists the eleven titles in stories and
 * checks each click with allowToRead, and a Story screen, which pages through getMessage text for
 * itemNumb. page stays in 1 to 7 while a story is shown and is put back to 1 whenever the reader
 * returns to Selection.
 */
using UnityEngine;

[System.Serializable]
public class hubStorybook : MonoBehaviour {

/// <summary>
/// Found by tag in Start; Update dereferences it every frame, so a Player-tagged object must exist
/// when this component starts.
/// </summary>
private Transform chara;
private bool inRange = false;
private bool showGui = false;
private string message = "";
/// <summary>
/// Index into stories of the story being read; it is set only for a title that allowToRead accepts.
/// </summary>
private int itemNumb = 0;
private string[] stories = new string[] {"The Power Brick", "Long Live the Brickster", "Gustatory Delight", "LEGO Island Grows", "The Brickster Returns", "The Roni Legacy", "The Brickster's Loose!", "The Summer of 1999", "The Brickster's Revenge", "Xtreme Stunts", "LEGO Island 3"};
/// <summary>
/// Current page of the open story; 0 and 8 occur only briefly, before the page buttons reset it to
/// 1.
/// </summary>
private int page = 1;
/// <summary>
/// Holds either Selection or Story and is compared as a string in OnGUI.
/// </summary>
private string screenType = "Selection";
public Texture[] images;
public AudioClip soundButton;
public AudioClip soundPage;
public AudioClip soundNoway;
public GUISkin Skin;

public void Start () {
	chara = GameObject.FindWithTag("Player").transform;
}
public void Update () {
	if (Vector3.Distance(chara.position, transform.position) < 15) {
		// The tooltip is set only on the frame the player enters range, not on every frame spent
		// inside it.
		if (!inRange) GUI_Game.gui_tooltip = "Pepper's Computer";
		inRange = true;
	}
	else inRange = false;

	// Because of short-circuit evaluation, openCloseDialog is called only on a Fire3 press while
	// in range, and showGui is set only when it returns true.
	if (inRange && Input.GetButtonDown("Fire3") && GUI_Game.openCloseDialog(true,true)) {
		audio.PlayOneShot(soundButton);
		showGui = true;
	}
}

/// <summary>
/// Looks up text by story index and page 1 to 7. Only stories 0, 1, 2, 3 and 10 have text; any
/// other story or page leaves result null, and that null is what OnGUI passes to the label.
/// </summary>
public string getMessage (int page, int story) {
		string result = null;
		if (story == 0) {
			if (page == 1) {
				result = "The year is 1957.";
			}
			else if (page == 2) {
					result = "The Mega Blok Confederation and the Allied Powers are at war. As Denmark's supply of bricks hits an all time low, there is conflict over who gets the majority share.";
				}
			else if (page == 3) {
					result = "Somewhere in the Bermuda Triangle, a mysterious island appears. It was constructed by fourteen top scientists, to house a dangerous experiment that could deliver the final blow in the war.";
				}
			else if (page == 4) {
					result = "Progress is nearly complete on the first manmade Power Brick. Power Bricks are formed with immense amounts of energy, and there are only 7 pounds of natural Power Brick in the Terran Solar System.";
				}
			else if (page == 5) {
					result = "The particle accelerator begins to churn, and the most powerful brick on the planet is created.";
				}
			else if (page == 6) {
					result = "The Power Brick begins to glow. Suddenly, there is a huge flash of light, and all but one of the scientists is killed from the blast, the Infomaniac.";
				}
			else if (page == 7) {
					result = "The Infomaniac is left on LEGO Island as its only survivor...";
				}
		}
		else if (story == 1) {
			if (page == 1) {
				result = "The year is 1962.";
			}
			else if (page == 2) {
					result = "The Infomaniac has now been stranded on LEGO Island for five years without any contact from anyone else.";
				}
			else if (page == 3) {
					result = "Using parts from the corpses of the scientists, the Infomaniac creates a sentient human, named the Brickster.";
				}
			else if (page == 4) {
					result = "The two became the best of friends. They raced together, built together, and much more.";
				}
			else if (page == 5) {
					result = "The Infomaniac never knew that the Brickster would become one of the most dangerous people in human history...";
				}
			else if (page == 6) {
					result = "Although very smart, The Brickster was highly mentally unstable, and never finished anything he began to build.";
				}
			else if (page == 7) {
					result = "When a giant hurricane hit the Atlantic coast of the Eastern United States several years later, it would bring an unpleasant suprise for the Brickster...";
				}
		}
		else if (story == 2) {
			if (page == 1) {
				result = "The year is 1969.";
			}
			else if (page == 2) {
					result = "In Sandy Bay North Carolina, the Roni family and the Rom family prepare for their trip to sea.";
				}
			else if (page == 3) {
					result = "Their ship, named the Gustatory Delight, sets sail for adventure...";
				}
			else if (page == 4) {
					result = "But when they get caught in the maw of Hurricane Katie, they wash up on a strange uncharted island... LEGO Island!";
				}
			else if (page == 5) {
					result = "They were welcomed and taken care of by the Infomaniac, but the Brickster had other thoughts...";
				}
			else if (page == 6) {
					result = "''Make new friends? Like you made me? Hah! I created me! I created YOU! There are too many bricks here anyway. I?ll take this one, and this one. They?re all mine anyway.''";
				}
			else if (page == 7) {
					result = "Using an experimental rocket he built, the Brickster blasted off and flew into a wormhole to create his own planet, OGEL Prime.";
				}
		}
		else if (story == 3) {
			if (page == 1) {
				result = "The year is 1982.";
			}
			else if (page == 2) {
					result = "LEGO Island grew and grew, and that's quite a story on it's own...";
				}
			else if (page == 3) {
					result = "The Brickolinis arrive from Italy to open Brickolini's Pizza, the best pizzeria in the world.";
				}
			else if (page == 4) {
					result = "Nick and Laura Brick arrive on the island too, and start the LEGO Island Police Force.";
				}
			else if (page == 5) {
					result = "LEGO Island is powered by the Power Brick, mounted on top of the newly constructed Information Center, broadcasting electricity for miles.";
				}
			else if (page == 6) {
					result = "With the addition of a bank, LEGO Island's housing market grew, and the population trippled within a year.";
				}
			else if (page == 7) {
					result = "But when the Brickster makes his return, LEGO Island will gain something that it has not gained yet: a hero.";
				}
		}
		else if (story == 10) {
			if (page == 1) {
				result = "The year is 2007.";
			}
			else if (page == 2) {
					result = "On a summer evening, the Brickster's fleet returns to LEGO Island to bust him out of jail. The Power Brick is destroyed, and the island deserted, only to be occupied by BricksterBots.";
				}
			else if (page == 3) {
					result = "Pepper, who slept through the incident, wakes up to find Sky Lane burried in rubble, and learns of what happened to his home.";
				}
			else if (page == 4) {
					result = "After escaping the island on a boat used by the Infomainiac for its construction, Pepper and Sky adventure to many places across the planet.";
				}
			else if (page == 5) {
					result = "Eventually, they return to LEGO Island, only to go into outer space to find the remaining Power Brick Shards.";
				}
			else if (page == 6) {
					result = "Pepper falls into the clutches of the Brickster and taken prisoner of OGEL Prime.";
				}
			else if (page == 7) {
					result = "As the OSS Deconstructor warps towards the Eagle Nebula, the SS LEGO Island and a fleet of starships from the LEGO Universe follow, ready to give the final blow...";
			}
		}
	return result;
	}

/// <summary>
/// Gates titles by GUI_Game.totalProgress. Up to 4 nothing opens, from 5 to 9 stories 0 through
/// totalProgress - 5 open, and from 10 on every story opens. For example, totalProgress 7 gives
/// lastUnlocked 2, so stories 0, 1 and 2 are readable and story 3 is refused.
/// </summary>
public bool allowToRead (int story) {
	if (GUI_Game.totalProgress <= 4) return false;
	else if (GUI_Game.totalProgress < 10) {
		int lastUnlocked = GUI_Game.totalProgress - 5;
		if (story <= lastUnlocked) return true;
		else return false;
		}
	return true;
	}

public void OnGUI () {
	GUI.skin = Skin;
	if (showGui) {
		if (screenType == "Selection")
		{
			GUI.Box (new Rect (Screen.width/2 - 200, Screen.height/2 - 145, 400, 320), "Pepper's Computer");
		// Draws eleven buttons, one per entry in stories, spaced 25 pixels apart; a locked title's
		// button is still drawn and clickable but has no effect.
		for (int p=0; p <= 10; p+=1) {
			if (GUI.Button (new Rect(Screen.width/2 - 195, Screen.height/2 - 125 + p * 25, 190, 22), stories[p]))
			if (allowToRead(p)) {
				audio.PlayOneShot(soundButton);
				itemNumb = p;
				screenType = "Story";
				}
			}
		if (GUI.Button (new Rect(Screen.width/2 - 195, Screen.height/2 + 145, 390, 22), "Close")) {
			// Restores normal time and clears the shared dialog flag; the Close button appears
			// only on the Selection screen.
			Time.timeScale = 1;
			showGui = false;
			audio.PlayOneShot(soundButton);
			GUI_Game.dialogOpen = false;
			}
	}
		// This is not an else branch, so when a title is clicked above, the Story screen is drawn
		// in the same pass.
		if (screenType == "Story") {
		GUI.Box (new Rect (Screen.width/2 - 200, Screen.height/2 - 145, 400, 290), stories[itemNumb]);
		GUI.Label (new Rect (Screen.width/2 - 195, Screen.height/2 - 125, 190, 150), getMessage (page, itemNumb));
		if (GUI.Button (new Rect(Screen.width/2 - 195, Screen.height/2 + 120, 90, 22), "Previous Page")) {
			// Going back from page 1 gives 0, which returns to the title list and resets page to
			// 1.
			page --;
			if (page == 0) {
				page = 1;
				screenType = "Selection";
				}
			}
		if (GUI.Button (new Rect(Screen.width/2 + 105, Screen.height/2 + 120, 90, 22), "Next Page")) {
			// Advancing past page 7 gives 8, which likewise ends the story and resets page to 1
			// for the next one.
			page ++;
			if (page == 8) {
				page = 1;
				screenType = "Selection";
				}
			}
		}
	}
}
public void Main () {
}
}
