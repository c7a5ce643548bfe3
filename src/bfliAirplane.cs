/*
 * Lets the player board a flyable vehicle within 15 units by pressing Fire3. Boarding hides the
 * player at zero scale, swaps cameras and audio listeners, and turns off the main game's controls
 * through GUI_Game static flags. While mounted, Update reads input for the booster, missiles,
 * lasers and shield, FixedUpdate turns and moves the plane, and OnGUI draws the HUD and a landing
 * button that calls onDismount. Health, missile count, landing clearance and weaponsOn are static,
 * so other scripts such as bfliArlington set them directly. Lasers, missiles and the shield all
 * draw on one energy pool, which a coroutine refills up to 300.
 */
using System;
using System.Collections;

[Serializable]
public class bfliAirplane : UnityEngine.MonoBehaviour
{
	//The player.
	private UnityEngine.GameObject Player;
	//Main camera.
	private UnityEngine.GameObject mainCamera;
	//Airplane camera.
	public UnityEngine.GameObject vehicleCamera;
	//Restore Points
	public static int health = 150;
	/// <summary>
	/// Static, so every instance shares it and other scripts can reset it; fireMissile decrements
	/// it and refuses at 0.
	/// </summary>
	public static int missilesLeft = 50;
	/// <summary>
	/// Only read here: once another script sets it true, OnGUI shows the landing button.
	/// </summary>
	public static bool clearForLanding = false;
	/// <summary>
	/// Set false while the shield is up, which blocks missiles, ends the laser loop and stops new
	/// laser bursts.
	/// </summary>
	public static bool weaponsOn = true;
	//Back propeller.
	public UnityEngine.GameObject back;
	//Variables to check.
	public string namePlane = "Airplane";
	private bool isEnabled = false; //Player is controlling plane.
	private bool inRange = false; //In distance to mount plane.

	//Audio.
	private bool canPlayCollideSound = true;
	//0. Missiles
	//1. Lasers.
	//2. Locking.
	//3. Booster.
	//4. Engine.
	//5. Shut Down.
	public UnityEngine.AudioClip[] audioArray;
	/// <summary>
	/// Played when a missile or shield request is refused.
	/// </summary>
	public UnityEngine.AudioClip soundNo;

	//Ordinance.
	public UnityEngine.GameObject missile;
	public UnityEngine.GameObject laser1;
	public UnityEngine.GameObject laser2;
	public UnityEngine.Vector3 boom;

	public UnityEngine.GameObject shield;

	public int speed = 0;
	private bool showGui = false;
	/// <summary>
	/// Shared pool between 0 and 300: each laser shot costs 1, a missile 15, raising the shield
	/// 100.
	/// </summary>
	private int energy = 300;
	private bool isFiring = false;
	private bool accelerate = false;
	/// <summary>
	/// True while a fireLasers coroutine runs, so a second click cannot start a parallel loop.
	/// </summary>
	private bool trigger = false;
	/// <summary>
	/// Set when the raycast locks onto a live enemy fighter, and held true for about two seconds by
	/// lockSound.
	/// </summary>
	private bool canFireLasers = false;
	private string laserLock = string.Empty;
	/// <summary>
	/// Cleared during the lockSound window so the lock sound does not replay on every frame.
	/// </summary>
	private bool canPlayLaserLockSound = true;
	private string shieldString = "Enable Shields";

	//GUI.
	public UnityEngine.GUISkin Skin;
	public UnityEngine.GUIStyle textHealth;
	public UnityEngine.GUIStyle textEnergy;
	public UnityEngine.GUIStyle boxHealth;
	public UnityEngine.GUIStyle boxEnergy;
	public UnityEngine.GUIStyle redBox;

	public void Start ()
	{
		// Update reads Player every frame, so an object tagged Player must exist before this runs.
		StartCoroutine (recharge ());
		Player = UnityEngine.GameObject.FindWithTag ("Player");
		mainCamera = UnityEngine.Camera.main.gameObject;
		StartCoroutine (correctVelocity ());
	}

	/// <summary>
	/// Every 5 seconds, discards any velocity the rigidbody has picked up, for example from
	/// collisions; the plane's own movement comes from Translate in FixedUpdate.
	/// </summary>
	public IEnumerator correctVelocity ()
	{
		while (true)
		{
			rigidbody.velocity = UnityEngine.Vector3.zero;
			yield return new UnityEngine.WaitForSeconds (5);
		}
	}

	/// <summary>
	/// Adds 1 energy every 0.5 s, so refilling from 0 to 300 takes 150 seconds.
	/// </summary>
	public IEnumerator recharge ()
	{
		while (true)
		{
			if (energy < 300)
				energy++;
			yield return new UnityEngine.WaitForSeconds (0.5f);
		}
	}

	public void Update ()
	{
		//Check distance to see if to display 'Mount'
		if (UnityEngine.Vector3.Distance (Player.transform.position, transform.position) < 15)
			inRange = true;
		else
			inRange = false;

		if (inRange && !isEnabled)
		{
			// Written every frame while the player is in range and not mounted.
			GUI_Game.gui_tooltip = namePlane;
			if (UnityEngine.Input.GetButtonDown ("Fire3"))
				onMount ();
		}

		//Main controls.
		if (isEnabled)
		{
			//Make sure health is not less than 0.
			if (health < 0)
				health = 0;
			if (health == 0)
				laserLock = "Repair Plane!";
			//Booster/Missile GUI.
			if (UnityEngine.Input.GetKeyDown ("space"))
			{
				// Space toggles the booster; because of the else branch, weapons and shield input
				// are ignored on the frame space is pressed.
				if (accelerate == true)
				{
					accelerate = false;
					// Index 5 is the shut-down sound and index 3 the booster sound, per the list
					// above audioArray.
					audio.PlayOneShot (audioArray [5]);
					if (back)
						back.active = accelerate;
				}
				else
				{
					accelerate = true;
					audio.PlayOneShot (audioArray [3]);
					if (back)
						back.active = accelerate;
				}
			}
			else
			{
				if (UnityEngine.Input.GetMouseButtonDown (1) && weaponsOn)
					StartCoroutine (fireMissile ());
				//Lasers on left mouse.
				if (UnityEngine.Input.GetMouseButtonDown (0))
				{
					// The trigger check allows only one firing loop; the loop itself keeps running
					// while the button stays held.
					if (!trigger && weaponsOn)
						StartCoroutine (fireLasers ());
				}
				//Shield
				if (UnityEngine.Input.GetKeyDown ("g"))
					shieldFunction ();
				// Lock detection runs every mounted frame except frames where space was pressed.
				laserHit ();
			}
		}
	}

	/// <summary>
	/// Hides the player by shrinking it to zero scale, moves audio and camera to the plane, and
	/// hands control from the main game to this script.
	/// </summary>
	public void onMount ()
	{
		//Enable plane.
		isEnabled = true;

		//Make collider convex.
		GetComponent<UnityEngine.MeshCollider> ().convex = true;
		//'Delete' player by making scale 0,0,0.
		Player.transform.localScale = new UnityEngine.Vector3 (0, 0, 0);
		//Disable player Audio.
		Player.GetComponent<UnityEngine.AudioListener> ().enabled = false;
		//Make plane the Audio listener.
		GetComponent<UnityEngine.AudioListener> ().enabled = true;

		//Disable main game's controls.
		GUI_Game.ctrlOn = false;
		// Tells the main game that a vehicle is occupied.
		GUI_Game.occupied = true;
		GUI_Game.showGui = false;
		showGui = true;
		//Set plane's camera active.

		mainCamera.active = false;
		vehicleCamera.active = true;
	}

	/// <summary>
	/// Reverses onMount. It puts the player back at scale 4.1 at a fixed spot and restores the main
	/// camera, listener and controls. It also hides lasers and the propeller and clears isEnabled,
	/// so Update and FixedUpdate stop steering and a running fireLasers loop ends at its next
	/// check.
	/// </summary>
	public void onDismount ()
	{
		//Make collider non-convex.
		GetComponent<UnityEngine.MeshCollider> ().convex = false;
		//Restore player.
		Player.transform.localScale = new UnityEngine.Vector3 (4.1f, 4.1f, 4.1f);
		//Position the player.
		Player.transform.position = new UnityEngine.Vector3 (685, 30, 370);

		//Main camera.
		mainCamera.active = true;
		vehicleCamera.active = false;
		//Player Audio is on.
		Player.GetComponent<UnityEngine.AudioListener> ().enabled = true;
		//Disable plane Audio.
		GetComponent<UnityEngine.AudioListener> ().enabled = false;

		//Game's controls is on.
		GUI_Game.ctrlOn = true;
		GUI_Game.showGui = true;
		showGui = false;
		isEnabled = false;

		//Lasers are off.
		laser1.active = false;
		laser2.active = false;
		GUI_Game.occupied = false;
		accelerate = false;
		if (back)
			back.active = false;

		// Refreshes the goal line with the current uplink count out of 9.
		GUI_Game.goal1 = "- Capture the Command Posts: " + bfliStart.uplinks + "/9";

		// Open door.
		UnityEngine.GameObject uss = UnityEngine.GameObject.Find ("uss arlington");
		// Looks the object up by name and plays its default animation.
		uss.animation.Play ();
	}

	/// <summary>
	/// Each physics step rolls by up to 1 degree from Horizontal, pitches by up to 1 degree from
	/// Vertical, and yaws 1 degree for q or e. While boosting it moves speed units along local Y;
	/// speed defaults to 0, so the inspector value decides the boost.
	/// </summary>
	public void FixedUpdate ()
	{
		if (isEnabled)
		{
			transform.Rotate (0, 0, UnityEngine.Input.GetAxis ("Horizontal") * 1);
			transform.Rotate (UnityEngine.Input.GetAxis ("Vertical") * 1, 0, 0);

			if (UnityEngine.Input.GetKey ("q"))
				transform.Rotate (0, 1, 0);
			if (UnityEngine.Input.GetKey ("e"))
				transform.Rotate (0, -1, 0);

			//Boost when accelerating.
			if (accelerate)
				transform.Translate (0, speed, 0);
		}
	}

	/// <summary>
	/// Range(1, 3) on ints returns 1 or 2, picking which laser fires first. The loop then
	/// alternates the two every 0.1 s at 1 energy per shot, so full energy lasts about 30 seconds
	/// of fire. It stops on empty energy, dismount, button release or shield; both lasers are
	/// hidden on exit.
	/// </summary>
	public IEnumerator fireLasers ()
	{
		//Randomize Laser balls.
		int randomizeLaser = UnityEngine.Random.Range (1, 3);
		trigger = true;

		while (energy > 0 && isEnabled && UnityEngine.Input.GetMouseButton (0) && weaponsOn)
		{
			//Decrement
			energy--;
			audio.PlayOneShot (audioArray [1]);

			if (randomizeLaser == 1)
			{
				laser1.active = true;
				laser2.active = false;
				randomizeLaser = 2;
				yield return new UnityEngine.WaitForSeconds (0.1f);
			}
			else
			{
				if (randomizeLaser == 2)
				{
					laser1.active = false;
					laser2.active = true;
					randomizeLaser = 1;
					yield return new UnityEngine.WaitForSeconds (0.1f);
				}
			}
		}
		trigger = false;
		laser1.active = false;
		laser2.active = false;
	}

	/// <summary>
	/// Exactly 15 energy is refused. Range(-1, 2) yields -1, 0 or 1, and it retries once per frame
	/// until the result is nonzero, picking a left or right launch side.
	/// </summary>
	public IEnumerator fireMissile ()
	{
		if (missilesLeft != 0 && energy > 15)
		{
			missilesLeft--;
			energy -= 15;
			audio.PlayOneShot (audioArray [0]);

			int random = 0;
			while (random == 0)
			{
				random = UnityEngine.Random.Range (-1, 2);
				yield return null;
			}
			// For random = -1 the offset is (-5, 0, 15), added in world axes rather than the
			// plane's local axes.
			UnityEngine.Vector3 pos = new UnityEngine.Vector3 ((5 * random), 0, 15);
			// The missile faces the plane's local -Y, the same direction laserHit aims along.
			UnityEngine.Quaternion rot = UnityEngine.Quaternion.LookRotation (transform.TransformDirection (-UnityEngine.Vector3.up));
			UnityEngine.Object.Instantiate (missile, transform.position + pos, rot);
			yield return null;
		}
		else
		{
			audio.PlayOneShot (soundNo);
			GUI_Game.gui_tooltip = "Cannot fire missile.";
		}
	}

	/// <summary>
	/// Casts 1000 units along local -Y. If no lock is held, a live enemy fighter sets the lock
	/// message, plays the lock sound when allowed and starts lockSound, while any other hit clears
	/// the message. While the lasers fire with a lock held, every frame the ray is on a fighter
	/// applies damage(false) once.
	/// </summary>
	public void laserHit ()
	{
		UnityEngine.RaycastHit hit;
		bfliStarfighters fighter = null;

		if (UnityEngine.Physics.Raycast (transform.position, transform.TransformDirection (-UnityEngine.Vector3.up), out hit, 1000))
		{
			UnityEngine.Debug.DrawLine (transform.position, hit.point, UnityEngine.Color.blue);

			UnityEngine.GameObject target = hit.collider.gameObject;
			fighter = target.GetComponent<bfliStarfighters> ();

			if (!canFireLasers)
			{
				if (target.tag == "Enemy Fighter" && !fighter.amIDead)
				{
					laserLock = "Lasers Locked! Fire!";
					canFireLasers = true;
					if (canPlayLaserLockSound)
						audio.PlayOneShot (audioArray [2]);
					// Because canFireLasers is now true, this branch cannot start lockSound again
					// until the window ends.
					StartCoroutine (lockSound ());
				}
				if (target.tag != "Enemy Fighter")
					laserLock = string.Empty;
			}
		}

		if (trigger == true && isEnabled && UnityEngine.Input.GetMouseButton (0))
		{
			if (canFireLasers && fighter != null)
				fighter.damage (false);
		}
	}

	/// <summary>
	/// Sums deltaTime until it reaches about 2 seconds, keeping canFireLasers true, then clears it
	/// so the next laserHit can lock again.
	/// </summary>
	public IEnumerator lockSound ()
	{
		canPlayLaserLockSound = false;
		float time = 0;
		while (time < 2)
		{
			time += UnityEngine.Time.deltaTime;
			canFireLasers = true;
			yield return new UnityEngine.WaitForSeconds (UnityEngine.Time.deltaTime);
		}
		canPlayLaserLockSound = true;
		canFireLasers = false;
	}

	/// <summary>
	/// Toggles the shield. Raising it needs more than 100 energy (exactly 100 is refused), costs
	/// 100 and disables weapons. Lowering it is free.
	/// </summary>
	public void shieldFunction ()
	{
		if (weaponsOn)
		{
			if (energy > 100)
			{
				weaponsOn = false;
				shield.active = true;
				shieldString = "Disable Shields";
				energy -= 100;
				laser1.active = false;
				laser2.active = false;
			}
			else
			{
				audio.PlayOneShot (soundNo);
				GUI_Game.gui_tooltip = "Not enough energy to raise shields!";
			}
		}
		else
		{
			weaponsOn = true;
			shield.active = false;
			shieldString = "Enable Shields";
		}
	}

	/// <summary>
	/// Drawn only while mounted. The health bar is health*3/2 pixels wide (150 gives 225). The
	/// energy bar uses integer division, (energy/3)*2, so 300 gives 200 and 100 gives 66.
	/// </summary>
	public void OnGUI ()
	{
		//GUI Enabled
		if (showGui)
		{
			UnityEngine.GUI.skin = Skin;
			UnityEngine.GUI.Label (new UnityEngine.Rect (10, 150, 120, 25), "X:" + rigidbody.velocity.x + " Y:" + rigidbody.velocity.y + " Z:" + rigidbody.velocity.z);
			UnityEngine.GUI.Box (new UnityEngine.Rect (10, 10, 100, 70), string.Empty);
			UnityEngine.GUI.Label (new UnityEngine.Rect (20, 10, 100, 20), "Plane Health:", textHealth);
			UnityEngine.GUI.Label (new UnityEngine.Rect (20, 30, 100, 20), "Energy:", textEnergy);
			UnityEngine.GUI.Box (new UnityEngine.Rect (110, 10, (health * 3 / 2), 20), string.Empty, boxHealth);
			UnityEngine.GUI.Box (new UnityEngine.Rect (110, 30, ((energy / 3) * 2), 20), string.Empty, boxEnergy);
			UnityEngine.GUI.Label (new UnityEngine.Rect (15, 60, 100, 20), "Points: " + GUI_Game.points);
			UnityEngine.GUI.Label (new UnityEngine.Rect (15, 48, 100, 20), "Studs: " + GUI_Game.studs);
			UnityEngine.GUI.Box (new UnityEngine.Rect (10, 85, 120, 25), "Missiles Left: " + missilesLeft);
			if (UnityEngine.GUI.Button (new UnityEngine.Rect (10, 115, 120, 25), shieldString))
				shieldFunction ();

			//Tooltip / GUI to Land in LI 3.
			UnityEngine.GUI.Box (new UnityEngine.Rect (UnityEngine.Screen.width - 200, 15, 190, 40), string.Empty);
			UnityEngine.GUI.Label (new UnityEngine.Rect (UnityEngine.Screen.width - 195, 15, 180, 40), GUI_Game.gui_tooltip);
			UnityEngine.GUI.Box (new UnityEngine.Rect (10, (UnityEngine.Screen.height - 160), 200, 150), "Current Quest");
			UnityEngine.GUI.Label (new UnityEngine.Rect (15, (UnityEngine.Screen.height - 145), 190, 25), "- Defeat the Brickster's forces!");
			UnityEngine.GUI.Label (new UnityEngine.Rect (20, (UnityEngine.Screen.height - 125), 180, 25), "- Starfighters: " + bfliStart.planes + "/7");
			if (laserLock != string.Empty)
				UnityEngine.GUI.Box (new UnityEngine.Rect ((UnityEngine.Screen.width / 2 - 75), 10, 150, 30), laserLock, redBox);
			// The landing button appears only after another script clears the plane; clicking it
			// dismounts.
			if (clearForLanding)
			{
				if (UnityEngine.GUI.Button (new UnityEngine.Rect ((UnityEngine.Screen.width / 2 - 100), 20, 200, 35), "Land on LEGO Island"))
					onDismount ();
			}
		}
	}
}
