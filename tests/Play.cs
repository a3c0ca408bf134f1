using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in keeps static state: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the example host as a user would, with typed commands, and reads what the scripts did.
/// </summary>
static class Play
{
	static string prefs;
	static StringWriter log;

	public static string Log { get { return log.ToString(); } }
	public static string SavedPrefs { get { return File.ReadAllText(prefs); } }

	/// <summary>Starts the program at the menu with a saved game ("key value; key value").</summary>
	public static void Start(string saved = "", params string[] commands)
	{
		prefs = Path.Combine(Path.GetTempPath(), "game-test-prefs.txt");
		File.WriteAllLines(prefs, saved.Split(';', StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()));
		Restart();
		Run(commands);
	}

	public static void Restart()
	{
		log = new StringWriter();
		Console.SetOut(log);
		Host.Start(prefs);
	}

	public static bool Run(params string[] commands)
	{
		bool running = true;
		foreach (string c in commands)
			running = Host.Run(c);
		return running;
	}

	/// <summary>A mission opened from a saved game, as the Loading screen opens it.</summary>
	public static void Mission(string saved)
	{
		Start(saved);
		Application.LoadLevel("_Main");
		Run("wait 0.02");
	}

	public static GameObject Find(string name) { return GameObject.Find(name); }
	public static T Get<T>(string name) where T : class { return GameObject.Find(name).GetComponent<T>(); }
	public static GameObject[] All(string prefix) { return Engine.Live().Where(g => g.activeInHierarchy && g.name.StartsWith(prefix)).ToArray(); }
	public static float Health { get { return Get<UnityEngine.UI.Image>("Healthbar").fillAmount; } }

	/// <summary>Clears the enemies and their shots, as if they had never come, so that nothing
	/// else acts.</summary>
	public static void NoEnemies()
	{
		foreach (GameObject enemy in GameObject.FindGameObjectsWithTag("Enemy").Concat(All("Patrols")))
			UnityEngine.Object.Destroy(enemy);
		Run("wait 0.02");
		foreach (GameObject shot in GameObject.FindGameObjectsWithTag("enemybull"))
			UnityEngine.Object.Destroy(shot);
		Run("wait 0.02");
	}

	/// <summary>A mission with no enemies but one the test places, where the player can see it.</summary>
	public static GameObject Place(string saved, string prefab, float right, float ahead, float height = -2.47f)
	{
		Mission(saved);
		GameObject source = (GameObject)Resources.Load(prefab) ?? Get<fixspawn>("Patrols").Enemies.First(e => e.name == prefab);
		NoEnemies();
		Vector3 me = Find("Player").transform.position;
		return (GameObject)UnityEngine.Object.Instantiate(source, me + new Vector3(right, height, ahead), Quaternion.LookRotation(new Vector3(-right, 0, -ahead)));
	}

	/// <summary>Swipes until the aim points at the target, as a user reading "show" would.</summary>
	public static void Aim(GameObject target)
	{
		for (int i = 0; i < 8; i++)
		{
			// Spwan, where the shots start, is on the line of sight from the camera.
			Transform aim = Find("Main Camera").transform;
			Vector3 d = Quaternion.Inverse(aim.rotation) * (target.transform.position - aim.position);
			double right = Math.Atan2(d.x, d.z) * Mathf.Rad2Deg, up = Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * Mathf.Rad2Deg;
			if (Math.Abs(right) < 0.5 && Math.Abs(up) < 0.5)
				return;
			// rotateobject turns 30 and 25 degrees a second per pixel of swipe, 10 and 8 zoomed.
			bool zoomed = Get<Camera>("Main Camera").fieldOfView != 60;
			Run(string.Format(CultureInfo.InvariantCulture, "swipe {0} {1}", right / Host.FrameTime / (zoomed ? 10 : 30), up / Host.FrameTime / (zoomed ? 8 : 25)));
		}
	}

	/// <summary>The heads of the enemies still standing, nearest first.</summary>
	public static GameObject[] Heads()
	{
		Vector3 me = Find("Player").transform.position;
		return Engine.Live().Where(g => g.activeInHierarchy && g.GetComponent<headshot>() != null && g.GetComponent<Collider>().enabled)
			.OrderBy(g => Vector3.Distance(g.transform.position, me)).ToArray();
	}

	/// <summary>Aims at the nearest enemy's head and fires, taking the health offer's video once,
	/// until the level is complete.</summary>
	public static void ClearLevel()
	{
		while (!Find("Complete") && Time.time < 600)
		{
			if (Find("HealthOffer"))
				Run("click Board.showvideo1");
			Assert.Null(Find("Failed"));
			Aim(Heads()[0]);
			Run("click RunBullet.runBullet", "wait 1");
		}
	}
}
