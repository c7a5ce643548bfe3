/*
 * Covers the bay, battle and caverns story steps plus several refusal cases. Each test arranges
 * the static progress and side fields and puts the scripts under test. It builds by hand any scene
 * objects those scripts look up. It then drives them with Fire3 talks, clicks, key presses, direct
 * OnCollisionEnter messages and timed waits. Asserts compare tuples of goal text, progress, points
 * and loaded level, so one check covers the whole outcome of a step. The bay steps branch on the
 * chosen side, and the battle tests run the airplane, fighters, missiles and command posts through
 * their timing.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PirateBay : Play
{
	[Fact]
	public void PB1_StartChoosesASide()
	{
		Put<pirateBayStart>();
		Frames();
		Assert.True(Shows("Well, here we are, Pirate Bay."));
		Click("[Continue]", 5);
		Assert.True(Shows("Choose your side!"));
		Click("pirateFlag");
		Assert.True(Shows("NEW GOAL: Find the Pirate hangout!"));
		Click("[Continue]");
		// Picking the pirate flag sets the side, switches the player into the pirate character,
		// fills the second slot, clears the forced change and restores the time scale.
		Assert.Equal(("Pirate", "- Find the Pirate hangout!", "Pepper the Pirate", "Lady Sky", false, 1f),
			(pirateBayStart.side, GUI_Game.goal1, GUI_Game.selected_char_name, GUI_Game.characters[1], GUI_Game.forceCharaChange, Time.timeScale));
	}

	// Each NPC takes one step of each side; the armada step wakes its battle.
	void Steps(GameObject boss, params (string side, int from, int pages, string goal)[] steps)
	{
		// The boss starts hidden, so the final assert shows that one of the steps woke it.
		boss.active = false;
		foreach (var s in steps)
		{
			// Setting side and progress before each press selects which of the NPC's lines runs,
			// and the assert after it requires progress to rise by exactly one.
			pirateBayStart.side = s.side;
			pirateBayStart.pirateBayProgress = s.from;
			Press("Fire3");
			Click("[Continue]", s.pages);
			Assert.Equal((s.from + 1, s.goal), (pirateBayStart.pirateBayProgress, GUI_Game.goal1));
		}
		// After both steps the points stand at 100 and no dialog may still be open.
		Assert.True(boss.active && GUI_Game.points == 100 && !GUI_Game.dialogOpen);
	}

	/// <summary>
	/// For the captain, the pirate step at 9 wakes the battle and the navy step at 4 asks for a
	/// report; the admiral's test below mirrors this with the sides swapped.
	/// </summary>
	[Fact]
	public void PB2_Redbeard() { Steps(Put<pirateBayRedbeard>().bossObject, ("Pirate", 9, 6, "- Defeat the BricksterBot Navy!"), ("Navy", 4, 11, "- Report the good news to the Admiral!")); }

	[Fact]
	public void PB3_Broadside() { Steps(Put<pirateBayBroadside>().bossObject, ("Navy", 9, 6, "- Defeat the Brickster's Armada!"), ("Pirate", 4, 10, "- Report the good news to Captain Redbeard!")); }

	static void KillBot()
	{
		var bot = Enemy("", "Pirate Bay");
		// Before the shot, Enemy must have put the game into combat with enemy group 1 flagged
		// active.
		Assert.True(GUI_Game.combat && GUI_Game.enemiesActivated[1]);
		Shoot(bot);
	}

	[Fact]
	public void PB4_TenBricksterBots()
	{
		pirateBayStart.pirateBayProgress = 2;
		for (int i = 0; i < 10; i++) KillBot();
		// Ten kills take progress from 2 to 3 and end combat.
		Assert.Equal((3, "- Talk to Redbeard!", false), (pirateBayStart.pirateBayProgress, GUI_Game.goal1, GUI_Game.combat));
	}

	[Fact]
	public void PB5_KingKahuka()
	{
		pirateBayStart.pirateBayProgress = 6;
		pirateBayStart.side = "Navy";
		var part = new GameObject("part");
		// The statue part sits inactive under a Tikis parent, so the talk can be seen to switch it
		// on.
		part.transform.parent = new GameObject("Tikis").transform;
		part.active = false;
		var king = Put<pirateBayKingKahuka>();
		king.transform.position = new Vector3(10, 0, 0);
		Press("Fire3");
		// With the king placed at x = 10, starting the talk turns his forward almost fully to −x,
		// back toward x = 0.
		Assert.True(king.transform.forward.x < -0.99f);
		Click("[Continue]", 7);
		Assert.Equal((7, "- Find the statue parts: 0/10", true), (pirateBayStart.pirateBayProgress, GUI_Game.goal1, part.active));
		// Progress 8 stands for all parts found; the second talk grants the points and sends the
		// story on to the admiral.
		pirateBayStart.pirateBayProgress = 8;
		Press("Fire3");
		Click("[Continue]", 5);
		Assert.Equal((9, "- Talk to Admiral Broadside!", 100), (pirateBayStart.pirateBayProgress, GUI_Game.goal1, GUI_Game.points));
	}

	[Fact]
	public void PB6_TenTikiParts()
	{
		pirateBayStart.pirateBayProgress = 7;
		var parts = Enumerable.Range(0, 10).Select(i => Put<pirateBayTiki>()).ToArray();
		// Parts sit 100 units apart, so moving the player onto one and pressing Fire3 collects
		// only that one, and the counter reads i + 1 after each.
		for (int i = 0; i < 10; i++) parts[i].transform.position = new Vector3(100 * i, 0, 0);
		for (int i = 0; i < 10; i++)
		{
			player.transform.position = parts[i].transform.position;
			Press("Fire3");
			Assert.Equal("- Find the statue parts: " + (i + 1) + "/10", GUI_Game.goal1);
		}
		// About 3 s after the tenth part, progress moves to 8 and every part object is destroyed.
		Wait(3.1f);
		Assert.Equal((8, "- Talk to King Kahunka!", true), (pirateBayStart.pirateBayProgress, GUI_Game.goal1, parts.All(p => !p)));
	}

	[Fact]
	public void PB7_CannonBattle()
	{
		pirateBayStart.pirateBayProgress = 10;
		var ball = new GameObject("Cannonball");
		ball.AddComponent<Rigidbody>();
		var gun = Put<pirateBayBossCannonPlayer>();
		gun.cannonball = ball;
		gun.transform.position = new Vector3(0, 0, 50);
		var foes = Enumerable.Range(0, 7).Select(i => Put<pirateBayBossCannonEmen>()).ToArray();
		foreach (var f in foes)
		{
			f.playerCannons = new[] { gun.gameObject };
			f.cannonball = ball;
			f.transform.position = new Vector3(0, 0, 300);
		}
		var helm = Put<pirateBayBossCtrl>();
		helm.enemyCannonsArray = foes.Select(f => f.gameObject).ToArray();
		helm.side = "Pirate";
		// The boss is hidden again, so the assert after the helm's three-page talk shows that the
		// talk starts the battle.
		helm.bossObject.active = false;
		Press("Fire3");
		Click("[Continue]", 3);
		Assert.True(helm.bossObject.active && !GUI_Game.dialogOpen);
		// Once the battle has begun, a second press at the helm opens nothing.
		Press("Fire3");
		Assert.False(GUI_Game.dialogOpen);
		player.transform.position = gun.transform.position;
		Press("Fire3");
		// Fire3 at the gun takes control of it, which renames it.
		Assert.Equal("Player Cannon", gun.name);
		// Holding the axis for 10 frames must turn the gun away from its starting rotation.
		Input.SetAxis("Horizontal", 1);
		Frames(10);
		Input.SetAxis("Horizontal", 0);
		Assert.NotEqual(Quaternion.identity, gun.transform.rotation);
		Wait(5);
		// The enemies at z = 300 turn toward the gun at z = 50, so their forward points down −z.
		Assert.True(foes.All(f => f.transform.forward.z < -0.9f));
		Press("space");
		var shot = GameObject.Find("Cannonball Player");
		// Space fires a ball under the player's name and starts the reload message.
		Assert.True(shot && Shows("Reloading..."));
		// An enemy ball hitting the gun must bring up the hurt message.
		gun.SendMessage("OnCollisionEnter", new Collision(new GameObject("Cannonball Enemy")));
		Frames();
		Assert.True(Shows("Ouch!"));
		// The single player ball is sent to every enemy; after 12.2 s all seven are counted out,
		// progress is 11 and points land between 150 and 200.
		foreach (var f in foes) f.SendMessage("OnCollisionEnter", new Collision(shot));
		Wait(12.2f);
		Assert.Equal((0, 11, "- Talk to Captain Redbeard!"), (pirateBayBossCtrl.enemyCannons, pirateBayStart.pirateBayProgress, GUI_Game.goal1));
		Assert.InRange(GUI_Game.points, 150, 200);
		player.transform.position = helm.transform.position;
		Press("Fire3");
		// With the battle over, the helm has nothing more to say.
		Assert.False(GUI_Game.dialogOpen);
	}

	// Each cannon rolls one in nine every 2 to 9 s (seven average under 40 shots in 85 s); a hit one fires no more.
	[Fact]
	public void EnemyCannonsFireSteadilyUntilHit()
	{
		// The template itself carries the Ball tag, so the count below includes it along with
		// every shot that keeps the tag.
		var ball = new GameObject("Cannonball") { tag = "Ball" };
		ball.AddComponent<Rigidbody>();
		var gun = Put<pirateBayBossCannonPlayer>();
		gun.transform.position = new Vector3(0, 0, 50);
		var foes = Enumerable.Range(0, 7).Select(i => Put<pirateBayBossCannonEmen>()).ToArray();
		foreach (var f in foes)
		{
			f.playerCannons = new[] { gun.gameObject };
			f.cannonball = ball;
		}
		Put<pirateBayBossCtrl>().enemyCannonsArray = foes.Select(f => f.gameObject).ToArray();
		Press("Fire3");
		Click("[Continue]", 3);
		player.transform.position = gun.transform.position;
		Press("Fire3");
		Wait(85);
		int shots = GameObject.FindGameObjectsWithTag("Ball").Length;
		// The lower bound of 2 means at least one shot besides the template.
		Assert.InRange(shots, 2, 40);
		// Each cannon is hit by an object carrying the player ball's name, which is what counts as
		// a hit; after that the ball count must not grow over 5 s.
		foreach (var f in foes) f.SendMessage("OnCollisionEnter", new Collision(new GameObject("Cannonball Player")));
		Wait(5);
		Assert.Equal(shots, GameObject.FindGameObjectsWithTag("Ball").Length);
	}

	[Fact]
	public void PB8_ShipHome()
	{
		pirateBayStart.pirateBayProgress = 12;
		GUI_Game.totalProgress = 5;
		Put<pirateBayShip>();
		Press("Fire3");
		Assert.True(Shows("Are you sure you want to leave Pirate Bay and return to the SS LEGO Island?"));
		Click("Yes");
		// Leaving at progress 12 credits the bay and raises total progress from 5 to 6.
		Assert.Equal((1, 6, "USS LEGO Island"), (GUI_Game.pirateBay, GUI_Game.totalProgress, loaded));
	}
	[Fact]
	public void WrongSideOrTooEarlyLeavesTheStoryAsItIs()
	{
		pirateBayStart.side = "Navy";
		for (int i = 0; i < 10; i++) KillBot();
		Assert.Equal((9, 1), (pirateBayStart.bricksterBotsDefeated, pirateBayStart.pirateBayProgress));
		Put<pirateBayRedbeard>();
		Press("Fire3");
		// On the navy side the pirate captain only refuses: progress, points and the dialog end as
		// they began.
		Assert.True(Shows("ARRRRG, we don't want your kind here. Go away!"));
		Click("[Continue]");
		Assert.Equal((1, 0, false), (pirateBayStart.pirateBayProgress, GUI_Game.points, GUI_Game.dialogOpen));
		// The tiki and the ship sit 500 and 1000 units out, and the player is moved onto each, so
		// each press reaches one object only.
		Put<pirateBayTiki>().transform.position = player.transform.position = new Vector3(0, 0, 500);
		// occupied makes the tiki refuse with the busy tooltip and count no part.
		GUI_Game.occupied = true;
		Press("Fire3");
		Assert.Equal(("You cannot do this right now.", 0), (GUI_Game.gui_tooltip, pirateBayStart.tikiParts));
		Put<pirateBayShip>().transform.position = player.transform.position = new Vector3(0, 0, 1000);
		Press("Fire3");
		Assert.True(Shows("Your progress will be lost"));
		Click("No");
		// Choosing No must also put the time scale back to 1.
		Assert.True(!Shows("Are you sure?") && !GUI_Game.dialogOpen && Time.timeScale == 1);
		Press("Fire3");
		Click("Yes");
		Assert.Equal((0, 0, "USS LEGO Island"), (GUI_Game.pirateBay, GUI_Game.totalProgress, loaded));
	}
}

public class BattleForLegoIsland : Play
{
	[Fact]
	public void BF1_Briefing()
	{
		Put<bfliStart>();
		Frames();
		Assert.True(Shows("Here is your mission"));
		Click("[Continue]", 5);
		Assert.True(Shows("NEW GOAL: Defeat the Brickster's forces!"));
		Click("[Continue]");
		// The briefing's last page closes the dialog, restores time and leaves no Continue button.
		Assert.True(!GUI_Game.dialogOpen && Time.timeScale == 1 && !Shows("[Continue]"));
	}

	[Fact]
	public void BF2_Airplane()
	{
		player.AddComponent<AudioListener>();
		var plane = Put<bfliAirplane>("Player Airplane");
		plane.gameObject.AddComponent<Rigidbody>();
		plane.gameObject.AddComponent<AudioListener>();
		plane.transform.position = new Vector3(0, 0, 5);
		plane.speed = 1;
		plane.missile = new GameObject("Missile");
		var foe = Put<bfliStarfighters>();
		foe.tag = "Enemy Fighter";
		foe.transform.position = new Vector3(0, -50, 5);
		// The fighter sits 50 units below the plane with patrol off.
		foe.activationDistance = 0;
		foe.enablePatrol = false;
		new GameObject("uss arlington").AddComponent<Animation>();
		Press("Fire3");
		// Boarding hides the main GUI, turns on the vehicle camera and starts with 50 missiles.
		Assert.True(Shows("Missiles Left: 50") && !GUI_Game.showGui && plane.vehicleCamera.active);
		Press("space");
		Frames(5);
		// Space makes the plane climb: after 5 frames y is above 0 and the lasers report a lock.
		Assert.True(plane.transform.position.y > 0 && Shows("Lasers Locked! Fire!"));
		float health = foe.health;
		Press("mouse 1");
		Frames(3);
		foe.SendMessage("OnCollisionEnter", new Collision(GameObject.Find("Missile(Clone)")));
		// A missile hit takes at least 5 health and drops the count to 49.
		Assert.True(foe.health <= health - 5 && Shows("Missiles Left: 49"));
		// Up to 300 laser presses, stopping as soon as the fighter dies; one kill counts one
		// plane.
		for (int i = 0; i < 300 && !foe.amIDead; i++) Press("mouse 0");
		Assert.True(foe.amIDead && bfliStart.planes == 1);
		Press("g");
		// G raises the shield and turns weapons off, and the button label changes to match.
		Assert.True(plane.shield.active && !bfliAirplane.weaponsOn && Shows("Disable Shields"));
		bfliAirplane.clearForLanding = true;
		Click("Land on LEGO Island");
		// With clearForLanding set, landing restores the GUI, sets the command-post goal and
		// scales the player to 4.1.
		Assert.Equal(("- Capture the Command Posts: 0/9", true, 4.1f), (GUI_Game.goal1, GUI_Game.showGui, player.transform.localScale.x));
	}

	[Fact]
	public void BF3_SevenStarfighters()
	{
		var plane = new GameObject("Player Airplane");
		var uss = new GameObject("uss arlington").AddComponent<Animation>();
		var foes = Enumerable.Range(1, 7).Select(i => Put<bfliStarfighters>()).ToArray();
		for (int i = 0; i < 7; i++)
		{
			foes[i].tag = "Enemy Fighter";
			foes[i].enablePatrol = false;
			foes[i].activationDistance = 0;
			// The fighters stand in a line at z = 10, 20, … 70.
			foes[i].transform.position = new Vector3(0, 0, 10 * i + 10);
		}
		var ally = Put<bfliJetsAllies>();
		Frames();
		float health = foes[0].health;
		// Within 26 s the allied jet damages the first fighter.
		Wait(26);
		Assert.True(foes[0].health < health);
		var missile = Put<bfliMissiles>("Missile(Clone)");
		missile.gameObject.AddComponent<Rigidbody>();
		missile.transform.rotation = Quaternion.Euler(0, 90, 0);
		Frames(10);
		// A missile turned to face +x swings to face +z, toward the fighters, within 10 frames.
		Assert.True(missile.transform.forward.z > 0.9f);
		// Hits are repeated until each fighter reports itself dead.
		foreach (var f in foes)
			while (!f.amIDead) f.SendMessage("OnCollisionEnter", new Collision(missile.gameObject));
		missile.SendMessage("OnCollisionEnter", new Collision(foes[0].gameObject));
		Frames(2);
		// Hitting a fighter marks the missile by renaming it.
		Assert.Equal("Missile Dead", missile.name);
		Wait(3.1f);
		// About 3 s after the last kill the stage is won: progress 1, landing allowed, the
		// carrier's animation playing and all fighters destroyed.
		Assert.Equal((1, true, "Default", true), (bfliStart.progress, bfliAirplane.clearForLanding, uss.playing, foes.All(f => !f)));
		// No fighter left: the ally flies on (its speed is a second's, at any frame rate) and a missile still blows up.
		var stray = Put<bfliMissiles>();
		stray.gameObject.AddComponent<Rigidbody>();
		ally.speed = 50;
		var at = ally.transform.position;
		Frames();
		// One frame at speed 50 moves 1 unit, so a plain frame is 0.02 s; a 0.01 s step then moves
		// 50 × 0.01 = 0.5.
		Assert.Equal(1, Vector3.Distance(at, at = ally.transform.position), 3);
		Engine.Step(0.01f);
		Assert.Equal(0.5, Vector3.Distance(at, ally.transform.position), 3);
		// A fighter hurts the plane only with the plane in its sights, not a rock between them.
		plane.AddComponent<MeshCollider>().transform.position = new Vector3(0, 1000, 50);
		var rock = new GameObject("Rock");
		// Plane at z = 50, rock at z = 25 and shooter at z = 0, all at y = 1000, so the rock lies
		// on the line of fire.
		rock.AddComponent<MeshCollider>().transform.position = new Vector3(0, 1000, 25);
		var shooter = Put<bfliStarfighters>();
		shooter.enablePatrol = false;
		shooter.transform.position = new Vector3(0, 1000, 0);
		Wait(1);
		// Health stays at 150 while the rock blocks the shot.
		Assert.Equal(150, bfliAirplane.health);
		rock.active = false;
		Wait(1);
		Assert.True(bfliAirplane.health < 150);
		// Counting the earlier steps, the stray missile is about 30 s old when it is expected to
		// have blown up.
		Wait(28.2f);
		Assert.Equal("Missile Dead", stray.name);
	}

	[Fact]
	public void BF4_NineCommandPosts()
	{
		var folk = new GameObject("Folk");
		folk.transform.parent = new GameObject("People").transform;
		folk.active = false;
		var enemies = new GameObject("Enemies");
		var posts = Enumerable.Range(0, 9).Select(i => Put<bfliuplink>()).ToArray();
		for (int i = 0; i < 9; i++)
		{
			// Each post gets eight materials because a capture swaps the texture in slot 7, which
			// is checked at the end.
			posts[i].renderer.materials = Enumerable.Range(0, 8).Select(m => new Material()).ToArray();
			posts[i].transform.position = new Vector3(200 * i, 0, 0);
		}
		// Posts stand 200 units apart, so the player is near only one at a time.
		player.transform.position = posts[0].transform.position;
		Frames(15);
		Press("Fire3");
		// Walking 500 units away mid-capture aborts it with a tooltip, and 15 s later no post has
		// been captured.
		player.transform.position = new Vector3(0, 0, -500);
		Wait(1.1f);
		Assert.Equal("You moved too far away.", GUI_Game.gui_tooltip);
		Wait(15);
		Assert.Equal((0, false), (bfliStart.uplinks, Shows("Capturing")));
		for (int i = 0; i < 9; i++)
		{
			player.transform.position = posts[i].transform.position;
			Frames(15);
			Press("Fire3");
			// Each capture asks for 14 s; waiting 16 leaves a margin before moving on.
			Assert.True(Shows("Capturing. Please wait 14 seconds."));
			Wait(16);
		}
		Wait(19);
		// After the ninth post, 19 s more brings progress 2 and the new goal and shows the hidden
		// Folk. The Enemies object is destroyed, which its false bool conversion shows.
		Assert.Equal((9, 2, "- Talk to the Infomaniac.", true, false), (bfliStart.uplinks, bfliStart.progress, GUI_Game.goal1, folk.active, (bool)enemies));
		Assert.Equal(posts[8].americanFlag, posts[8].renderer.materials[7].mainTexture);
	}

	[Fact]
	public void BF5_Infomaniac()
	{
		bfliStart.progress = 2;
		var info = Put<bfliInfomaniac>();
		Press("Fire3");
		Click("[Continue]", 12);
		Assert.True(Shows("NEW GOAL: Go to the space port!"));
		Click("[Continue]");
		Assert.Equal((3, "- Go to Space Mountain.", "Sky Lane", "Luna Rom"), (bfliStart.progress, GUI_Game.goal1, GUI_Game.characters[1], GUI_Game.characters[2]));
		// Both companion fields end cleared or destroyed while a companion's name shows on screen.
		Assert.True(!info.sky && !info.luna && Shows("Luna Rom"));
	}

	[Fact]
	public void BF6_Silo()
	{
		bfliStart.progress = 3;
		Put<bfliSilo>();
		Press("Fire3");
		Wait(2.1f);
		// At progress 3 the silo loads the caverns level about 2 s after the press.
		Assert.Equal("Caverns", loaded);
	}

	[Fact]
	public void BF7_Arlington()
	{
		bfliAirplane.health = 10;
		bfliAirplane.missilesLeft = 0;
		var airplane = Put<bfliArlington>().airplane;
		airplane.position = new Vector3(0, 0, 50);
		Wait(61);
		// With the plane 50 units from the carrier, 61 s refills health to 150 and missiles to 50;
		// at 500 units, 60 s heals nothing.
		Assert.Equal((150, 50), (bfliAirplane.health, bfliAirplane.missilesLeft));
		airplane.position = new Vector3(0, 0, 500);
		bfliAirplane.health = 10;
		Wait(60);
		Assert.Equal(10, bfliAirplane.health);
	}
	[Fact]
	public void RefusalsChangeNothing()
	{
		// Progress 2 is below the silo's step, so pressing at it loads nothing.
		bfliStart.progress = 2;
		bfliAirplane.missilesLeft = 0;
		player.AddComponent<AudioListener>();
		Put<bfliSilo>();
		var post = Put<bfliuplink>();
		post.renderer.materials = Enumerable.Range(0, 8).Select(m => new Material()).ToArray();
		var plane = Put<bfliAirplane>();
		plane.gameObject.AddComponent<Rigidbody>();
		plane.gameObject.AddComponent<AudioListener>();
		Frames();
		Press("Fire3");
		// All three scripts sit at the origin with the player; the asserts show one capture, no
		// level loaded and a refused missile with none left.
		Wait(16);
		Press("mouse 1");
		Assert.Equal(("Cannot fire missile.", 0), (GUI_Game.gui_tooltip, bfliAirplane.missilesLeft));
		Press("Fire3");
		Assert.Equal(("You have already captured this command post!", 1, null), (GUI_Game.gui_tooltip, bfliStart.uplinks, loaded));
	}
}

public class Caverns : Play
{
	[Fact]
	public void CV1_Start()
	{
		Put<cavernsStart>();
		Click("[Continue]", 5);
		// The opening talk ends after 5 pages with the explore goal set and no dialog left open.
		Assert.Equal(("- Explore the caves!", false), (GUI_Game.goal1, GUI_Game.dialogOpen));
	}

	[Fact]
	public void CV2_Door()
	{
		var door = Put<cavernsDoor>();
		Press("Fire3");
		Wait(3.1f);
		// About 3 s after opening, the door's animation plays and the goal moves on; a second
		// press plays the open sound again.
		Assert.Equal(("- Talk to Captain Click!", "Default"), (GUI_Game.goal1, door.animation.playing));
		Press("Fire3");
		Assert.Equal(door.soundOpen, door.audio.lastOneShot);
	}

	[Fact]
	public void CV3_CaptainClick()
	{
		Put<cavernsCaptainClick>();
		Press("Fire3");
		Click("[Continue]", 17);
		Wait(2.1f);
		// After 17 pages and 2 s, the liftoff cutscene loads.
		Assert.Equal("Cutscene Liftoff", loaded);
	}
}
