using UnityEngine;
using Xunit;

public class Menus : Play
{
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
}
