/*
 * Checks the hub ship and the LEGO City and City Hall scripts. Each test sets the static progress
 * and currency fields, places one script with Put, and walks its dialog or menu by clicking
 * labelled buttons. It then checks goals, saved values, scenery and the loaded level. Many flows
 * also check that time runs normally and the dialog flag is cleared once the window closes.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Hub : Play
{
	[Fact]
	public void EntryDialogFollowsProgressPaysStudsSavesAndSetsTheScenery()
	{
		// At progress 5 the entry dialog turns 10 studs into 35 and 250 points into 0. It renames
		// the first character, sets LEGO City done, and saves progress, city and studs.
		GUI_Game.totalProgress = 5; GUI_Game.points = 250; GUI_Game.studs = 10; GUI_Game.characters[0] = "Pepper the Pirate";
		GameObject earth = new GameObject("Earth Decor"), space = new GameObject("Space Decor");
		var h = Put<hubstart>();
		Frames(2);
		Assert.True(Shows("So, got any sort of modern technology here on this boat?") && GUI_Game.dialogOpen);
		Click("[Continue]", 6);
		Assert.True(!GUI_Game.dialogOpen && Time.timeScale == 1 && !Shows("[Continue]"));
		Assert.Equal(new object[] { 35, 0, "Pepper Roni", 1 }, new object[] { GUI_Game.studs, GUI_Game.points, GUI_Game.characters[0], GUI_Game.legoCity });
		Assert.Equal(new[] { 5, 1, 35 }, new[] { PlayerPrefs.GetInt("Total Progress"), PlayerPrefs.GetInt("LEGO City"), PlayerPrefs.GetInt("Studs") });
		// Below the space stage the space decor is destroyed and the earth skybox is used.
		Assert.True(earth && !space && RenderSettings.skybox == h.skyboxEarth);
	}

	[Fact]
	public void HubInSpaceShowsTheSpaceScenery()
	{
		GUI_Game.totalProgress = 11;
		GameObject earth = new GameObject("Earth Decor"), space = new GameObject("Space Decor"), star = new GameObject("Star");
		star.transform.parent = space.transform;
		// At progress 11 the earth decor goes, the inactive Star under Space Decor is switched on,
		// and hubdoors.inSpace is set.
		star.active = false;
		var h = Put<hubstart>();
		Frames(2);
		Assert.True(!earth && star.active && hubdoors.inSpace && RenderSettings.skybox == h.skyboxSpace);
	}

	[Fact]
	public void MapRoomOffersDestinationsGatesTeamPicksAndTravels()
	{
		GUI_Game.totalProgress = 5; GUI_Game.legoCity = 1;
		var m = Put<gui_maproom>();
		m.cutscene.active = false;
		Wait(1.1f);
		Press("Fire3");
		// With LEGO City already done, it is left off the destination list.
		Assert.True(Shows("Select your destination!") && Shows("Ninja Valley") && Shows("Sandy Bay") && !Shows("LEGO City"));
		Click("Ninja Valley");
		Click("Travel");
		Assert.True(Shows("Choose your team!"));
		// The icons are picked in order 6, 0, 1, 2, and the fourth pick is refused because the
		// team is full.
		foreach (int i in new[] { 6, 0, 1, 2 }) { Click("characterIcon " + i); GUI.Click("Select Character"); Frames(); }
		Assert.Equal("Your team is full!", GUI_Game.gui_tooltip);
		Frames();
		Assert.True(Shows("Your team is: Pepper, Sky, characters 0, characters 1.") && Shows("Your team is full!"));
		Click("Travel");
		// Travel starts the cutscene, and the level loads 5 s later.
		Assert.True(m.cutscene.active && Shows("Now travelling to Ninja Valley") && Time.timeScale == 1);
		Wait(5);
		Assert.Equal("Ninja Valley", loaded);
	}

	[Fact]
	public void BattleForLegoIslandIsTheOnlyDestinationAtProgressTen()
	{
		// At progress 10 only the LEGO Island entry is offered, and it leads to the Battle for
		// LEGO Island level.
		GUI_Game.totalProgress = 10;
		Put<gui_maproom>();
		Wait(1.1f);
		Press("Fire3");
		Click("LEGO Island");
		Click("Travel");
		Wait(5);
		Assert.Equal("Battle for LEGO Island", loaded);
	}

	[Fact]
	public void DoorsMoveBetweenDeckAndBridgeSwitchingCamerasAndMusic()
	{
		var cams = Enumerable.Range(0, 5).Select(i => new GameObject("cam " + i).AddComponent<Camera>().gameObject).ToArray();
		var up = Put<hubdoors>();
		var down = Put<hubdoors>();
		// Both doors share the same five cameras, and only the first is told to go to index 1, the
		// bridge.
		up.cameraArray = down.cameraArray = cams;
		up.whereToGoInt = 1;
		down.transform.position = new Vector3(-12, 34, 20);
		Frames(3);
		Press("Fire3");
		// Using the up door puts the player 15 units in front of the down door placed at z = 20,
		// with the second camera on and track 1 queued.
		Assert.Equal(new Vector3(-12, 34, 5), player.transform.position);
		Assert.True(hubdoors.bridge && !hubdoors.inside && musicCtrl.changeMusic && up.animation.playing == "hubDoorOpen");
		Assert.Equal(new[] { false, true, false, false, false }, cams.Select(c => c.camera.enabled));
		Assert.Equal(1, musicCtrl.music_numb);
		player.transform.position = new Vector3(-12, 34, 16);
		Press("Fire3");
		// The down door sends the player to (-50, 15, 25) with the first camera on and track -1,
		// the value musicCtrl maps to its combat clip.
		Assert.Equal(new Vector3(-50, 15, 25), player.transform.position);
		Assert.True(!hubdoors.bridge && hubdoors.inside && cams[0].camera.enabled && !cams[1].camera.enabled);
		Assert.Equal(-1, musicCtrl.music_numb);
	}

	[Fact]
	public void TrophyCaseBrowsesTrophiesHidingUnearnedOnesAndLaterNames()
	{
		GUI_Game.totalProgress = 5; GUI_Game.legoCity = 1;
		var c = Put<hubtrophycase>();
		c.myCamera.AddComponent<SmoothLookAt>();
		c.trophies = new[] { "LEGO City", "Ninja Valley", "Castle Island", "Adventure Island", "Pirate Bay", "Sandy Bay", "BFLI" }
			.Select(n => Put<hubtrophies>(n + " Trophy").gameObject).ToArray();
		Frames(3);
		// An earned trophy keeps scale one; an unearned one is shrunk to zero.
		Assert.Equal(new[] { Vector3.one, Vector3.zero }, c.trophies.Take(2).Select(t => t.transform.localScale));
		Press("Fire3");
		Assert.True(Shows("LEGO City") && !GUI_Game.showGui && !GUI_Game.ctrlOn);
		Click("Next", 5);
		Assert.True(Shows("Sandy Bay"));
		// Five Next clicks from LEGO City reach Sandy Bay. Two more show BFLI as hidden, and Back
		// returns to Sandy Bay, so Next stops at the last trophy instead of wrapping.
		Click("Next", 2);
		Assert.True(Shows("???????"));
		Click("Back");
		Assert.True(Shows("Sandy Bay"));
		Click("Close");
		Assert.True(GUI_Game.showGui && GUI_Game.ctrlOn && !Shows("Next"));
	}

	[Fact]
	public void StorybookUnlocksTitlesWithProgressAndTurnsPages()
	{
		GUI_Game.totalProgress = 6;
		Put<hubStorybook>();
		Frames();
		Press("Fire3");
		Assert.True(Shows("The Power Brick") && Shows("LEGO Island 3"));
		Click("Gustatory Delight");
		// A title chapter without a following page shows no Next Page.
		Assert.False(Shows("Next Page"));
		Click("Long Live the Brickster");
		Assert.True(Shows("The year is 1962."));
		Click("Next Page");
		Assert.True(Shows("stranded on LEGO Island for five years"));
		Click("Previous Page", 2);
		Assert.True(Shows("Close") && !Shows("Next Page"));
		Click("Close");
		Assert.True(!GUI_Game.dialogOpen && Time.timeScale == 1 && !Shows("The Power Brick"));
		// Raising progress to 10 while the book is closed unlocks reading LEGO Island 3.
		GUI_Game.totalProgress = 10;
		Press("Fire3");
		Click("LEGO Island 3");
		Assert.True(Shows("The year is 2007."));
	}

	[Fact]
	public void SkateboardIsCustomizedForFifteenStudsAndAppliesTheColour()
	{
		GUI_Game.studs = 10;
		Put<hubcustomizeskateboard>();
		Wait(10);
		Press("Fire3");
		Assert.True(Shows("Customize Skateboard") && Shows("1.00") && Shows("0.00") && GUI_Game.dialogOpen);
		// With 10 studs the purchase is refused and the board stays white.
		GUI.Click("Customize!");
		Frames();
		Wait(0.5f);
		Assert.True(GUI_Game.gui_tooltip == "You do not have enough studs." && GUI_Game.skateboardColor == Color.white);
		Click("Cancel");
		Assert.True(!GUI_Game.dialogOpen && !Shows("Customize!"));
		GUI_Game.studs = 15;
		Press("Fire3");
		// The slider sets the colour to (0.5, 0, 1), which the customize button saves and a new
		// skateboard body then uses.
		GUI.Slide(0.5f, 0, 1);
		Frames();
		GUI.Click("Customize!");
		Frames();
		Color chosen = new Color(0.5f, 0, 1, 1);
		Assert.True(GUI_Game.skateboardColor == chosen && !GUI_Game.dialogOpen && GUI_Game.gui_tooltip == "Skateboard has been customized!");
		var board = Put<skateboard>();
		board.amBody = true;
		Frames();
		Assert.Equal(chosen, board.renderer.material.color);
	}

	[Fact]
	public void AlertPanelSetsTheAlarmTooltipAndReadouts()
	{
		var panel = Put<hubAlertPanel>();
		var r = Put<hubReadouts>();
		r.transform.parent = panel.transform;
		Frames();
		// A repeated Red Alert reports it is already on. Tactical and Normal both show the yellow
		// texture.
		foreach (var (button, said, tex) in new[] { ("Red Alert", "This is a red alert drill.", r.redAlertTexture), ("Red Alert", "Ship is already on Condition Red.", r.redAlertTexture),
			("Tactical Alert", "This is a tactical alert drill.", r.yellowAlertTexture), ("Condition Normal", "Stand down battle stations.", r.yellowAlertTexture) })
		{
			Press("Fire3");
			Assert.True(Shows("//SYS_INTERFACE [MASTER_SYSTEMS_DISPLAY]") && Time.timeScale < 1);
			Click(button);
			Assert.True(GUI_Game.gui_tooltip == said && r.renderer.material.mainTexture == tex && Time.timeScale == 1 && !GUI_Game.dialogOpen);
		}
		Assert.False(panel.audio.isPlaying);
		Wait(1.1f);
		// About a second after standing down, the readout moves back to one of its regular
		// textures.
		Assert.Contains(r.renderer.material.mainTexture, r.textureArray);
		Press("Fire3");
		Click("Close");
		Assert.True(!Shows("Red Alert") && !GUI_Game.dialogOpen);
	}

	[Fact]
	public void AtmOpensTheBankWithDepositAndWithdraw()
	{
		Put<hubAtm>();
		Wait(10);
		Press("Fire3");
		Frames();
		Assert.True(Shows("FNBOLI") && Shows("Deposit") && Shows("Withdraw") && GUI_Game.dialogOpen);
	}

	[Fact]
	public void JukeboxPlaysATrackForFiveStudsAndRefusesWithoutThem()
	{
		GUI_Game.studs = 7;
		Put<Jukebox>().hub = true;
		Frames();
		Press("Fire3");
		Assert.True(Shows("Jukebox") && Time.timeScale < 1);
		Click("songArray 1");
		// Track 1 costs 5 studs, leaving 2 of 7, and queues music number 10.
		Assert.True(GUI_Game.studs == 2 && musicCtrl.changeMusic && musicCtrl.music_numb == 10 && !GUI_Game.dialogOpen && Time.timeScale == 1);
		Press("Fire3");
		Click("songArray 0");
		// With 2 studs the second track is refused; the studs and music stay unchanged, and the
		// window closes.
		Assert.True(GUI_Game.gui_tooltip == "You do not have enough studs!" && GUI_Game.studs == 2 && musicCtrl.music_numb == 10);
		Assert.True(!Shows("Jukebox") && !GUI_Game.dialogOpen && Time.timeScale == 1);
	}
}

public class LegoCity : Play
{
	[Fact]
	public void StartShowsFourPagesRestoresHealthAndTheWaterKills()
	{
		GUI_Game.charHealth[0] = 40;
		player.transform.position = new Vector3(0, 10, 0);
		Put<LC_Start>();
		Frames();
		// Starting the level raises health from 40 to 100.
		Assert.True(GUI_Game.charHealth[0] == 100 && Shows("The city looks deserted."));
		Click("[Continue]", 4);
		Assert.True(!GUI_Game.dialogOpen && Time.timeScale == 1 && !Shows("[Continue]"));
		player.transform.position = Vector3.zero;
		Frames(2);
		// At the origin the player is in the water, which must reload the current level. The
		// "none" default makes the check fail if nothing loaded.
		Assert.Equal(Application.loadedLevelName, loaded ?? "none");
	}

	[Fact]
	public void LunaSendsPepperToTheBridge()
	{
		Put<legoCityLuna>();
		Frames();
		Press("Fire3");
		Assert.True(Shows("Pepper! Is that you?"));
		Click("[Continue]", 9);
		Assert.True(GUI_Game.goal1 == "- Open the LEGO City Bridge." && LC_Start.legoCityProgress == 1 && !GUI_Game.dialogOpen);
	}

	[Fact]
	public void BridgeTurnsAndLunaPhones()
	{
		LC_Start.legoCityProgress = 1;
		var b = Put<legoCityBridge>();
		Frames();
		Press("Fire3");
		Assert.Equal("bridgeTurn", b.bridge.animation.playing);
		Press("Fire3");
		Wait(4.1f);
		Assert.True(Shows("Your phone is ringing!") && GUI_Game.dialogOpen);
		Click("[Answer Phone]");
		Click("[Continue]", 4);
		Click("[Hang Up]");
		// The flow clicks [Answer Phone], 4 pages, [Hang Up], then 5 more pages, before the bridge
		// goal and progress 2 are set.
		Click("[Continue]", 5);
		Wait(0.1f);
		Assert.True(GUI_Game.goal1 == "- Go to the fire station and rescue your friends." && LC_Start.legoCityProgress == 2 && !GUI_Game.dialogOpen);
	}

	[Fact]
	public void HideoutDoorRevealsLuna()
	{
		var d = Put<legoCityHideoutDoor>();
		Frames();
		Assert.False(d.lunaRom.active);
		Press("Fire3");
		Assert.True(d.lunaRom.active);
		Wait(4.4f);
		Assert.True(GUI_Game.goal1 == "- Talk to Luna!" && d.animation.playing == "hideoutOpen");
		Wait(5);
		// The door object destroys itself about 9.4 s after opening.
		Assert.True(d == null);
	}

	[Fact]
	public void PrisonersSendPepperToTheHexagonAndTheWalkersAppear()
	{
		LC_Start.legoCityProgress = 2;
		GameObject people = new GameObject("People"), prisoners = new GameObject("Prisoners"), walkers = new GameObject("Walkers"), walker = new GameObject("Walker");
		// Prisoners and Walkers share the People parent. The inactive Walker must appear, and the
		// Prisoners group must be destroyed.
		prisoners.transform.parent = walkers.transform.parent = people.transform;
		walker.transform.parent = walkers.transform;
		walker.active = false;
		Put<legoCityPrisoners>();
		Frames();
		Press("Fire3");
		Assert.True(Shows("Pepper! Sky!"));
		Click("[Continue]", 10);
		Assert.True(GUI_Game.goal1 == "- Defeat the BricksterBots at the Hexagon: 0/15" && LC_Start.legoCityProgress == 3);
		Assert.True(walker.active && !prisoners && !GUI_Game.dialogOpen);
	}

	[Fact]
	public void FifteenthHexagonBotBringsLunasCallToCityHall()
	{
		LC_Start.legoCityProgress = 3;
		// At 14 bots, one more kill reaches 15/15 and ends combat.
		LC_Start.LC_hexagonBBots = 14;
		var hexagon = Put<legoCityHexagon>();
		var bot = Enemy("", "Hexagon", hexagon.transform);
		Assert.True(GUI_Game.combat);
		Shoot(bot);
		Assert.True(GUI_Game.goal1 == "- Defeat the BricksterBots at the Hexagon: 15/15" && !GUI_Game.combat);
		Wait(14.8f);
		// Luna's call comes between 14.8 s and 15.1 s after the last kill.
		Assert.False(Shows("*Your phone is ringing!*"));
		Wait(0.3f);
		Assert.True(Shows("*Your phone is ringing!*") && GUI_Game.dialogOpen);
		Click("[Continue]", 9);
		Assert.True(GUI_Game.goal1 == "- Go to the City Hall!" && LC_Start.legoCityProgress == 4 && !GUI_Game.dialogOpen);
	}

	[Fact]
	public void CityHallOpensOnlyAfterTheHexagon()
	{
		LC_Start.legoCityProgress = 3;
		var h = Put<legoCityHall>();
		Frames();
		Press("Fire3");
		Wait(2.1f);
		// At progress 3 the press loads nothing, even after 2.1 s.
		Assert.Null(loaded);
		LC_Start.legoCityProgress = 4;
		Wait(0.6f);
		Press("Fire3");
		Assert.True(PressPlaysNothing(h));
		Wait(2.1f);
		Assert.Equal("City Hall", loaded);
	}

	[Fact]
	public void NewsTickerCyclesEverySevenSeconds()
	{
		var n = Put<legoCityNewsTicker>();
		n.news = n.news.Take(2).ToArray();
		// With two textures, the ticker wraps: index 0, then 1 after 7 s, then back to 0.
		foreach (int i in new[] { 0, 1, 0 })
		{
			Frames();
			Assert.Equal(n.news[i], n.renderer.material.mainTexture);
			Wait(7);
		}
	}

	[Fact]
	public void MasterBridgeOpensEachBridge()
	{
		var master = Put<LC_Bridge_2>("Master");
		master.whatAmI = "Master";
		var bridges = Enumerable.Range(0, 2).Select(i => Put<LC_Bridge_2>("Bridge")).ToArray();
		foreach (var b in bridges) { b.whatAmI = "Bridge"; b.transform.parent = master.transform; }
		Frames();
		master.SendMessage("bridgeOpen");
		// Only the children play their Default clip; the master itself plays nothing.
		Assert.True(bridges.All(b => b.animation.playing == "Default") && master.animation.playing == null);
	}
}

public class CityHall : Play
{
	[Fact]
	public void DoorOpensOnTheBricksterAndHisBots()
	{
		var d = Put<cityHallDoor>();
		d.enemies.active = false;
		Frames();
		Press("Fire3");
		Wait(4.1f);
		// The door plays its clip and releases the enemies within 4.1 s, with the Brickster's
		// taunt.
		Assert.True(d.animation.playing == "cityHallDoor" && d.enemies.active && Shows("Hello Pepper! Do you need THIS?!"));
		Click("[Continue]", 4);
		Assert.True(GUI_Game.goal1 == "- Defeat the Brickster!" && !GUI_Game.dialogOpen && Time.timeScale == 1);
	}

	[Fact]
	public void BricksterGivesUpTheShardAndCombatEnds()
	{
		GUI_Game.combat = true;
		var b = Put<cityHallBrickster>();
		b.shard.active = false;
		Frames();
		b.SendMessage("Die");
		Frames();
		Assert.True(Shows("ARGH! The pizza burns! The pizza burns!") && GUI_Game.dialogOpen);
		Click("[Continue]", 2);
		Assert.False(Shows("The Brickster"));
		Wait(2.1f);
		// Once the dialog closes, the shard appears within 2.1 s, the enemies are destroyed, and
		// combat ends.
		Assert.True(b.shard.active && b.enemies == null && !GUI_Game.combat && !GUI_Game.dialogOpen);
	}

	[Theory, InlineData(true), InlineData(false)]
	public void ShardCompletesLegoCityAndReturnsToTheHub(bool cityHall)
	{
		GUI_Game.totalProgress = 4;
		var s = cityHall ? (Component)Put<cityHallShard>() : Put<LC_Shard>();
		Frames();
		Press("Fire3");
		Assert.True(PressPlaysNothing(s));
		Wait(3.1f);
		// Both shard types mark LEGO City done and load the hub. Only the City Hall shard raises
		// total progress from 4 to 5.
		Assert.True(GUI_Game.legoCity == 1 && GUI_Game.totalProgress == (cityHall ? 5 : 4) && loaded == "USS LEGO Island");
	}
}
