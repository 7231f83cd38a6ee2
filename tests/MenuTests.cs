/*
 * Checks the main menu and level screen: the intro's end positions, Play and RateUs, the quit
 * dialog that blocks both, first-run and locked levels, and the background sound that outlives
 * scene changes.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest {

	[Fact]
	public void MainMenuOpens() {
		// By 4.5 seconds, the title has settled upright and the buttons are at their final places.
		Do("wait 4.5");
		Assert.Equal(0, Get("Title").transform.eulerAngles.z, 2);
		Assert.Equal(new[] { -2.15f, -1.25f }, new[] { Get("Play").transform.position.x, Get("Play").transform.position.y });
		Assert.Equal(new[] { -2.15f, -2f }, new[] { Get("RateUs").transform.position.x, Get("RateUs").transform.position.y });
	}

	[Fact]
	public void PlayOpensTheLevelScreen() {
		Do("press MainMenu btnPlay");
		Assert.Equal("1_Levels", Engine.scene);
	}

	[Fact]
	public void RateUsAsksForTheRating() {
		Do("press MainMenu btnRateUs");
		Assert.Contains("TsAdsManager.RateUs", Log);
	}

	[Fact]
	public void QuitDialogSlidesInAndNoOrYesAnswerIt() {
		Do("wait 4", "key Escape", "wait 3");
		Assert.Equal(0, Get("Dialog").transform.position.y);
		// While the quit dialog is at y 0, both buttons sit off screen at x -20. No brings them
		// back.
		Assert.Equal(-20, Get("Play").transform.position.x);
		Assert.Equal(-20, Get("RateUs").transform.position.x);
		Do("press MainMenu btnNo", "wait 3");
		Assert.Equal(10, Get("Dialog").transform.position.y);
		Assert.Equal(-2.15f, Get("Play").transform.position.x);
		Do("press MainMenu btnYes");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void QuitDialogBlocksPlayAndRateUsUntilNo() {
		Do("key Escape", "press MainMenu btnPlay", "press MainMenu btnRateUs");
		Assert.Equal("0_MainMenu", Engine.scene);
		Assert.DoesNotContain("RateUs", Log);
		Do("press MainMenu btnNo", "press MainMenu btnPlay");
		Assert.Equal("1_Levels", Engine.scene);
	}

	[Fact]
	public void FirstRunOpensLevelOneAndAnOpenLevelStartsTheRound() {
		Do("press MainMenu btnPlay");
		// On a first run, pressing Play opens level 1.
		Assert.Equal(1, PlayerPrefs.GetInt("Level"));
		Do("press Levels btnLevel 1");
		Assert.Equal(1, PlayerPrefs.GetInt("levelConditions"));
		Assert.Equal("2_GamePlay", Engine.scene);
	}

	[Fact]
	public void LockedLevelCannotBeChosen() {
		Do("press MainMenu btnPlay", "press Levels btnLevel 2");
		Assert.Equal("1_Levels", Engine.scene);
		Assert.Equal(0, PlayerPrefs.GetInt("levelConditions"));
	}

	[Fact]
	public void BackgroundSoundLivesOnAndALaterCopyGoes() {
		var first = Get<BgSoundController>("BgSound");
		Play(1);
		Do("press TimerBg btnMenu", "wait 0.1");
		// Returning to the main menu makes a second BgSound, but only the first controller
		// remains.
		Assert.Equal(new[] { first }, Engine.objects.Select(g => g.GetComponent<BgSoundController>()).Where(s => s != null));
	}
}
