/*
 * Lets the tagged Player board a nearby car, plane or helicopter, drive it, and get off again.
 * Start records the spawn pose and starts a gas-station check, Main starts the fuel timer, Update
 * handles boarding range and keys, and FixedUpdate moves the mounted vehicle. onMount and
 * onDismount swap the player for the in-vehicle figure by zeroing and restoring scales, and they
 * toggle the cameras and the shared GUI_Game flags. returnToDefaults sends the vehicle back to the
 * pose last saved by getNewCoords.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class vehiclectrl : MonoBehaviour
{

private GameObject Player;
private GameObject mainCamera;
public GameObject vehicleCamera;
public GameObject vehiclePlayer;
public string vehicle;
public string vehicleName;
public GameObject back;
public AudioClip[] audioArray;
private bool isEnabled;
private bool inRange;
private int currentSpeed;
private bool canPlayCollideSound;
private bool isAir;
private bool isLand;

private bool didFill;
private Vector3 playerPos;
private float playerScale;
private float vehiPlayerScale;
private Vector3 vehiclePos;
private Quaternion vehicleRot;
private Quaternion accumTurn;
public float vehicleSpeed;
public int rotSpeed;
private bool accelerate;
private int fuel;
public GUISkin Skin;

public vehiclectrl()
{
	vehicle = string.Empty;
	vehicleName = string.Empty;
	isEnabled = false;
	inRange = false;
	currentSpeed = 0;
	canPlayCollideSound = true;
	isAir = false;
	isLand = false;
	didFill = false;
	vehiPlayerScale = 0;
	accumTurn = Quaternion.identity;
	vehicleSpeed = 1f;
	rotSpeed = 1;
	accelerate = false;
	fuel = 100;
	return;
}

public void Start ()
{
	Player = GameObject.FindWithTag("Player");
	mainCamera = Camera.main.gameObject;
	getNewCoords();
	StartCoroutine(auxUpdate());
	
	playerScale = Player.transform.localScale.x;
	vehiPlayerScale = vehiclePlayer.transform.localScale.x;
	// The in-vehicle figure stays hidden at zero scale until onMount restores the scale read on
	// the previous line.
	vehiclePlayer.transform.localScale = Vector3.zero;
	if (vehicle == "Plane" || vehicle == "Heli")
	{
		isAir = true;
	}
	if (vehicle == "Car")
	{
		isAir = false;
		isLand = true;
		// Places the center of mass 2 units below the body origin, which makes the car harder to
		// tip over.
		rigidbody.centerOfMass = new Vector3(0, -2, 0);
	}
	
	return;
}


public IEnumerator auxUpdate()
{
	GameObject gasFiller = GameObject.Find("Gas Station");
	if (gasFiller)
	{
		if (Vector3.Distance(gasFiller.transform.position, transform.position) < 20)
		{
			fillerUp();
		}
		else
		{
			// Leaving the 20-unit radius clears didFill, which fillerUp checks before refilling.
			didFill = false;
		}
	}
	yield return new WaitForSeconds(0.5f);
	SendMessage("auxUpdate", 0);
}


public void fillerUp()
{
	if (didFill == true) { return ; }
	if (isEnabled == false) { return ; }
	// Only a mounted land vehicle is refilled, and it goes straight back to 100.
	if (isLand == false) { return ; }
	fuel = 100;
	return;
}


public IEnumerator auxUpdate2()
{
	while (true)
	{
		if (isEnabled == true)
		{	
			fuel--;
			if (isLand == true)
			{	
				// For cars, the return pose follows the car every 5 seconds, so returnToDefaults
				// puts it back where it was up to 5 seconds earlier. Fuel drops 1 per tick, taking
				// 500 seconds to go from 100 to 0.
				getNewCoords();
			}
		}
		yield return new WaitForSeconds(5);
	}
}


public void Update ()
{
	if (Vector3.Distance(Player.transform.position, transform.position) < 15 && isEnabled == false)
	{
		inRange = true;
	}
	else
	{
		inRange = false;
	}
	if (isAir == true && isEnabled == true)
	{
		if (Input.GetKeyDown("space"))
		{
			if (accelerate == true)
			{
				accelerate = false;
				if (back)
				{
					back.active = accelerate;
				}
				// Returning ends this frame's handling early, so a space press skips the boarding
				// checks below.
				return ;
			}
			else
			{
				accelerate = true;
				if (back)
				{
					back.active = accelerate;
				}
				return ;
			}
		}
		if (accelerate == true)
		{
			transform.Translate(0, 0, vehicleSpeed * Time.deltaTime);
		}
	}
	if (inRange == true && isEnabled == false)
	{
		GUI_Game.gui_tooltip = vehicleName;
		if (Input.GetButtonDown("Fire3"))
		{
			onMount();
			// Returning here stops the same Fire3 press, which is still down this frame, from
			// reaching the dismount check now that isEnabled is true.
			return ;
		}
	}
	if (isEnabled == true && Input.GetButtonDown("Fire3"))
	{
		onDismount();
	}
	return;
}


public void getNewCoords ()
{
	vehiclePos = transform.position;
	vehicleRot = transform.rotation;
	return;
}


public void returnToDefaults ()
{
	transform.position = vehiclePos;
	transform.rotation = vehicleRot;
	return;
}


public void onMount ()
{
	isEnabled = true;
	accelerate = false;
	Player.transform.localScale = Vector3.zero;
	GUI_Game.ctrlOn = false;
	GUI_Game.occupied = true;
	mainCamera.active = false;
	vehicleCamera.active = true;
	vehiclePlayer.active = true;
	vehiclePlayer.transform.localScale = (Vector3.one * vehiPlayerScale);
	playerPos = Player.transform.position;
	rigidbody.isKinematic = false;
	// Vehicles other than cars switch their mesh collider to convex while driven, and onDismount
	// switches it back.
	if (vehicle != "Car") { ((MeshCollider)collider).convex = true; }
	return;
}


public void onDismount ()
{
	bool gotoOff = false;
	if (vehicle == "Car")
	{
		Player.transform.position = transform.position;
		Vector3 raised = Player.transform.position;
		raised.y += 10;
		Player.transform.position = raised;
		// A car leaves the player 10 units above where it stopped and stays there; other vehicles
		// are put back at their stored pose.
		gotoOff = true;
	}
	Player.transform.localScale = new Vector3(playerScale, playerScale, playerScale);
	mainCamera.active = true;
	vehicleCamera.active = false;
	vehiclePlayer.transform.localScale = Vector3.zero;
	GUI_Game.ctrlOn = true;
	isEnabled = false;
	GUI_Game.occupied = false;
	accelerate = false;
	if (back)
	{
		back.active = false;
	}
	if (gotoOff == false)
	{
		returnToDefaults();
	}
	((MeshCollider)collider).convex = false;
	return;
}


public void FixedUpdate ()
{
	if (isEnabled == true)
	{
		if (vehicle == "Heli")
		{
			float speed = Input.GetAxis("Vertical");
			transform.Translate(0, 0, speed * 10 * Time.deltaTime);
		}
		if (vehicle == "Plane")
		{
			transform.Rotate(Input.GetAxis("Vertical") * rotSpeed, 0, 0);
			if (Input.GetKey("q")) { transform.Rotate(0, 0, 1); }
			if (Input.GetKey("e")) { transform.Rotate(0, 0, -1); }
		}
		if (vehicle == "Car")
		{
			// Time.deltaTime here is the fixed step, so with Vertical at 1, vehicleSpeed at 20 and
			// a 0.02 s step, the car moves 0.4 units per step.
			transform.Translate(0, 0, Input.GetAxis("Vertical") * Time.deltaTime * vehicleSpeed);
			transform.Rotate(0, Input.GetAxis("Horizontal") * rotSpeed, 0);
		}
		else
		{
			transform.Rotate(0, Input.GetAxis("Horizontal") * rotSpeed, 0);
		}
	}
	return;
}


public IEnumerator OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "Building" && vehicle != "Plane" && canPlayCollideSound == true)
		{
			// Clearing the flag for 3 seconds stops repeated building hits from stacking the two
			// crash clips.
			canPlayCollideSound = false;
			audio.PlayOneShot(audioArray[0]);
			audio.PlayOneShot(audioArray[1]);
			yield return new WaitForSeconds(3);
			canPlayCollideSound = true;
		}
	}



public void OnTriggerEnter(Collider trigger)
{
	if (trigger.gameObject.tag == "Water" && isLand == true)
	{
		// Because the pose is reset first, a car's rider is then dropped 10 units above the stored
		// pose.
		returnToDefaults();
		onDismount();
	}
	return;
}


public void OnGUI ()
{
	GUI.skin = Skin;
	if (isEnabled == true)
	{
		int buttonOffset = 0;
		if (isLand == false)
		{
			// Air vehicles have no fuel readout and shift the button 50 pixels left of center.
			buttonOffset = 50;
		}
		else
		{
			GUI.Box (new Rect (Screen.width / 2 - 120, 10, 240, 30), "");
			GUI.Label(new Rect (Screen.width / 2 - 115, 15, 290, 20), "Fuel Levels: " + fuel + "%");
		}
		if (GUI.Button (new Rect (Screen.width / 2 - buttonOffset, 15, 100, 22), "Get off Vehicle"))
		{
    	  	onDismount();
		}
	}
	return;
}


public void Main ()
{
	StartCoroutine(auxUpdate2());
	return;
}

}
