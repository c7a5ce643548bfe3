using UnityEngine;
using System.Collections;

//The in-game HUD. It sits on the Player and holds what every level shares: dialogs, goal, studs, team, health, items and the enemies in combat.
[System.Serializable]
public class GUI_Game : MonoBehaviour {

	public GUISkin Skin;
	public float speed = 10;
	public Vector3 moveDirection = Vector3.zero;	//The player's motion; other scripts (planetGravityCtrl) add to it.
	private Vector3 walkDirection = Vector3.zero;

	//HUD
	public static string gui_tooltip = "";
	public static string goal1 = "";
	public static int studs = 0;
	public static int points = 0;
	public static bool showGui = true;
	public static bool dialogOpen = false;
	public static bool ctrlOn = true;
	public static bool canMove = true;
	public static bool occupied = false;
	public static bool skateboardOut = false;

	//Team
	public static string[] characters = {"Pepper Roni", "", "", ""};
	public static string selected_char_name = "Pepper Roni";
	public static int scn = 1;								//The slot of the current character, starting at 1.
	public static int[] charHealth = {100, 100, 100, 100};
	public static bool forceCharaChange = false;
	public static string newLevel3 = "";
	public static string newLevel4 = "";

	//Items: one inventory under two names.
	public static string[] items = {"", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", ""};
	/// <summary>
	/// Both fields hold the same array, so a write through either is seen by both. Assigning a new
	/// array to one field would split them.
	/// </summary>
	public static string[] inventoryArray = items;

	//Progress
	public static int totalProgress = 0;
	public static int legoCity = 0;
	public static int ninjaValley = 0;
	public static int castleIsland = 0;
	public static int adventureIsland = 0;
	public static int pirateBay = 0;
	public static int sandyBay = 0;
	public static int legoIslandBattle = 0;
	public static int mars = 0;
	public static int exoForce = 0;
	public static int aquazone = 0;
	public static int xalax = 0;
	public static int planetU = 0;
	public static int starbaseEpsilon = 0;
	public static int ogelIsland = 0;
	public static Color skateboardColor = Color.white;

	//Combat: slots 1 to 4. enemiesActive counts the enemies in combat; the newest enemy's slot is enemiesActiveGui.
	public static bool combat = false;
	public static int enemiesActive = 0;
	public static int enemiesActiveGui = 0;
	/// <summary>
	/// Sized 5 so slots 1 to 4 index directly; index 0 is never used.
	/// </summary>
	public static int[] enemyHealth = new int[5];
	public static bool[] enemiesActivated = new bool[5];
	public static Texture[] enemImageArray = new Texture[5];

	public void Update () {
		if (forceCharaChange){
			forceCharaChange = false;
			// A name not in the team gives IndexOf -1, so slot 0, which chooseCharacter ignores.
			chooseCharacter(System.Array.IndexOf(characters, selected_char_name) + 1);
		}
		// scn must stay between 1 and 4 for this index.
		if (charHealth[scn-1] <= 0){	//Out of health: try the level again, out of combat.
			for (int i = 0; i < charHealth.Length; i++)
				charHealth[i] = 100;
			for (int e = 0; e < enemiesActivated.Length; e++)
				enemiesActivated[e] = false;
			combat = false;
			enemiesActive = 0;
			enemiesActiveGui = 0;
			// Static fields survive a level load, so health and combat state are reset before the
			// reload.
			Application.LoadLevel(Application.loadedLevelName);
		}
		moveDirection -= walkDirection;	//The walk is read again each frame; a fall (planetGravityCtrl) goes on until we land.
		walkDirection = Vector3.zero;
		if (ctrlOn && canMove && !dialogOpen)
			walkDirection = transform.TransformDirection(new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"))) * speed;
		moveDirection += walkDirection;
		CharacterController controller = GetComponent<CharacterController>();
		// On landing, any fall speed is dropped and only the walk remains. Without a
		// CharacterController nothing moves.
		if (controller && (controller.Move(moveDirection * Time.deltaTime) & CollisionFlags.CollidedBelow) != 0)
			moveDirection = walkDirection;
	}

	public void OnGUI () {
		if (!showGui)
			return;
		GUI.skin = Skin;
		GUI.Label(new Rect(10, 10, 400, 20), gui_tooltip);
		GUI.Label(new Rect(10, 30, 400, 40), goal1);
		GUI.Label(new Rect(Screen.width-160, 10, 150, 20), "Studs: " + studs);
		GUI.Label(new Rect(Screen.width-160, 30, 150, 20), "Points: " + points);
		GUI.Label(new Rect(Screen.width-160, 50, 150, 20), "Health: " + charHealth[scn-1]);
		if (combat){
			for (int i = 1; i < enemyHealth.Length; i++){
				if (enemiesActivated[i]){
					// Slot 1 is drawn rightmost. With a screen 800 wide, slot 1 is at x 740 and
					// slot 4 at 560.
					GUI.Box(new Rect(Screen.width-60*i, 80, 50, 50), enemImageArray[i]);
					GUI.Label(new Rect(Screen.width-60*i, 130, 50, 20), "" + enemyHealth[i]);
				}
			}
		}
		for (int c = 0; c < characters.Length; c++){
			// Empty names get no button. Button c plays slot c+1.
			if (characters[c] != "" && GUI.Button(new Rect(10 + 110*c, Screen.height-30, 100, 20), characters[c]))
				chooseCharacter(c+1);
		}
	}

	//Play the team member in this slot: his parts change their looks.
	public void chooseCharacter (int slot) {
		// Only the lower bound is checked. slot must not exceed characters.Length.
		if (slot < 1)
			return;
		scn = slot;
		selected_char_name = characters[slot-1];
		BroadcastMessage("ChangeChara", selected_char_name);
	}

	//A dialog page with one button; true in the pass where the button is clicked.
	public static bool dialogBox (string size, string message, string charaName, string buttonText, GUISkin skin) {
		int w = 300;
		int h = 150;
		// "Auto" turns large past 200 characters: 500x300 instead of 300x150.
		if (size == "Large" || (size == "Auto" && message.Length > 200)){
			w = 500;
			h = 300;
		}
		GUI.skin = skin;
		GUI.Box(new Rect(Screen.width/2-w/2, Screen.height/2-h/2, w, h), charaName);
		GUI.Label(new Rect(Screen.width/2-w/2+10, Screen.height/2-h/2+20, w-20, h-50), message);
		return GUI.Button(new Rect(Screen.width/2-w/2+10, Screen.height/2+h/2-25, w-20, 20), buttonText);
	}

	//Opening is refused while another dialog is open; closing always works and resumes the game.
	public static bool openCloseDialog (bool open, bool pause) {
		if (!open){
			dialogOpen = false;
			Time.timeScale = 1;
			return true;
		}
		// On false the caller must not show its dialog.
		if (dialogOpen)
			return false;
		dialogOpen = true;
		if (pause)
			Time.timeScale = 0.00001f;
		return true;
	}

	public static int findEmptyItem () {
		for (int i = 0; i < items.Length; i++){
			if (items[i] == null || items[i] == "")
				return i;
		}
		// items has 20 entries, so 47 is never a real index. Callers must check for it before
		// indexing.
		return 47;	//No room.
	}

	//An enemy takes the first free slot, unless all are fighting.
	public static bool getNewEnemy (int maximumHealth, string model) {
		// The search starts at 1 so slot 0 is never taken. When all four are fighting, IndexOf
		// returns -1.
		int slot = System.Array.IndexOf(enemiesActivated, false, 1);
		if (slot < 1)
			return false;
		enemiesActive += 1;
		// Set only when an enemy arrives; a defeat leaves it unchanged.
		enemiesActiveGui = slot;
		enemyHealth[slot] = maximumHealth;
		enemiesActivated[slot] = true;
		combat = true;
		return true;
	}

	public void doEnemyDamage (int slot, int damage) {
		enemyHealth[slot] -= damage;
		// The enemiesActivated check keeps a second hit on a defeated slot from counting it down
		// twice.
		if (enemyHealth[slot] <= 0 && enemiesActivated[slot]){
			enemyHealth[slot] = 0;
			enemiesActivated[slot] = false;
			enemiesActive -= 1;
		}
	}

	//enemySlot 47 means the damage comes from no enemy in combat (a fireball, a projectile).
	public static void doPlayerDamage (int extraDamage, string attacker, int enemySlot) {
		// Base damage is 5 plus extraDamage, kept within 0 to 100. For example, health 12 with
		// extra 10 gives 0.
		charHealth[scn-1] = Mathf.Clamp(charHealth[scn-1] - 5 - extraDamage, 0, 100);
	}

	//Turns an NPC to face the player, about the vertical axis only.
	public static Quaternion lookAtPlayer (Vector3 playerPos, Vector3 myPos, Quaternion myRot) {
		Vector3 direction = playerPos - myPos;
		// Flattened so the NPC turns only about the vertical axis.
		direction.y = 0;
		// With the player straight above or below, the direction is zero, so the rotation is kept.
		if (direction == Vector3.zero)
			return myRot;
		return Quaternion.LookRotation(direction);
	}

	public static bool randomBool () {
		// The upper bound of an int Range is exclusive, so this gives 0 or 1 at even odds.
		return Random.Range(0, 2) == 1;
	}
}
