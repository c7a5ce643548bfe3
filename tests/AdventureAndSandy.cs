/*
 * Drives the Adventure Island and Sandy Bay story scripts one chapter at a time. Each test sets
 * the static progress counter, places the script with Put, and moves time forward with Wait or
 * Frames. It then checks the dialog text, the goal line and the counter value that results.
 * Dialogs are walked by clicking [Continue] a fixed number of pages, so if a script's page count
 * changes, the count here must change with it. The Progress properties write straight into the
 * start scripts' static fields, which lets a test open any chapter without playing the ones before
 * it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AdventureIsland : Play
{
	/// <summary>
	/// A static field outlives any scene object, so the value set here before Put decides which
	/// branch the placed script takes.
	/// </summary>
	static int Progress { get { return adventureIslandStart.adventureIslandProgress; } set { adventureIslandStart.adventureIslandProgress = value; } }

	[Fact]
	public void AI1_StartResetsAndBriefs()
	{
		// The nonzero count set first shows that the start script itself clears the counter to
		// zero, rather than relying on a fresh default.
		adventureIslandStart.adventureIslandRobots = 4;
		Put<adventureIslandStart>();
		Wait(0.2f);
		Assert.True(Shows("Come in Pepper!") && GUI_Game.dialogOpen && adventureIslandStart.adventureIslandRobots == 0);
		Click("[Continue]", 6);
		Assert.Equal("- Find the camp near the oasis.", GUI_Game.goal1);
		Assert.False(GUI_Game.dialogOpen);
	}

	[Fact]
	public void AI2_JohnnyThunderMovesTheStoryOn()
	{
		Put<adventureIslandJohnnyThunder>();
		Frames();
		// Each tuple holds the progress before talking, the pages to click and the goal expected
		// afterwards. At progress 5 the one-page jungle reminder must appear and leave the goal
		// unchanged. The last entry, 8, must leave the counter at 9, as checked after the loop.
		foreach (var (p, pages, goal) in new[] { (1, 12, "- Find the three glyphs: 0/3"), (3, 14, "- Head into the jungle."), (5, 1, "- Head into the jungle."), (8, 4, "- Go to the volcano.") })
		{
			Progress = p;
			Press("Fire3");
			Assert.True(p != 5 || Shows("The jungle is calling, Pepper! Go there!"));
			Click("[Continue]", pages);
			Assert.Equal(goal, GUI_Game.goal1);
			Assert.False(GUI_Game.dialogOpen);
		}
		Assert.Equal(9, Progress);
		// Only the party slots after the first two are compared, so the talks must have placed
		// these two names third and fourth.
		Assert.Equal(new[] { "Johnny Thunder", "Dr. Kilroy" }, GUI_Game.characters.Skip(2));
	}

	[Fact]
	public void AI3_ThreeRuinsEachCountOnce()
	{
		Progress = 2;
		// The three glyph objects stand 100 units apart on x, so the player is moved to each one
		// in turn.
		foreach (int x in new[] { 0, 100, 200 }) Put<adventureIslandGlyphs>().transform.position = new Vector3(x, 0, 0);
		Frames();
		// The spot x = 0 is visited twice, and the second visit must not count: four visits still
		// yield three ruins and progress 3.
		foreach (int x in new[] { 0, 0, 100, 200 })
		{
			player.transform.position = new Vector3(x, 0, 0);
			Press("Fire3");
			Press("Fire3");
			Wait(1.1f);
			Click("[Continue]");
		}
		Assert.Equal(3, adventureIslandStart.adventureIslandNumberOfRuins);
		Assert.Equal(3, Progress);
		Assert.Equal("- Talk to Johnny Thunder.", GUI_Game.goal1);
	}

	[Fact]
	public void AI4_FifthVillagerDownBringsAchu()
	{
		Progress = 4;
		var d = Put<adventureIslandIslanderDialog>();
		// Five villagers are killed under the dialog object's transform, which must trigger Achu
		// and the ENOUGH dialog within 2.1 s.
		for (int i = 0; i < 5; i++) Kill("Villager", "", d.transform);
		player.transform.position = new Vector3(10, 0, 50);
		Wait(2.1f);
		Assert.True(Shows("ENOUGH!!!!") && d.achu.transform.position == new Vector3(15, 18, 55));
		Click("[Continue]", 17);
		Assert.Equal(6, Progress);
		Assert.Equal("- Defeat the BricksterBots: 0/10", GUI_Game.goal1);
		// After 17 pages, progress jumps from 4 straight to 6 and the player is moved to a fixed
		// point.
		Assert.Equal(new Vector3(1005, 22, 905), player.transform.position);
	}

	[Fact]
	public void AI5_TenJungleBotsSendYouToAchu()
	{
		Progress = 6;
		for (int i = 0; i < 10; i++) Kill("BricksterBot Jungle");
		Assert.Equal(7, Progress);
		Assert.Equal("- Talk to Achu.", GUI_Game.goal1);
		// The tenth jungle-bot kill must also switch combat off, not just advance progress to 7.
		Assert.False(GUI_Game.combat);
	}

	[Fact]
	public void AI6_AchuPushesBackThenTalks()
	{
		// At progress 4 Achu still bars the way: within one second the player is pushed to z =
		// -200 and the tooltip is set.
		Progress = 4;
		Put<adventureIslandAchu>();
		Wait(1);
		Assert.Equal(-200, player.transform.position.z);
		Assert.Equal("There is something mysterious pushing you back...", GUI_Game.gui_tooltip);
		Progress = 7;
		player.transform.position = Vector3.zero;
		Wait(1);
		Press("Fire3");
		Assert.True(Shows("Are they finished?"));
		Click("[Continue]", 10);
		Assert.True(Shows("NEW GOAL: Talk to Johnny Thunder!"));
		Click("[Continue]");
		Assert.Equal(8, Progress);
		Assert.Equal("- Find the Crystal Brick.", GUI_Game.goal1);
	}

	[Fact]
	public void AI7_VolcanoLairTransformsDinosaursAndWakesSinister()
	{
		Progress = 9;
		// A Terrain object is created so the lair start can be seen to remove it, along with the
		// main camera.
		new GameObject("Terrain");
		var v = Put<adventureIslandVolcano>();
		// The lair camera starts off so the assertion proves the script switches it on.
		v.volcanoCamera.active = false;
		var dino = Put<adventureIslandDino>("Dinosaur 1");
		// The dinosaur starts disabled, so its later enabled state shows the script turned it on
		// about 7 s after the dialog.
		dino.enabled = false;
		v.animations[0] = dino.gameObject;
		var s = Put<adventureIslandSinister>();
		v.sinister = s.gameObject;
		Frames();
		Press("Fire3");
		Wait(1.7f);
		Assert.True(Shows("Hello, Pepper!") && v.volcanoCamera.active && GameObject.Find("Main Camera") == null && GameObject.Find("Terrain") == null);
		Click("[Continue]", 9);
		// Right after the dialog, time runs normally and only the dinosaur's Default animation
		// plays; the new goal must wait for the 7.1 s below.
		Assert.True(Time.timeScale == 1 && !GUI_Game.dialogOpen && !Shows("NEW GOAL") && dino.animation.playing == "Default");
		Wait(7.1f);
		Assert.True(dino.enabled && Shows("NEW GOAL: Defeat Sam Sinister!"));
		Click("[Continue]", 2);
		Assert.True(Time.timeScale == 1 && Shows("iconSinister") && s.parts[0].animation.playing == "Default");
		// The first four Sinister parts must spin at 1.5, with the first two forward and the next
		// two reversed.
		Assert.Equal(new[] { 1.5f, 1.5f, -1.5f, -1.5f }, s.parts[..4].Select(p => p.animation["Default"].speed));
	}

	[Fact]
	public void AI8_DeflectedFireballsDefeatSinister()
	{
		var en = new GameObject("Enemies");
		// Sinister is placed under Volcano Lair > Enemies, so its parent chain matches the lair
		// layout the win path runs in.
		en.transform.parent = new GameObject("Volcano Lair").transform;
		var s = Put<adventureIslandSinister>("Sam Sinister");
		s.transform.parent = en.transform;
		var dino = Put<adventureIslandDino>();
		dino.transform.position = new Vector3(10, 0, 0);
		var ball = Put<adventureIslandFireball>();
		dino.fireball = ball.gameObject;
		Frames();
		// The fireball is the Dino's prefab, not in play: its own run is stopped.
		ball.gameObject.active = false;
		ball.name = "ball";
		ball.gameObject.active = true;
		s.SendMessage("awaken");
		// There are at most eight rounds, and the loop stops once the victory dialog opens. Each
		// round waits 6.1 s for a Fireball, strikes it with a Projectile-tagged object, then
		// reports that ball hitting Sinister.
		for (int i = 0; i < 8 && !GUI_Game.dialogOpen; i++)
		{
			Wait(6.1f);
			var f = GameObject.Find("Fireball");
			f.SendMessage("OnCollisionEnter", new Collision(new GameObject("10") { tag = "Projectile" }));
			s.SendMessage("OnCollisionEnter", new Collision(f));
			Frames();
		}
		Assert.True(Shows("How do you like that, Sam Baron Sinister?"));
		Click("[Continue]", 4);
		Assert.Equal("USS LEGO Island", loaded);
		// Winning loads the hub and marks Adventure Island complete, with total progress read back
		// as 1.
		Assert.Equal(1, GUI_Game.adventureIsland);
		Assert.Equal(1, GUI_Game.totalProgress);
	}
}

public class SandyBay : Play
{
	static int Progress { get { return sandyBayStart.sandyBayProgress; } set { sandyBayStart.sandyBayProgress = value; } }

	[Fact]
	public void SB1_StartResetsAndBriefs()
	{
		sandyBayStart.sandyBayBeachBots = 3;
		Put<sandyBayStart>();
		// The welcome dialog must open between 0.5 s and 1.1 s, with beach bots and progress
		// already zeroed.
		Wait(0.5f);
		Assert.False(Shows("Welcome to Sandy Bay!"));
		Wait(0.6f);
		Assert.True(GUI_Game.dialogOpen && sandyBayStart.sandyBayBeachBots == 0 && Progress == 0);
		Click("[Continue]", 11);
		Assert.Equal("- Talk to Sparky!", GUI_Game.goal1);
		Assert.Equal(1, Progress);
		Assert.False(GUI_Game.dialogOpen);
	}

	[Fact]
	public void SB2_SparkyMovesTheStoryOn()
	{
		Put<sandyBaySparky>();
		Frames();
		// Each tuple holds the start progress, pages, points total and goal. Progress rises by one
		// per talk. Points accumulate across the loop: 50, 150, then 170, so the three talks pay
		// 50, 100 and 20.
		foreach (var (p, pages, points, goal) in new[] { (1, 9, 50, "- Talk to Dr. Science!"), (4, 9, 150, "- Secure the beach: 0/15"), (8, 4, 170, "- Head to the SS LEGO Island.") })
		{
			Progress = p;
			Press("Fire3");
			Click("[Continue]", pages);
			Assert.Equal(p + 1, Progress);
			Assert.Equal(points, GUI_Game.points);
			Assert.Equal(goal, GUI_Game.goal1);
		}
	}

	[Fact]
	public void SB3_DrScienceOpensThePortalAndTheArmyComes()
	{
		Progress = 2;
		var d = Put<sandyBayDrScience>();
		// The explosion starts inactive with a Debris child, so the test can see the blast switch
		// on and the debris detach to the scene root.
		d.explosion = new GameObject("Boom") { active = false };
		new GameObject("Debris") { active = false }.transform.parent = d.explosion.transform;
		d.botArmy.active = false;
		Frames();
		Press("Fire3");
		Click("[Continue]", 7);
		Assert.Equal("- Wait for Dr. Science to activate the portal.", GUI_Game.goal1);
		// Dr. Science calls back 5.1 s after the dialog, at progress 3. The blast and the bot army
		// follow 8.1 s after that second dialog.
		Wait(5.1f);
		Assert.True(Progress == 3 && Shows("Dr. Science, what's going on?"));
		Click("[Continue]", 5);
		Wait(8.1f);
		Assert.True(d.explosion.active && d.botArmy.active && GameObject.Find("Debris").transform.parent == null);
		Assert.Equal(4, Progress);
		Assert.Equal("- Talk to Sparky.", GUI_Game.goal1);
	}

	[Fact]
	public void SB4_FifteenBeachBotsBringThePeople()
	{
		Progress = 5;
		// The inactive Nubby under People Beach must appear, and the separate People object must
		// be destroyed once fifteen beach bots fall.
		var people = new GameObject("People Beach");
		new GameObject("Nubby") { active = false }.transform.parent = people.transform;
		new GameObject("People");
		for (int i = 0; i < 15; i++) Kill("BricksterBot", "Sandy Bay Beach");
		Assert.Equal(6, Progress);
		Assert.Equal("- Secure the beach: 15/15", GUI_Game.goal1);
		Assert.True(GameObject.Find("Nubby") && !GameObject.Find("People"));
	}

	[Fact]
	public void SB5_PrisonersBringTheBoss()
	{
		Progress = 6;
		var p = Put<sandyBayPrisoners>();
		p.boss.active = false;
		Frames();
		Press("Fire3");
		Assert.True(Shows("Pepper!"));
		Click("[Continue]", 8);
		Assert.Equal(7, Progress);
		Assert.True(p.boss.active && !GUI_Game.dialogOpen);
	}

	[Fact]
	public void SB6_TenGiantPizzasKillTheSpider()
	{
		Progress = 7;
		var c = Put<sandyBayBossCannon>();
		c.superPizza.AddComponent<Rigidbody>();
		// With the cannon turned 90 degrees about y, each fired Giant Pizza must face Euler(270,
		// 90, 0).
		c.transform.eulerAngles = new Vector3(0, 90, 0);
		var spider = Put<sandyBaySpider>();
		spider.transform.parent = new GameObject("Boss").transform;
		Frames();
		// There are ten shots. Each is reported as hitting the spider, then the cannon stays red
		// while reloading. Up to 600 frames are run until its colour leaves red, and only then
		// does the next shot fire.
		for (int i = 0; i < 10; i++)
		{
			Press("Fire3");
			Assert.True(GameObject.Find("Giant Pizza").transform.rotation == Quaternion.Euler(270, 90, 0));
			spider.SendMessage("OnCollisionEnter", new Collision(GameObject.Find("Giant Pizza")));
			// Still reloading 20 s on, though it was fired again as soon as it turned orange.
			Wait(20);
			Press("Fire3");
			Assert.Equal("Out of ammo!", GUI_Game.gui_tooltip);
			for (int f = 0; f < 600 && c.bodyColor.materials[0].color == Color.red; f++) Frames();
		}
		Assert.Equal(8, Progress);
		// The Boss object must be gone within 5 s of progress reaching 8.
		Wait(5);
		Assert.Null(GameObject.Find("Boss"));
	}

	[Fact]
	public void SB7_BeachBuggyRace()
	{
		// The race runs twice: first the player gets off mid-race and fails, then after a fresh
		// scene the full two minutes are driven.
		foreach (bool leave in new[] { true, false })
		{
			if (!leave) { Restart(); Host.Player(); }
			var ctrl = Put<sandyBayBeachBuggyCtrl>("Controller");
			ctrl.transform.parent = new GameObject("Beach Buggy Race").transform;
			ctrl.transform.parent.parent = new GameObject("Minigames").transform;
			// There are three checkpoints; the loop below always hits whichever one is currently
			// active.
			ctrl.checkpoints = new[] { 0, 1, 2 }.Select(i => Put<sandyBayCheckpoint>().gameObject).ToArray();
			var car = Put<vehiclectrl>();
			car.vehicle = "Car";
			car.gameObject.AddComponent<Rigidbody>();
			ctrl.vehicle = car.gameObject;
			Frames();
			Press("Fire3");
			Assert.True(Shows("Drive through as many checkpoints in two minutes as possible!"));
			Click("[Continue]");
			Wait(2.1f);
			Assert.True(GUI_Game.occupied && !GUI_Game.showGui && Shows("1:59"));
			for (int i = 0; i < 4; i++)
			{
				ctrl.checkpoints.First(g => g.active).SendMessage("OnCollisionEnter", new Collision(car.gameObject));
				Frames();
			}
			Assert.True(Shows("Checkpoints: 4"));
			if (leave) Click("Get off Vehicle"); else Wait(125);
			// Four checkpoints earn 12 points, so each is worth 3.
			Assert.True(leave ? Shows("You Fail It!") : Shows("Success!") && Shows("By driving through 4 checkpoints, you have earned 12 points."));
			if (!leave) continue;
			// Continue plays again: one clock, and no win from the game left.
			Click("[Continue]");
			Wait(62);
			Assert.True(Shows("1:00") && !Shows("Success!"));
		}
		// Only the finished run pays out; the abandoned one adds nothing to the 12.
		Assert.Equal(12, GUI_Game.points);
	}

	[Fact]
	public void SB8_ShipReturnsToTheHub()
	{
		Progress = 9;
		Put<sandyBayShip>();
		Frames();
		Press("Fire3");
		Click("Yes");
		// Answering Yes at progress 9 loads the hub and marks Sandy Bay done, with total progress
		// read as 1.
		Assert.Equal("USS LEGO Island", loaded);
		Assert.Equal(1, GUI_Game.sandyBay);
		Assert.Equal(1, GUI_Game.totalProgress);
	}

	[Fact]
	public void SB9_JailKeysAndPortal()
	{
		var keys = Put<sandyBayJail>().toggleArray;
		var portal = Put<sandyBayPortal>();
		Frames(10);
		// After ten frames, each of the first five keys is red or green, and the portal's second
		// material has scrolled its texture offset past 0.009 on x.
		Assert.All(keys.Take(5), k => Assert.True(k.renderer.material.color == Color.red || k.renderer.material.color == Color.green));
		Assert.True(portal.renderer.materials[1].mainTextureOffset.x > 0.009f);
	}
}
