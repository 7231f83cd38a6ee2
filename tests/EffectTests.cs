/*
 * Checks the moving effects of the menu and level screens, the clock, and the order of the ad
 * calls. watch samples a value once per frame over a span. z maps an object's z angle into -180 to
 * 180, and turn gives the signed change over a wait, so rocking and spinning read as plain
 * degrees.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class EffectTests : GameTest {

	/// <summary>A value read after each of the next frames, for the given seconds.</summary>
	static float[] watch(float seconds, Func<float> value) {
		// The cast truncates, so a span that is not a whole number of frames drops its last
		// partial frame.
		return Enumerable.Range(0, (int)(seconds / Program.frame)).Select(i => { Do("wait " + Program.frame); return value(); }).ToArray();
	}

	static float z(string name) { return Mathf.Repeat(Get(name).transform.localEulerAngles.z + 180, 360) - 180; }

	/// <summary>How far the object turns about z in the given seconds.</summary>
	static float turn(string name, float seconds) {
		var before = z(name);
		Do("wait " + seconds);
		return Mathf.Repeat(z(name) - before + 180, 360) - 180;
	}

	[Fact]
	public void EffectsAnimateTheirObjects() {
		var background = Get<Renderer>("Background").sharedMaterial;
		Do("wait 1");
		// After a second of menu, the background's offset matches a tenth of the elapsed time,
		// wrapped into 0 to 1.
		Assert.Equal(Mathf.Repeat(Time.time * 0.1f, 1), background.GetTextureOffset("_MainTex").x);
		Assert.True(Get<ParticleSystem>("collision").isPlaying && Get<ParticleSystem>("partical1").isPlaying);
		Assert.Equal(50, Get<Renderer>("partical1").sortingOrder);
		Do("press MainMenu btnPlay");
		Assert.Equal(0, background.GetTextureOffset("_MainTex").x);

		var arrow = watch(1, () => Get("Arrow").transform.localScale.x);
		Assert.Equal(0.98f, arrow.Min(), 3);
		Assert.Equal(1, arrow.Max(), 3);
		var button = watch(1, () => z("Button"));
		Assert.Equal(new[] { -5f, 5f }, new[] { button.Min(), button.Max() });
		Assert.Equal(-75, turn("Gear", 0.25f), 3);
		Assert.Equal(-20, turn("Wheel", 1), 3);
		Assert.InRange(watch(1, () => Get("ScaleButton").transform.localScale.x).Max(), 1.09f, 1.2f);
		var clouds = Get("Clouds").transform.position.x;
		Do("wait 1");
		Assert.Equal(-3, Get("Clouds").transform.position.x - clouds, 3);
		// Over four seconds the star's alpha takes only the values 0 and 1, so it blinks rather
		// than fades.
		Assert.Equal(new[] { 0f, 1f }, watch(4, () => Get<tk2dSprite>("Star").color.a).Distinct().OrderBy(a => a));
		Assert.Equal(90, z("Banner"));
		// Once the banner has turned to 90, its SlideEffect is removed and the static flag records
		// that it is done.
		Assert.Null(Get<SlideEffect>("Banner"));
		Assert.True(SlideEffect.isSlideEffectDone);

		Do("press Levels btnLevel 1", "wait 0.5");
		Assert.Equal(0.2f, Get("LeftArrow").transform.position.x, 3);
		Assert.Equal(-0.2f, Get("DownArrow").transform.position.y, 3);
	}

	[Fact]
	public void TimeHandlerCountsDownToZero() {
		Do("press MainMenu btnPlay", "wait 10");
		// Ten seconds in, the clock reads 00:39. Another 45 seconds show that it stops at 00:00
		// rather than going below.
		Assert.Equal("00:39", Get<tk2dTextMesh>("Clock").text);
		Do("wait 45");
		Assert.Equal("00:00", Get<tk2dTextMesh>("Clock").text);
	}

	[Fact]
	public void EveryAdCallIsPrinted() {
		Play(1);
		Do("enter Truck DeliveryPoint", "wait 1.5", "press TimerBg rateus", "press TimerBg btnMenu");
		var calls = Log.Split('\n').Where(line => line.StartsWith("TsAdsManager."));
		Assert.Equal(new[] { "HideAdmob", "InitializeAdmobInterstitial", "ShowChartboost", "ShowUnityAd", "RateUs", "VisibleAdmob", "ShowAdmobInterstitial" }.Select(call => "TsAdsManager." + call), calls);
	}
}
