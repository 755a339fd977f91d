/*
 * Checks the scripts on the stub engine, chiefly when AppChair and Teldetix ask AdMediator for an
 * interstitial. Console output is captured so Ads can count those requests, and the tests move
 * time with Play in half-second frames or fire level loads and pause events directly.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class ScriptTests {
	StringWriter log = new();

	/// <summary>
	/// xUnit builds a new instance per test, so this reset runs before each one; without it, the
	/// static component list, time and AppChair.Instance would carry over between tests.
	/// </summary>
	public ScriptTests() {
		AppChair.Instance = null;
		MonoBehaviour.all.Clear();
		Time.time = 0;
		Console.SetOut(log);
	}

	/// <summary>
	/// Counts matches across the whole log: two ad lines split it into three parts, which gives 2.
	/// </summary>
	int Ads() => log.ToString().Split("interstitial").Length - 1;

	static void Play(float seconds) {
		for(float end = Time.time + seconds; Time.time < end;)
			Application.PlayFrame(0.5f);
	}

	[Fact]
	public void LaunchAdAfterDelay() {
		new GameObject().AddComponent<AppChair>();
		Play(2.5f);
		Assert.Equal(0, Ads());
		Play(1);
		Assert.Equal(1, Ads());
	}

	[Fact]
	public void CooldownAfterEachAd() {
		AppChair chair = new GameObject().AddComponent<AppChair>();
		chair.ShowAd();
		Play(4);
		chair.ShowAdSafely();
		Play(1.5f);
		chair.ShowAdSafely();
		Assert.Equal(2, Ads());
	}

	[Fact]
	public void LevelSelectAd() {
		new GameObject().AddComponent<AppChair>();
		// Three of the six loads go to levelselectingstyle, yet only one ad is expected.
		foreach(string level in new[] { "helicopter select", "levelselectingstyle", "MainMenu", "levelselectingstyle", "level1", "levelselectingstyle" })
			Application.LoadLevel(level);
		Assert.Equal(1, Ads());
	}

	[Fact]
	public void ResumeAdAfterLaunchAd() {
		new GameObject().AddComponent<AppChair>();
		Application.Pause(false);
		Assert.Equal(0, Ads());
		Play(10);
		Application.Pause(false);
		Assert.Equal(2, Ads());
	}

	[Fact]
	public void FirstAppChairKept() {
		new GameObject().AddComponent<AppChair>();
		new GameObject().AddComponent<AppChair>();
		Application.LoadLevel("level1");
		Application.LoadLevel("levelselectingstyle");
		Assert.Equal(1, Ads());
	}

	[Fact]
	public void TeldetixAdOnStart() {
		new GameObject().AddComponent<Teldetix>();
		Play(1);
		Assert.Equal(1, Ads());
	}

	[Fact]
	public void PropellersSpin() {
		PropellerRotate propeller = new GameObject().AddComponent<PropellerRotate>();
		PropellerRotatedownsideup downsideup = new GameObject().AddComponent<PropellerRotatedownsideup>();
		propeller.angleRotationSpeed = downsideup.angleRotationSpeed = 90;
		propeller.angleOffset = 30;
		Play(2);
		// A w of -0.2588 is cos 105°, a 210° turn; a w of 0 is a 180° turn.
		Assert.Equal(-0.2588, propeller.transform.localRotation.w, 4);
		Assert.Equal(0, downsideup.transform.localRotation.w, 4);
	}
}
