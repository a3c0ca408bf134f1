/*
 * Checks game rules over their whole range: kill thresholds per level and progress per map, which
 * levels open, one health refill per mission run, magazine sizes and reload times, which gun each
 * choice brings out, how the sound and music prefs set volume and pause, and damage per hit. Each
 * case starts a fresh mission or menu run, sets a pref or a static, moves time forward and reads
 * the result back.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RuleTests
{
	[Fact]
	public void EachLevelCompletesPastItsKillThresholdAndSavesItsOwnMapsProgress()
	{
		// Completion needs killenem strictly above the level's entry: level 1 needs 6 kills, level
		// 20 needs 16.
		int[] threshold = { 5, 6, 6, 7, 7, 8, 8, 9, 9, 10, 11, 11, 12, 12, 13, 13, 14, 14, 15, 15 };
		for (int map = 1; map <= 3; map++)
			for (int lv = 1; lv <= 20; lv++)
			{
				Play.Mission("map " + map + "; level " + lv);
				Board.killenem = threshold[lv - 1];
				Play.Run("wait 0.02");
				Assert.Null(Play.Find("Complete"));
				Board.killenem++;
				Play.Run("wait 0.02");
				Assert.NotNull(Play.Find("Complete"));
				// Only the played map's key holds the level. The other maps stay 0.
				Assert.Equal(new[] { 1, 2, 3 }.Select(m => m == map ? lv : 0), new[] { 1, 2, 3 }.Select(m => PlayerPrefs.GetInt("levelcomplitedmap" + m)));
			}
	}

	[Fact]
	public void ProgressOpensTheLevelsAfterTheLastCompletedOfItsOwnMapUpToLevel19()
	{
		for (int map = 1; map <= 3; map++)
			for (int done = 0; done <= 20; done++)
			{
				// The next map, map % 3 + 1 (3 wraps to 1), gets 18 done, so progress leaking from
				// one map to another would show.
				Play.Start("levelcomplitedmap" + map + " " + done + "; levelcomplitedmap" + (map % 3 + 1) + " 18", "click splash.Play", "click mapselect.map" + map);
				// For 1..18 done the open count is done + 1. 0, 19 and 20 open only level 1. For
				// example, done 5 opens levels 1 to 6 and shows lock7 to lock20.
				int open = done >= 1 && done <= 18 ? done + 1 : 1;
				Assert.Equal(Enumerable.Range(1, 20).Select(lv => lv <= open), Enumerable.Range(1, 20).Select(lv => Play.Get<Button>("level.level" + lv).interactable));
				Assert.Equal(Enumerable.Range(2, 19).Select(lv => lv > open), Enumerable.Range(2, 19).Select(lv => Play.Get<RawImage>("lock" + lv).enabled));
			}
	}

	[Fact]
	public void ARestartedMissionGetsItsHealthRefillAgain()
	{
		Play.Mission("map 1; level 1; choosegun 1");
		Play.Get<Image>("Healthbar").fillAmount = 0.1f;
		// After the refill is taken and the mission restarted, a low bar brings the offer again
		// instead of failing.
		Play.Run("wait 0.02", "click Board.givehealthclick", "click Board.pause", "click spawnEnemy.restart");
		Play.Get<Image>("Healthbar").fillAmount = 0.1f;
		Play.Run("wait 0.02");
		Assert.NotNull(Play.Find("HealthOffer"));
		Assert.Null(Play.Find("Failed"));
	}

	[Fact]
	public void SingleShotGunsKeepTheirCooldownsAndReloadWhenEmpty()
	{
		Play.Mission("map 1; level 2; choosegun 1");
		Play.NoEnemies();
		RunBullet gun = Play.Get<RunBullet>("Spwan");
		// A second click 0.5 s after the first is ignored, leaving 9. The one at 0.8 s fires.
		Play.Run("click RunBullet.runBullet", "wait 0.5", "click RunBullet.runBullet");
		Assert.Equal(9, gun.MyBullet);
		Play.Run("wait 0.3", "click RunBullet.runBullet");
		Assert.Equal(8, gun.MyBullet);
		// Eight more clicks 0.75 s apart empty the magazine and start Reload. After 1.1 s it holds
		// 14.
		for (int i = 0; i < 8; i++)
			Play.Run("wait 0.75", "click RunBullet.runBullet");
		Assert.Equal(0, gun.MyBullet);
		Assert.Equal("Reload", Play.Get<Animation>("DesertEagle").playing);
		Play.Run("wait 1.1");
		Assert.Equal(14, gun.MyBullet);
		foreach (int chosen in new[] { 3, 5 })
		{
			Play.Mission("map 1; level 2; choosegun " + chosen);
			gun = Play.Get<RunBullet>("Spwan");
			// The shotgun reloads in 1 s and the Barret in 3 s. Each is checked 0.2 s before its
			// reload ends and 0.2 s after.
			float reload = chosen == 3 ? 1 : 3;
			Play.Run("click RunBullet.runBullet", "wait " + (reload - 0.2f));
			Assert.Equal(0, chosen == 3 ? gun.MyBulletshotgun : gun.MyBulletbarret);
			Play.Run("wait 0.4");
			Assert.Equal(14, chosen == 3 ? gun.MyBulletshotgun : gun.MyBulletbarret);
		}
	}

	[Fact]
	public void AutomaticGunsTakeOneRoundForEachBulletWhileHeldAndReloadWhenEmpty()
	{
		foreach ((int chosen, string name) in new[] { (2, "M16A4"), (4, "ScarL") })
		{
			Play.Mission("map 1; level 2; choosegun " + chosen);
			Play.NoEnemies();
			RunBullet gun = Play.Get<RunBullet>("Spwan");
			System.Func<int> left = () => chosen == 2 ? gun.MyBulletmachine : gun.MyBullet1;
			Play.Run("press RunBullet.runBullet", "wait 1", "release RunBullet.runBullet");
			// Holding for 1 s takes 2 to 15 rounds from 100. Each round taken is one PlayerBullet.
			int taken = 100 - left();
			Assert.InRange(taken, 2, 15);
			Play.Run("wait 1");
			Assert.Equal(100 - taken, left());
			Assert.Equal(taken, Play.All("PlayerBullet").Length);
			Play.Run("press RunBullet.runBullet");
			// Polls for at most 60 s (3000 × 0.02) until the magazine is empty.
			for (int i = 0; i < 3000 && left() > 0; i++)
				Play.Run("wait 0.02");
			Assert.Equal("Reload", Play.Get<Animation>(name).playing);
			Play.Run("release RunBullet.runBullet", "wait 1.1");
			Assert.Equal(100, left());
		}
	}

	[Fact]
	public void EachChosenGunIsTheOnlyOneOutAndSetsSwapgun()
	{
		string[] guns = { "DesertEagle", "M16A4", "Spas", "ScarL", "Barret" };
		for (int chosen = 1; chosen <= 5; chosen++)
		{
			Play.Mission("map 1; level 2; choosegun " + chosen);
			// swapgun is the choice minus 1, only that gun is out, and only choice 5 shows the
			// zoom button.
			Assert.Equal(chosen - 1, PlayerPrefs.GetInt("swapgun"));
			Assert.Equal(guns.Select((g, i) => i == chosen - 1), guns.Select(g => Play.Find(g) != null));
			Assert.Equal(chosen == 5, Play.Get<RawImage>("BTzoom.zoom").enabled);
		}
	}

	[Fact]
	public void SoundAndMusicPrefsSetTheTrackTheListenerAndTheMissionMusic()
	{
		foreach ((int sound, int music) in new[] { (1, 0), (0, 1), (0, 0) })
		{
			Play.Start("sound " + sound + "; music " + music + "; map 1; level 1");
			// The track plays at volume 1 only when both prefs are 0. sound 1 also pauses the
			// listener in the mission, and the mission music plays only with both at 0.
			Assert.Equal(sound == 0 && music == 0 ? 1 : 0, Play.Get<AudioSource>("sound").volume);
			Assert.Equal(sound == 1 ? -1 : -0.1f, Play.Get<RectTransform>("slide1").pivot.x);
			Application.LoadLevel("_Main");
			Play.Run("wait 0.02");
			Assert.Equal(sound == 1, AudioListener.pause);
			Assert.Equal(sound == 0 && music == 0, Play.Get<AudioSource>("Board").isPlaying);
		}
	}

	[Fact]
	public void FourPistolBodyHitsOneBarretHitOrOneHeadshotKill()
	{
		GameObject enemy = Play.Place("map 1; level 2; choosegun 1", "Terrorist_1", 0, 10);
		GameObject body = enemy.transform.GetChild(0).gameObject;
		for (int hit = 1; hit <= 4; hit++)
		{
			Play.Aim(body);
			Play.Run("click RunBullet.runBullet", "wait 0.75");
			Assert.Equal(hit == 4 ? 1 : 0, Board.killenem);
			// Each pistol body hit drops the health fill by 0.25. The fourth takes it from 0.25 to
			// 0, counts one kill and plays the death clip.
			Assert.Equal(1 - hit * 0.25f, Play.Get<Image>("health").fillAmount, 3);
		}
		Assert.Equal(1, enemydeath.killed);
		Assert.Equal("Soldier_deth", enemy.GetComponent<Animation>().playing);
		Play.Run("wait 2");
		Assert.False(enemy);
		// With the Barret (5), one body hit kills and enemydeath.killed counts it. With the
		// shotgun (3), one head hit kills, but only Board.killenem counts it.
		foreach ((string chosen, int child) in new[] { ("5", 0), ("3", 1) })
		{
			enemy = Play.Place("map 1; level 2; choosegun " + chosen, "Terrorist_1", 0, 10);
			Play.Aim(enemy.transform.GetChild(child).gameObject);
			Play.Run("click RunBullet.runBullet", "wait 0.1");
			Assert.Equal(1, Board.killenem);
			Assert.Equal(child == 0 ? 1 : 0, enemydeath.killed);
		}
		// A shotgun hit on the body while the head-shot soldier dies counts no second kill.
		Play.Aim(enemy.transform.GetChild(0).gameObject);
		// The 1 s wait covers the shotgun's reload before the second shot.
		Play.Run("wait 1", "click RunBullet.runBullet", "wait 0.1");
		Assert.True(enemy);
		Assert.Equal(1, Board.killenem);
	}
}
