/*
 * Walks the valley and castle story lines one step per test. Each test sets the static progress
 * counters that step needs, puts the NPC or trigger script, talks through its dialog and checks
 * the goal text, new progress, points and the objects it switches. The counters are statics on the
 * two level-start classes, which the NV and CI aliases name. A step's outcome is therefore the
 * starting state that the next step's test arranges by hand.
 */
using UnityEngine;
using Xunit;
using G = GUI_Game;
using NV = ninjaValleyStart;
using CI = castleIslandStart;

public class NinjaValley : Play
{
	/// <summary>
	/// Shared opening for a conversation: pages is the number of [Continue] clicks, which leaves
	/// the page the test checks next on screen.
	/// </summary>
	static void Talk(int pages) { Frames(); Press("Fire3"); Click("[Continue]", pages); }

	[Fact]
	public void NV1_StartResetsBriefsAndSetsTeam()
	{
		// Nonzero values going in prove that the start script resets both counters to 0.
		NV.NV_progress = 5; NV.NV_numbOfBots = 3;
		Put<ninjaValleyStart>();
		Frames(2);
		Assert.True(Shows("Pepper! Come in, Pepper!") && NV.NV_progress == 0 && NV.NV_numbOfBots == 0);
		Click("[Continue]", 7);
		Assert.Equal("- Find the village and talk to Shugu.", G.goal1);
		// Only the first two team slots are checked here.
		Assert.Equal(new[] { "Jitsuro", "Huiko" }, G.characters[..2]);
		Assert.False(G.dialogOpen);
	}

	[Fact]
	public void NV2_Shugu()
	{
		Put<ninjavalleyshugu>();
		Talk(14);
		Assert.True(Shows("NEW GOAL: Defeat ten Ninja BricksterBots!"));
		Click("[Continue]");
		Assert.Equal("- Defeat Ninja BricksterBots: 0/10", G.goal1);
		Assert.Equal((1, 50), (NV.NV_progress, G.points));
	}

	[Fact]
	public void NV3_TenNinjaBots()
	{
		NV.NV_progress = 1;
		// Nine kills only update the counter text and keep progress at 1; the tenth moves progress
		// to 2, changes the goal and ends combat.
		for (int i = 0; i < 9; i++) Kill("BricksterBot Ninja");
		Assert.Equal("- Defeat Ninja BricksterBots: 9/10", G.goal1);
		Kill("BricksterBot Ninja");
		Assert.Equal((2, "- Talk to Genshin!"), (NV.NV_progress, G.goal1));
		Assert.False(G.combat);
	}

	[Fact]
	public void NV4_Genshin()
	{
		NV.NV_progress = 2;
		Put<ninjaValleyGenshin>();
		Talk(16);
		Assert.True(Shows("NEW GOAL: Find the Samuri Village."));
		Click("[Continue]");
		Assert.Equal((3, "- Go to the Samurai Village.", 50), (NV.NV_progress, G.goal1, G.points));
	}

	[Fact]
	public void NV5_Prisoners()
	{
		NV.NV_progress = 3;
		var p = Put<ninjaValleyPrisoners>();
		Talk(11);
		Assert.Equal((4, "- Talk to Dhyana"), (NV.NV_progress, G.goal1));
		Assert.True(p == null && !G.dialogOpen);
	}

	[Fact]
	public void NV6_DhyanaSendsToYingYangThenJitsuroAppears()
	{
		NV.NV_progress = 4;
		var d = Put<ninjavalleydhyana>();
		// Both objects start hidden, so the asserts show which one the talk switches on.
		d.yingYangIsland.active = d.jitsuro.active = false;
		Talk(16);
		Assert.Equal((5, "- Defeat the army at Ying Yang Island: 0/20"), (NV.NV_progress, G.goal1));
		Assert.True(d.yingYangIsland.active && !d.jitsuro.active);
		// Marks the island as cleared: once progress is 6 with 20 defeated, a single frame shows
		// the follow-up NPC and moves progress to 7.
		NV.NV_progress = 6; NV.NV_yiyaisleEnemiesGone = 20;
		Frames();
		Assert.True(d.jitsuro.active && NV.NV_progress == 7);
	}

	[Fact]
	public void NV7_YingYangArmy()
	{
		NV.NV_progress = 5;
		for (int i = 0; i < 20; i++) Kill("BricksterBot Ninja", "Ying Yang Island");
		Assert.Equal("- Defeat the army at Ying Yang Island: 20/20", G.goal1);
		// Twenty kills take progress from 5 to 6 and also move the player to the fixed point
		// checked here.
		Assert.Equal((6, new Vector3(1132, 19, 1455)), (NV.NV_progress, player.transform.position));
	}

	[Fact]
	public void NV8_Jitsuro()
	{
		G.newLevel3 = "Sky"; G.newLevel4 = "Bill Ding";
		var j = Put<ninjaValleyJitsuro>();
		Frames();
		Assert.True(Shows("I've been expecting you."));
		Click("[Continue]", 6);
		Assert.True(Shows("NEW GOAL: Defeat Jitsuro!"));
		Click("[Continue]");
		Assert.False(G.dialogOpen);
		// Die is sent directly instead of being fought, and the 13 pages of the defeat talk that
		// follow end the valley's story at progress 10.
		j.SendMessage("Die");
		Frames();
		Assert.True(Shows("AARRRGH!!!"));
		Click("[Continue]", 13);
		Assert.Equal(10, NV.NV_progress);
		// Slots 2 and 3 take the values preset in newLevel3 and newLevel4 above, while slot 1
		// keeps its earlier member.
		Assert.Equal(new[] { "Huiko", "Sky", "Bill Ding" }, G.characters[1..]);
		Assert.True(j == null && !G.dialogOpen);
	}

	[Fact]
	public void NV9_TargetPractice()
	{
		var t = Put<ninjaValleyTargetPractice>();
		var target = Put<ninjaValleyTargetBhav>();
		// The scene is built by hand, so the practice script is wired to a live target and given a
		// camera and a tagged projectile with a Rigidbody.
		t.target = target.gameObject;
		t.gameCamera.AddComponent<Camera>();
		t.spike.AddComponent<Rigidbody>(); t.spike.tag = "Projectile";
		Talk(1);
		Assert.True(Shows("Time left: 59") && !G.showGui);
		for (int i = 0; i < 3; i++)
		{
			Press("Fire2");
			// Each Fire2 press launches a spike clone, and its collision is delivered straight to
			// the target; these three hits end the round with 6 points.
			target.SendMessage("OnCollisionEnter", new Collision(GameObject.Find("spike(Clone)")));
		}
		Frames();
		Assert.True(Shows("Targets Hit: 3"));
		// 62 s runs past the end of a round that showed 59 s left right after it began, so the
		// result page is up.
		Wait(62);
		Assert.True(Shows("You hit 3 targets."));
		Click("[Continue]");
		Assert.True(G.points == 6 && G.showGui && G.ctrlOn);
		Talk(1);
		Wait(30);
		// A second round starts fresh: after 30 s it shows 30 s left and none of the earlier
		// result text.
		Assert.True(Shows("Time left: 30") && !Shows("You hit"));
	}

	[Fact]
	public void NV10_BoatNoClosesYesLeaves()
	{
		NV.NV_progress = 10;
		Put<ninjaValleyBoat>();
		Frames(); Press("Fire3");
		Click("No");
		// No closes both the prompt and the dialog without leaving.
		Assert.False(Shows("Are you sure?") || G.dialogOpen);
		Press("Fire3");
		Click("Yes");
		// Leaving at progress 10 marks the valley done and raises total progress by one.
		Assert.Equal((1, 1, "USS LEGO Island"), (G.ninjaValley, G.totalProgress, loaded));
	}

	[Fact]
	public void NV10_BoatBeforeTheEndLeavesWithoutCredit()
	{
		NV.NV_progress = 7;
		Put<ninjaValleyBoat>();
		Frames(); Press("Fire3");
		Assert.True(Shows("Your progress will be lost"));
		Click("Yes");
		// Before the story ends, the boat warns first, and leaving gives no credit.
		Assert.Equal((0, 0, "USS LEGO Island"), (G.ninjaValley, G.totalProgress, loaded));
	}
}

public class CastleIsland : Play
{
	static void Talk(int pages) { Frames(); Press("Fire3"); Click("[Continue]", pages); }

	[Fact]
	public void CI1_StartBriefsAndWaterKills()
	{
		// At y = 20 the player is above the water; back at the origin the level reloads, which
		// loaded shows as the current level's name.
		player.transform.position = new Vector3(0, 20, 0);
		Put<castleIslandStart>();
		Frames();
		Assert.True(Shows("Come in, Pepper! Can you hear me?"));
		Click("[Continue]", 6);
		Assert.Equal("- Go to King Leo's Castle!", G.goal1);
		Assert.Null(loaded);
		player.transform.position = Vector3.zero;
		Frames(2);
		Assert.Equal(Application.loadedLevelName, loaded);
	}

	[Fact]
	public void CI2_Jayko()
	{
		var j = Put<castleIslandJayko>();
		// The bridge is hidden first, so the assert after the talk shows that reaching progress 2
		// switches it on.
		j.bridge.active = false;
		Talk(12);
		Assert.Equal((2, "- Defeat the Fright Knights: 0/7"), (CI.castleIslandProgress, G.goal1));
		Assert.True(j.bridge.active);
	}

	[Fact]
	public void CI3_SevenFrightKnights()
	{
		CI.castleIslandProgress = 2;
		var d = Put<castleIslandFrightKnightDialog>();
		// Six kills only update the counter; the seventh opens the next talk and sets progress 3
		// before any click.
		for (int i = 0; i < 6; i++) Kill("Fright Knight", "", d.transform);
		Assert.Equal("- Defeat the Fright Knights: 6/7", G.goal1);
		Kill("Fright Knight", "", d.transform);
		Assert.True(Shows("Okay... now what?") && CI.castleIslandProgress == 3);
		Click("[Continue]", 8);
		Assert.True(G.goal1 == "- Rescue your friends!" && !G.dialogOpen);
	}

	[Fact]
	public void CI4_PrisonersPushBackThenFreeAndCI5_TheWizardTeleports()
	{
		var p = Put<castleIslandPrisoners>();
		var w = Put<castleIslandWizard>();
		p.wizard = w.gameObject;
		p.army.active = false;
		// Before progress 3 the prisoners push the player back to z ≤ −70 within 3 s and explain
		// why in the tooltip.
		Wait(3);
		Assert.True(player.transform.position.z <= -70 && G.gui_tooltip == "There is something pushing you back...");
		CI.castleIslandProgress = 3;
		player.transform.position = Vector3.zero;
		Wait(0.3f);
		Press("Fire3");
		Click("[Continue]", 6);
		// Partway through the talk one character appears and the wizard is hidden; the remaining
		// pages bring the wizard and the army back and destroy the prisoners script.
		Assert.True(p.willa.active && !p.wizard.active);
		Click("[Continue]", 5);
		Assert.Equal((4, "- RUUUUUUNNN!!!"), (CI.castleIslandProgress, G.goal1));
		Assert.True(p.wizard.active && p.army.active && p == null);
		Wait(0.3f);
		Assert.Equal("Wizard", G.gui_tooltip);
		Press("Fire3");
		Click("[Continue]", 6);
		Assert.Equal((5, "- Talk to the Knights of the Yellow Castle."), (CI.castleIslandProgress, G.goal1));
		// The wizard's talk teleports the player to a fixed point and removes both the wizard and
		// its army.
		Assert.True(player.transform.position == new Vector3(200, 26, 1470) && w == null && w.army == null);
	}

	[Fact]
	public void CI6_YellowKnightsMakePepperAWizard()
	{
		CI.castleIslandProgress = 5;
		var k = Put<castleIslandYellowKnights>();
		Talk(14);
		Assert.True(Shows("NEW GOAL: Defeat Vladek!") && k.audio.lastOneShot == k.soundNewGoal);
		Click("[Continue]");
		Frames();
		Assert.Equal(new[] { "Pepper the Wizard", "", "", "" }, G.characters);
		// The player is switched into the wizard as the only team member, with no forced change
		// left pending.
		Assert.True(G.selected_char_name == "Pepper the Wizard" && !G.forceCharaChange && G.scn == 1);
		Assert.Equal(6, CI.castleIslandProgress);
		player.transform.position = k.transform.position;
		Wait(0.3f);
		Press("Fire3");
		// A second talk at progress 6 opens nothing and leaves time running.
		Assert.True(!G.dialogOpen && Time.timeScale == 1);
	}

	[Fact]
	public void CI7_AmplifiersDefeatVladek()
	{
		CI.castleIslandProgress = 6;
		Put<castleIslandVladek>();
		Put<castleIslandAmplifier>();
		Frames(20);
		Assert.True(Shows("Curses! You must be Pepper"));
		Click("[Continue]", 4);
		Assert.True(G.goal1 == "- Defeat Vladek!" && Shows("Vladek's Castle's Integrety: 100%"));
		// Ten shots count health down from 10 to 0, one per shot, each checked 2.1 s after the
		// press. A press straight after a hit is refused with the recharge tooltip, and another 5
		// s (7.1 s after the shot) is enough to fire again.
		for (int i = 9; i >= 0; i--)
		{
			Press("Fire3");
			Wait(2.1f);
			Assert.Equal(i, castleIslandVladek.health);
			Press("Fire3");
			Assert.Equal("Wait for it to recharge!", G.gui_tooltip);
			// The last shot skips this wait, so the collapse text appears 0.3 s later.
			if (i > 0) Wait(5);
		}
		Wait(0.3f);
		Assert.True(Shows("*Vladek's castle collapses.*"));
		Click("[Continue]", 6);
		Wait(5);
		// Finishing credits the island and one step of total progress before loading the hub.
		Assert.Equal((1, 1, "USS LEGO Island"), (G.castleIsland, G.totalProgress, loaded));
	}
}
