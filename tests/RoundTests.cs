/*
 * Checks one round of play: each level's setup, the countdown, the intro panel and HUD, pause,
 * time running out, crashes, deliveries, the end-of-round buttons and the level 1 tags. assertLost
 * is the shared check for a lost round, and its picture number is one less than the level (3 gives
 * 2, 7 gives 6).
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RoundTests : GameTest {

	/// <summary>The round is lost: driving stopped, HUD out, the panel in with the level's picture,
	/// then the ad, and time frozen.</summary>
	static void assertLost(string panel, int picture, string log) {
		Assert.True(game.gameover);
		Assert.False(Get("map").activeSelf);
		Assert.True(Get<Rigidbody>("Truck").isKinematic);
		Assert.Equal(0, Get<Image>("Gas").color.a);
		Assert.Equal(4, y("TimerBg"), 1);
		Assert.True(AudioListener.pause);
		Assert.Equal(picture, Get<tk2dSprite>(panel + "Picture").spriteId);
		Assert.Equal(0, y(panel));
		Assert.Contains("TsAdsManager.ShowUnityAd", log);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void EachLevelSetsUpItsRound() {
		// The three arrays are indexed by level minus one. Level 4's zeros are never read, because
		// it starts with the crane.
		var count = new[] { "01:19", "01:39", "02:29", "01:09", "02:24", "01:49", "01:14", "01:44" };
		var truck = new[] { 93.52f, 152f, 529.5f, 0, 464.8f, 329.13f, 324.30f, 535.9f };
		var point = new[] { 118f, 84.6f, 605.2f, 0, 305.1f, 615f, 145.6f, 392.1f };
		for (int level = 1; level <= 8; level++) {
			if (level > 1) Do("press TimerBg btnMenu");
			Play(level);
			Assert.Equal(count[level - 1], Get<tk2dTextMesh>("Timer").text);
			Assert.True(Get("Level" + level).activeSelf);
			Assert.Equal(level != 4, Get("LeftArrow").activeSelf && Get("DownArrow").activeSelf);
			if (level != 4) {
				Assert.Equal(truck[level - 1], Get("Truck").transform.localPosition.x);
				Assert.Equal(point[level - 1], Get("DeliveryPoint").transform.localPosition.x);
			}
		}
		Do("press TimerBg btnMenu");
		Play(4);
		Do("wait 1");
		// On level 4, the map, the truck and its camera are hidden. The crane stands at 581.7 with
		// its tyres still until a wall is hit.
		Assert.False(Get("map").activeSelf || Get("Truck").activeSelf || Get("TruckCamera").activeSelf);
		Assert.True(Get("Crane").activeSelf);
		Assert.Equal(581.7f, Get("Broker_Crane").transform.localPosition.x);
		Assert.Equal(0, y("BgCrane"));
		var turned = Get("Tyre1").transform.localEulerAngles.x;
		Do("wait 0.5");
		Assert.Equal(turned, Get("Tyre1").transform.localEulerAngles.x);
		// Nine rounds were started, eight in the loop and level 4 again, and each logged HideAdmob
		// then InitializeAdmobInterstitial.
		Assert.Equal(9, Regex.Matches(Log, "HideAdmob\nTsAdsManager.InitializeAdmobInterstitial").Count);
	}

	[Fact]
	public void CountdownShowsTheTimeLeft() {
		Play(1);
		Do("wait 10");
		// Level 1's 01:19 less ten seconds gives 01:09.
		Assert.Equal("01:09", Get<tk2dTextMesh>("Timer").text);
	}

	[Fact]
	public void IntroOkBringsInTheDrivingOrTheCraneHud() {
		Play(1);
		Do("press TimerBg btnOk", "wait 2");
		// After OK, the intro panel moves up to 10, the driving controls turn opaque, the timer
		// and pause move to 2.5, and the truck is left to physics.
		Assert.Equal(10, Get("Level1").transform.localPosition.y);
		Assert.All(new[] { "Gas", "Brake", "Steering Wheel" }, name => Assert.Equal(1, Get<Image>(name).color.a));
		Assert.Equal(new[] { 2.5f, 2.5f }, new[] { y("TimerBg"), y("Pause") });
		Assert.False(Get<Rigidbody>("Truck").isKinematic);
		Assert.True(game.tag);
		Do("press TimerBg btnMenu");
		Play(2);
		Do("press TimerBg btnOk", "wait 1.5");
		// On a crane level, OK shows WallView and moves BgCrane out to y 5. Five seconds after OK,
		// both are back.
		Assert.True(Get("WallView").activeSelf);
		Assert.Equal(5, y("BgCrane"));
		Do("wait 3.5");
		Assert.False(Get("WallView").activeSelf);
		Assert.Equal(0, y("BgCrane"));
	}

	[Fact]
	public void PauseFreezesTheRoundAndResumeBringsItBack() {
		Play(3);
		Do("press TimerBg btnOk", "wait 2", "press TimerBg btnPause", "wait 1.5");
		Assert.False(Get("map").activeSelf);
		Assert.Equal(0, Get<Image>("Gas").color.a);
		Assert.True(AudioListener.pause);
		Assert.Equal(new Vector3(0, 0, 0).ToString(), Get("PauseMenu").transform.position.ToString());
		Assert.Equal(2, Get<tk2dSprite>("PauseMenuPicture").spriteId);
		Assert.Equal(0, Time.timeScale);
		Do("press TimerBg btnResume", "wait 0.5");
		Assert.True(Get("map").activeSelf);
		Assert.Equal(1, Get<Image>("Gas").color.a);
		Assert.False(AudioListener.pause);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(10, y("PauseMenu"));
		// A second pause and resume cycle still ends at time scale 1.
		Do("press TimerBg btnPause", "wait 0.5", "press TimerBg btnResume", "wait 1");
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void TimeOverEndsTheRound() {
		Play(7);
		// Level 7 counts from 01:14, so 76 seconds after OK the time is over.
		Do("press TimerBg btnOk", "wait 76");
		Assert.True(game.time);
		assertLost("TimeOver", 6, Log);
	}

	[Fact]
	public void TimeOverFiresOnceAndAWinStopsTheCountdown() {
		Play(7);
		// Time runs out without OK being pressed, and resuming afterwards does not fire the ad a
		// second time.
		Do("wait 76", "press TimerBg btnResume", "wait 2");
		Assert.Single(Regex.Matches(Log, "ShowUnityAd"));
		Do("press TimerBg btnMenu");
		Play(1);
		Do("enter Truck DeliveryPoint");
		var left = Get<tk2dTextMesh>("Timer").text;
		// After a win, 85 seconds, more than level 1's 79, leave the timer unchanged and TimeOver
		// out at 10.
		Do("wait 85");
		Assert.Equal(left, Get<tk2dTextMesh>("Timer").text);
		Assert.Equal(10, y("TimeOver"));
		Do("press TimerBg btnReplay", "wait 79", "enter Truck DeliveryPoint", "wait 1");
		Assert.False(game.time);
		// A delivery at about the last second, or a crash 78.5 seconds in, ends the round before
		// game.time is set.
		Do("press TimerBg btnReplay", "wait 78.5", "hit Truck Obstacle", "wait 2");
		Assert.False(game.time);
	}

	[Fact]
	public void EndOfRoundButtonsLeadOn() {
		Play(1);
		Do("enter Truck DeliveryPoint", "wait 1.5", "press TimerBg btnNextLevel");
		Assert.Equal("1_Levels", Engine.scene);
		Assert.Equal(2, PlayerPrefs.GetInt("levelConditions"));
		// Next level clears the win and the audio pause, and opens the level screen with
		// levelConditions 2.
		Assert.False(game.win || AudioListener.pause);
		Assert.Equal(1, game.arrow);
		Do("press Levels btnLevel 2", "press TimerBg btnPause", "wait 1.5", "press TimerBg btnMenu");
		Assert.Equal("0_MainMenu", Engine.scene);
		Assert.False(game.pause || AudioListener.pause);
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("VisibleAdmob\nTsAdsManager.ShowAdmobInterstitial", Log);
		Play(3);
		Do("press TimerBg btnOk", "wait 2", "press TimerBg btnReplay");
		Assert.Equal("2_GamePlay", Engine.scene);
		// Replay reloads the round with the level 3 intro panel back at 0.
		Assert.Equal(0, Get("Level3").transform.localPosition.y);
		Assert.Equal(3, PlayerPrefs.GetInt("levelConditions"));
		Do("press TimerBg ok1");
		Assert.Equal("1_Levels", Engine.scene);
		Do("press Levels btnLevel 3", "press TimerBg rateus");
		Assert.EndsWith("TsAdsManager.ShowUnityAd\nTsAdsManager.RateUs\n", Log);
	}

	[Fact]
	public void CrashEndsTheRound() {
		Play(3);
		Do("press TimerBg btnOk", "wait 2", "hit Truck Obstacle", "wait 1.5");
		assertLost("GameOver", 2, Log);
	}

	[Fact]
	public void OnlyObstaclesAndTrafficEndTheRound() {
		Play(1);
		Do("press TimerBg btnOk", "hit Truck Ball");
		Assert.False(game.gameover);
		Assert.True(Get("map").activeSelf);
		Do("hit Truck TrafficCar");
		Assert.True(game.gameover);
	}

	[Fact]
	public void DeliveryWinsLevelOneAndBringsTheCraneElsewhere() {
		Play(1);
		Do("press TimerBg btnOk", "wait 2", "enter Truck DeliveryPoint", "wait 1.5");
		Assert.True(game.win);
		Assert.True(Get<Rigidbody>("Truck").isKinematic && Get<Rigidbody>("Ball").isKinematic);
		Assert.True(Get<GamePlayScript>("TimerBg").onetime);
		Assert.Equal(0, y("LevelComplete"));
		Assert.EndsWith("TsAdsManager.ShowChartboost\n", Log);
		Assert.Equal(2, PlayerPrefs.GetInt("Level"));
		// Once won, a crash into traffic no longer ends the round.
		Do("hit Truck TrafficCar");
		Assert.False(game.gameover);
		Do("press TimerBg btnMenu");
		Play(5);
		Do("press TimerBg btnOk", "wait 2", "enter Truck DeliveryPoint", "wait 1");
		// Level 5's delivery switches from the truck to the crane, placed at 282 facing 280. Its
		// reverse tyre script is on, but the tyres are still.
		Assert.False(Get("Truck").activeSelf || Get("TruckCamera").activeSelf);
		Assert.True(Get("Crane").activeSelf && Get("CraneCamera3").activeSelf);
		Assert.Equal(282f, Get("Broker_Crane").transform.localPosition.x);
		Assert.Equal(280f, Get("Broker_Crane").transform.localEulerAngles.y);
		Assert.Equal(0, y("BgCrane"));
		Assert.False(Get<tryerotate>("Tyre1").enabled);
		Assert.True(Get<tryeror>("Tyre1").enabled);
		var turned = Get("Tyre1").transform.localEulerAngles.x;
		Do("wait 0.5");
		Assert.Equal(turned, Get("Tyre1").transform.localEulerAngles.x);
	}

	[Fact]
	public void OnlyTheDeliveryPointCountsAndNotOnTheCraneLevel() {
		Play(1);
		// Entering an obstacle does not win, and level 4 ignores the delivery point and keeps
		// Level at 4.
		Do("enter Truck Obstacle");
		Assert.False(game.win);
		Assert.Equal(1, game.arrow);
		Do("press TimerBg btnMenu");
		Play(4);
		Do("enter Truck DeliveryPoint");
		Assert.False(game.win);
		Assert.Equal(4, PlayerPrefs.GetInt("Level"));
	}

	[Fact]
	public void LevelOneTagsGrowAndShrinkOncePerRun() {
		Play(1);
		Do("press TimerBg btnOk", "wait 4.5");
		var tags = Enumerable.Range(1, 5).Select(n => Get("tag" + n)).ToArray();
		Assert.All(tags, tag => Assert.Equal(new Vector3(1, 1, 1).ToString(), tag.transform.localScale.ToString()));
		Do("wait 6");
		Assert.All(tags, tag => Assert.Equal(0, tag.transform.localScale.x));
		Do("press TimerBg btnReplay", "press TimerBg btnOk", "wait 4.5");
		// After a replay, the tags stay at zero scale and do not grow again.
		Assert.All(Enumerable.Range(1, 5), n => Assert.Equal(0, Get("tag" + n).transform.localScale.x));
	}
}
