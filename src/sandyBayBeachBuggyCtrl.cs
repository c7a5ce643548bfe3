using System;
using System.Collections;
using Boo.Lang.Runtime;
using Boo.Lang;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public class sandyBayBeachBuggyCtrl : MonoBehaviour
{
	public GameObject[] checkpoints;
	// Private Stuff
	private int checkpointNumb;
	private int checkpointsPassed;
	private Vector3[] obspos;
	private Quaternion[] obsrot;
	private int clock;
	private GameObject chara;
	private GameObject mainCamera;
	private bool inRange;
	private bool showDialog;
	private string message;
	private string charaName;
	private bool showGui;
	private bool playingGame;
	
	// Public Stuff
	public GameObject vehicleChara; //drag the buggy's models main GameObject here
	public GameObject vehicleCamera; //drag the buggy's main Camera here
	public GameObject vehicle; //drag the buggy's VehicleController script-holding GameObject here
	public AudioClip soundButton; //it makes a 'boop' when you press a button
	public AudioClip soundCritical; //your "too far" sound
	public AudioClip soundGo; //your "GO!!!" sound
	public AudioClip soundYay; //your "Checkpoint" sound
	public GUISkin Skin;//GUI skin to use
	public GameObject[] obsticles; //obsticles that are reset every game

	public sandyBayBeachBuggyCtrl()
	{
		checkpointNumb = 0;
		checkpointsPassed = 0;
		// The clock counts whole seconds, so 120 is the two minutes promised in the dialog.
		clock = 120;
		inRange = false;
		showDialog = false;
		message = string.Empty;
		charaName = string.Empty;
		showGui = false;
		playingGame = false;
	}

	public virtual void Start()
	{
		// A Player-tagged object and a main camera must exist when Start runs.
		chara = GameObject.FindWithTag("Player");
		mainCamera = Camera.main.gameObject;
		//deactivate all checkpoints
		for (int i = 0; i < checkpoints.Length; i++)
		{
			checkpoints[i].active = false;
		}
		//deactivate all obsticles and save their positions
		obspos = new Vector3[obsticles.Length];
		obsrot = new Quaternion[obsticles.Length];
		for (int i = 0; i < obsticles.Length; i++)
		{
			obspos[i] = obsticles[i].transform.position;
			obsrot[i] = obsticles[i].transform.rotation;
			obsticles[i].active = false;
		}
	}

	public virtual void Update()
	{
		//if chara is close
		if (Vector3.Distance(chara.transform.position,this.transform.position) < 15)
		{
			//display message if i wasn't close last frame
			if (!inRange)
			{
				GUI_Game.gui_tooltip = "Beach Buggy Challenge";
			}
			inRange = true;
		}
		else
		{
			inRange = false;
		}
		//when im close and click
		if (inRange && Input.GetButtonDown("Fire3") && GUI_Game.openCloseDialog(true,true))
		{
			//play sound
			audio.PlayOneShot(soundButton);
			//show a dialog box:
			message = "Drive through as many checkpoints in two minutes as possible!";
			charaName = "Beach Buggy Challenge";
			showDialog = true;
		}
		//when the main camera is back on during the game, the player left the buggy: end the game
		else if (playingGame && mainCamera.active)
		{
			endGame(1);
		}
	}

	public virtual IEnumerator countdown()
	{
		// The loop also stops when endGame clears playingGame. In that case endGame is not called
		// a second time.
		while (clock > 0 && playingGame)
		{
			clock = clock - 1;
			//wait 1 second
			yield return new WaitForSeconds(1);
		}
		//game's over, player wins (unless he left the buggy)
		if (playingGame)
		{
			endGame(0);
		}
	}

	[DuckTyped()]
	public virtual object getClock(object time)
	{
		// time must be an integer so that the division truncates. For example, 125 gives minutes 2
		// and seconds 5, shown as "2:05", and 75 gives "1:15".
		object seconds = RuntimeServices.InvokeBinaryOperator("op_Modulus", time, 60);
		object minutes = RuntimeServices.InvokeBinaryOperator("op_Division", time, 60);
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", seconds, 9)))
		{
			return (RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", minutes, ":"), seconds));
		}
		else
		{
			return (RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", minutes, ":0"), seconds));
		}
	}

	public virtual IEnumerator startGame()
	{
		//reactivate all obsticles and reset their positions
		for (int i = 0; i < obsticles.Length; i++)
		{
			//reactivate obsticle
			obsticles[i].active = true;
			//reset position
			obsticles[i].transform.position = obspos[i];
			//reset rotation
			obsticles[i].transform.rotation = obsrot[i];
		}
		//show timer and checkpoint counter
		showGui = true;
		//activate FIRST checkpoint only
		checkpoints[0].active = true;
		//reset to first checkpoint
		checkpointNumb = 0;
		//counter variable for # of checkpoints driven through
		checkpointsPassed = 0;
		//put player in buggy and turn off his speed
		object vehicleScript = vehicle.GetComponent(typeof(vehiclectrl));
		//call the "onMount" function
		UnityRuntimeServices.Invoke(vehicleScript, "onMount", new object[]{}, typeof(MonoBehaviour));
		// The speed is saved and set to 0 during the 2-second lead-in, then restored right after
		// "GO!".
		object vehicleSpeed = RuntimeServices.GetProperty(vehicleScript, "vehicleSpeed");
		RuntimeServices.SetProperty(vehicleScript, "vehicleSpeed", 0);
		//turn off dialog box:
		showDialog = false;
		GUI_Game.showGui = false;
		//give it to him in X seconds
		yield return new WaitForSeconds(2);
		// playingGame is set only after the wait, so Update cannot end the game during the
		// lead-in.
		playingGame = true;
		//play "GO!" sound
		audio.PlayOneShot(soundGo);
		//give him his speed back
		RuntimeServices.SetProperty(vehicleScript, "vehicleSpeed", vehicleSpeed);
		//reset timers to start again
		clock = 120;
		//start countdown only once
		StartCoroutine(countdown());
	}

	public virtual void endGame(object idx)
	{
		// The game ends with time frozen. The result dialog stays up until the player clicks
		// Continue.
		Time.timeScale = 0;
		GUI_Game.dialogOpen = true;
		//deactivate all checkpoints
		for (int i = 0; i < checkpoints.Length; i++)
		{
			checkpoints[i].active = false;
		}
		//deactivate all obsticles
		for (int i = 0; i < obsticles.Length; i++)
		{
			obsticles[i].active = false;
		}
		playingGame = false;
		showGui = false;
		showDialog = true;
		audio.Stop();
		GUI_Game.showGui = true;
		//win game or fail game
		//if index = 1, you failed
		if (RuntimeServices.EqualityOperator(idx, 0))
		{
			charaName = "Success!";
			// Each checkpoint is worth 3 points, so 7 checkpoints give 21.
			int pts = checkpointsPassed * 3;
			//add points
			GUI_Game.points = GUI_Game.points + pts;
			//text to add
			message = "By driving through " + checkpointsPassed + " checkpoints, you have earned " + pts + " points.";
		}
		else
		{
			charaName = "You Fail It!";
			message = "Try to stay on your car next time.";
		}
	}

	public virtual void onCheckpoint()
	{
		//deactivate current checkpoind
		for (int i = 0; i < checkpoints.Length; i++)
		{
			checkpoints[i].active = false;
		}
		checkpointNumb = checkpointNumb + 1;
		//play checkpoint sound
		audio.PlayOneShot(soundYay);
		checkpointsPassed = checkpointsPassed + 1;
		//reset to 1st checkpoint and update counter if its the last one
		if (checkpointNumb == checkpoints.Length)
		{
			//update counter to reflect we've gotten them all:
			checkpointNumb = 0;
		}
		//activate the next checkpoint:
		checkpoints[checkpointNumb].active = true;
	}

	public virtual void OnGUI()
	{
		if (showDialog)
		{
			//display dialog
			if (GUI_Game.dialogBox("Small",message,charaName,"[Continue]",Skin))
			{
				GUI_Game.openCloseDialog(false,true);
				showDialog = false;
				//start game:
				if (clock != 0)
				{
					StartCoroutine(startGame());
				}
				//play sound
				audio.PlayOneShot(soundButton);
			}
		}
		if (showGui)
		{
			//set gui skin:
			GUI.skin = Skin;
			//display timer:
			GUI.Box(new Rect(Screen.width / 2 - 100,45,200,25),getClock(clock).ToString());
			//display checkpoint counter:
			GUI.Box(new Rect(Screen.width / 2 - 100,75,200,25),"Checkpoints: " + checkpointsPassed);
		}
	}

	public virtual void Main()
	{
	}
}
