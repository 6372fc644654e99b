/*
 * Tests of play inside a level. Each test enters an animal set and level through Enter, sometimes
 * with a seed as a third argument. It then feeds Run input strings: drags, taps, key presses,
 * waits and the shared button constants. Finally it checks what Run prints, along with transform
 * positions and facing, the animation playing, the camera's field of view, GUI lines found with
 * Gui, and PlayerPrefs.
 */
using UnityEngine;
using Xunit;

// In the field: aiming, moving, zoom, shots, and how the animals answer them.
public class HuntTests : Play
{
	static Transform Body(string name) { return Find(name).transform; }
	static string Playing(string name) { return Find(name).GetComponent<Animation>().playing; }
	static float Fov() { return Find("Player").GetComponent<Camera>().fieldOfView; }
	// a drag up on the left half looks up, so the next shot goes over every animal
	const string LookUp = "drag 200 500 200 400 0.1";

	// frames until the charging boar reaches the player
	void UntilTheAttack()
	{
		// Capped at 600 steps of 0.0167 s, about ten seconds of game time, so a boar that never
		// reaches attack2 ends the loop and fails the assertion that follows instead of looping
		// forever.
		for (int frame = 0; frame < 600 && Playing("Boar1") != "attack2"; frame++)
			Run("wait 0.0167");
	}

	[Fact]
	public void DragTurnsAndWalksThePlayerAndSpaceJumps()
	{
		Enter(Boar);
		Run(StartButton, "drag 100 400 300 400");
		Transform player = Body("Player");
		Assert.True(player.forward.x > 0.5f);
		Assert.True(player.position.x > 1);
		Run("key space", "wait 0.3");
		Assert.True(player.position.y > 2);
		Run("wait 1");
		// The third argument is decimal places: the player must be back at height 1.000 once the
		// jump has landed.
		Assert.Equal(1, player.position.y, 3);
	}

	[Fact]
	public void ZoomButtonAndTheTopAreaToggleTheScope()
	{
		Enter(Boar);
		Run(StartButton, Zoom);
		Assert.Equal(20, Fov());
		Run("tap 700 100");
		Assert.Equal(60, Fov());
		Run(Zoom);
		Assert.Equal(10, Fov());
	}

	[Fact]
	public void FireKillsTheBoarAheadAndTheDucksFlyOff()
	{
		Enter(Boar, 2);
		Assert.Contains("[audio] Player one shot GunHanddle.shootSound", Run(StartButton, Fire, "wait 0.5"));
		Assert.Equal("deadbody", Find("Boar1").tag);
		Assert.Equal("die", Playing("Boar1"));
		Assert.False(Find("Boar1").GetComponent<Collider>().enabled);
		Assert.NotNull(Gui("\"Score : 1 / 2\""));
		Assert.Equal(1, PlayerPrefs.GetInt("Total_score"));
		Assert.True(Body("Duck1").position.y > 20);
		Run(Fire);
		// Still 1 / 2 after a second shot the same way, at the boar already tagged deadbody with
		// its collider off, so a dead boar scores once.
		Assert.NotNull(Gui("\"Score : 1 / 2\""));
	}

	[Fact]
	public void ShotIntoNothingKillsNobodyAndShotsKeepTheFireRate()
	{
		Enter(Boar, 2);
		string shots = Run(StartButton, LookUp, Fire, Fire);
		// Both Fire inputs come back in one output, and exactly one shootSound line in it means
		// the second came too soon after the first to shoot.
		Assert.Single(shots.Split('\n'), line => line.Contains("shootSound"));
		Assert.NotEqual("deadbody", Find("Boar1").tag);
		Assert.NotNull(Gui("\"Score : 0 / 2\""));
	}

	[Fact]
	public void KillThroughTheScopeZoomsOut()
	{
		Enter(Boar, 2);
		Run(StartButton, Zoom, Fire, "wait 0.1");
		Assert.Equal("deadbody", Find("Boar1").tag);
		Assert.Equal(60, Fov());
	}

	[Fact]
	public void BoarsWithinSeventyUnitsFleeToTheirCoverAfterTheFirstShot()
	{
		// Indexed by seed: seed 1 expects trees2, seed 3 bushes2 and seed 0 mountain2; slot 2 is
		// null because seed 2 is not run here.
		string[] cover = { "trees2", "mountain2", null, "bushes2" };
		foreach (int seed in new[] { 1, 3, 0 })
		{
			Enter(Boar, 2, seed);
			Run(StartButton, LookUp, Fire, "wait 0.1");
			Assert.Equal("Run", Playing("Boar1"));
			Assert.Equal("walk", Playing("Boar5"));
			Run("wait 25");
			Vector3 at = Body("Boar1").position, point = Body(cover[seed]).position;
			// Distance is measured on x and z only, so the boar's height does not count toward the
			// 2.1 limit.
			Assert.True(new Vector2(at.x - point.x, at.z - point.z).magnitude <= 2.1f);
		}
	}

	[Fact]
	public void ChargingBoarAttacksAndEndsTheGameFourSecondsOn()
	{
		Enter(Boar, 2, 2);
		Run(StartButton, LookUp, Fire);
		UntilTheAttack();
		Assert.Equal("attack2", Playing("Boar1"));
		Assert.True((Body("Boar1").position - Body("Player").position).magnitude <= 3);
		// Waiting 3.9 s and then 0.2 s brackets the four-second delay: time scale is still 1 just
		// before it and 0 just after.
		Run("wait 3.9");
		Assert.Equal(1, Time.timeScale);
		Run("wait 0.2");
		Assert.Equal(0, Time.timeScale);
		Assert.NotNull(Gui("FPSInputController.pause_Menu2.box"));
	}

	[Fact]
	public void KillingTheChargingBoarInTimeSavesTheGame()
	{
		Enter(Boar, 2, 2);
		// This drag goes down from y 400 to 500, undoing LookUp's upward drag from 500 to 400, so
		// the later Fire aims level again.
		Run(StartButton, LookUp, Fire, "drag 200 400 200 500 0.1");
		UntilTheAttack();
		Run("wait 2", Fire, "wait 5");
		Assert.Equal("deadbody", Find("Boar1").tag);
		Assert.Equal(1, Time.timeScale);
		Assert.Null(Gui("pause_Menu2.box"));
	}

	[Fact]
	public void StagsIdleUntilAShotThenRunToAMarkerAndIdleAgain()
	{
		Enter(Stag, 2);
		Vector3 start = Body("Stag1").position;
		Run(StartButton, "wait 1");
		Assert.Equal("idle1_", Playing("Stag1"));
		// Assert.Equal uses Vector3.Equals, which is the stub's approximate ==, so positions
		// closer than 1e-5 count as equal.
		Assert.Equal(start, Body("Stag1").position);
		Run(LookUp, Fire, "wait 0.5");
		Assert.Equal("run_", Playing("Stag1"));
		Run("wait 12");
		Assert.Equal("idle1_", Playing("Stag1"));
		Vector3 stop = Body("Stag1").position;
		Run("wait 1");
		Assert.Equal(stop, Body("Stag1").position);
	}

	[Fact]
	public void PigStandsAndCanBeShot()
	{
		Enter(Pig, 2);
		Vector3 start = Body("Pig1").position;
		Run(StartButton, "wait 3", Fire);
		Assert.Equal(start, Body("Pig1").position);
		Assert.NotNull(Gui("\"Score : 1 / 2\""));
	}
}
