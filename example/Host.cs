// The example host: does Unity's part of starting the game. It builds the six scenes in code,
// with the objects, names, tags and field values that the scripts look up, runs the player loop,
// and passes typed taps, swipes and time to the scripts. Buttons are named after the handler
// their click calls, "script.method".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using GoogleMobileAds.Common;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// All state is static. Start resets the engine and the prefs and must run before Run, which then
/// takes one typed command per call. The scene builders registered in Start run later, inside
/// Engine.Frame, whenever a script or the host loads a scene by name.
/// </summary>
public static class Host
{
	/// <summary>
	/// Game seconds per frame, used by every Step. The wait command turns seconds into frames with
	/// it, so wait 1 runs Round(1 / 0.02) = 50 frames.
	/// </summary>
	public const float FrameTime = 0.02f;
	/// <summary>The surface tags that the bullets' effects know, besides "Enemy".</summary>
	static readonly string[] Surfaces = { "dust", "metal", "wood", "stone" };
	/// <summary>
	/// Handlers for buttons that act on pointer down and up rather than on a click: index 0 is for
	/// press, 1 for release. Only Mission fills it, keyed by button name, and each new build of the
	/// mission overwrites the entry.
	/// </summary>
	static readonly Dictionary<string, UnityAction[]> pointer = new Dictionary<string, UnityAction[]>();

	public static void Start(string prefsFile)
	{
		// Reset comes first so that objects and timers from an earlier Start are gone before the
		// prefs and scenes are set up.
		Engine.Reset();
		// A fixed seed makes the game's random values repeat from run to run.
		UnityEngine.Random.InitState(1);
		// Empties the list of ads on show that Show prints.
		AdClient.Showing.Clear();
		PlayerPrefs.Open(prefsFile);
		// Register replaces any earlier builder of the same name, so a second Start registers the
		// same set again.
		SceneManager.Register("Splash", Splash);
		// Buttons follow the script.method naming that Btn uses, so a click on mapselect.map2
		// calls map2 on this scene's mapselect script.
		SceneManager.Register("mapselect", () => Menu<mapselect>("Maps", "mapselect.map1", "mapselect.map2", "mapselect.map3", "mapselect.bt_back"));
		SceneManager.Register("levelselect", LevelSelect);
		SceneManager.Register("choosegun", ChooseGun);
		SceneManager.Register("Loading", () => Obj("Loading").AddComponent<loading1>());
		SceneManager.Register("_Main", Mission);
		// LoadLevel only marks Splash as pending. Frame(0) builds it at the end of a frame that
		// moves no time, and the Step after it runs the splash scripts' Start and first Update.
		Application.LoadLevel("Splash");
		Engine.Frame(0);
		Step();
	}

	/// <summary>One frame; where it loaded a scene, the next runs too, so that the new scene's
	/// scripts have started before the next command, as in Unity.</summary>
	static void Step(Action events = null)
	{
		// Engine.loads counts scene loads, so a change means this frame ended by building a scene.
		// The recursive Step then runs that scene's Start calls, and a scene whose Start loads yet
		// another scene is stepped through as well. The events run only in the first frame.
		int loads = Engine.loads;
		Engine.Frame(FrameTime, events);
		if (Engine.loads != loads)
			Step();
	}

	/// <summary>Runs one typed command; false once the game is to end.</summary>
	public static bool Run(string line)
	{
		// RemoveEmptyEntries lets words be separated by several spaces. A blank line gives no
		// words, takes the empty case, and only reports whether the game still runs.
		string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		switch (w.Length == 0 ? "" : w[0])
		{
			case "":
				break;
			case "click":
				// The command needs a button name, e.g. click splash.Play; without one, indexing
				// w[1] throws.
				Tap(w[1], b => b.onClick.Invoke());
				break;
			case "press":
			case "release":
				// Press and release pass Tap's checks like a click, then call the pointer handler
				// at index 0 or 1. For a button with no entry in pointer, the command only costs
				// the frame.
				Tap(w[1], b =>
				{
					UnityAction[] handlers;
					if (pointer.TryGetValue(w[1], out handlers))
						handlers[w[0] == "press" ? 0 : 1]();
				});
				break;
			case "wait":
				// The countdown stops early once a script quits. Each Step can add a frame for a
				// scene load, so wait 1 is 50 commanded frames and sometimes more in all.
				for (int i = (int)Math.Round(Number(w[1]) / FrameTime); i > 0 && !Engine.quit; i--)
					Step();
				break;
			case "swipe":
				// The form is swipe DX DY [X Y [DX2 DY2]]. With five words or more the first
				// finger is at X Y, otherwise at the screen's centre; seven words add a second
				// finger. E.g. swipe 5 0 100 20 on the 1280 by 720 screen puts the finger at (100,
				// 700), moving 5 right. The touches last one frame, since Frame clears input at
				// its end.
				Touch first = Finger(w[1], w[2]);
				// X, Y are GUI coordinates, y from the top; a touch's y is from the bottom.
				first.position = w.Length > 4 ? new Vector2(Number(w[3]), Screen.height - Number(w[4])) : new Vector2(Screen.width / 2f, Screen.height / 2f);
				Input.Set(w.Length > 6 ? new[] { first, Finger(w[5], w[6]) } : new[] { first });
				Step();
				break;
			case "back":
				// Escape is down for one frame, with no touches.
				Input.Set(new Touch[0], KeyCode.Escape);
				Step();
				break;
			case "show":
				// show PREFIX limits the object lines to names that start with PREFIX.
				Show(w.Length > 1 ? w[1] : "");
				break;
			case "quit":
				// Ends at once, without running another frame.
				return false;
			default:
				Console.WriteLine("unknown command: " + line);
				break;
		}
		// Engine.quit is set by Application.Quit, so a script that quits during this command ends
		// the loop too.
		return !Engine.quit;
	}

	static float Number(string s)
	{
		// Invariant culture makes 0.5 parse the same under every locale.
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	/// <summary>A finger that moves by DX DY, or is held still where they are 0 0.</summary>
	static Touch Finger(string dx, string dy)
	{
		Vector2 delta = new Vector2(Number(dx), Number(dy));
		// Exactly 0 0 gives a Stationary finger and any other delta a Moved one. E.g. 12 -3 moves
		// 12 right and 3 down, since touch y grows upwards.
		return new Touch { phase = delta == new Vector2() ? TouchPhase.Stationary : TouchPhase.Moved, deltaPosition = delta };
	}

	/// <summary>A tap on a button, refused where Unity would refuse it, given in the next frame.</summary>
	static void Tap(string name, Action<Button> act)
	{
		// The checks run in order and only the first failing one is reported: no button, button
		// disabled, not interactable, then image hidden.
		GameObject go = GameObject.Find(name);
		Button button = go ? go.GetComponent<Button>() : null;
		// Every button that Btn makes carries a RawImage, and that is the Graphic found here.
		Graphic image = go ? go.GetComponent<Graphic>() : null;
		string refused = button == null ? "no such active button"
			: !button.enabled ? "the button is disabled"
			: !button.interactable ? "the button is not interactable"
			: !image.enabled ? "its image is hidden"
			: null;
		if (refused != null)
		{
			Console.WriteLine("refused: " + name + ": " + refused);
			return;
		}
		// The act runs inside the next frame, after physics and before Update, at the point where
		// Frame calls the host's events.
		Step(() => act(button));
	}

	static void Call(string handler)
	{
		// Only the first two parts are used. The type named by part[0] is looked up in the
		// assembly that holds Board, and part[1] is sent as a message to the object
		// FindObjectOfType returns. With no such object, null reaches Send, which ignores it, and
		// a missing method does nothing.
		string[] part = handler.Split('.');
		Engine.Send((Component)UnityEngine.Object.FindObjectOfType(typeof(Board).Assembly.GetType(part[0])), part[1]);
	}

	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(name);
		// The parent is set before the position, so x, y, z are an offset from the parent; without
		// a parent they are a world position.
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	static T Add<T>(string name, GameObject parent, bool enabled = true) where T : Behaviour
	{
		// The component gets its own child object named name. Passing enabled false creates it
		// switched off, as the hidden hit marks, indicators and overlays are.
		T c = Obj(name, parent).AddComponent<T>();
		c.enabled = enabled;
		return c;
	}

	static GameObject Panel(string name, bool active)
	{
		GameObject go = Obj(name);
		go.AddComponent<Canvas>();
		// The panel is made inactive only after its Canvas is added; the buttons later put under
		// it are inactive along with it.
		go.SetActive(active);
		return go;
	}

	static Button Btn(string name, GameObject parent, params UnityAction[] also)
	{
		GameObject go = Obj(name, parent);
		// This RawImage is the Graphic that Tap checks, and the image that SwapWeapon gets for the
		// zoom and swap buttons.
		go.AddComponent<RawImage>();
		Button b = go.AddComponent<Button>();
		// The first listener calls the handler named by the button's own name. The extra listeners
		// run after it in order, e.g. animCheck.check after RunBullet.runBullet on the fire
		// button.
		b.onClick.AddListener(() => Call(name));
		foreach (UnityAction a in also)
			b.onClick.AddListener(a);
		return b;
	}

	/// <summary>A screen: its script on a canvas, with the canvas's buttons.</summary>
	static T Menu<T>(string name, params string[] buttons) where T : Component
	{
		GameObject canvas = Panel(name, true);
		// The script sits on the canvas itself, so the buttons are children of the script's
		// object.
		T script = canvas.AddComponent<T>();
		foreach (string b in buttons)
			Btn(b, canvas);
		return script;
	}

	static void Splash()
	{
		Obj("Ads").AddComponent<GoogleMobileAdsDemoScript>();
		GameObject music = Obj("sound");
		// The AudioSource added here is both the one given to musicSinglton as aso and the one
		// whose clip is set next.
		music.AddComponent<musicSinglton>().aso = music.AddComponent<AudioSource>();
		music.GetComponent<AudioSource>().clip = new AudioClip("music");
		splash menu = Menu<splash>("Menu", "splash.Play", "splash.exitbt", "splash.setting", "splash.music", "splash.sound");
		menu.aso = menu.gameObject.AddComponent<AudioSource>();
		Obj("slide", menu.gameObject).AddComponent<RectTransform>();
		Obj("slide1", menu.gameObject).AddComponent<RectTransform>();
		GameObject settings = Panel("Settings", false);
		// The settings panel starts inactive, and splash holds it only through this Canvas.
		menu.setting1 = settings.GetComponent<Canvas>();
		Btn("splash.rateUs", settings);
		Btn("splash.PrivacyPolicyClick", settings);
	}

	/// <summary>Level 1's button starts open and is in neither array; level_bt[i] and
	/// lock_level[i] belong to level i+2, which starts locked.</summary>
	static void LevelSelect()
	{
		// level.level1 is an ordinary menu button, open from the start.
		level screen = Menu<level>("Levels", "level.Back_bt", "level.level1");
		screen.level_bt = new Button[19];
		screen.lock_level = new RawImage[19];
		for (int i = 0; i < 19; i++)
		{
			// i = 0 makes level.level2 and lock2, and i = 18 makes level.level20 and lock20, so
			// the screen has 20 level buttons.
			screen.level_bt[i] = Btn("level.level" + (i + 2), screen.gameObject);
			// Not interactable, so Tap refuses this button until a script sets it back.
			screen.level_bt[i].interactable = false;
			screen.lock_level[i] = Add<RawImage>("lock" + (i + 2), screen.gameObject);
		}
	}

	static void ChooseGun()
	{
		choosegun screen = Menu<choosegun>("Guns", "choosegun.back_bt", "choosegun.scar11");
		screen.up1 = Btn("choosegun.up", screen.gameObject);
		screen.down1 = Btn("choosegun.down", screen.gameObject);
		// gun[0] to gun[4] follow this order, which is also the order of the g1..g5 and gun1..gun5
		// fields set below.
		screen.gun = new[] { "deserteagle", "m16a4", "spas12", "scarl", "barret50" }.Select(g => Btn("choosegun." + g, screen.gameObject)).ToArray();
		Animation[] scroll = screen.gun.Select(b => b.gameObject.AddComponent<Animation>()).ToArray();
		// Only chosen1, the first gun's mark, starts enabled. Each mark is a child of its gun's
		// button.
		RawImage[] chosen = screen.gun.Select((b, i) => Add<RawImage>("chosen" + (i + 1), b.gameObject, i == 0)).ToArray();
		foreach (Button b in screen.gun)
			b.gameObject.AddComponent<RectTransform>();
		// The scroll clips that choosegun reads the list's place from leave their button's pivot
		// where they end; the other clips are blank.
		foreach ((int g, string clip, float y) in new[] { (3, "gun4", 1.9f), (4, "gun5", 1.9f), (4, "gun5-2", 4f),
			(3, "gun4-3", 0.75f), (3, "gun4-4", 0.75f), (4, "gun5-3", 6f), (4, "gun5-5", 6f) })
		{
			// Reading scroll[g][clip] creates the clip's state if it has none. Its ended action
			// sets that gun button's pivot, e.g. gun5-2 ending leaves gun[4] at (2.26, 4). The
			// variables moved and y are fresh for each tuple, so each action keeps its own button
			// and height.
			RectTransform moved = screen.gun[g].GetComponent<RectTransform>();
			scroll[g][clip].ended = () => moved.pivot = new Vector2(2.26f, y);
		}
		screen.g1 = scroll[0]; screen.g2 = scroll[1]; screen.g3 = scroll[2]; screen.g4 = scroll[3]; screen.g5 = scroll[4];
		screen.gun1 = chosen[0]; screen.gun2 = chosen[1]; screen.gun3 = chosen[2]; screen.gun4 = chosen[3]; screen.gun5 = chosen[4];
		screen.desert = screen.gun[0].gameObject;
		// scarl1 and barret501 are the fourth and fifth buttons, gun[3] and gun[4].
		screen.scarl1 = screen.gun[3].gameObject;
		screen.barret501 = screen.gun[4].gameObject;
		screen.unlockgun = Add<Text>("unlockgun", screen.gameObject);
	}

	/// <summary>A bullet with its effect script, bloodeffect or bulleffect2, whose fields
	/// bloodeffect1..5 take the effects.</summary>
	static GameObject Bullet(string name, string tag, Component effect, GameObject[] fx)
	{
		// The bullet reuses the object that holds its effect script, renamed and tagged.
		GameObject go = effect.gameObject;
		go.name = name;
		go.tag = tag;
		go.AddComponent<Rigidbody>();
		// The Rigidbody makes Physics.Step move the bullet and report its collisions; 0.1 is the
		// radius of its sphere.
		go.AddComponent<Collider>().radius = 0.1f;
		foreach (string field in new[] { "bloodeffect1", "bloodeffect2", "bloodeffect3", "bloodeffect4", "bloodeffect5" })
			effect.GetType().GetField(field).SetValue(effect, fx[field[11] - '1']);
		// As an asset it is never updated; only copies of it fly.
		return Engine.Asset(go);
	}

	/// <summary>An enemy soldier: a root tagged "Enemy" with its clips, a body (enemydeath) and a
	/// head (headshot), each with a collider.</summary>
	static GameObject Soldier(string name)
	{
		GameObject root = Obj(name);
		root.tag = "Enemy";
		Animation clips = root.AddComponent<Animation>();
		GameObject body = Obj("body", root, 0, 1, 0);
		GameObject head = Obj("head", root, 0, 1.9f, 0);
		body.tag = head.tag = "Enemy";
		// The two spheres just touch, since 1.9 - 1 = 0.6 + 0.3.
		body.AddComponent<Collider>().radius = 0.6f;
		head.AddComponent<Collider>().radius = 0.3f;
		enemydeath death = body.AddComponent<enemydeath>();
		// Body and head scripts share the root's Animation and the same bang clip.
		death.run = clips;
		death.head = head;
		death.bang = new AudioClip("bang");
		death.healthbar = Add<Image>("health", body);
		// The hit mark and the health frame start disabled, so only the health bar shows at first.
		death.enemy = Add<Image>("hit mark", body, false);
		death.healthbar1 = Add<Image>("health frame", body, false);
		headshot shot = head.AddComponent<headshot>();
		shot.run = clips;
		shot.bang = death.bang;
		return root;
	}

	static void Mission()
	{
		// The player: cameras, the five guns and the firing point "Spwan" in front of it.
		GameObject player = Obj("Player", null, 70.44f, 1.18f, 4.08f);
		player.tag = "Player";
		player.AddComponent<Collider>();
		GameObject view = Obj("Main Camera", player);
		GameObject weapons = Obj("Gun Camera", view);
		// camera1 is the view and camera2 the gun camera under it; both are handed to BTzoom and
		// to SwapWeapon.
		Camera camera1 = view.AddComponent<Camera>(), camera2 = weapons.AddComponent<Camera>();
		// The guns hang under the gun camera in the order that the fire, check and swap fields
		// take them, from 0 DesertEagle to 4 Barret.
		GameObject[] guns = new[] { "DesertEagle", "M16A4", "Spas", "ScarL", "Barret" }.Select(n => Obj(n, weapons)).ToArray();
		Animation[] fire = guns.Select(g => g.AddComponent<Animation>()).ToArray();
		guns[4].transform.localPosition = new Vector3(1.35f, 0.6f, 0.37f);
		// Spwan is one unit ahead of the main camera, and RunBullet sits on it.
		GameObject spwan = Obj("Spwan", view, 0, 0, 1);
		RunBullet rb = spwan.AddComponent<RunBullet>();
		// fx follows the order in which bloodeffect1..5 read it: dust, metal, wood, spark, blood.
		// All five are assets.
		GameObject[] fx = new[] { "dust", "metal", "wood", "spark", "blood" }.Select(n => Engine.Asset(Obj(n + " effect"))).ToArray();
		rb.projectile = Bullet("PlayerBullet", "playerbullet", Obj("bullet").AddComponent<bulleffect2>(), fx).GetComponent<Rigidbody>();
		// Both bullets share fx and differ only by tag and effect script. The enemy one becomes
		// the bullet prefab of the shooting enemies below.
		Rigidbody enemyBullet = Bullet("EnemyBullet", "enemybull", Obj("bullet").AddComponent<bloodeffect>(), fx).GetComponent<Rigidbody>();
		rb.aTexture = new Texture("pistol crosshair");
		rb.aTexture1 = new Texture("barret crosshair");
		rb.aTexture2 = new Texture("shotgun crosshair");
		rb.aTexture3 = new Texture("M16A4 crosshair");
		rb.aTexture4 = new Texture("ScarL crosshair");
		rb.deserteagle = fire[0]; rb.machine2 = fire[1]; rb.shotgun = fire[2]; rb.scarl = fire[3]; rb.baret50 = fire[4];
		rb.machinegn = guns[1];
		rb.machinepos = Obj("muzzle", guns[1], 0, 0, 1);
		rb.machineflash = Engine.Asset(Obj("machine flash"));
		rb.pistol = new AudioClip("pistol"); rb.machine1 = new AudioClip("machine"); rb.shot = new AudioClip("shot");
		rb.scrl = new AudioClip("scarl"); rb.sniper = new AudioClip("sniper"); rb.barretload = new AudioClip("barret load");
		GameObject flash = Obj("muzzle flash", spwan);
		rb.muzzleflas = flash.AddComponent<Renderer>();
		rb.muzzleflas.enabled = false;
		rb.muzzlelight = Add<Light>("muzzle light", flash, false);

		// The on-screen controls and texts.
		GameObject hud = Panel("HUD", true);
		animCheck check = weapons.AddComponent<animCheck>();
		check.DesertEagle = fire[0]; check.M16A4 = fire[1]; check.Spas = fire[2]; check.ScarL = fire[3]; check.Barret = fire[4];
		// The fire button also calls animCheck.check, after RunBullet.runBullet.
		Button pausebt = Btn("Board.pause", hud), firebt = Btn("RunBullet.runBullet", hud, check.check);
		// Press and release on the fire button reach RunBullet's pointer handlers through pointer.
		pointer["RunBullet.runBullet"] = new UnityAction[] { rb.Onpointerdown, rb.Onpointerup };
		Button swap = Btn("SwapWeapon.SwapGun", hud), zoombtn = Btn("BTzoom.zoom", hud);
		Image healthbar = Add<Image>("Healthbar", hud);
		Add<RawImage>("Damage", hud, false);
		RawImage scope = Add<RawImage>("Scope", hud, false);
		BTzoom bz = zoombtn.gameObject.AddComponent<BTzoom>();
		bz.camera1 = camera1; bz.camera2 = camera2; bz.scope = scope; bz.gun3 = guns[4];
		SwapWeapon swapper = weapons.AddComponent<SwapWeapon>();
		swapper.DesertEagle = guns[0]; swapper.M16A4 = guns[1]; swapper.Spas = guns[2]; swapper.ScarL = guns[3]; swapper.Barret = guns[4];
		// SwapWeapon gets the zoom and swap buttons' RawImages, the same Graphics that Tap checks.
		swapper.zoombt = zoombtn.GetComponent<RawImage>();
		swapper.changegn = swap.GetComponent<RawImage>();
		swapper.camera1 = camera1; swapper.camera2 = camera2; swapper.scope = scope; swapper.gun3 = guns[4];

		// The panels that the mission's end, the offers and the pause show.
		GameObject timegiven = Panel("TimeOffer", false), healthcan = Panel("HealthOffer", false), complete = Panel("Complete", false);
		GameObject failed = Panel("Failed", false), paused = Panel("Pause", false);
		Btn("Board.givetimejustclick", timegiven); Btn("Board.showvideo", timegiven);
		Btn("Board.givehealthclick", healthcan); Btn("Board.showvideo1", healthcan);
		Btn("spawnEnemy.next", complete); Btn("spawnEnemy.restart2", complete); Btn("Board.menu", complete);
		Btn("spawnEnemy.restart1", failed); Btn("Board.restart", failed); Btn("playerhealth.Restart", failed);
		Btn("playerhealth.Menu", failed); Btn("playerhealth.rateUs", failed);
		Btn("Board.play", paused); Btn("spawnEnemy.restart", paused); Btn("Board.home", paused);

		Board board = Obj("Board").AddComponent<Board>();
		board.aso = board.gameObject.AddComponent<AudioSource>();
		board.aso.clip = new AudioClip("mission music");
		board.timer1 = Add<Text>("timer", hud);
		board.solider_txt = Add<Text>("kills", hud);
		board.infantry_txt = Add<Text>("time", hud);
		board.timegiven = timegiven.GetComponent<Canvas>();
		board.healthcan = healthcan.GetComponent<Canvas>();
		board.levelcomplet = complete.GetComponent<Canvas>();
		board.levelfailed = failed.GetComponent<Canvas>();
		board.pause1 = paused.GetComponent<Canvas>();
		board.map1 = Obj("map1"); board.map2 = Obj("map2"); board.map3 = Obj("map3");
		board.bz = bz; board.rb = rb;
		board.pausebt = pausebt; board.firebt = firebt; board.swap = swap; board.zoombtn = zoombtn;

		spawnEnemy spawner = Obj("Spawner").AddComponent<spawnEnemy>();
		spawner.lvltext = Add<Text>("leveltext", hud);
		// The spawner shares Board's panels rather than getting its own.
		spawner.levelcomplite = board.levelcomplet; spawner.levelfailed = board.levelfailed; spawner.pausecn = board.pause1;
		spawner.brd = board; spawner.mainplayer = player; spawner.rb = rb; spawner.bz = bz;
		spawner.indicator1 = Add<RawImage>("indicator1", hud, false);
		spawner.slidetostart = Add<RawImage>("slidetostart", hud, false);
		spawner.indicator2 = Add<RawImage>("indicator2", hud, false);
		spawner.slidetomove = Add<RawImage>("slidetomove", hud, false);
		spawner.gunchag = Add<RawImage>("gunchange", hud, false);

		playerhealth health = player.AddComponent<playerhealth>();
		health.helathbar = healthbar;
		health.levelfailed = board.levelfailed;
		rotateobject aim = player.AddComponent<rotateobject>();
		// rotateobject reads the same indicator2 and slidetomove images that the spawner holds.
		aim.maincamera = camera1; aim.indicator = spawner.indicator2; aim.aim = spawner.slidetomove;

		GameObject wall = Obj("Wall", null, 20, 2, 1.2f);
		wall.tag = "Obstacles";
		wall.AddComponent<Collider>().radius = 8;
		// A small object for each surface tag, up ahead, above the enemies' ground.
		for (int i = 0; i < Surfaces.Length; i++)
		{
			// i = 0..3 places dust at x 64.44, metal at 68.44, wood at 72.44 and stone at 76.44,
			// each at height 8 and z 20.
			GameObject target = Obj(Surfaces[i], null, 64.44f + 4 * i, 8, 20);
			target.tag = Surfaces[i];
			target.AddComponent<Collider>();
		}

		// The prefabs that spawnEnemy loads, and the patrols that fixspawn adds.
		GameObject t1 = Soldier("Terrorist_1");
		// Only Terrorist_1's aienemy gets a muzzle flash and light, both off at first.
		aienemy shooter = t1.AddComponent<aienemy>();
		shooter.bulletFab = enemyBullet;
		shooter.gunTip = Obj("gunTip", t1, 0, 0, 1).transform;
		shooter.bang = new AudioClip("bang");
		shooter.muzzleflas = shooter.gunTip.gameObject.AddComponent<Renderer>();
		shooter.muzzleflas.enabled = false;
		shooter.muzzlelight = shooter.gunTip.gameObject.AddComponent<Light>();
		shooter.muzzlelight.enabled = false;
		// Register turns the prefab into an asset, out of the scene, which Resources.Load then
		// returns by this name.
		Resources.Register("Terrorist_1", t1);

		GameObject t2 = Soldier("Terrorist_2");
		// Terrorist_2's AI3 sits on a child named soldier, not on the root, and aims at the
		// player's transform.
		AI3 ai3 = Obj("soldier", t2).AddComponent<AI3>();
		ai3.player = player.transform;
		ai3.bulletFab = enemyBullet;
		ai3.gunTip = Obj("gunTip", ai3.gameObject, 0, 0, 1).transform;
		ai3.bang = shooter.bang;
		Resources.Register("Terrorist_2", t2);

		GameObject walker = Soldier("Enemywalk");
		followFire follow = walker.AddComponent<followFire>();
		// Both player fields point at the same transform.
		follow.player = follow.player1 = player.transform;
		follow.bullet = enemyBullet.gameObject;
		follow.bulletpos = Obj("gunTip", walker, 0, 0, 1).transform;
		// Its body moves with it, so a Rigidbody lets it touch the player.
		walker.transform.GetChild(0).gameObject.AddComponent<Rigidbody>();
		Resources.Register("Enemywalk", walker);

		GameObject plan = Obj("plan");
		plan.tag = "Enemy";
		// plan is a single object rather than a Soldier: it has one collider and is tagged Enemy,
		// and its aiforenemy targets the player.
		plan.AddComponent<aiforenemy>().target = player;
		plan.AddComponent<Rigidbody>();
		plan.AddComponent<Collider>();
		EnemyGunScript gun = Obj("gun", plan, 0, 0, 1.5f).AddComponent<EnemyGunScript>();
		gun.bullet = Engine.Asset(Obj("gun shot"));
		gun.bulletSpawn = Obj("tip", gun.gameObject, 0, 0, 1).transform;
		gun.recoilChild = Obj("recoil", gun.gameObject).transform;
		gun.enemyBodyTransform = plan.transform;
		Resources.Register("plan", plan);

		// Patrol and Wanderer are assets but are not registered; fixspawn reaches them only
		// through Enemies.
		GameObject patrol = Engine.Asset(Obj("Patrol"));
		patrol.tag = "Enemy";
		patrol.AddComponent<enemymove>().Player = player.transform;
		GameObject wanderer = Engine.Asset(Obj("Wanderer"));
		wanderer.tag = "Enemy";
		wanderer.AddComponent<NavMeshAgent>();
		wanderai wander = wanderer.AddComponent<wanderai>();
		wander.wanderRadius = 10;
		wander.wanderTimer = 3;
		fixspawn patrols = Obj("Patrols", null, 45, -1.29f, 25).AddComponent<fixspawn>();
		patrols.Enemies = new[] { patrol, wanderer };
		patrols.DelayTime = 5;
		patrols.TotalEnemies = 2;
	}

	/// <summary>The scene, time, prefs and ads, then what each active object shows, where each
	/// enemy (a soldier by its head) and each tagged surface is from the aim, and what OnGUI
	/// drew.</summary>
	static void Show(string prefix)
	{
		// One line gives the scene, time scale and ads on show, and one the prefs, sorted by key
		// since PlayerPrefs keeps them in a SortedDictionary.
		Console.WriteLine("scene " + SceneManager.GetActiveScene().name + ", timeScale " + Time.timeScale + ", ads on show: " + string.Join(", ", AdClient.Showing));
		Console.WriteLine("prefs " + string.Join(" ", PlayerPrefs.All.Select(kv => kv.Key + "=" + kv.Value)));
		foreach (GameObject go in Engine.Live())
			if (go.activeInHierarchy && go.name.StartsWith(prefix))
				Console.WriteLine(go.name + ":" + string.Concat(go.GetComponents<Component>().Select(Describe)));
		// Main Camera exists only in the mission scene; elsewhere aim is null and no targets
		// print.
		GameObject aim = GameObject.Find("Main Camera");
		// The heads' parents are the soldier roots, so this set holds every live soldier.
		HashSet<Transform> soldiers = new HashSet<Transform>(Engine.Live().Where(g => g.GetComponent<headshot>() != null).Select(g => g.transform.parent));
		foreach (GameObject go in Engine.Live())
		{
			bool head = go.GetComponent<headshot>() != null;
			string name = head ? go.transform.parent.name : go.name;
			// A head reports its soldier, by the root's name, while its collider is enabled. Any
			// other Enemy-tagged object reports only if it is neither a soldier root nor a direct
			// child of one, such as body or gunTip, so each soldier shows once. Surfaces come
			// last.
			string target = head ? (go.GetComponent<Collider>().enabled ? "enemy " + name + ": head" : null)
				: go.tag == "Enemy" && !soldiers.Contains(go.transform) && !soldiers.Contains(go.transform.parent) ? "enemy " + name + ":"
				: Surfaces.Contains(go.tag) ? "surface " + name + ":"
				: null;
			// The prefix may match the label, e.g. show enemy, or the name alone, e.g. show
			// Terrorist.
			if (aim && go.activeInHierarchy && target != null && (target.StartsWith(prefix) || name.StartsWith(prefix)))
			{
				// Turning the offset by the camera's inverse rotation puts it in the camera's
				// frame: x right, y up, z ahead. E.g. (0, 0, 10) prints 10.0 at 0.0 deg right, 0.0
				// deg up, and (10, 0, 10) prints 14.1 at 45.0 deg right.
				Vector3 d = Quaternion.Inverse(aim.transform.rotation) * (go.transform.position - aim.transform.position);
				Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} at {1:0.0}, {2:0.0} deg right, {3:0.0} deg up", target,
					d.magnitude, Math.Atan2(d.x, d.z) * Mathf.Rad2Deg, Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * Mathf.Rad2Deg));
			}
		}
		// Frame clears this list just before OnGUI, so it holds what the last frame drew.
		foreach (string drawn in GUI.drawn)
			Console.WriteLine("drawn: " + drawn);
	}

	static string Describe(Component c)
	{
		// The first matching case wins, so the built-in and UI types come before the MonoBehaviour
		// case, which would otherwise take any of them that derive from it.
		switch (c)
		{
			case Text t: return " text \"" + t.text + "\"";
			case Image i: return " fill " + i.fillAmount.ToString("0.##", CultureInfo.InvariantCulture) + (i.enabled ? "" : " hidden");
			// A hidden RawImage, or an Animation or AudioSource that is not playing, adds nothing
			// to the line.
			case RawImage r: return r.enabled ? " image" : "";
			case Button b: return b.enabled && b.interactable ? " button" : " button (locked)";
			case Camera cam: return " fov " + cam.fieldOfView;
			case Renderer r: return " renderer " + (r.enabled ? "on" : "off");
			case Light l: return " light " + (l.enabled ? "on" : "off");
			case RectTransform p: return " pivot " + p.pivot;
			case Animation a: return a.isPlaying ? " playing " + a.playing : "";
			case AudioSource s: return s.isPlaying ? " sound " + s.clip + " at volume " + s.volume : "";
			// A script shows its type name and its own public int, float and bool fields, static
			// ones included; inherited fields and fields of other types are left out.
			case MonoBehaviour m: return " " + m.GetType().Name + (m.enabled ? "" : " (disabled)") + string.Concat(m.GetType()
				.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly)
				.Where(f => f.FieldType == typeof(int) || f.FieldType == typeof(float) || f.FieldType == typeof(bool))
				.Select(f => " " + f.Name + "=" + Convert.ToString(f.GetValue(m), CultureInfo.InvariantCulture)));
			default: return "";
		}
	}
}
