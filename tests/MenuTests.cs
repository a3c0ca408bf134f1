/*
 * Works through the menu scenes with named clicks. Play.Start seeds prefs and runs commands, then
 * each test reads slider pivots, saved prefs, the music AudioSource, the ads on screen, the log
 * lines for urls and quitting, and the active scene. A slider's pivot x of -1 stands for a saved
 * 1, and -0.1 for 0. A saved 1 stops the shared music track, whether it is the music pref or the
 * sound pref.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using GoogleMobileAds.Common;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Unity's Vector2 == allows tiny float differences, so exact pivot literals can be compared.
	/// </summary>
	static bool Is(Vector2 a, float x, float y) { return a == new Vector2(x, y); }

	[Fact]
	public void MenuOpensWithSlidersFromPrefsAndTheBottomBanner()
	{
		Play.Start("music 1");
		// With music 1 already saved, the music slider opens at its -1 pivot. Sound stays 0, so
		// slide1 keeps -0.1.
		Assert.True(Is(Play.Get<RectTransform>("slide").pivot, -1, 0));
		Assert.True(Is(Play.Get<RectTransform>("slide1").pivot, -0.1f, 1.9f));
		Assert.Equal(new[] { "bottom banner" }, AdClient.Showing);
	}

	[Fact]
	public void MusicAndSoundButtonsFlipTheirSliderSaveAndStopOrPlayTheMusic()
	{
		// From default prefs, one music click saves 1, moves the slider and stops the track. The
		// second click undoes all three.
		Play.Start("", "click splash.music");
		AudioSource track = Play.Get<AudioSource>("sound");
		Assert.True(Is(Play.Get<RectTransform>("slide").pivot, -1, 0));
		Assert.Contains("music 1", Play.SavedPrefs);
		Assert.False(track.isPlaying);
		Play.Run("click splash.music");
		Assert.Contains("music 0", Play.SavedPrefs);
		Assert.True(track.isPlaying);
		// The sound button moves its own slider, saves sound 1 and stops the same track.
		Play.Run("click splash.sound");
		Assert.True(Is(Play.Get<RectTransform>("slide1").pivot, -1, 1.9f));
		Assert.Contains("sound 1", Play.SavedPrefs);
		Assert.False(track.isPlaying);
	}

	[Fact]
	public void SettingShowsAndHidesTheSettingsCanvas()
	{
		Play.Start("", "click splash.setting");
		Assert.NotNull(Play.Find("Settings"));
		Play.Run("click splash.setting");
		Assert.Null(Play.Find("Settings"));
	}

	[Fact]
	public void PlayOpensMapsExitQuitsAndRateAndPrivacyOpenTheirUrls()
	{
		// Settings is opened first, then the rate and privacy buttons are checked only through the
		// url lines they write to the log.
		Play.Start("", "click splash.setting", "click splash.rateUs", "click splash.PrivacyPolicyClick");
		Assert.Contains("[url] https://play.google.com/store/apps/details?id=YOUR_APP_ID", Play.Log);
		Assert.Contains("[url] http://studio.example/1/Privacy_policy.php", Play.Log);
		Play.Run("click splash.setting", "click splash.Play");
		Assert.Equal("mapselect", SceneManager.GetActiveScene().name);
		Play.Run("click mapselect.bt_back");
		// After the exit click, Run returns false and the log records the quit.
		Assert.False(Play.Run("click splash.exitbt"));
		Assert.Contains("[quit]", Play.Log);
	}

	[Fact]
	public void OneMusicTrackPlaysAcrossScenesAndFollowsThePrefs()
	{
		Play.Start("", "click splash.Play", "click mapselect.bt_back");
		GameObject[] tracks = Play.All("sound");
		// Going to map select and back still leaves a single sound object, so the music is not
		// doubled by scene loads.
		Assert.Single(tracks);
		Assert.True(tracks[0].GetComponent<AudioSource>().isPlaying);
		PlayerPrefs.SetInt("sound", 1);
		// Setting sound 1 mutes the playing track within one frame.
		Play.Run("wait 0.02");
		Assert.Equal(0, tracks[0].GetComponent<AudioSource>().volume);
	}

	[Fact]
	public void MapSelectSavesTheMapAndOpensLevelSelect()
	{
		Play.Start("", "click splash.Play");
		Assert.Equal(new[] { "bottom banner" }, AdClient.Showing);
		Play.Run("click mapselect.map3");
		Assert.Equal(3, PlayerPrefs.GetInt("map"));
		Assert.Equal("levelselect", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void LevelSelectOpensTheMapsLevelsAndSavesTheChosenOne()
	{
		// With 3 levels of map 1 done, levels 1 to 4 are open. Only lock5 of lock2..lock5 shows.
		Play.Start("map 1; levelcomplitedmap1 3", "click splash.Play", "click mapselect.map1");
		Assert.Equal(new[] { true, true, true, true, false }, Enumerable.Range(1, 5).Select(i => Play.Get<Button>("level.level" + i).interactable));
		Assert.Equal(new[] { false, false, false, true }, Enumerable.Range(2, 4).Select(i => Play.Get<RawImage>("lock" + i).enabled));
		Play.Run("click level.level5");
		Assert.Contains("refused: level.level5: the button is not interactable", Play.Log);
		// The back command and the Back_bt button both return to map select.
		Play.Run("back");
		Assert.Equal("mapselect", SceneManager.GetActiveScene().name);
		Play.Run("click mapselect.map1", "click level.Back_bt");
		Assert.Equal("mapselect", SceneManager.GetActiveScene().name);
		Play.Run("click mapselect.map1", "click level.level3");
		Assert.Equal(3, PlayerPrefs.GetInt("level"));
		Assert.Equal("choosegun", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void WeaponScreenChoosesScrollsAndGoesOn()
	{
		// choosegun 4 is saved beforehand, yet the weapon screen sets it to 1 and shows no ad.
		Play.Start("map 1; choosegun 4", "click splash.Play", "click mapselect.map1", "click level.level1");
		Assert.Equal(1, PlayerPrefs.GetInt("choosegun"));
		Assert.Empty(AdClient.Showing);
		// Up is disabled at the top of the list, so its click is refused. spas12 then saves
		// choosegun 3 and lights chosen3.
		Play.Run("click choosegun.up", "click choosegun.spas12");
		Assert.Contains("refused: choosegun.up: the button is disabled", Play.Log);
		Assert.Equal(3, PlayerPrefs.GetInt("choosegun"));
		Assert.Equal(new[] { false, false, true, false, false }, Enumerable.Range(1, 5).Select(i => Play.Get<RawImage>("chosen" + i).enabled));
		// Each arrow plays its step's clips; the list's place follows the pivots where they end.
		foreach ((string arrow, string clip, bool up, bool down) in new[] { ("down", "gun5", true, true), ("down", "gun5-2", true, false),
			("up", "gun5-5", false, true), ("down", "gun5", true, true), ("up", "gun5-3", true, true), ("down", "gun5", true, true) })
		{
			Play.Run("click choosegun." + arrow);
			Assert.Equal(clip, Play.Get<Animation>("choosegun.barret50").playing);
			Assert.Equal((up, down), (Play.Get<Button>("choosegun.up").enabled, Play.Get<Button>("choosegun.down").enabled));
			// After 1.1 s for the clip, an arrow expected to be disabled is clicked anyway, which
			// logs a refusal. Up is refused once here plus once before the loop, and down once.
			Play.Run("wait 1.1", up ? "" : "click choosegun.up", down ? "" : "click choosegun.down");
		}
		Assert.Equal(2, Regex.Matches(Play.Log, "refused: choosegun.up: the button is disabled").Count);
		Assert.Single(Regex.Matches(Play.Log, "refused: choosegun.down: the button is disabled"));
		Play.Run("click choosegun.back_bt");
		Assert.Equal("levelselect", SceneManager.GetActiveScene().name);
		// Choosing scar11 goes straight to the mission scene.
		Play.Run("click level.level1", "click choosegun.scar11");
		Assert.Equal("_Main", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void LoadingShowsTheTopBannerAndOpensTheMission()
	{
		Play.Start("map 1", "click splash.Play", "click mapselect.map1", "click level.level1", "click choosegun.scar11");
		string log = Play.Log.Substring(Play.Log.IndexOf("[scene] Loading"));
		// Loading, the top banner and _Main must follow one another directly. Carriage returns are
		// stripped so either line ending passes.
		Assert.StartsWith("[scene] Loading\n[ad] top banner shown\n[scene] _Main", log.Replace("\r", ""));
	}
}
