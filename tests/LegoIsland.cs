/*
 * Plays through the story chapters scene by scene: the island opening, Pepper's house, the
 * destroyed island and the information center. Each test places only the story components it
 * needs, sets the static progress counters such as legoIslandStart.legoIslandProgress,
 * Level2Start.houseProgress or Level3Start.levelProgress to the step under test, then uses inputs,
 * clicks on "[Continue]" and waits to walk through a dialog. It then checks the shared outcome:
 * the next goal text, the new progress value, which camera is on, whether time is running again
 * and which level was asked to load. The step counts and waits encode how many pages and seconds
 * each scene takes, so a change to a dialog's length moves these numbers too.
 */
using UnityEngine;
using Xunit;

public class LegoIsland : Play
{
	/// <summary>
	/// Sends a collision from a brand new object with the given tag and name, so each call is a
	/// fresh hit.
	/// </summary>
	static void Hit(Component c, string tag = "Projectile", string name = "Pizza") { c.SendMessage("OnCollisionEnter", new Collision(new GameObject(name) { tag = tag })); }

	[Fact]
	public void LI1_CutsceneThenControlsGiveTheFirstGoal()
	{
		var s = Put<legoIslandStart>();
		s.mainCamera.AddComponent<Camera>();
		s.cutsceneCamera.AddComponent<Camera>().enabled = false;
		// At 39 seconds the cutscene camera is still on and the welcome has not appeared; it shows
		// by 40.1 seconds.
		Wait(39);
		Assert.True(s.cutsceneCamera.camera.enabled && !Shows("Welcome to LEGO Island 3!"));
		Wait(1.1f);
		// Five pages lead up to the goal page, and a sixth Continue hands control back to the main
		// camera.
		Click("[Continue]", 5);
		Assert.True(Shows("NEW GOAL: Talk to the Infomaniac!"));
		Click("[Continue]");
		Assert.True(Shows("- Talk to the Infomaniac!") && s.mainCamera.camera.enabled && Time.timeScale == 1);
	}

	[Fact]
	public void LI2_InfomaniacFacesPepperAndSendsHimToThePizzeria()
	{
		var m = Put<legoislandinfomaniac>();
		m.transform.position = new Vector3(5, 0, 0);
		// The talker's only waypoint is itself, so it stays five units along +x from the player.
		m.gameObject.AddComponent<locomoteNpc>().points = new[] { m.transform };
		Frames(50);
		Press("Fire3");
		// Facing the player at the origin means forward points almost fully along -x.
		Assert.True(Shows("Pepper! Head over to the Pizzeria! Papa wants to speak to you!") && m.transform.forward.x < -0.9f);
		Click("[Continue]");
		Assert.Equal(2, legoIslandStart.legoIslandProgress);
		Assert.True(Shows("- Go to the Pizzeria! Papa has something to tell you!"));
	}

	[Fact]
	public void LI3_PapaGivesThePizzaDelivery()
	{
		legoIslandStart.legoIslandProgress = 2;
		Put<legoIslandPapa>();
		Press("Fire3");
		Click("[Continue]", 5);
		Assert.True(Shows("NEW QUEST: Deliver the Pizza to the hospital!"));
		Click("[Continue]");
		// Accepting the delivery moves the story from 2 to 3 and requests music track 2.
		Assert.True(legoIslandStart.legoIslandProgress == 3 && musicCtrl.music_numb == 2 && musicCtrl.changeMusic);
		Assert.Equal("- Deliver the Pizza to Enter and Return!", GUI_Game.goal1);
	}

	[Fact]
	public void LI4_InternDialogLetsTheBricksterLoose()
	{
		legoIslandStart.legoIslandProgress = 2;
		var i = Put<legoIslandIntern>();
		var b = Put<legoislandbricksterbattle>();
		b.gameObject.active = false;
		i.brickster = b.gameObject;
		i.mainCamera.AddComponent<Camera>();
		i.bxsterCamera.AddComponent<Camera>().enabled = false;
		Frames();
		Press("Fire3");
		// At step 2 a press only plays the intern's sound before a single-page reply.
		Assert.Equal(i.soundMe, i.audio.lastOneShot);
		Click("[Continue]");
		legoIslandStart.legoIslandProgress = 3;
		Press("Fire3");
		// At step 3 three pages pass while the Brickster object is still inactive.
		Click("[Continue]", 3);
		Assert.True(Shows("Hold on... did you just hear that?") && !b.gameObject.active);
		Click("[Continue]");
		// The next page activates the Brickster, switches to its camera and shows its icon.
		Assert.True(b.gameObject.active && i.bxsterCamera.camera.enabled && !i.mainCamera.camera.enabled && Shows("bxster_icon"));
		Click("[Continue]", 2);
		// Two more pages move the story to 4 and give the view back to the main camera.
		Assert.True(legoIslandStart.legoIslandProgress == 4 && i.mainCamera.camera.enabled && !i.bxsterCamera.camera.enabled);
		Assert.Equal("- Catch the Brickster!", GUI_Game.goal1);
	}

	[Fact]
	public void LI5_SevenPizzaHitsStopTheBrickstersCar()
	{
		legoIslandStart.legoIslandProgress = 4;
		var b = Put<legoislandbricksterbattle>();
		Frames(50);
		// After 50 frames the car has driven more than five units toward -x.
		Assert.True(b.transform.position.x < -5 && Shows("bxster_icon"));
		var pizza = new GameObject("Pizza") { tag = "Projectile" };
		// The same pizza object is reused for these seven collisions, while Hit makes a new one
		// each call.
		for (int n = 0; n < 7; n++) b.SendMessage("OnCollisionEnter", new Collision(pizza));
		for (int n = 0; n < 5; n++) Hit(b);
		Frames();
		Assert.False(Shows("The wheels are jammed!"));
		Hit(b);
		Frames();
		// The jam appears only after the next fresh hit, advancing the story from 4 to 5.
		Assert.True(Shows("Argh! The wheels are jammed! You got me this time, Pepper. But I'll be back!") && legoIslandStart.legoIslandProgress == 5);
		Click("[Continue]");
		// Continue destroys the car, sets the next goal and resumes time.
		Assert.True(b == null && GUI_Game.goal1 == "- Talk to Sky." && Time.timeScale == 1);
	}

	[Fact]
	public void LI6_SkyTalksThenPepperWakesAtHome()
	{
		legoIslandStart.legoIslandProgress = 5;
		Put<legoislandsky>();
		Press("Fire3");
		Assert.True(Shows("Great job with the Brickster, Pepper."));
		Click("[Continue]", 2);
		// Two pages in, no level has been requested yet; the third Continue loads the house.
		Assert.Null(loaded);
		Click("[Continue]");
		Assert.Equal("Pepper's House", loaded);
	}

	[Fact]
	public void LI7_JailedBricksterReactsToAPizza()
	{
		var b = Put<legoIslandBrickster>();
		// An untagged rock is ignored; only a Projectile hit opens the dialog.
		Hit(b, "Untagged", "Rock");
		Frames();
		Assert.False(Shows("The Brickster"));
		Hit(b);
		Frames();
		Assert.True(Shows("Why thank you for the Pizza, Pepper!") && GUI_Game.dialogOpen);
		Click("[Continue]");
		Assert.True(!Shows("The Brickster") && Time.timeScale == 1 && !GUI_Game.dialogOpen);
	}

	[Fact]
	public void LI8_CarMountsDrivesBurnsFuelRefuelsAndDismounts()
	{
		var v = Put<vehiclectrl>();
		v.vehicle = "Car";
		v.gameObject.AddComponent<Rigidbody>();
		v.vehiclePlayer.transform.localScale = Vector3.one * 0.5f;
		Frames();
		Press("Fire3");
		// Mounting hands control to the vehicle, shows full fuel and switches the main camera off.
		Assert.True(GUI_Game.occupied && !GUI_Game.ctrlOn && Shows("Fuel Levels: 100%") && Camera.main == null);
		// The rider's scale is checked so mounting does not change it.
		Assert.Equal(Vector3.one * 0.5f, v.vehiclePlayer.transform.localScale);
		Input.SetAxis("Vertical", 1);
		Wait(11);
		Input.SetAxis("Vertical", 0);
		// The car passes z 10 in 11 seconds while the player stays at z 0, and fuel drops to 98%.
		Assert.True(v.transform.position.z > 10 && player.transform.position.z == 0 && Shows("Fuel Levels: 98%"));
		// An object with this name at the car's spot is enough to refuel it within a second.
		new GameObject("Gas Station").transform.position = v.transform.position;
		Wait(1);
		Assert.True(Shows("Fuel Levels: 100%"));
		Press("Fire3");
		// Dismounting restores control and camera and leaves the player beside the car past z 10.
		Assert.True(!GUI_Game.occupied && GUI_Game.ctrlOn && player.transform.position.z > 10 && Camera.main != null);
		Press("Fire3");
		// A remount followed by the on-screen button must dismount too and hide the button.
		Click("Get off Vehicle");
		Assert.True(!GUI_Game.occupied && !Shows("Get off Vehicle"));
	}

	[Fact]
	public void LI9_ClickingAPalmTreeRecoloursItOnOkay()
	{
		var t = Put<changetree>();
		t.whatAmI = "Palm Tree";
		t.startColor = "Red";
		var pine = Put<changetree>();
		pine.renderer.materials[0].color = Color.green;
		Frames();
		// Opening the editor sets the first material to white and shows the three channel labels
		// and the 1.00 value.
		t.SendMessage("OnMouseDown");
		Frames();
		Assert.True(Shows("Customize") && Shows("Red") && Shows("Green") && Shows("Blue") && Shows("1.00"));
		Assert.Equal(Color.white, t.renderer.materials[0].color);
		GUI.Slide(0, 1, 0.5f);
		Frames();
		Click("Okay!");
		Color chosen = new Color(0, 1, 0.5f, 1);
		// Okay applies the chosen colour to both materials and closes the editor.
		Assert.True(t.renderer.materials[0].color == chosen && t.renderer.materials[1].color == chosen && !Shows("Customize"));
		pine.SendMessage("OnMouseDown");
		Click("Okay!");
		// The second object never had whatAmI set, so opening and confirming keeps its green.
		Assert.Equal(Color.green, pine.renderer.materials[0].color);
	}
}

public class PeppersHouse : Play
{
	[Fact]
	public void PH1_WakeUpPagesThenCamerasFollowPepper()
	{
		var s = Put<Level2Start>();
		foreach (GameObject c in s.camArray) c.AddComponent<Camera>();
		Frames();
		Click("[Continue]", 3);
		Assert.True(Shows("NEW GOAL: See what's going on!"));
		Click("[Continue]");
		Assert.True(GUI_Game.goal1 == "- Find a way out of your house." && Time.timeScale == 1);
		// Positions with y at least 14 use camera 0, otherwise x above 0 uses camera 1 and the
		// rest camera 2: (5,0,0) gives 1, (-5,0,0) gives 2 and (0,20,0) gives 0.
		foreach (var p in new[] { new Vector3(5, 0, 0), new Vector3(-5, 0, 0), new Vector3(0, 20, 0) })
		{
			player.transform.position = p;
			Frames();
			int cam = p.y >= 14 ? 0 : p.x > 0 ? 1 : 2;
			// Exactly one camera is on for each position.
			for (int i = 0; i < 3; i++) Assert.Equal(i == cam, s.camArray[i].camera.enabled);
		}
	}

	[Fact]
	public void PH2_OvenGivesThePizzaOnce()
	{
		Put<PepperHouseOven>();
		Press("Fire3");
		Click("[Continue]");
		// The oven fills slot 0 with the pizza and moves the house step from 0 to 1.
		Assert.True(GUI_Game.items[0] == "Pizza" && Level2Start.houseProgress == 1 && Time.timeScale == 1);
		Press("Fire3");
		Assert.True(Shows("There is nothing in here..."));
		Click("[Continue]");
		// A second use says the oven is empty and leaves slot 1 as an empty string.
		Assert.Equal("", GUI_Game.items[1]);
	}

	[Fact]
	public void PH3_DoorIsJammedUntilThePizzaThenLeadsOutside()
	{
		Put<PepperHouseDoor>();
		Press("Fire3");
		Assert.True(Shows("The door is jammed."));
		Click("[Continue]");
		// While the house step is 0 the door only reports being jammed.
		Assert.Null(loaded);
		Level2Start.houseProgress = 1;
		Press("Fire3");
		Assert.True(Shows("You open the door."));
		Click("[Continue]");
		// With the pizza taken the first press only describes the door; the second press loads the
		// destroyed island.
		Assert.Null(loaded);
		Press("Fire3");
		Click("[Continue]");
		Assert.Equal("LEGO Island Destroyed", loaded);
	}
}

public class DestroyedIsland : Play
{
	[Fact]
	public void LD1_ArrivalPagesAndTheNextSurvivorCalls()
	{
		var s = Put<Level3Start>();
		foreach (GameObject c in s.characters) c.audio.enabled = false;
		Frames();
		// Only the voice of the survivor at index levelProgress is on, starting with index 0.
		Assert.True(Shows("What happened to LEGO Island?") && s.characters[0].audio.enabled && !s.characters[1].audio.enabled);
		Click("[Continue]");
		Assert.True(Shows("NEW GOAL: Find out what happened!"));
		Click("[Continue]");
		Assert.True(!GUI_Game.dialogOpen && Time.timeScale == 1);
		Level3Start.levelProgress = 1;
		Frames();
		// Moving the counter to 1 switches the voice over to the next survivor.
		Assert.True(s.characters[1].audio.enabled && !s.characters[2].audio.enabled);
	}

	[Fact]
	public void LD2_PileOfBricksLeadsToSky()
	{
		var p = Put<destroyedPile>();
		Press("Fire3");
		Assert.True(PressPlaysNothing(p));
		Wait(1.5f);
		// The pile destroys itself within 1.5 seconds and sets the next goal without changing the
		// level counter.
		Assert.True(GUI_Game.goal1 == "- Talk to Sky!" && Level3Start.levelProgress == 0 && p == null);
	}

	[Fact]
	public void LD3_SkyJoinsTheTeam()
	{
		Level3Start.levelProgress = 0;
		Put<destroyedSky>();
		Press("Fire3");
		Click("[Continue]", 8);
		Assert.True(Shows("NEW GOAL: Find the lost citizens!"));
		Click("[Continue]");
		// Sky fills team slot 1, the counter goes from 0 to 1 and the name appears among the team
		// buttons.
		Assert.True(GUI_Game.characters[1] == "Sky Lane" && Level3Start.levelProgress == 1 && Shows("Sky Lane"));
		Assert.Equal("- Find lost citizens: 1/3", GUI_Game.goal1);
	}

	[Fact]
	public void LD4_BillDingJoinsOnceTheBricksAreCleared()
	{
		Level3Start.levelProgress = 1;
		var b = Put<destroyedbillding>();
		GameObject brick = new GameObject("Brick"), brick2 = new GameObject("Brick");
		b.SendMessage("OnCollisionEnter", new Collision(brick));
		b.SendMessage("OnCollisionEnter", new Collision(brick2));
		// Bricks are tracked by enter and exit, so one exit still leaves the second brick on top.
		b.SendMessage("OnCollisionExit", new Collision(brick));
		Press("Fire3");
		Assert.True(Shows("Help! I'm buried under this rubble!"));
		Click("[Continue]");
		// While buried he stays out of the team after a one-page plea.
		Assert.True(!GUI_Game.dialogOpen && GUI_Game.characters[2] == "");
		b.SendMessage("OnCollisionExit", new Collision(brick2));
		Press("Fire3");
		Click("[Continue]", 6);
		Assert.True(Shows("NEW GOAL: Go to the hospital!"));
		Click("[Continue]");
		// With both bricks gone the full talk puts him in slot 2 and moves the counter from 1 to
		// 2.
		Assert.True(GUI_Game.characters[2] == "Bill Ding" && Level3Start.levelProgress == 2 && GUI_Game.goal1 == "- Find lost citizens: 2/3");
	}

	[Fact]
	public void LD5_TheInternWakesAndJoins()
	{
		Level3Start.levelProgress = 2;
		Put<destroyedintern>();
		Frames();
		Press("Fire3");
		Click("[Continue]", 9);
		Assert.True(Shows("NEW GOAL: Go to the Information Center!"));
		Click("[Continue]");
		// The intern takes slot 3 with a hidden name and moves the counter from 2 to 3.
		Assert.True(GUI_Game.characters[3] == "??????" && Level3Start.levelProgress == 3 && GUI_Game.goal1 == "- Find lost citizens: 3/3");
	}

	[Fact]
	public void LD6_InfocenterOpensOnlyAfterTheCitizensAreFound()
	{
		Level3Start.levelProgress = 2;
		var e = Put<infocenterEnter>();
		Press("Fire3");
		Wait(2);
		// Below step 3 entering only shows a warning and no level is loaded.
		Assert.True(loaded == null && Shows("It may not be a wise idea to go in yet..."));
		Level3Start.levelProgress = 3;
		Press("Fire3");
		Assert.True(PressPlaysNothing(e));
		Wait(1.5f);
		// At step 3 the information center loads within 1.5 seconds.
		Assert.Equal("Infocenter", loaded);
	}
}

public class Infocenter : Play
{
	[Fact]
	public void IC1_IntroEndsWithTheNewGoal()
	{
		Put<infocenterStoryStart>();
		Frames();
		// The intro pauses time until its pages are done.
		Assert.True(Shows("Uh oh! The BricksterBots have the Infomaniac!") && Time.timeScale < 1);
		Click("[Continue]");
		Assert.True(Shows("NEW GOAL: Defeat the BricksterBots!"));
		Click("[Continue]");
		Assert.True(!Shows("NEW GOAL") && Time.timeScale == 1);
	}

	[Fact]
	public void IC2_InfomaniacTalksOnceTheBotsAreDefeated()
	{
		GameObject a = new GameObject("Bot") { tag = "Enemy" }, b = new GameObject("Bot") { tag = "Enemy" };
		var q = Put<infocenterQuest1>();
		Frames();
		// Both objects tagged Enemy count toward the total, so none are defeated yet.
		Assert.True(Shows("- Defeat the BricksterBots: 0/2."));
		Object.Destroy(a);
		// Two frames let the count notice the destroyed bot.
		Frames(2);
		Press("Fire3");
		Assert.True(Shows("- Defeat the BricksterBots: 1/2.") && Shows("Pepper! Defeat those dastardly BricksterBots!"));
		Click("[Continue]");
		// With one bot left the talk ends without finishing the quest.
		Assert.True(!GUI_Game.dialogOpen && !infocenterQuest1.didFinish);
		Object.Destroy(b);
		Frames();
		Press("Fire3");
		Click("[Continue]", 16);
		// The sixteenth Continue of the final talk plays the button sound.
		Assert.Equal(q.soundButton, q.audio.lastOneShot);
		Click("[Continue]", 2);
		Assert.True(Shows("Follow me into the elevator. I think I know how we can escape..."));
		Click("[Continue]");
		// Only the last page sets didFinish, which the elevator checks.
		Assert.True(infocenterQuest1.didFinish && !GUI_Game.dialogOpen);
	}

	[Fact]
	public void IC3_ElevatorGoesDownAfterTheTalk()
	{
		var e = Put<infocenterElevator>();
		Press("Fire3");
		Wait(4);
		// Before the talk is finished the elevator loads nothing even after four seconds.
		Assert.Null(loaded);
		infocenterQuest1.didFinish = true;
		Press("Fire3");
		Assert.True(PressPlaysNothing(e));
		Wait(3.1f);
		// Once allowed, the basement loads about three seconds after the press.
		Assert.Equal("Basement", loaded);
	}

	[Fact]
	public void IC4_BasementDoorsOpenAfter81SecondsOnTheShip()
	{
		Put<infobasementstart>();
		var s = Put<infoBasementShip>();
		s.cameras[1].active = false;
		Frames(2);
		Assert.True(Shows("I did not know the Information Center had a basement..."));
		Click("[Continue]", 4);
		Assert.True(Shows("NEW GOAL: Get to the boat!"));
		Click("[Continue]");
		Assert.Equal("- Wait for the doors to open...", GUI_Game.goal1);
		Wait(75);
		// At 75 seconds after the goal page the doors still stand; by 81 both are gone.
		Assert.True(s.doors[0] != null && !Shows("What is it?"));
		Wait(6);
		Assert.True(s.doors[0] == null && s.doors[1] == null && s.cameras[1].active && !s.cameras[0].active && Shows("What is it?"));
		Click("[Continue]", 4);
		Wait(1.5f);
		// The last pages lead to the ship level and set the total progress to 4.
		Assert.True(GUI_Game.totalProgress == 4 && loaded == "USS LEGO Island");
	}
}
