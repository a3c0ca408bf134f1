/*
 * Runs whole missions, through Play.Mission or through the menus, and checks their rules: the
 * start state taken from prefs, the timer and its one extra-time offer, enemy damage and the one
 * health offer, completion and saved progress, pause, firing, swapping, zoom and swipe aiming.
 * State passes through PlayerPrefs (map, level, choosegun, swapgun, timeplus, healthplus,
 * levelcomplitedmapN), through statics such as Board.killenem and BTzoom.zoomOn, and through
 * Time.timeScale, which the offers and end panels set to 0. To reach an end state quickly, tests
 * write killenem or the Healthbar fill directly and then wait one frame for the mission to react.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MissionTests
{
	/// <summary>
	/// Returns the rotation quaternion's y component, not an angle. That is enough to tell whether
	/// the yaw changed.
	/// </summary>
	static float Yaw() { return Play.Find("Player").transform.rotation.y; }

	[Fact]
	public void MissionStartsWithItsMapTimerFullHealthEnemiesAndGun()
	{
		Play.Mission("map 2; level 1; choosegun 5; timeplus 1");
		Assert.Null(Play.Find("map1"));
		Assert.NotNull(Play.Find("map2"));
		Assert.Null(Play.Find("map3"));
		Assert.True(Play.Get<AudioSource>("Board").isPlaying);
		// timeplus 1 is read at start and set back to 0.
		Assert.Equal("499", Play.Get<Text>("timer").text);
		Assert.Equal(0, PlayerPrefs.GetInt("timeplus"));
		Assert.Equal(1, Play.Health);
		Assert.True(Play.Get<Button>("RunBullet.runBullet").interactable);
		// Level 1 brings 5 Terrorist_1, 5 Enemywalk and one plan.
		Assert.Equal(5, Play.All("Terrorist_1").Length);
		Assert.Equal(5, Play.All("Enemywalk").Length);
		Assert.Single(Play.All("plan"));
		Assert.Equal("1", Play.Get<Text>("leveltext").text);
		Assert.True(Play.Get<RawImage>("indicator1").enabled);
		// choosegun 5 gives swapgun 4, and only the Barret is out.
		Assert.Equal(4, PlayerPrefs.GetInt("swapgun"));
		Assert.NotNull(Play.Find("Barret"));
		Assert.Null(Play.Find("DesertEagle"));
	}

	[Fact]
	public void TimeOutOffersMoreTimeOnceThenFailsWithAVideo()
	{
		Play.Mission("map 1; level 1; choosegun 1");
		Play.NoEnemies();
		// After 499.5 s the timer is at 0. The time offer appears and freezes the game with
		// timeScale 0.
		Play.Run("wait 499.5");
		Assert.Equal("0", Play.Get<Text>("timer").text);
		Assert.NotNull(Play.Find("TimeOffer"));
		Assert.Equal(0, Time.timeScale);
		Play.Run("click Board.givetimejustclick", "wait 0.5");
		Assert.Null(Play.Find("TimeOffer"));
		// Taking the offer resumes the game, and the timer shows 149 half a second later.
		Assert.Equal("149", Play.Get<Text>("timer").text);
		Play.Run("wait 150");
		// The second time-out fails the mission without a new offer and shows one video
		// interstitial.
		Assert.NotNull(Play.Find("Failed"));
		Assert.Null(Play.Find("TimeOffer"));
		Assert.Equal(0, Time.timeScale);
		Assert.Single(Regex.Matches(Play.Log, "video interstitial shown"));
		// An enemy still standing at the failure goes with the failed panel's restart.
		Object.Instantiate(Resources.Load("Terrorist_1"), Vector3.zero, Quaternion.identity);
		Play.Run("click spawnEnemy.restart1");
		// restart1 leaves the level's 5 enemies, not 6, so the extra one is removed with the rest.
		Assert.Equal(5, Play.All("Terrorist_1").Length);
	}

	[Fact]
	public void EnemyHitsTakeHealthAndASecondLowHealthFailsTheMission()
	{
		Play.Mission("map 1; level 1; choosegun 1");
		Play.NoEnemies();
		Vector3 me = Play.Find("Player").transform.position;
		Rigidbody bullet = ((GameObject)Resources.Load("Terrorist_1")).GetComponent<aienemy>().bulletFab;
		((Rigidbody)Object.Instantiate(bullet, me + new Vector3(0, 0, 5), Quaternion.identity)).velocity = new Vector3(0, 0, -20);
		Play.Run("wait 0.3");
		Assert.Equal(0.95f, Play.Health, 3);
		Assert.True(Play.Get<RawImage>("Damage").enabled);
		// The damage overlay is gone within 0.5 s.
		Play.Run("wait 0.5");
		Assert.False(Play.Get<RawImage>("Damage").enabled);
		// An enemy walks into the player: its first touch is its body, before any of its shots.
		Object.Instantiate(Resources.Load("Enemywalk"), me + new Vector3(0, -2, 1.5f), Quaternion.identity);
		// Polls for at most 2 s until health changes, which marks the first touch.
		for (int i = 0; i < 100 && Play.Health == 0.95f; i++)
			Play.Run("wait 0.02");
		// A body touch costs 0.1: 0.95 to 0.85.
		Assert.Equal(0.85f, Play.Health, 3);
		// A fill of 0.1 brings the health offer and freezes time. Taking it raises health to 0.4
		// and resumes.
		Play.Get<Image>("Healthbar").fillAmount = 0.1f;
		Play.Run("wait 0.02");
		Assert.NotNull(Play.Find("HealthOffer"));
		Assert.Equal(0, Time.timeScale);
		Play.Run("click Board.givehealthclick");
		Assert.Equal(0.4f, Play.Health, 3);
		Assert.Equal(1, Time.timeScale);
		// With the offer used, a fill of 0.05 fails the mission. Every Enemy-tagged object is
		// removed, and firing is shut off both at the button and in RunBullet.
		Play.Get<Image>("Healthbar").fillAmount = 0.05f;
		Play.Run("wait 0.02");
		Assert.NotNull(Play.Find("Failed"));
		Assert.Empty(GameObject.FindGameObjectsWithTag("Enemy"));
		Assert.False(Play.Get<Button>("RunBullet.runBullet").interactable);
		Assert.False(Play.Get<RunBullet>("Spwan").enabled);
	}

	[Fact]
	public void ShootingTheEnemiesCompletesLevelOneAndLevelTwoSavesTheProgress()
	{
		// The map comes from the map2 click. Picking barret50 and then scar11 goes on to the
		// mission.
		Play.Start("", "click splash.Play", "click mapselect.map2", "click level.level1", "click choosegun.barret50", "click choosegun.scar11");
		Play.ClearLevel();
		// Completing level 1 saves 1 under map 2's key only, and the end state removes the enemies
		// and disables pause.
		Assert.Equal(1, PlayerPrefs.GetInt("levelcomplitedmap2"));
		Assert.Empty(GameObject.FindGameObjectsWithTag("Enemy"));
		Assert.False(Play.Get<Button>("Board.pause").interactable);
		Play.Run("click spawnEnemy.next");
		Assert.Equal(2, PlayerPrefs.GetInt("level"));
		Play.ClearLevel();
		Assert.Contains("levelcomplitedmap2 2", Play.SavedPrefs);
		// After an app restart, the saved 2 opens level 3 but not level 4.
		Play.Restart();
		Play.Run("click splash.Play", "click mapselect.map2", "click level.level4");
		Assert.Contains("refused: level.level4: the button is not interactable", Play.Log);
		Assert.True(Play.Get<Button>("level.level3").interactable);
	}

	[Fact]
	public void AfterAMissionItGoesOnRestartsOrLeaves()
	{
		Play.Mission("map 1; level 1; choosegun 1; levelcomplitedmap1 5");
		// 6 passes level 1's threshold of 5. Because map 1 already has 5 done, next keeps 5, so
		// saved progress never goes down.
		Board.killenem = 6;
		Play.Run("wait 0.02", "click spawnEnemy.next");
		Assert.Null(Play.Find("Complete"));
		Assert.Equal(5, PlayerPrefs.GetInt("levelcomplitedmap1"));
		Assert.Equal("2", Play.Get<Text>("leveltext").text);
		Assert.Equal(1, Time.timeScale);
		// 7 passes level 2's threshold of 6. restart2 reloads level 2 with its 6 Terrorist_1.
		Board.killenem = 7;
		Play.Run("wait 0.02", "click spawnEnemy.restart2");
		Assert.Null(Play.Find("Complete"));
		Assert.Equal(6, Play.All("Terrorist_1").Length);
		// A restart from the pause panel sets killenem back to 0.
		Play.Run("click Board.pause", "click spawnEnemy.restart");
		Assert.Null(Play.Find("Pause"));
		Assert.Equal(0, Board.killenem);
		// healthplus 1 with an empty bar ends the mission. restart1 starts it again with full
		// health.
		PlayerPrefs.SetInt("healthplus", 1);
		Play.Get<Image>("Healthbar").fillAmount = 0;
		Play.Run("wait 0.02", "click spawnEnemy.restart1");
		Assert.Null(Play.Find("Failed"));
		Assert.Equal(1, Play.Health);
		Play.Run("click Board.pause", "click Board.home");
		Assert.Equal("Splash", SceneManager.GetActiveScene().name);
		// Complete and failed are both forced at once so every leave button can be clicked. Each
		// leave must leave exactly three scene lines in the log. Reloads of _Main start the timer
		// at 500.
		foreach ((string leave, string scene) in new[] { ("Board.restart", "_Main"), ("playerhealth.Restart", "_Main"), ("playerhealth.Menu", "Splash"), ("Board.menu", "Splash") })
		{
			Play.Mission("map 1; level 1; choosegun 1");
			PlayerPrefs.SetInt("healthplus", 1);
			Play.Get<Image>("Healthbar").fillAmount = 0;
			Board.killenem = 6;
			Play.Run("wait 0.02", "click " + leave);
			Assert.Equal(scene, SceneManager.GetActiveScene().name);
			if (scene == "_Main")
				Assert.Equal("500", Play.Get<Text>("timer").text);
			Assert.Equal(3, Regex.Matches(Play.Log, "scene]").Count);
		}
		Play.Mission("map 1; level 1; choosegun 1");
		PlayerPrefs.SetInt("healthplus", 1);
		Play.Get<Image>("Healthbar").fillAmount = 0;
		// The failed panel's rate button logs the store url. Back from there returns to level
		// select.
		Play.Run("wait 0.02", "click playerhealth.rateUs");
		Assert.Contains("[url] https://play.google.com/store/apps/details?id=", Play.Log);
		Play.Run("back");
		Assert.Equal("levelselect", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void PauseFreezesTimeAndFiringAndPlayResumes()
	{
		Play.Mission("map 1; level 1; choosegun 1");
		Play.Run("click Board.pause");
		Assert.NotNull(Play.Find("Pause"));
		Assert.False(Play.Get<RunBullet>("Spwan").enabled);
		float time = Time.time;
		Play.Run("wait 1");
		// Time.time does not move during the 1 s wait while paused.
		Assert.Equal(time, Time.time);
		Play.Run("click Board.play");
		Assert.Null(Play.Find("Pause"));
		Assert.True(Play.Get<RunBullet>("Spwan").enabled);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void FiringShootsWithFlashSoundAndClipAndAutomaticGunsFireWhileHeld()
	{
		Play.Mission("map 1; level 2; choosegun 1");
		Play.NoEnemies();
		// One tap flashes the muzzle for a single frame, plays Fire and makes a one-shot audio
		// object. The bullet travels at 800.
		Play.Run("click RunBullet.runBullet");
		Assert.True(Play.Get<Renderer>("muzzle flash").enabled);
		Assert.Equal("Fire", Play.Get<Animation>("DesertEagle").playing);
		Assert.NotEmpty(Play.All("One shot audio"));
		Play.Run("wait 0.02");
		Assert.False(Play.Get<Renderer>("muzzle flash").enabled);
		Assert.Equal(800, Play.All("PlayerBullet")[0].GetComponent<Rigidbody>().velocity.magnitude, 1);
		Assert.Contains(GUI.drawn, d => d.StartsWith("texture pistol crosshair"));
		// Swapping from the pistol brings out the M16A4, which fires while held. No bullets are
		// added in the second after release.
		Play.Run("click SwapWeapon.SwapGun", "press RunBullet.runBullet", "wait 1", "release RunBullet.runBullet");
		int fired = Play.All("PlayerBullet").Length;
		Assert.True(fired > 2);
		Assert.Contains(GUI.drawn, d => d.StartsWith("texture M16A4 crosshair"));
		Play.Run("wait 1");
		Assert.Equal(fired, Play.All("PlayerBullet").Length);
	}

	[Fact]
	public void SwapCyclesTheGunsAndLeavingTheBarretResetsTheZoom()
	{
		Play.Mission("map 1; level 2; choosegun 5");
		// Swapping away from the zoomed Barret wraps swapgun from 4 to 0, sets the view back to 60
		// and hides the scope and the zoom button.
		Play.Run("click BTzoom.zoom", "click SwapWeapon.SwapGun");
		Assert.Equal(0, PlayerPrefs.GetInt("swapgun"));
		Assert.NotNull(Play.Find("DesertEagle"));
		Assert.Null(Play.Find("Barret"));
		Assert.Equal(60, Play.Get<Camera>("Main Camera").fieldOfView);
		Assert.False(Play.Get<RawImage>("Scope").enabled);
		Assert.False(Play.Get<RawImage>("BTzoom.zoom").enabled);
		// Four more swaps walk 1 to 4 and bring the Barret back with its zoom button.
		foreach (int next in new[] { 1, 2, 3, 4 })
		{
			Play.Run("click SwapWeapon.SwapGun");
			Assert.Equal(next, PlayerPrefs.GetInt("swapgun"));
		}
		Assert.NotNull(Play.Find("Barret"));
		Assert.True(Play.Get<RawImage>("BTzoom.zoom").enabled);
		Play.Mission("map 1; level 1; choosegun 1");
		// On level 1 the swap button's image is hidden, so swap clicks are refused.
		Play.Run("click SwapWeapon.SwapGun", "click SwapWeapon.SwapGun");
		Assert.Contains("refused: SwapWeapon.SwapGun: its image is hidden", Play.Log);
	}

	[Fact]
	public void ZoomShowsTheScopeSlowsTheAimAndResets()
	{
		Play.Mission("map 1; level 2; choosegun 5");
		Play.Run("click BTzoom.zoom");
		// Zooming sets both cameras to 15 and moves the Barret off its resting y of 0.6.
		Assert.Equal(15, Play.Get<Camera>("Main Camera").fieldOfView);
		Assert.Equal(15, Play.Get<Camera>("Gun Camera").fieldOfView);
		Assert.True(Play.Get<RawImage>("Scope").enabled);
		Assert.NotEqual(0.6f, Play.Find("Barret").transform.localPosition.y);
		Play.Run("swipe 100 0");
		// While zoomed, 100 px turns 20 degrees, 0.2 per px. The unzoomed 50 px swipe below turns
		// 30, 0.6 per px, three times faster.
		Assert.Equal(20, Vector3.Angle(Vector3.forward, Play.Find("Player").transform.forward), 1);
		Play.Run("click BTzoom.zoom");
		Assert.Equal(60, Play.Get<Camera>("Main Camera").fieldOfView);
		Assert.False(Play.Get<RawImage>("Scope").enabled);
		Assert.True(Play.Find("Barret").transform.localPosition == new Vector3(1.35f, 0.6f, 0.37f));
		// Restarting while zoomed resets the gun camera and the static zoomOn.
		Play.Run("click BTzoom.zoom", "click Board.pause", "click spawnEnemy.restart");
		Assert.Equal(60, Play.Get<Camera>("Gun Camera").fieldOfView);
		Assert.False(BTzoom.zoomOn);
	}

	[Fact]
	public void SwipesOutsideTheCornersAimAndASecondFingerAimsToo()
	{
		Play.Mission("map 1; level 1; choosegun 1");
		Assert.True(Play.Get<RawImage>("slidetomove").enabled);
		Play.Run("swipe 50 0");
		Assert.Equal(30, Vector3.Angle(Vector3.forward, Play.Find("Player").transform.forward), 1);
		// The first swipe hides the slide hint and indicator2.
		Assert.False(Play.Get<RawImage>("slidetomove").enabled);
		Assert.False(Play.Get<RawImage>("indicator2").enabled);
		float yaw = Yaw();
		// Swipes that start at either bottom corner do not turn the player.
		Play.Run("swipe 50 0 10 710", "swipe 50 0 1270 710");
		Assert.Equal(yaw, Yaw());
		// A swipe that carries a second touch's 50 px move does aim, even though its first touch
		// sits in the corner.
		Play.Run("swipe 0 0 10 710 50 0");
		Assert.NotEqual(yaw, Yaw());
	}
}
