/*
 * Drives scripted play sessions through the Play helper and checks how ads behave. One Ads object
 * lasts across scene changes and shows a bottom banner outside missions. Interstitial videos hand
 * on the time and health rewards and leave timeScale at 1. Every failed mission shows the video
 * once with no reward, however it is restarted.
 */
using System.Text.RegularExpressions;
using GoogleMobileAds.Common;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AdTests
{
	[Fact]
	public void OneAdsObjectShowsEachScreensBanners()
	{
		Play.Start("", "click splash.Play", "click mapselect.bt_back");
		Assert.Single(Play.All("Ads"));
		Assert.Equal(new[] { "bottom banner" }, AdClient.Showing);
		Play.Run("click splash.Play", "click mapselect.map1");
		Assert.Equal(new[] { "bottom banner" }, AdClient.Showing);
		Play.Run("click level.level1", "click choosegun.scar11");
		Assert.Empty(AdClient.Showing);
		Play.Run("click Board.pause", "click Board.home");
		Assert.Equal(new[] { "bottom banner" }, AdClient.Showing);
	}

	[Fact]
	public void InterstitialVideosHandOnTheTimeAndHealthRewards()
	{
		Play.Mission("map 1; level 1; choosegun 1");
		Play.NoEnemies();
		Play.Run("wait 499.5", "click Board.showvideo", "wait 0.5");
		Assert.Contains("[ad] interstitial shown and closed", Play.Log);
		Assert.Null(Play.Find("TimeOffer"));
		Assert.Equal("999", Play.Get<Text>("timer").text);
		Play.Get<Image>("Healthbar").fillAmount = 0.05f;
		Play.Run("wait 0.02", "click Board.showvideo1");
		Assert.Equal(1, Play.Health);
		Assert.Null(Play.Find("HealthOffer"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void EachFailedMissionShowsTheVideoOnceWithNoReward()
	{
		Play.Mission("map 1; level 1; choosegun 1");
		// The empty step ends the third pass without a restart, so three failures give exactly
		// three video log entries.
		foreach (string again in new[] { "click spawnEnemy.restart1", "click Board.restart", "" })
		{
			PlayerPrefs.SetInt("healthplus", 1);
			Play.Get<Image>("Healthbar").fillAmount = 0.05f;
			Play.Run("wait 1");
			Assert.NotNull(Play.Find("Failed"));
			Assert.True(Play.Health <= 0.05f);
			Play.Run(again);
		}
		Assert.Equal(3, Regex.Matches(Play.Log, "video interstitial shown").Count);
	}
}
