/*
 * Drives the front-end menus through the shared Play helpers. Each test puts one menu script in
 * the scene, advances frames or game time, presses keys and clicks labels. It then checks which
 * text is on screen and which level name ends up in loaded. The splash test also runs a local
 * HttpListener to answer the splash's web request. The save test chains two runs with Restart, so
 * the second run shows what the first one saved.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class Menus : Play
{
	[Fact]
	public void SplashShowsItsPagesThenLoadsTheMainMenuAndAnUpdateNoticeOnline()
	{
		Put<gui_splash>();
		Wait(1);
		Assert.True(Shows("gameLogo") && Shows("funnyArray"));
		Wait(5);
		Assert.True(Shows("LEGO is a trademark"));
		Wait(5);
		Assert.True(Shows("Music from LEGO Island"));
		Wait(5);
		Assert.True(Shows("Textures created by"));
		// The credit pages take 1 + 5 + 5 + 5 = 16 s with nothing loaded yet, and the main menu
		// has loaded by 19 s.
		Assert.Null(loaded);
		Wait(3);
		Assert.Equal("Main Menu", loaded);
		var web = new System.Net.HttpListener();
		// Next's upper bound is exclusive, so the port falls in 20000–59999; a random port lowers
		// the chance of clashing with one already in use.
		string host = "http://127.0.0.1:" + new System.Random().Next(20000, 60000);
		web.Prefixes.Add(host + "/");
		web.Start();
		System.Environment.SetEnvironmentVariable("UNITY_WWW_HOST", host);
		loaded = null;
		Put<gui_splash>();
		Frames();
		// The variable is set only around the second splash's first frames, which is when the
		// listener must receive its request; clearing it leaves no host set for the tests that
		// follow.
		System.Environment.SetEnvironmentVariable("UNITY_WWW_HOST", null);
		var asked = web.GetContextAsync();
		Assert.True(asked.Wait(5000));
		asked.Result.Response.OutputStream.Write(System.Text.Encoding.UTF8.GetBytes("Version 3.3 is out!"));
		asked.Result.Response.Close();
		System.Threading.Thread.Sleep(300);
		Wait(19);
		// With the notice on screen the load is held back: at 19 s, when the first run had already
		// loaded, loaded is still null, and the menu only arrives by 24 s.
		Assert.True(Shows("Version 3.3 is out!") && loaded == null);
		Wait(5);
		Assert.Equal("Main Menu", loaded);
		web.Stop();
	}

	[Fact]
	public void MainMenuOpensOnEnterAndLeadsToOptionsAndExit()
	{
		Put<GUI_Mainmenu>();
		Frames();
		Assert.False(Shows("Adventure Mode"));
		Press("return");
		Frames();
		Assert.True(Shows("Main Menu") && Shows("Adventure Mode") && Shows("Freeplay") && Shows("Exit Game"));
		Click("Options");
		Assert.True(Shows("Back"));
		Click("Back");
		Click("Exit Game");
		Assert.True(Shows("Are you ready to leave LEGO Island 3?"));
		Click("redBrick");
		Assert.True(Shows("Main Menu"));
		Click("Exit Game");
		Click("greenBrick");
		Assert.Equal("Credits", loaded);
	}

	/// <summary>
	/// Opens the main menu and its story submenu, the common start of the three tests below.
	/// </summary>
	static void Story()
	{
		Put<GUI_Mainmenu>();
		Press("return");
		Click("Adventure Mode");
	}

	[Fact]
	public void NewGameLoadsLegoIsland()
	{
		Story();
		Click("New Game");
		Assert.Equal("LEGO Island", loaded);
	}

	[Fact]
	public void PasswordsLoadTheirLevelAndAWrongOneStays()
	{
		Story();
		Click("Password");
		GUI.Type("Swordfish");
		Click("Enter");
		Assert.Null(loaded);
		Assert.True(Shows("Password") && Shows("Swordfish"));
		GUI.Type("USS LI2");
		Frames();
		Press("return");
		Assert.Equal("USS LEGO Island", loaded);
		Assert.Equal(5, GUI_Game.totalProgress);
		Assert.Equal(1, GUI_Game.legoCity);
	}

	[Fact]
	public void TheHubSavesAndALaterRunLoadsTheGame()
	{
		// With no save file present, Load Game must leave the menu up and progress unchanged at 3.
		if (File.Exists(prefs)) File.Delete(prefs);
		GUI_Game.totalProgress = 3;
		Story();
		Click("Load Game");
		Assert.True(loaded == null && Shows("Load Game") && GUI_Game.totalProgress == 3);
		Application.LoadLevel("USS LEGO Island");
		Frames();
		Host.Player();
		new GameObject("Earth Decor");
		new GameObject("Space Decor");
		GUI_Game.totalProgress = 6;
		GUI_Game.sandyBay = 1;
		GUI_Game.points = 400;
		GUI_Game.items[3] = "Pizza";
		Put<hubstart>();
		Frames(3);
		// Running the hub with 400 points leaves 40 studs, the value the second run must get back
		// after Restart.
		Assert.Equal(40, GUI_Game.studs);

		Restart();
		Host.Player();
		Story();
		Click("Load Game");
		Assert.Equal("USS LEGO Island", loaded);
		Assert.Equal(6, GUI_Game.totalProgress);
		Assert.Equal(1, GUI_Game.sandyBay);
		Assert.Equal(40, GUI_Game.studs);
		Assert.Equal("Pizza", GUI_Game.items[3]);
	}
}
