/*
 * Checks the Mars chapter, the trap-door ending, Ogel Island's opening and the side games through
 * the Play helpers. Story tests set marsStart.progress or other static fields, then walk dialogs
 * with Press and Click and read the goal text, progress step, camera switches and requested level.
 * The side-game tests cover a cutscene that quits the application, a garage that spends studs on
 * car upgrades, a race car's countdown, speed and power-ups, and a parachute game's ring scoring.
 * As in the other test files, waits and click counts track how long each scene runs, and the
 * GUI_Game statics carry state from one step to the next.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class Mars : Play
{
	[Fact]
	public void StartSendsPepperToTheBase()
	{
		Put<marsStart>();
		Frames(2);
		Assert.True(Shows("Pepper! Come in Pepper!"));
		Click("[Continue]", 6);
		Assert.Equal("- Find the Earth base!", GUI_Game.goal1);
		// Six pages finish the radio call, set the goal and move Mars progress from 0 to 1.
		Assert.Equal(1, marsStart.progress);
		Assert.False(GUI_Game.dialogOpen);
	}

	[Fact]
	public void RobinsonAsksForTheSensorsThenForSpying()
	{
		Put<marsWillRobinson>();
		marsStart.progress = 1;
		Press("Fire3");
		Assert.True(Shows("Welcome to Utopia Planitia!"));
		Click("[Continue]", 9);
		Assert.Equal("- Fix the five sensor dishes: 0/5", GUI_Game.goal1);
		// The first talk moves progress from 1 to 2; at step 3 a second talk moves it to 4.
		Assert.Equal(2, marsStart.progress);
		marsStart.progress = 3;
		Press("Fire3");
		Click("[Continue]", 16);
		Assert.Equal("- Spy on the Martians!", GUI_Game.goal1);
		Assert.Equal(4, marsStart.progress);
	}

	[Fact]
	public void AstronautSkyFixesFiveSensors()
	{
		Put<marsStart>();
		Frames(2);
		Click("[Continue]", 6);
		marsStart.progress = 2;
		var sensors = Enumerable.Range(1, 5).Select(i => Put<marsSensors>()).ToArray();
		// Sensors stand 100 units apart, so only the one the player stands on is in reach.
		for (int i = 0; i < 5; i++) sensors[i].transform.position = new Vector3(100 * (i + 1), 0, 0);
		player.transform.position = sensors[0].transform.position;
		Frames();
		Press("Fire3");
		// As Astronaut Pepper the press fixes nothing and the goal is left unchanged.
		Assert.True(GUI_Game.goal1 == "- Find the Earth base!" && GUI_Game.selected_char_name == "Astronaut Pepper");
		Click("Astronaut Sky");
		// The first sensor is visited twice so the count must stay at 5 after a repeat.
		foreach (var s in sensors.Concat(sensors.Take(1)))
		{
			player.transform.position = s.transform.position;
			Frames();
			Press("Fire3");
		}
		Assert.Equal("- Fix the five sensor dishes: 5/5", GUI_Game.goal1);
		Wait(2.1f);
		Assert.Equal("- Talk to Commander Robinson!", GUI_Game.goal1);
		// About two seconds after the fifth dish the goal moves on and progress goes from 2 to 3.
		Assert.Equal(3, marsStart.progress);
	}

	[Fact]
	public void PoliceCloseInAndArrestPepper()
	{
		GameObject cam = Camera.main.gameObject;
		// Both camera scripts are added so the arrest can be checked to switch them off.
		Behaviour orbit = cam.AddComponent<legoIslandCam>(), follow = cam.AddComponent<SmoothFollow>();
		var cop = Put<marsCityPolice>();
		cop.transform.position = new Vector3(0, 0, -100);
		cop.pointz.position = new Vector3(5, 0, 5);
		cop.camPoint.position = new Vector3(0, 10, 0);
		Put<marsCityThingy>().policepeople = new[] { cop.gameObject };
		Frames(2);
		Assert.True(Shows("That's odd..."));
		Click("[Continue]", 5);
		Assert.False(Shows("I am an officer"));
		// Five seconds after the last page the officer has closed in and the arrest dialog shows.
		Wait(5);
		Assert.True(Shows("I am an officer"));
		Assert.False(orbit.enabled || follow.enabled);
		Assert.Equal(cop.pointz.position, player.transform.position);
		// The player is moved to the officer's point and the camera to its camera point.
		Assert.Equal(cop.camPoint.position, cam.transform.position);
		Click("[Continue]", 12);
		Assert.False(Shows("MRP Officer") || GUI_Game.dialogOpen);
	}

	[Fact]
	public void TooFarFromBaseWarns()
	{
		Put<marsTooFar>().SendMessage("OnControllerColliderHit", new ControllerColliderHit(player));
		Frames();
		Assert.True(Shows("You're getting a bit too far away from base..."));
	}
}

public class Trap : Play
{
	/// <summary>
	/// Runs twice: with beta set the ending returns to the main menu, otherwise it goes on to Ogel
	/// Island.
	/// </summary>
	[Theory, InlineData(true, "Main Menu"), InlineData(false, "Ogel Island")]
	public void TrapDoorEndsTheChapter(bool beta, string level)
	{
		var cams = Put<trapCameras>();
		foreach (GameObject c in new[] { cams.camera1, cams.camera2, cams.camera3, cams.camera4 }) c.AddComponent<Camera>();
		var door = Put<trapDoor>();
		door.beta = beta;
		Frames();
		GUI_Game.openCloseDialog(true, true);
		Frames();
		GUI_Game.openCloseDialog(false, true);
		Wait(1.1f);
		// By 1.1 seconds after the dialog closes camera 1 is on and camera 4 is off.
		Assert.True(cams.camera1.camera.enabled && !cams.camera4.camera.enabled);
		Press("Fire3");
		Assert.Equal("hubDoorOpen", door.animation.playing);
		Wait(3.1f);
		// About three seconds after the door animation starts, camera 4 takes over and the
		// Brickster's line appears.
		Assert.True(Shows("Looking for THIS?") && cams.camera4.camera.enabled && !cams.camera1.camera.enabled);
		Press("Fire3");
		Assert.Equal(door.soundBrickster, door.audio.lastOneShot);
		Click("[Continue]", 8);
		Assert.Equal(level, loaded);
	}
}

public class OgelIsland : Play
{
	[Fact]
	public void JailSceneBringsBolognaRoniIntoTheTeam()
	{
		var o = Put<ogelStart>();
		foreach (GameObject c in new[] { o.camera4, o.camera5, o.camera6, o.mainCamera }) c.AddComponent<Camera>();
		Wait(39.9f);
		// No dialog is up at 39.9 seconds; it appears by 40.1.
		Assert.False(Shows("[Continue]"));
		Wait(0.2f);
		Assert.True(Shows("I hope you like the view!"));
		Click("[Continue]", 46);
		Assert.True(Shows("NEW GOAL: Go to the statue!"));
		Click("[Continue]");
		Assert.Equal("Bologna Roni", GUI_Game.characters[1]);
		// After 46 pages and the goal page, Bologna Roni joins slot 1 and the dialog closes.
		Assert.False(o.bolognaRoni || o.gobjectBster || GUI_Game.dialogOpen || Shows("[Continue]"));
		Assert.True(o.mainCamera.camera.enabled);
	}

	[Fact]
	public void CutsceneShowsThreeShotsThenReturnsControl()
	{
		var o = Put<ogelCutscene>();
		var cams = new[] { o.cutsceneCamera1, o.cutsceneCamera2, o.cutsceneCamera3, o.camera4, o.mainCamera };
		foreach (GameObject c in cams) c.AddComponent<Camera>();
		// The waits add up to 0.02, 10.12, 25.12 and 40.12 seconds, when cameras 1, 2, 3 and then
		// 4 are on alone while the main camera stays off.
		float[] waits = { 0.02f, 10.1f, 15, 15 };
		for (int i = 0; i < 4; i++)
		{
			Wait(waits[i]);
			Assert.Equal(new[] { i == 0, i == 1, i == 2, i == 3, false }, cams.Select(c => c.camera.enabled));
			// Movement, HUD and a closed dialog come back only at the last shot.
			Assert.Equal(i == 3, GUI_Game.canMove && GUI_Game.showGui && !GUI_Game.dialogOpen);
		}
	}
}

public class SideGames : Play
{
	[Fact]
	public void RickrollShowsItsCamerasThenQuits()
	{
		bool quit = false;
		Action q = () => quit = true;
		// The handler is removed before the final check so later tests see no leftover subscriber.
		Application.Quitted += q;
		var r = Put<rickrollFTW>();
		foreach (GameObject c in r.cameraArray) c.AddComponent<Camera>();
		Wait(1.3f);
		Assert.True(r.cameraArray[1].camera.enabled && !r.cameraArray[0].camera.enabled && Shows("You just got Pepper rolled. Nice try!"));
		Wait(17);
		// At 18.3 seconds the view is back on camera 0 with the message gone, and the quit comes
		// by 60.3.
		Assert.True(r.cameraArray[0].camera.enabled && !r.cameraArray[1].camera.enabled);
		Assert.False(Shows("Pepper rolled") || quit);
		Wait(42);
		Application.Quitted -= q;
		Assert.True(quit);
	}

	[Fact]
	public void GarageUpgradesTheCarForStuds()
	{
		Put<xalaxGarage>();
		GUI_Game.studs = 50;
		Frames();
		Assert.True(Shows("Race!"));
		Click("Info");
		Assert.True(Shows("Click a button to get more info about the topic."));
		Click("Upgrade Car");
		Assert.True(Shows("Speed: 2/10 Cost: 10"));
		Click("+");
		// One speed step costs 10, so 50 studs leave 40 to spend, and the next step shows a cost
		// of 15.
		Assert.True(Shows("Speed: 3/10 Cost: 15") && Shows("Studs to spend: 40"));
		Click("-");
		Assert.Equal(50, GUI_Game.studs);
		// Taking the step back refunds the 10 studs and leaves the saved speed at 2.
		Assert.Equal(2, xalaxGarage.xalaxCarSpeed);
		GUI.Click("+", 2);
		Frames(2);
		// The chassis step also costs 10 and leaves speed untouched.
		Assert.True(Shows("Chasis: 3/10 Cost: 15") && Shows("Studs to spend: 40") && xalaxGarage.xalaxCarSpeed == 2);
		GUI_Game.studs = 9;
		Click("+");
		GUI.Click("+", 2);
		Frames(2);
		// With 9 studs both next steps, costing 10 for speed and 15 for chassis, are refused and
		// nothing changes.
		Assert.Equal((9, 2, 3), (GUI_Game.studs, xalaxGarage.xalaxCarSpeed, xalaxGarage.xalaxCarChasis));
	}

	[Fact]
	public void CarCountsDownDrivesAndUsesAPowerUp()
	{
		var car = Put<xalaxCar>();
		Frames();
		Wait(0.1f);
		// The countdown shows one message per second, ending with the start signal.
		foreach (string s in new[] { "Start Engines", "Standby", "Wait for it...", "GO!!!!!!!" })
		{
			Wait(1);
			Assert.True(Shows(s));
		}
		Input.SetAxis("Vertical", 1);
		Wait(2);
		// Two seconds at full throttle move the car between 2.5 and 3.5 units, shown as 70 to 74
		// MPH.
		Assert.InRange(car.transform.position.z, 2.5f, 3.5f);
		Assert.Matches("^7[0-4] MPH$", GUI.drawn.First(d => d.EndsWith("MPH")));
		car.SendMessage("OnCollisionEnter", new Collision(new GameObject("Green Brick")));
		Press("Fire3");
		// The green brick's power-up raises speed from 3 to 4.5 for about three seconds.
		Assert.Equal(4.5f, car.speed);
		Wait(3.1f);
		Assert.Equal(3f, car.speed);
		Input.SetAxis("Horizontal", 1);
		Press("left");
		Assert.True(PressPlaysNothing(car, "right"));
		Input.SetAxis("Horizontal", 0);
		car.transform.eulerAngles = new Vector3(0, 90, 0);
		car.projectiles[0].AddComponent<Rigidbody>();
		car.SendMessage("OnCollisionEnter", new Collision(new GameObject("Red Brick")));
		Press("Fire3");
		// Facing +x, the red brick's projectile is launched level with the car along z.
		Assert.InRange(GameObject.Find("projectiles 0(Clone)").transform.position.z - car.transform.position.z, -0.1f, 0.1f);
	}

	[Fact]
	public void RingsGivePointsAfterTheInstructions()
	{
		var p = Put<parachuteCtrl>();
		Frames();
		// The instructions pause time until Continue.
		Assert.True(Shows("Parachuting") && Time.timeScale < 0.001f);
		Click("[Continue]");
		Assert.Equal(1, Time.timeScale);
		foreach (string c in new[] { "Green", "Blue", "Red", "Silver", "Gold" })
		{
			var ring = new GameObject(c + " Ring").AddComponent<MeshCollider>();
			ring.isTrigger = true;
			p.SendMessage("OnTriggerEnter", ring);
		}
		Frames();
		// The five rings together are expected to total 340 points.
		Assert.True(Shows("340"));
	}
}
