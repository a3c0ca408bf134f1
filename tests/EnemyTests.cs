/*
 * Checks each enemy behaviour inside a map 1, level 2 mission with the first gun chosen. Place
 * puts a prefab at an offset from the player and refreshes the shared player transform, so a test
 * must call it before reading me. The simulation then moves forward through wait commands, and the
 * test reads the enemy's facing, shots, animation or position. Shots adds up both kinds of enemy
 * fire, so one count serves every shooter. The last two tests start a mission directly and check
 * the spawner and the impact effects.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests
{
	/// <summary>
	/// Static and reassigned by every Place call, so it always points at the player of the most
	/// recently placed enemy's mission.
	/// </summary>
	static Transform me;

	/// <summary>
	/// The offsets go to Play.Place unchanged. The height defaults to -2.47, the same vertical
	/// offset the wanderer test adds when it predicts the spawn point.
	/// </summary>
	static GameObject Place(string prefab, float right, float ahead, float height = -2.47f)
	{
		GameObject enemy = Play.Place("map 1; level 2; choosegun 1", prefab, right, ahead, height);
		// Looked up after placing, so me belongs to the same mission as the returned enemy.
		me = Play.Find("Player").transform;
		return enemy;
	}

	/// <summary>
	/// Counts objects tagged enemybull plus objects named gun shot. The aienemy and AI3 tests
	/// expect exactly 1 after the first shot. The gun test compares totals across waits to find the
	/// gap between bursts.
	/// </summary>
	static int Shots() { return GameObject.FindGameObjectsWithTag("enemybull").Length + Play.All("gun shot").Length; }

	[Fact]
	public void AienemyFacesThePlayerAndShootsWithAFlashWithinRange()
	{
		GameObject enemy = Place("Terrorist_1", 10, 0);
		aienemy ai = enemy.GetComponent<aienemy>();
		// Polls in 0.02 s steps, at most 100 times (2 s), so the test stops waiting as soon as the
		// first flash appears.
		for (int i = 0; i < 100 && !ai.muzzleflas.enabled; i++)
			Play.Run("wait 0.02");
		Assert.True(ai.muzzleflas.enabled && ai.muzzlelight.enabled);
		Assert.Equal(1, Shots());
		// An angle under 1 degree means the enemy has turned to face the player, who stands 10
		// units to its side.
		Assert.True(Vector3.Angle(enemy.transform.forward, me.position - enemy.transform.position) < 1);
		// Moving the enemy 20 units away puts it beyond its firing range, and 6 s gives it time to
		// stop shooting.
		enemy.transform.position = me.position + new Vector3(20, -2.47f, 0);
		Play.Run("wait 6");
		Assert.False(ai.shooting);
	}

	[Fact]
	public void AI3FacesThePlayerPlaysShootAndShootsWithinRange()
	{
		GameObject enemy = Place("Terrorist_2", 0, 10);
		Play.Run("wait 0.02");
		Assert.Equal("shoot", enemy.GetComponent<Animation>().playing);
		Assert.Equal(1, Shots());
		// The AI3 component is found by the name soldier, so its facing is read from that object's
		// transform.
		AI3 ai = Play.Get<AI3>("soldier");
		Assert.True(Vector3.Angle(ai.transform.forward, me.position - ai.transform.position) < 1);
		// 10.3 fits a spot 10 ahead and 2.47 down: √(100 + 6.1) ≈ 10.3. The label shows one
		// decimal place.
		Assert.Contains("label \"Distance is: 10.3\"", GUI.drawn);
		enemy.transform.position = me.position + new Vector3(0, 0, 20);
		Play.Run("wait 2");
		Assert.False(ai.shooting);
	}

	[Fact]
	public void FollowFireWalksToThePlayerFiresEveryHalfSecondAndReloadsAfter25Shots()
	{
		GameObject walker = Place("Enemywalk", 20, 0);
		followFire enemy = walker.GetComponent<followFire>();
		// After 1.1 s the walker has closed 1 of its 20 units. Three shots fit firing at 0, 0.5
		// and 1.0 s.
		Play.Run("wait 1.1");
		Assert.Equal(3, enemy.enemybullet);
		Assert.Equal(19, Vector3.Distance(walker.transform.position, me.position), 0);
		// At 12.1 s the shots at 0, 0.5 … 12.0 make 25, so the counter is back at 0 and Reload
		// plays.
		Play.Run("wait 11");
		Assert.Equal(0, enemy.enemybullet);
		Assert.Equal("Reload", walker.GetComponent<Animation>().playing);
		Vector3 stand = walker.transform.position;
		// For 4.9 s the walker stays put and does not fire. The next 0.2 s passes the 5 s mark,
		// and it shoots again.
		Play.Run("wait 4.9");
		Assert.Equal(0, enemy.enemybullet);
		Assert.True(stand == walker.transform.position);
		Play.Run("wait 0.2");
		Assert.Equal(1, enemy.enemybullet);
	}

	[Fact]
	public void EnemyGunTurnsToItsTargetAndFiresBurstsWithRecoil()
	{
		GameObject plan = Place("plan", 0, 40, 0);
		// Turning off the movement script leaves only the gun's aiming and bursts to check.
		plan.GetComponent<aiforenemy>().enabled = false;
		EnemyGunScript gun = Play.Get<EnemyGunScript>("gun");
		Play.Run("wait 1");
		int burst = Shots();
		Assert.True(burst > 5);
		// A negative local z on the recoil child shows the kick backwards.
		Assert.True(gun.recoilChild.localPosition.z < 0);
		Assert.True(Vector3.Angle(gun.transform.forward, me.position - gun.transform.position) < 15);
		Play.Run("wait 1.5");
		// No new shots during the next 1.5 s is the pause between bursts. By 2 s later a new burst
		// has begun.
		Assert.Equal(burst, Shots());
		Play.Run("wait 2");
		Assert.True(Shots() > burst);
	}

	[Fact]
	public void AiforenemyWalksToItsTargetAndTurnsAwayFromObstacles()
	{
		GameObject plan = Place("plan", 0, 60, 0);
		Play.Run("wait 1");
		// From 60 units ahead it covers 10 units in 1 s.
		Assert.Equal(50, Vector3.Distance(plan.transform.position, me.position), 0);
		Assert.True(Vector3.Angle(plan.transform.forward, me.position - plan.transform.position) < 1);
		// A wall moved 30 units ahead stands between them. A second later the plan has turned more
		// than 10 degrees away from the line to the player.
		Play.Find("Wall").transform.position = me.position + new Vector3(0, 0, 30);
		Play.Run("wait 1");
		Assert.True(Vector3.Angle(plan.transform.forward, me.position - plan.transform.position) > 10);
	}

	[Fact]
	public void WanderaiWalksToANewRandomPointEveryWanderTimer()
	{
		GameObject wanderer = Place("Wanderer", 0, 20);
		Play.Run("wait 0.02");
		NavMeshAgent agent = wanderer.GetComponent<NavMeshAgent>();
		Vector3 first = agent.destination;
		// The first destination lies within 10 units of the spawn point, 20 ahead at the default
		// height.
		Assert.True(Vector3.Distance(first, me.position + new Vector3(0, -2.47f, 20)) <= 10);
		float away = Vector3.Distance(wanderer.transform.position, first);
		Play.Run("wait 0.5");
		Assert.True(Vector3.Distance(wanderer.transform.position, first) < away);
		// By 3.1 s in all, a new destination has been chosen.
		Play.Run("wait 2.6");
		Assert.True(first != agent.destination);
	}

	[Fact]
	public void EnemymoveGoesSideToSideBetween41And49()
	{
		GameObject patrol = Place("Patrol", 0, 20);
		// Samples x every 0.5 s for 20 s. The extremes, rounded to whole numbers, must be 41 and
		// 49.
		float[] x = Enumerable.Range(0, 40).Select(i => { Play.Run("wait 0.5"); return patrol.transform.position.x; }).ToArray();
		Assert.Equal(41, x.Min(), 0);
		Assert.Equal(49, x.Max(), 0);
	}

	[Fact]
	public void FixspawnSpawnsItsEnemiesOneEveryDelay()
	{
		Play.Mission("map 1; level 2; choosegun 1");
		// Destroys the mission's preset enemies so that only the spawner's output is counted.
		foreach (string spawned in new[] { "Terrorist", "Enemywalk", "plan" })
			foreach (GameObject enemy in Play.All(spawned))
				Object.Destroy(enemy);
		// One enemy before 4.9 s, the second between 4.9 and 5.1 s, and no more in the next 10 s:
		// two enemies, about 5 s apart.
		Play.Run("wait 4.9");
		Assert.Single(Play.All("Patrol(").Concat(Play.All("Wanderer")));
		Play.Run("wait 0.2");
		Assert.Equal(2, Play.All("Patrol(").Concat(Play.All("Wanderer")).Count());
		Play.Run("wait 10");
		Assert.Equal(2, Play.All("Patrol(").Concat(Play.All("Wanderer")).Count());
	}

	[Fact]
	public void BulletsThatHitSpawnTheSurfacesEffectAndAreRemoved()
	{
		Play.Mission("map 1; level 2; choosegun 1");
		Play.NoEnemies();
		// Each surface is paired with the effect it should make. Stone makes blood, and the spark
		// count below expects no spark there.
		foreach ((string surface, string effect) in new[] { ("dust", "dust"), ("metal", "metal"), ("wood", "wood"), ("stone", "blood") })
		{
			Play.Aim(Play.Find(surface));
			Play.Run("click RunBullet.runBullet", "wait 0.1");
			Assert.Empty(Play.All("PlayerBullet"));
			Assert.Single(Play.All(effect + " effect"));
			Assert.Equal(surface == "stone" ? 0 : 1, Play.All("spark effect").Length);
			Play.Run("wait 2");
			Assert.Empty(Play.All(effect + " effect"));
		}
		GameObject stone = Play.Find("stone");
		// The enemy bullet prefab starts 5 units from the stone and moves at 20 units/s, so it
		// hits after about 0.25 s, inside the 0.3 s wait.
		Rigidbody bullet = ((GameObject)Resources.Load("Terrorist_1")).GetComponent<aienemy>().bulletFab;
		((Rigidbody)Object.Instantiate(bullet, stone.transform.position + new Vector3(0, 0, 5), Quaternion.identity)).velocity = new Vector3(0, 0, -20);
		Play.Run("wait 0.3");
		Assert.Empty(GameObject.FindGameObjectsWithTag("enemybull"));
		Assert.Single(Play.All("blood effect"));
	}
}
