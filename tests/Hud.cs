/*
 * Runs play-mode checks on the game's shared HUD and player state, using the Play base class's
 * helpers to place components, advance frames or seconds, press inputs, click buttons and ask
 * whether a string is drawn. Most of that state is static on GUI_Game, so each test writes those
 * fields directly and reads them back after the simulated frames or clicks. The first test calls
 * GUI_Game's rules directly with no frames between most steps. The others check what is drawn, how
 * health, studs and inventory change, and how the player moves. Each assertion relies on the state
 * the steps before it left behind.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class Hud : Play
{
	/// <summary>
	/// Looked up on every access, so each read reflects the player's current components.
	/// </summary>
	GUI_Game Gui { get { return player.GetComponent<GUI_Game>(); } }
	/// <summary>
	/// Read fresh each time, so comparing two reads taken frames apart measures movement.
	/// </summary>
	Vector3 At { get { return player.transform.position; } }

	[Fact]
	public void RulesDialogGateSlotsItemsAndDeath()
	{
		// Opening with both flags true is expected to succeed, mark a dialog open and pause the
		// game by dropping timeScale to about zero.
		Assert.True(GUI_Game.openCloseDialog(true, true) && GUI_Game.dialogOpen && Time.timeScale < 0.001f);
		// A second open while one is already showing is refused when the second argument is false.
		Assert.False(GUI_Game.openCloseDialog(true, false));
		Assert.True(GUI_Game.openCloseDialog(false, true) && !GUI_Game.dialogOpen && Time.timeScale == 1);
		// Closing again is still expected to return true, so a close with nothing open is not an
		// error.
		Assert.True(GUI_Game.openCloseDialog(false, true));
		// Enemy slots run from 1 to 4, and each admission takes the next slot, records its health
		// and turns combat on.
		for (int i = 1; i <= 4; i++)
			Assert.True(GUI_Game.getNewEnemy(10, "Bot") && GUI_Game.enemiesActive == i && GUI_Game.enemyHealth[i] == 10 && GUI_Game.enemiesActivated[i] && GUI_Game.combat);
		// A fifth enemy is refused while all four slots are taken.
		Assert.False(GUI_Game.getNewEnemy(10, "Bot"));
		Assert.Equal(4, GUI_Game.enemiesActive);
		// Slot 4 holds 10 health, so a 6-point hit leaves 4 and the enemy stays.
		Gui.doEnemyDamage(4, 6);
		Assert.Equal(4, GUI_Game.enemiesActive);
		// The second 6-point hit takes 4 down to -2, which frees slot 4 so the next admission
		// reuses it with its own health of 20.
		Gui.doEnemyDamage(4, 6);
		Assert.True(GUI_Game.enemiesActive == 3 && !GUI_Game.enemiesActivated[4] && GUI_Game.getNewEnemy(20, "Bot") && GUI_Game.enemyHealth[4] == 20);
		// items and inventoryArray are expected to show the same slots, so a write through one is
		// read back through the other.
		GUI_Game.items[3] = "Key";
		Assert.Equal("Key", GUI_Game.inventoryArray[3]);
		// Slot 0 is still empty here, so it is the one reported.
		Assert.Equal(0, GUI_Game.findEmptyItem());
		for (int i = 0; i < 20; i++) GUI_Game.items[i] = "Brick";
		// With slots 0 to 19 all filled, the result is pinned at 47.
		Assert.Equal(47, GUI_Game.findEmptyItem());
		GUI_Game.charHealth[0] = 8;
		// From 8 health this hit is expected to count as a death: the running level is reloaded,
		// health goes back to 100 and combat ends, all after one frame.
		GUI_Game.doPlayerDamage(5, "Bot", 1);
		Frames();
		Assert.True(loaded == Application.loadedLevelName && GUI_Game.charHealth[0] == 100 && !GUI_Game.combat);
		// Death also clears the enemy slots, so the next enemy lands in slot 1 again.
		Assert.True(GUI_Game.getNewEnemy(10, "Bot") && GUI_Game.enemiesActive == 1);
	}

	[Fact]
	public void G1HudShowsTooltipGoalStudsPointsHealthUnlessHidden()
	{
		GUI_Game.gui_tooltip = "Infomaniac";
		GUI_Game.goal1 = "- Talk to the Infomaniac!";
		GUI_Game.studs = 12;
		GUI_Game.points = 34;
		// Each entry must appear among the drawn strings, including the studs and points just set
		// and full health.
		string[] hud = { "Infomaniac", "- Talk to the Infomaniac!", "Studs: 12", "Points: 34", "Health: 100", "Pepper Roni" };
		Frames();
		Assert.True(hud.All(Shows));
		GUI_Game.showGui = false;
		Frames();
		// Clearing showGui hides every one of the same strings.
		Assert.DoesNotContain(hud, Shows);
	}

	[Fact]
	public void G2InfomaniacOpensOneDialogAndContinueClosesIt()
	{
		legoIslandStart.legoIslandProgress = 1;
		Put<legoislandinfomaniac>();
		// Two identical talkers are placed so the count below proves only one dialog opens per
		// press.
		Put<legoislandinfomaniac>();
		Frames();
		Press("Fire3");
		// GUI.drawn holds every string drawn in the frame, so the title's count tells how many
		// dialogs are open.
		Assert.Equal(1, GUI.drawn.Count(d => d == "The Infomaniac"));
		Assert.True(Shows("Papa wants to speak to you!") && Time.timeScale < 0.001f);
		Click("[Continue]");
		// Continue closes the dialog, resumes time and moves the story from step 1 to step 2.
		Assert.True(!Shows("The Infomaniac") && !GUI_Game.dialogOpen && Time.timeScale == 1 && legoIslandStart.legoIslandProgress == 2);
		Assert.Equal("- Go to the Pizzeria! Papa has something to tell you!", GUI_Game.goal1);
	}

	[Fact]
	public void G3EnemyIsAdmittedHurtsAndDiesForStuds()
	{
		var bot = Enemy();
		Assert.True(GUI_Game.combat && GUI_Game.enemiesActive == 1 && Shows("icon") && Shows("" + GUI_Game.enemyHealth[1]));
		// Eight seconds next to an active enemy are enough for it to hurt the player.
		Wait(8);
		Assert.True(GUI_Game.charHealth[0] < 100);
		Shoot(bot);
		// Killing the only enemy ends combat, empties the slots and pays out studs.
		Assert.True(!GUI_Game.combat && GUI_Game.enemiesActive == 0 && GUI_Game.studs > 0);
		Assert.True(Shows("Enemy defeated. You collected " + GUI_Game.studs + " Studs."));
		var stunned = Enemy();
		// stun(0, 3) is expected to stop attacks for about three seconds, so health is sampled
		// after that and must then fall again within five more.
		stunned.StartCoroutine(stunned.stun(0, 3));
		Wait(3);
		int health = GUI_Game.charHealth[0];
		Wait(5);
		Assert.True(GUI_Game.charHealth[0] < health);
		Shoot(stunned);
		var laser = Enemy();
		laser.useLaser = true;
		laser.interval = 1;
		laser.speed = 0;
		// The laser bot stands still, fires every second, and the player is moved 300 units away,
		// so it must not reach him.
		player.transform.position = new Vector3(0, 0, 300);
		health = GUI_Game.charHealth[0];
		Wait(5);
		Assert.Equal(health, GUI_Game.charHealth[0]);
		player.transform.position = Vector3.zero;
		Shoot(laser);
		// Starts the studs total at s, then keeps spawning and killing enemies worth 10 extra
		// studs until the total moves, and returns the new total.
		Func<int, int> rich = s => { for (GUI_Game.studs = s; GUI_Game.studs == s; ) { var e = Enemy(); e.extraStuds = 10; Shoot(e); } return GUI_Game.studs; };
		// From zero one kill gives more than 10, and the message quotes the exact total.
		Assert.True(Shows("Enemy defeated. You collected " + rich(0) + " Studs.") && GUI_Game.studs > 10);
		// Starting at 490, the same kill that pays more than 10 from zero is expected to stop the
		// total at 500.
		Assert.Equal(500, rich(490));
		var first = Enemy();
		var second = Enemy();
		Shoot(first);
		// Killing the first enemy freed slot 1, so the third takes slot 1 while the second keeps
		// slot 2.
		var third = Enemy();
		Assert.True(GUI_Game.enemiesActivated[1] && GUI_Game.enemiesActive == 2);
		Shoot(third);
		// With the second enemy still in slot 2, combat stays on after the third dies.
		Assert.True(GUI_Game.enemiesActivated[2] && GUI_Game.combat);
		Shoot(second);
		var crate = new GameObject("Crate") { tag = "Draggable" };
		crate.AddComponent<Rigidbody>().mass = 100;
		// A heavy draggable hitting the enemy kills it, and the crate is retagged so it is not
		// counted again.
		Enemy().SendMessage("OnCollisionEnter", new Collision(crate));
		Frames(3);
		Assert.True(!GUI_Game.combat && crate.tag == "Dead Draggable");
		var group = new GameObject("Group");
		group.transform.position = new Vector3(1000, 0, 500);
		// The enemy sits under a far-off group object; a projectile placed near the origin is
		// expected to make it dodge.
		var dodger = Enemy("", "", group.transform);
		new GameObject("pizza") { tag = "Projectile" }.transform.position = new Vector3(3, 0, 5);
		Wait(2.5f);
		float yaw = dodger.transform.eulerAngles.y;
		// After dodging its heading must lie within 5 degrees of a multiple of 45.
		Assert.True(dodger.action == "Dodge" && Math.Abs(yaw - Math.Round(yaw / 45) * 45) < 5);
	}

	[Fact]
	public void G4TeamButtonsAndForcedChangeRestyleThePlayer()
	{
		// The body part named "Hips" is parented to the player so restyling the active character
		// reaches its material.
		var hips = Put<changechara>("Hips");
		hips.whatAmI = "Hips";
		hips.transform.parent = player.transform;
		GUI_Game.characters[1] = "Sky Lane";
		Frames();
		Click("Sky Lane");
		// Clicking a team member sets scene 2, records the choice and colours the hips dark grey.
		Assert.True(GUI_Game.scn == 2 && GUI_Game.selected_char_name == "Sky Lane" && hips.renderer.material.color == new Color(0.1f, 0.1f, 0.1f, 1));
		GUI_Game.characters[0] = GUI_Game.selected_char_name = "Pepper the Wizard";
		// A forced change applies the character already stored in slot 0 and clears the flag once
		// done.
		GUI_Game.forceCharaChange = true;
		Frames();
		Assert.True(GUI_Game.scn == 1 && !GUI_Game.forceCharaChange && hips.renderer.material.color == Color.blue);
	}

	[Fact]
	public void G5PickupFillsASlotAndHealsAndMineHurts()
	{
		var pickup = Put<itemPickup>();
		pickup.itemToGive = "Pizza";
		pickup.healthToGive = 30;
		GUI_Game.charHealth[0] = 50;
		Frames();
		Assert.True(Shows("Pizza"));
		Press("Fire3");
		// The item lands in the first free slot, health goes from 50 to 80, and the used pickup is
		// destroyed.
		Assert.True(GUI_Game.items[0] == "Pizza" && GUI_Game.charHealth[0] == 80 && pickup == null);
		for (int i = 0; i < 20; i++) GUI_Game.items[i] = "Brick";
		pickup = Put<itemPickup>();
		pickup.itemToGive = "Pizza";
		pickup.healthToGive = 30;
		Frames();
		Press("Fire3");
		// With no free slot the item is refused and the pickup stays, but healing still applies:
		// 80 + 30 = 110 ends at the 100 maximum.
		Assert.True(GUI_Game.items.All(i => i == "Brick") && GUI_Game.charHealth[0] == 100 && pickup != null);
		// An object with this name and a renderer is placed before the mine, which expects to find
		// it.
		new GameObject("MineWarning Light").AddComponent<MeshRenderer>();
		var mine = Put<pizzaMine>("Mine");
		mine.explosion.active = false;
		// Six seconds pass before contact, and the blast is expected to cost 50 of the player's
		// 100 health and switch the explosion on.
		Wait(6);
		mine.SendMessage("OnCollisionEnter", new Collision(player));
		Assert.True(GUI_Game.charHealth[0] == 50 && mine.explosion.active);
		// A second contact does no further damage.
		mine.SendMessage("OnCollisionEnter", new Collision(player));
		Assert.Equal(50, GUI_Game.charHealth[0]);
	}

	[Fact]
	public void G6AxesMoveThePlayerUnlessForbiddenAndWalkerAndPlanetPull()
	{
		Input.SetAxis("Vertical", 1);
		Frames(10);
		Assert.True(At.z > 1);
		// Each action blocks movement when passed true: an open dialog, controls off, or movement
		// off.
		foreach (Action<bool> stop in new Action<bool>[] { b => GUI_Game.dialogOpen = b, b => GUI_Game.ctrlOn = !b, b => GUI_Game.canMove = !b })
		{
			stop(true);
			Frames();
			// The position is read one frame after blocking so the check covers the five frames
			// that follow.
			float z = At.z;
			Frames(5);
			Assert.Equal(z, At.z);
			stop(false);
		}
		Input.SetAxis("Vertical", 0);
		var ground = new GameObject("Ground");
		ground.AddComponent<MeshCollider>();
		ground.transform.localScale = new Vector3(100, 1, 100);
		var walker = new GameObject("Walker");
		walker.transform.position = new Vector3(0, 1.5f, 0);
		walker.AddComponent<FPSWalker>();
		Input.SetAxis("Horizontal", 1);
		Frames(10);
		// The walker moves sideways on the flat ground collider while its height stays exactly
		// 1.5.
		Assert.True(walker.transform.position.x > 0.5f && walker.transform.position.y == 1.5f);
		Input.Press("Jump");
		Frames(10);
		// Jump lifts the walker more than half a unit above where it stood.
		Assert.True(walker.transform.position.y > 2);
		Input.SetAxis("Horizontal", 0);
		player.transform.position = new Vector3(0, 50, 0);
		Put<planetGravityCtrl>("Planet").transform.position = new Vector3(0, -50, 0);
		Wait(1);
		float fell = 50 - At.y;
		Wait(1);
		// Under steady acceleration two seconds of fall are four times one second's, so more than
		// three times shows the pull grows; x staying near 0 shows it points straight at the
		// planet below.
		Assert.True(fell > 1 && 50 - At.y > 3 * fell && Math.Abs(At.x) < 0.01f);
	}
}
