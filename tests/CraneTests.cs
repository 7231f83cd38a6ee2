/*
 * Plays the crane rounds with scripted input lines and checks the arm's swing, the drag button's
 * rail, walls breaking in turn, the water tower, level unlocking and the crane tyres. Each test
 * enters a round through Play, or through craneLevel, which also makes the delivery. It then mixes
 * Do commands with reads of transforms, components, the log and PlayerPrefs. The waits are timed
 * so each motion has either finished or is still running when the next assert reads it.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class CraneTests : GameTest {

	static Vector3 local(string name) { return Get(name).transform.localPosition; }

	/// <summary>
	/// A wall counts as broken only when none of its first three children has a kinematic rigidbody
	/// any more.
	/// </summary>
	static bool broken(string wall) {
		return Enumerable.Range(0, 3).All(i => !Get(wall).transform.GetChild(i).GetComponent<Rigidbody>().isKinematic);
	}

	/// <summary>How far the first tyre turns about its axle in two frames, in degrees.</summary>
	static float tyreTurn() {
		var before = Get("Tyre1").transform.localEulerAngles.x;
		Do("wait 0.125");
		// Adding 180, wrapping into 0 to 360 and taking 180 off gives the signed change, so a turn
		// across 0 reads right. For example, 350 to 10 gives Repeat(-160, 360) - 180 = 20.
		return Mathf.Repeat(Get("Tyre1").transform.localEulerAngles.x - before + 180, 360) - 180;
	}

	/// <summary>
	/// Enters the level, makes the delivery and lets half a second run, so the callers' wall hits
	/// come after it.
	/// </summary>
	static void craneLevel(int level) {
		Play(level);
		Do("enter Truck DeliveryPoint", "wait 0.5");
	}

	[Fact]
	public void CraneSwingsRightAndLeftAndStops() {
		Play(4);
		var arm = Get("Crane_Arm").transform;
		Do("press BgCrane right", "wait 3");
		Assert.InRange(arm.localEulerAngles.y, 220, 230);
		Do("press BgCrane stop");
		var held = arm.localEulerAngles.y;
		Do("wait 1");
		Assert.Equal(held, arm.localEulerAngles.y);
		Do("press BgCrane left", "wait 6");
		// Six seconds is more than a full swing, so the exact 90 and 270 show where the arm is
		// held at each end.
		Assert.Equal(90, arm.localEulerAngles.y);
		Do("press BgCrane right", "wait 6");
		Assert.Equal(270, arm.localEulerAngles.y);
	}

	[Fact]
	public void CraneButtonFollowsThePointerWithinItsRailAndSnapsBack() {
		Play(4);
		var drag = Get<Drag>("CraneButton");
		var events = "";
		drag.ActionDownEvent += () => events += "down ";
		drag.ActionMoveEvent += () => events += "move ";
		drag.ActionUpEvent += () => events += "up";
		// A drag of 50 moves an unconstrained object to 0.5, as the next test shows. Here it is
		// held at 0.2, the end of the rail.
		Do("down CraneButton", "drag CraneButton 50");
		Assert.Equal(0.2f, local("CraneButton").x);
		Do("drag CraneButton -10");
		// -10 lands at -0.1 and not at 0.1, so the button follows the pointer's place rather than
		// moving back from the clamped 0.2.
		Assert.Equal(-0.1f, local("CraneButton").x, 3);
		Do("up CraneButton");
		Assert.Equal(0, local("CraneButton").x);
		Assert.Equal("down move move up", events);
	}

	[Fact]
	public void OnlyTheCraneButtonIsHeldOnItsRail() {
		Play(4);
		// This object has Drag but a different name, so it has no rail and keeps the full 0.5.
		new GameObject("Lever").AddComponent<Drag>();
		Do("drag Lever 50");
		Assert.Equal(0.5f, local("Lever").x);
	}

	[Fact]
	public void WallsBreakOneByOneAndTheLastWinsTheLevel() {
		craneLevel(2);
		Do("press BgCrane right", "wait 1", "hit Wall1 Crane_Ball");
		Assert.True(broken("Wall1"));
		Assert.True(Get<AudioSource>("Wall1").isPlaying);
		Assert.False(Get<MeshRenderer>("Arrow2.1").enabled);
		// Just after the hit, the chain is made kinematic and BgCrane moves up to y 5.
		Assert.True(Get<Rigidbody>("Crane_Chain").isKinematic);
		Assert.Equal(5, y("BgCrane"));
		Do("wait 2");
		Assert.Equal(180, Get("Crane_Body").transform.localEulerAngles.y);
		Assert.Equal(180, Get("Crane_Arm").transform.localEulerAngles.y);
		Assert.NotEqual(0, tyreTurn());
		Do("wait 6");
		// Eight seconds after the hit, the crane has reached z 694, its tyres are still, the chain
		// is free and BgCrane is back at 0.
		Assert.Equal(694, local("Broker_Crane").z);
		Assert.Equal(0, tyreTurn());
		Assert.False(Get<Rigidbody>("Crane_Chain").isKinematic);
		Assert.Equal(0, y("BgCrane"));
		Do("hit Wall2 Crane_Ball", "wait 8", "hit Wall3 Crane_Ball", "wait 1");
		// Level 2's third wall is its last. The panel comes in with picture 1, one less than the
		// level, and Level goes from 2 to 3.
		Assert.Equal(0, y("LevelComplete"));
		Assert.Equal(1, Get<tk2dSprite>("LevelCompletePicture").spriteId);
		Assert.EndsWith("TsAdsManager.ShowChartboost\n", Log);
		Assert.Equal(3, PlayerPrefs.GetInt("Level"));
		Assert.True(Get<GamePlayScript>("TimerBg").onetime);
	}

	[Fact]
	public void OnlyTheCraneBallBreaksAWall() {
		craneLevel(2);
		Do("hit Wall1 Obstacle");
		Assert.False(broken("Wall1"));
		Assert.Equal(0, game.a);
		Assert.True(Get<MeshRenderer>("Arrow2.1").enabled);
		Do("hit Wall1 Crane_Ball");
		Assert.True(broken("Wall1"));
	}

	[Fact]
	public void TheLastWallWinsNothingOnceTheTimeIsOver() {
		craneLevel(2);
		// The 8 + 92 seconds run past level 2's 01:39, so this last wall no longer unlocks level
		// 3.
		Do("hit Wall1 Crane_Ball", "wait 8", "hit Wall2 Crane_Ball", "wait 92", "hit Wall3 Crane_Ball");
		Assert.Equal(2, PlayerPrefs.GetInt("Level"));
	}

	[Fact]
	public void LevelEightIsWonOnlyAfterItsFourthWallAndUnlocksNothing() {
		craneLevel(8);
		Do("hit Wall1 Crane_Ball", "wait 5", "hit Wall2 Crane_Ball", "wait 5", "hit Wall3 Crane_Ball", "wait 5");
		Assert.Equal(new[] { 10f, 10f }, new[] { y("LevelComplete"), y("Win") });
		Do("hit Wall4 Crane_Ball", "wait 1");
		// The fourth wall brings in Win, not LevelComplete, and Level stays at 8.
		Assert.Equal(0, y("Win"));
		Assert.Equal(10, y("LevelComplete"));
		Assert.Equal(8, PlayerPrefs.GetInt("Level"));
	}

	[Fact]
	public void ACraneLevelIsWonAgainAfterTheGameIsWon() {
		craneLevel(8);
		Do("hit Wall1 Crane_Ball", "wait 5", "hit Wall2 Crane_Ball", "wait 5", "hit Wall3 Crane_Ball", "wait 5", "hit Wall4 Crane_Ball", "wait 1");
		Do("press TimerBg ok1", "press Levels btnLevel 2", "enter Truck DeliveryPoint", "wait 0.5");
		Do("hit Wall1 Crane_Ball", "wait 8", "hit Wall2 Crane_Ball", "wait 8", "hit Wall3 Crane_Ball", "wait 1");
		Assert.Equal(0, y("LevelComplete"));
	}

	[Fact]
	public void LevelFiveTurnsTheCornerToItsLastWall() {
		craneLevel(5);
		// After level 5's second wall, the crane has driven to the corner at x 318.04 facing 180
		// with its camera. Four more seconds take it along z to the last wall.
		Do("hit Wall1 Crane_Ball", "wait 8", "hit Wall2 Crane_Ball", "wait 4.6");
		Assert.Equal(318.04f, local("Broker_Crane").x);
		Assert.Equal(180, Get("Broker_Crane").transform.localEulerAngles.y);
		Assert.Equal(332, local("CraneCamera3").x);
		Do("wait 4");
		Assert.Equal(109.07f, local("Broker_Crane").z);
	}

	[Fact]
	public void WaterTowerFallsAndWinsLevelSeven() {
		craneLevel(7);
		Do("hit WaterTower Crane_Ball");
		Assert.True(Get("Water").activeSelf);
		Assert.False(Get<MeshRenderer>("Arrow7.1").enabled);
		Assert.True(Get<AudioSource>("WaterTower").isPlaying);
		Do("wait 5");
		Assert.Equal(12.1f, local("Water_Tower_Opaque").y);
		Assert.Equal(-25.85f, local("Crane_Tower").x);
		Assert.Equal(10, y("LevelComplete"));
		Do("wait 2");
		Assert.Equal(0, y("LevelComplete"));
		Assert.Equal(6, Get<tk2dSprite>("LevelCompletePicture").spriteId);
		Assert.Equal(8, PlayerPrefs.GetInt("Level"));
	}

	[Fact]
	public void OnlyTheFirstBallHitOnTheTowerCounts() {
		craneLevel(7);
		Do("hit WaterTower Obstacle");
		Assert.False(Get("Water").activeSelf);
		// The Obstacle hit does nothing, and two ball hits count only once: one in CounterForTank
		// and one Chartboost call.
		Do("hit WaterTower Crane_Ball", "hit WaterTower Crane_Ball", "wait 7");
		Assert.Equal(1, game.CounterForTank);
		Assert.Single(Regex.Matches(Log, "ShowChartboost"));
	}

	[Fact]
	public void TyresRollForwardPauseAndRollBackOnTheCornerLegs() {
		Play(4);
		Do("wait 0.5");
		Assert.Equal(0, tyreTurn());
		Do("hit Wall1 Crane_Ball", "wait 1.6");
		Assert.Equal(45, tyreTurn());
		Do("wait 3");
		// After three seconds, the crane rests at the corner with its tyres still. A second later,
		// tryeror turns them the other way, at -45.
		Assert.Equal(0, tyreTurn());
		Assert.Equal(577.8f, local("Broker_Crane").x);
		Do("wait 1");
		Assert.False(Get<tryerotate>("Tyre1").enabled);
		Assert.True(Get<tryeror>("Tyre1").enabled);
		Assert.Equal(-45, tyreTurn());
	}
}
