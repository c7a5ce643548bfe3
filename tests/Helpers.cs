/*
 * Covers the smaller scripts: cameras, music and sound, minifig animation, walking NPCs and props.
 * Each test places one script near the player and moves time with Wait or Frames. It then checks
 * positions, enabled flags, animation names or audio state. Camera handover tests rely on the
 * Orbit helper: it attaches the regular orbit scripts to the main camera so their enabled state
 * shows who owns the camera.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// H1: the cameras follow, orbit, switch and hand over the main camera.
public class Cameras : Play
{
	/// <summary>
	/// Compares by distance rather than by equality, so small settling error within e (0.1 by
	/// default) still passes.
	/// </summary>
	static bool Near(Vector3 a, Vector3 b, float e = 0.1f) { return Vector3.Distance(a, b) < e; }
	/// <summary>
	/// Gives one digit per camera in argument order, '1' when enabled. For example, three cameras
	/// with only the second on give "010".
	/// </summary>
	static string On(params GameObject[] cams) { return string.Concat(cams.Select(c => c.camera.enabled ? "1" : "0")); }
	/// <summary>
	/// Returns the same objects it was given, now with cameras attached, so they can be passed
	/// straight to On.
	/// </summary>
	static GameObject[] Cams(params GameObject[] g) { foreach (GameObject c in g) c.AddComponent<Camera>(); return g; }
	/// <summary>
	/// Returns both added scripts so a test can check that a handover disables them and a release
	/// re-enables them.
	/// </summary>
	static Behaviour[] Orbit() { GameObject c = Camera.main.gameObject; return new Behaviour[] { c.AddComponent<legoIslandCam>(), c.AddComponent<SmoothFollow>() }; }
	/// <summary>
	/// Passes only if the main camera is at exactly the same position after the wait.
	/// </summary>
	static bool Still(float seconds) { Vector3 at = Camera.main.transform.position; Wait(seconds); return Camera.main.transform.position == at; }

	[Fact]
	public void SmoothFollowStaysBehindAndAboveTheTarget()
	{
		var f = Camera.main.gameObject.AddComponent<SmoothFollow>();
		f.target = player.transform;
		// Turning the player 90 degrees about y points its back toward -x. With the player at the
		// origin, the follower must settle at (-10, 5, 0).
		player.transform.rotation = Quaternion.Euler(0, 90, 0);
		Wait(5);
		Assert.True(Near(f.transform.position, new Vector3(-10, 5, 0)));
		Assert.True(Vector3.Dot(f.transform.forward, (player.transform.position - f.transform.position).normalized) > 0.999f);
	}

	[Fact]
	public void SmoothLookAtTurnsToTheTarget()
	{
		var l = Put<SmoothLookAt>();
		l.transform.position = new Vector3(-10, 0, 0);
		Wait(2);
		// Starting at x = -10, within 2 s the forward must be within 0.01 of +x, toward the player
		// at the origin.
		Assert.True(Near(l.transform.forward, Vector3.right, 0.01f));
	}

	[Fact]
	public void LegoIslandCamOrbitsZoomsFollowsInDialogsAndFogsUnderWater()
	{
		RenderSettings.fog = false;
		var o = Camera.main.gameObject.AddComponent<legoIslandCam>();
		o.target = player.transform;
		RenderSettings.fogDensity = 0.01f;
		Input.SetAxis("Mouse X", 0.2f);
		Frames(3);
		// Three frames of Mouse X input must leave the yaw at 30 degrees, to one decimal place,
		// and the camera 25 units from the player.
		Assert.Equal(30, o.transform.eulerAngles.y, 1);
		Assert.Equal(25, Vector3.Distance(o.transform.position, player.transform.position), 2);
		Assert.True(RenderSettings.fog);
		player.transform.position = new Vector3(0, 50, 0);
		// With the player raised to y = 50 and a dialog open, the camera follows to about (0, 55,
		// -25). Fog turns off but keeps density 0.01.
		GUI_Game.dialogOpen = true;
		Wait(10);
		Assert.True(Near(o.transform.position, new Vector3(0, 55, -25), 1));
		Assert.True(!RenderSettings.fog && RenderSettings.fogDensity == 0.01f);
		// Six page-down presses stop the distance at 10; one page-up then gives 13, so the step is
		// 3.
		for (int i = 0; i < 6; i++) Press("page down");
		Assert.Equal(10, o.distance);
		Press("page up");
		Assert.Equal(13, o.distance);
	}

	[Fact]
	public void Level2CamerasPickTheCameraByPeppersPosition()
	{
		var l = Put<Level2Cameras>();
		GameObject[] c = Cams(l.camera1, l.camera2, l.camera3);
		// The player on the right picks camera2, on the left camera3, and high up camera1.
		foreach (var s in new[] { Tuple.Create(5, 0, "010"), Tuple.Create(-5, 0, "001"), Tuple.Create(0, 20, "100") })
		{
			player.transform.position = new Vector3(s.Item1, s.Item2, 0);
			Frames();
			Assert.Equal(s.Item3, On(c));
		}
	}

	[Fact]
	public void TrapCamerasFollowTheCorridorAndShowTheDialogCamera()
	{
		var t = Put<trapCameras>();
		GameObject[] c = Cams(t.camera1, t.camera2, t.camera3, t.camera4);
		Frames();
		Assert.Equal("1000", On(c));
		// At z = -270 the second camera takes over; at -300 the third does, each after 1.1 s.
		foreach (var s in new[] { Tuple.Create(-270, "0100"), Tuple.Create(-300, "0010") })
		{
			player.transform.position = new Vector3(0, 0, s.Item1);
			Wait(1.1f);
			Assert.Equal(s.Item2, On(c));
		}
		// The first camera has moved along the corridor to z of about -276, checked to two decimal
		// places.
		Assert.Equal(-276, t.camera1.transform.position.z, 2);
		GUI_Game.openCloseDialog(true, true);
		Frames();
		Assert.Equal("0001", On(c));
	}

	[Fact]
	public void AlphaCamerasTurnWithThePlayer()
	{
		var a = Put<alphaCameras>();
		player.transform.rotation = Quaternion.Euler(0, 90, 0);
		Wait(2);
		// After the player turns 90 degrees about y, the camera faces +x within 2 s.
		Assert.True(Vector3.Distance(a.transform.forward, Vector3.right) < 0.01f);
		a.transform.rotation = Quaternion.Euler(30, 0, 0);
		Frames();
		// A 30-degree pitch set by hand survives one frame while the yaw follows the player:
		// forward = (cos 30, -sin 30, 0) ≈ (0.866, -0.5, 0).
		Assert.True(Vector3.Distance(a.transform.forward, new Vector3(0.866f, -0.5f, 0)) < 0.01f);
	}

	[Fact]
	public void SpaceMuseumCameraTakesTheMainCameraAndGivesItBack()
	{
		Behaviour[] orbit = Orbit();
		var m = Put<spaceMuseumCamera>();
		// With dist 10, the player at the origin is about 9.4 units from (0, 8, 5), so within
		// range.
		m.dist = 10;
		m.transform.position = new Vector3(0, 8, 5);
		Wait(3);
		Assert.True(Near(Camera.main.transform.position, m.transform.position, 0.01f) && orbit.All(s => !s.enabled));
		// Moving 100 away is out of range, and within 1.1 s both orbit scripts are back on.
		player.transform.position = new Vector3(0, 0, 100);
		Wait(1.1f);
		Assert.True(orbit.All(s => s.enabled));
		Camera.main.transform.position = Vector3.zero;
		player.transform.position = Vector3.zero;
		// The player steps in for two frames, then leaves again. After that the camera must stay
		// where it is for half a second rather than keep heading for the museum point.
		Frames(2);
		player.transform.position = new Vector3(0, 0, 100);
		Frames();
		Assert.True(Still(0.5f));
		player.transform.position = Vector3.zero;
		Wait(1);
		Assert.True(orbit.All(s => !s.enabled));
	}

	[Fact]
	public void HideoutCameraDoorMovesTheCameraInsideAndBack()
	{
		Behaviour[] orbit = Orbit();
		var d = Put<hideoutCameraDoor>();
		d.point.transform.position = new Vector3(0, 10, 0);
		Frames();
		// The first touch takes the camera to the door's point and turns the orbit scripts off.
		d.SendMessage("OnCollisionEnter", new Collision(player));
		Wait(3);
		Assert.True(Near(Camera.main.transform.position, d.point.transform.position) && orbit.All(s => !s.enabled));
		// The second touch hands the camera back at once.
		d.SendMessage("OnCollisionEnter", new Collision(player));
		Assert.True(orbit.All(s => s.enabled));
		Camera.main.transform.position = Vector3.zero;
		// Two touches two frames apart must leave the camera where it is afterward.
		d.SendMessage("OnCollisionEnter", new Collision(player));
		Frames(2);
		d.SendMessage("OnCollisionEnter", new Collision(player));
		Assert.True(Still(0.5f));
	}
}

// H2: music tracks and sounds by distance.
public class MusicAndSound : Play
{
	[Fact]
	public void MusicCtrlPlaysTheChosenTrackOrTheCombatTrack()
	{
		var m = Put<musicCtrl>();
		foreach (int n in new[] { 3, -1 })
		{
			// Track numbers count from 1, so 3 plays musicArray[2], while -1 plays the combat
			// clip. Either way the flag is cleared after one frame.
			musicCtrl.music_numb = n;
			musicCtrl.changeMusic = true;
			Frames();
			Assert.Same(n == 3 ? m.musicArray[2] : m.musicCombat, m.audio.clip);
			Assert.True(m.audio.isPlaying && m.audio.loop && !musicCtrl.changeMusic);
		}
	}

	[Fact]
	public void SoundCtrlPlaysItsSoundLoudOnlyNearThePlayer()
	{
		var s = Put<soundCtrl>();
		s.distanceActiv = 10;
		// At 5 units, inside distanceActiv 10, the looped sound plays at full volume. At 50 units
		// the volume must drop to 0.
		s.distanceVolume = 1;
		s.loopEnabled = true;
		s.transform.position = new Vector3(0, 0, 5);
		Wait(1);
		Assert.True(s.audio.isPlaying && s.audio.loop && s.audio.clip == s.soundToPlay && s.audio.volume == 1);
		player.transform.position = new Vector3(0, 0, 50);
		Wait(1);
		Assert.Equal(0, s.audio.volume);
	}
}

// H3: minifig animations, walking NPCs and turning objects.
public class Figures : Play
{
	/// <summary>
	/// Places an Animations component under the parent with whatAmI set to the part name, which
	/// selects the clips it plays.
	/// </summary>
	static Animations Part(string what, Transform parent)
	{
		var a = Put<Animations>(what);
		a.whatAmI = what;
		a.transform.parent = parent;
		return a;
	}

	[Fact]
	public void AnimationsPlayTheWalkAndIdleOfEachPart()
	{
		Animations[] p = new[] { "Torso", "Left Leg", "Right Leg", "Left Arm", "Right Arm" }.Select(n => Part(n, player.transform)).ToArray();
		Frames();
		player.BroadcastMessage("aniWalk");
		// Both legs play run_right_leg; the left one is told apart only by speed -1.5, so it runs
		// reversed.
		Assert.Equal(new[] { "run_torso", "run_right_leg", "run_right_leg", "runArm", "runArm" }, p.Select(a => a.animation.playing));
		Assert.Equal(-1.5f, p[1].animation["run_right_leg"].speed);
		p[1].SendMessage("roundhouseKick");
		// A roundhouse on the left leg points it straight up and plays its own kick clip.
		Assert.True(Vector3.Distance(p[1].transform.forward, Vector3.up) < 0.01f && p[1].animation.playing == "roundhouseKickLeftLeg");
		p[1].transform.localPosition = Vector3.one;
		player.BroadcastMessage("aniIdle");
		// On idle the legs play nothing, and the left leg's local position moved to one is reset
		// to zero.
		Assert.Equal(new[] { "idleTorso", null, null, "idleArm", "idleArm" }, p.Select(a => a.animation.playing));
		Assert.Equal(Vector3.zero, p[1].transform.localPosition);
	}

	[Fact]
	public void LocomoteNpcWalksItsWaypointsAndFacesThePlayer()
	{
		var n = Put<locomoteNpc>();
		Animations torso = Part("Torso", n.transform);
		n.speed = 5;
		n.animate = true;
		n.pathType = "Loop";
		n.points = n.points.Take(3).ToArray();
		for (int i = 0; i < 3; i++)
		{
			n.points[i].name = "aniWalk";
			// The loop path runs z = 20, 60, 0 at speed 5. After 10 s the NPC must be past z = 40.
			n.points[i].position = new Vector3(0, 0, i == 2 ? 0 : 20 + 40 * i);
		}
		Wait(10);
		Assert.True(n.transform.position.z > 40);
		Assert.Equal("run_torso", torso.animation.playing);
		player.transform.position = n.transform.position + new Vector3(30, 0, 0);
		// With the player 30 units to its right, the NPC turns to +x, stays where it is, and its
		// torso animation stops.
		n.SendMessage("whereInTheWorldIsPepper", true);
		Vector3 at = n.transform.position;
		Wait(1);
		Assert.True(Vector3.Distance(n.transform.forward, Vector3.right) < 0.01f && n.transform.position == at);
		Assert.Null(torso.animation.playing);
	}

	[Fact]
	public void AnispeedPlaysItsAnimationLateAndReversed()
	{
		var a = Put<anispeed>();
		a.animationName = "spin";
		a.reverse = a.waitToStart = true;
		a.animationSpeed = 2;
		a.waitTime = 1;
		Frames();
		Assert.Null(a.animation.playing);
		Wait(1.1f);
		Assert.Equal("spin", a.animation.playing);
		// waitToStart holds the clip back for waitTime 1 s. Reverse then turns speed 2 into -2.
		Assert.Equal(-2, a.animation["spin"].speed);
	}

	[Fact]
	public void SpinOnAxisTurnsAboutYOrZ()
	{
		spinOnAxis[] s = new[] { "Y", "Z" }.Select(x => { var b = Put<spinOnAxis>(); b.axis = x; b.speed = 90; return b; }).ToArray();
		// At 90 degrees per second, 45 degrees (checked to one decimal place) means the 25 frames
		// covered half a second.
		Frames(25);
		Assert.Equal(45, s[0].transform.eulerAngles.y, 1);
		Assert.Equal(45, s[1].transform.localEulerAngles.z, 1);
	}

	[Fact]
	public void RaycastAwayStandsUprightOnTheGroundBelow()
	{
		var r = Put<raycastAway>();
		var ground = new GameObject("ground");
		ground.AddComponent<MeshCollider>();
		ground.transform.position = new Vector3(50, 0, 0);
		ground.transform.localScale = new Vector3(10, 1, 10);
		foreach (float y in new[] { 20, 3 })
		{
			r.transform.position = new Vector3(50, y, 0);
			r.transform.rotation = Quaternion.Euler(30, 0, 0);
			Frames();
			// Only from 3 units above the MeshCollider ground does the object snap upright; from
			// 20 units the 30-degree tilt stays.
			Assert.Equal(y == 3, r.transform.rotation == Quaternion.identity);
		}
	}

	[Fact]
	public void ArmyCtrlActivatesItsWholeArmyAndSwapsTheCitizens()
	{
		var a = Put<armyCtrl>();
		GameObject[] bots = Enumerable.Range(0, 3).Select(i => new GameObject("bot")).ToArray();
		foreach (GameObject b in bots) { b.transform.parent = a.transform; b.active = false; }
		// Toggling the army object off and on must switch on every inactive child bot.
		a.gameObject.active = false;
		a.sandyBayPeeps.active = false;
		a.gameObject.active = true;
		Assert.True(bots.All(b => b.active));
		a.SendMessage("enableSBayCitizens");
		Frames();
		// The enableSBayCitizens message switches on the new citizens and destroys the old group.
		Assert.True(a.sandyBayPeeps.active && a.sandyBayPeepsOld == null);
	}
}

// H4: pizzas, projectiles, dynamite, the starship's guns and the fish.
public class Props : Play
{
	[Fact]
	public void PizzaIsMarkedDeadOnImpactAndPickedUp()
	{
		var p = Put<pizzactrl>();
		Frames();
		Assert.Equal(new Vector3(0, 5, 4), p.transform.position);
		p.SendMessage("OnMouseOver");
		Assert.True(p.renderer.enabled);
		// A hit on Terrain marks the pizza a Dead Projectile and plays the hit sound. Before that,
		// mouse-over leaves it visible.
		p.SendMessage("OnCollisionEnter", new Collision(new GameObject("ground") { tag = "Terrain" }));
		Assert.True(p.tag == "Dead Projectile" && p.audio.lastOneShot == p.pizza_hit);
		p.SendMessage("OnMouseOver");
		Frames();
		// Mouse-over on a dead pizza collects it: the renderer is hidden, the collect sound plays,
		// and within 1.3 s the object is destroyed.
		Assert.True(Shows("You just picked up one of your pizzas!") && !p.renderer.enabled && p.audio.lastOneShot == p.pizza_collect);
		Wait(1.3f);
		Assert.True(p == null);
	}

	[Fact]
	public void ProjectileOnCollideSwapsItsMaterialWhenHit()
	{
		var p = Put<projectileOnCollide>();
		p.materialIndex = 1;
		var rock = new GameObject("rock");
		p.SendMessage("OnCollisionEnter", new Collision(rock));
		// A hit from an untagged object leaves material slot 1 alone; only a Projectile-tagged hit
		// swaps it and plays the sound.
		Assert.NotSame(p.materialToChange, p.renderer.materials[1]);
		rock.tag = "Projectile";
		p.SendMessage("OnCollisionEnter", new Collision(rock));
		Assert.True(p.renderer.materials[1] == p.materialToChange && p.audio.lastOneShot == p.soundToPlay);
	}

	[Fact]
	public void DynamiteCountsDownAndBlowsItsRig()
	{
		var d = Put<dynamite>();
		d.waitTime = 3;
		d.rig.active = false;
		d.transform.position = new Vector3(0, 0, 5);
		Frames();
		Assert.True(Shows("Explosive Rig"));
		Press("Fire3");
		Assert.True(Shows("Explosion in 3 seconds."));
		// With waitTime 3, the rig is still off at 2.5 s and on by 3.5 s, with the boom sound.
		Wait(2.5f);
		Assert.True(!d.rig.active && Shows("Explosion in 3 seconds."));
		Wait(1);
		Assert.True(d.rig.active && d.audio.lastOneShot == d.boom);
	}

	[Fact]
	public void EvilProjectileHomesOnThePlayer()
	{
		var e = Put<evilPojectile>();
		player.transform.position = new Vector3(20, 0, 0);
		Frames(10);
		Assert.True(Vector3.Dot(e.transform.forward, (player.transform.position - e.transform.position).normalized) > 0.95f);
		Assert.True(e.transform.position.x > 1);
		Wait(2);
		// The player is moved 50 units to the projectile's side, and within ten frames it must be
		// heading at the new spot.
		player.transform.position = e.transform.position + e.transform.right * 50;
		Frames(10);
		Assert.True(Vector3.Dot(e.transform.forward, (player.transform.position - e.transform.position).normalized) > 0.95f);
	}

	[Fact]
	public void StarshipFiresPizzasEveryThirdOfASecond()
	{
		var s = Put<starshipFire>();
		s.Pizza.tag = "Pizza";
		Frames(55);
		GameObject[] shots = GameObject.FindGameObjectsWithTag("Pizza").Where(g => g.name == "Pizza(Clone)").ToArray();
		// Within 55 frames exactly four pizza clones are fired. Each moves at 250 along +x without
		// gravity and is scaled to 55.
		Assert.Equal(4, shots.Length);
		Assert.True(shots.All(p => p.rigidbody.velocity == Vector3.right * 250 && !p.rigidbody.useGravity && p.transform.localScale == Vector3.one * 55));
		var late = Put<starshipFire>();
		late.wait = 5;
		late.Pizza.tag = "Late";
		// A second ship with wait 5 fires nothing in its first 20 frames and one pizza by frame
		// 30.
		Func<int> fired = () => GameObject.FindGameObjectsWithTag("Late").Count(g => g.name == "Pizza(Clone)");
		Frames(20);
		Assert.Equal(0, fired());
		Frames(10);
		Assert.Equal(1, fired());
	}

	[Fact]
	public void FishSpawnUnderWaterSwimAndFleeThePlayer()
	{
		new GameObject("sea") { tag = "Water" }.transform.position = new Vector3(0, 40, 0);
		var s = Put<fishSpawn>();
		var fish = Put<fishBhav>("Fish");
		fish.tag = "Fish";
		s.fish = new[] { fish.gameObject };
		Frames(2);
		GameObject[] f = GameObject.FindGameObjectsWithTag("Fish").Where(g => g.name == "Fish(Clone)").ToArray();
		// With water at y = 40, fifteen fish clones appear within 4 units of y = 20, and at least
		// one faces upward.
		Assert.True(f.Length == 15 && f.All(g => Math.Abs(g.transform.position.y - 20) < 4));
		Assert.Contains(f, g => g.transform.forward.y > 0);
		Transform t = f[0].transform;
		Func<float> step = () => { Vector3 p = t.position; Frames(); return Vector3.Distance(p, t.position); };
		float slow = step();
		// A frame with the player on the fish doubles its step. After 5.1 s it drops back to
		// normal speed.
		player.transform.position = t.position;
		Frames();
		player.transform.position = Vector3.zero;
		Assert.True(slow > 0);
		Assert.Equal(2 * slow, step(), 3);
		Wait(5.1f);
		Assert.Equal(slow, step(), 3);
		// Five frames in a row with the player on the fish still give only the doubled step, not
		// more.
		for (int i = 0; i < 5; i++) { player.transform.position = t.position; Frames(); }
		player.transform.position = Vector3.zero;
		Assert.Equal(2 * slow, step(), 3);
	}
}
