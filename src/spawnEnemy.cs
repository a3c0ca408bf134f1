/*
 * Spawns the enemy set for the level saved under the PlayerPrefs key "level", and resets the scene
 * when a level is replayed or moved past. Start shows the level number, turns on the hint images
 * on level 1, and sends levels 1 to 20 to eight spawn methods. Each spawns Resources prefabs at
 * random ground points plus one "plan" at a fixed point. The panel buttons share one reset order:
 * place mainplayer at its start pose, rerun Start, rerun the Start of brd, rb and bz, then hide
 * the shown panel.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

/// <summary>
/// Keeps no level of its own: every reset reaches the spawn code through Start, which reads "level"
/// from PlayerPrefs again, so that key must hold the wanted level before Start runs.
/// </summary>
public class spawnEnemy : MonoBehaviour {

	/// <summary>
	/// Set in Start to the saved level number, so after next it shows the new level.
	/// </summary>
	public Text lvltext;
	/// <summary>
	/// Hidden by next and by restart2 once the scene has been reset.
	/// </summary>
	public Canvas levelcomplite;
	/// <summary>
	/// Its Start is rerun after this class's Start in every reset, so it runs once the new enemies
	/// exist.
	/// </summary>
	public Board brd;
	/// <summary>
	/// Moved to (70.44, 1.18, 4.08) with zero rotation at the start of every reset, before any
	/// Start is rerun.
	/// </summary>
	public GameObject mainplayer;
	/// <summary>
	/// Its Start is rerun after brd's in every reset.
	/// </summary>
	public RunBullet rb;
	/// <summary>
	/// Its Start is rerun last in every reset, just before the shown panel is hidden.
	/// </summary>
	public BTzoom bz;
	/// <summary>
	/// Hidden only by restart1.
	/// </summary>
	public Canvas levelfailed;
	/// <summary>
	/// Hidden only by restart, the one reset that runs from the pause panel.
	/// </summary>
	public Canvas pausecn;
	/// <summary>
	/// The five hint images from here to gunchag are only ever enabled by this class, and only when
	/// the saved level is 1.
	/// </summary>
	public RawImage indicator1;
	public RawImage slidetostart;
	public RawImage indicator2;
	public RawImage slidetomove;
	public RawImage gunchag;


	// Use this for initialization
	void Start () {
		// Only level 1 turns the hints on. For any other level this block is skipped, so the
		// images keep whatever enabled state they already had.
		if (PlayerPrefs.GetInt("level")==1) {
			indicator1.enabled = true;
			slidetostart.enabled = true;
			indicator2.enabled = true;
			slidetomove.enabled = true;
			gunchag.enabled = true;
		}

		// Concatenating with string.Empty turns the int into text. A missing "level" key reads as
		// 0, so the label then shows 0.
		lvltext.text = string.Empty+PlayerPrefs.GetInt ("level");
		// Levels share spawn methods in pairs, and 16 to 20 all share one. For example, level 7
		// runs level6: 7 Terrorist_1, 6 Terrorist_2 and one plan, 14 objects in all. Any level
		// outside 1 to 20, including 0, matches no case, so nothing spawns but the label still
		// updates.
		switch(PlayerPrefs.GetInt("level"))
		{
		// Level 1 is the only level that gets its own method and the only one that spawns
		// Enemywalk together with the fewest Terrorist_1.
		case 1:level1();
			break;
		// Levels 2 and 3 both run level2.
		case 2:level2();
			break;
		case 3:level2();
			break;
		// Levels 4 and 5 both run level4.
		case 4:level4();
			break;
		case 5:level4();
			break;
		// From level 6 onward, every set mixes Terrorist_1 and Terrorist_2.
		case 6:level6();
			break;
		case 7:level6();
			break;
		case 8:level8();
			break;
		case 9:level8();
			break;
		case 10:level10();
			break;
		case 11:level10();
			break;
		case 12:level12();
			break;
		case 13:level12();
			break;
		case 14:level14();
			break;
		case 15:level14();
			break;
		// Levels 16 to 20 all run level16, so the count stops rising after level 16.
		case 16:level16();
			break;
		case 17:level16();
			break;
		case 18:level16();
			break;
		case 19:level16();
			break;
		case 20:level16();
			break;
		}
	}
	/// <summary>
	/// Spawns 5 Terrorist_1, 5 Enemywalk and one plan, 11 objects. Each prefab name must match an
	/// asset under a Resources folder; otherwise Resources.Load returns null and Instantiate
	/// throws.
	/// </summary>
	public void level1(){
		// Each pass picks its own random point, so two enemies can land on or near the same spot.
		// Nothing here keeps them apart.
		for (int rnd = 0; rnd < 5; rnd++) {
			// x is drawn from the span between 86.41 and 56.52 and z from the span between 6.65
			// and -8.87. y is fixed at -1.29, so every enemy starts at the same height. All spawn
			// methods use this same area.
			Vector3 spawn = new Vector3 (UnityEngine.Random.Range(86.41f,56.52f),-1.29f,UnityEngine.Random.Range(6.65f,-8.87f));
			// Quaternion.identity gives every spawned enemy the same facing, with no rotation.
			Instantiate (Resources.Load ("Terrorist_1"), spawn,Quaternion.identity);
		}
		for (int rnd1 = 0; rnd1 < 5; rnd1++) {
			Vector3 spawn1 = new Vector3 (UnityEngine.Random.Range(86.41f,56.52f),-1.29f,UnityEngine.Random.Range(6.65f,-8.87f));
			Instantiate (Resources.Load ("Enemywalk"), spawn1,Quaternion.identity);
		}
		// This loop runs exactly once, so each level gets a single plan at the fixed point (-2, 2,
		// 1.2) rather than a random one.
		for (int p = 0; p < 1; p++) {
			Vector3 spawnp = new Vector3 (-2f,2f,1.2f);
			Instantiate (Resources.Load ("plan"), spawnp,Quaternion.identity);
		}
	}
	/// <summary>
	/// Levels 2 and 3: one Terrorist_1 more than level 1 (6), still 5 Enemywalk, plus the plan, 12
	/// objects.
	/// </summary>
	public void level2(){
		for (int rnd = 0; rnd < 6; rnd++) {
			Vector3 spawn = new Vector3 (UnityEngine.Random.Range(86.41f,56.52f),-1.29f,UnityEngine.Random.Range(6.65f,-8.87f));
			Instantiate (Resources.Load ("Terrorist_1"), spawn,Quaternion.identity);
		}
		for (int rnd1 = 0; rnd1 < 5; rnd1++) {
			Vector3 spawn1 = new Vector3 (UnityEngine.Random.Range(86.41f,56.52f),-1.29f,UnityEngine.Random.Range(6.65f,-8.87f));
			Instantiate (Resources.Load ("Enemywalk"), spawn1,Quaternion.identity);
		}
		for (int p = 0; p < 1; p++) {
			Vector3 spawnp = new Vector3 (-2f,2f,1.2f);
			Instantiate (Resources.Load ("plan"), spawnp,Quaternion.identity);
		}
	}
	/// <summary>
	/// Levels 4 and 5: both loops load Terrorist_2, so the set is 12 Terrorist_2 and the plan, with
	/// no Terrorist_1 or Enemywalk.
	/// </summary>
	public void level4(){
		for (int rnd = 0; rnd < 6; rnd++) {
			Vector3 spawn = new Vector3 (UnityEngine.Random.Range(86.41f,56.52f),-1.29f,UnityEngine.Random.Range(6.65f,-8.87f));
			Instantiate (Resources.Load ("Terrorist_2"), spawn,Quaternion.identity);
		}
		for (int rnd1 = 0; rnd1 < 6; rnd1++) {
			Vector3 spawn1 = new Vector3 (UnityEngine.Random.Range(86.41f,56.52f),-1.29f,UnityEngine.Random.Range(6.65f,-8.87f));
			Instantiate (Resources.Load ("Terrorist_2"), spawn1,Quaternion.identity);
		}
		for (int p = 0; p < 1; p++) {
			Vector3 spawnp = new Vector3 (-2f,2f,1.2f);
			Instantiate (Resources.Load ("plan"), spawnp,Quaternion.identity);
		}
	}

	/// <summary>
	/// Levels 6 and 7: 7 Terrorist_1 and 6 Terrorist_2 plus the plan.
	/// </summary>
	public void level6(){
		for (int rnd = 0; rnd < 7; rnd++) {
			Vector3 spawn = new Vector3 (UnityEngine.Random.Range(86.41f,56.52f),-1.29f,UnityEngine.Random.Range(6.65f,-8.87f));
			Instantiate (Resources.Load ("Terrorist_1"), spawn,Quaternion.identity);
		}
		for (int rnd1 = 0; rnd1 < 6; rnd1++) {
			Vector3 spawn1 = new Vector3 (UnityEngine.Random.Range(86.41f,56.52f),-1.29f,UnityEngine.Random.Range(6.65f,-8.87f));
			Instantiate (Resources.Load ("Terrorist_2"), spawn1,Quaternion.identity);
		}
		for (int p = 0; p < 1; p++) {
			Vector3 spawnp = new Vector3 (-2f,2f,1.2f);
			Instantiate (Resources.Load ("plan"), spawnp,Quaternion.identity);
		}
	}
	/// <summary>
	/// Levels 8 and 9: 7 of each terrorist prefab plus the plan, 15 objects.
	/// </summary>
	public void level8(){
		for (int rnd = 0; rnd < 7; rnd++) {
			Vector3 spawn = new Vector3 (UnityEngine.Random.Range(86.41f,56.52f),-1.29f,UnityEngine.Random.Range(6.65f,-8.87f));
			Instantiate (Resources.Load ("Terrorist_1"), spawn,Quaternion.identity);
		}
		for (int rnd1 = 0; rnd1 < 7; rnd1++) {
			Vector3 spawn1 = new Vector3 (UnityEngine.Random.Range(86.41f,56.52f),-1.29f,UnityEngine.Random.Range(6.65f,-8.87f));
			Instantiate (Resources.Load ("Terrorist_2"), spawn1,Quaternion.identity);
		}
		for (int p = 0; p < 1; p++) {
			Vector3 spawnp = new Vector3 (-2f,2f,1.2f);
			Instantiate (Resources.Load ("plan"), spawnp,Quaternion.identity);
		}
	}
	/// <summary>
	/// Levels 10 and 11: 8 Terrorist_1 and 7 Terrorist_2 plus the plan.
	/// </summary>
	public void level10(){
		for (int rnd = 0; rnd < 8; rnd++) {
			Vector3 spawn = new Vector3 (UnityEngine.Random.Range(86.41f,56.52f),-1.29f,UnityEngine.Random.Range(6.65f,-8.87f));
			Instantiate (Resources.Load ("Terrorist_1"), spawn,Quaternion.identity);
		}
		for (int rnd1 = 0; rnd1 < 7; rnd1++) {
			Vector3 spawn1 = new Vector3 (UnityEngine.Random.Range(86.41f,56.52f),-1.29f,UnityEngine.Random.Range(6.65f,-8.87f));
			Instantiate (Resources.Load ("Terrorist_2"), spawn1,Quaternion.identity);
		}
		for (int p = 0; p < 1; p++) {
			Vector3 spawnp = new Vector3 (-2f,2f,1.2f);
			Instantiate (Resources.Load ("plan"), spawnp,Quaternion.identity);
		}
	}
	/// <summary>
	/// Levels 12 and 13: 8 of each terrorist prefab plus the plan, 17 objects.
	/// </summary>
	public void level12(){
		for (int rnd = 0; rnd < 8; rnd++) {
			Vector3 spawn = new Vector3 (UnityEngine.Random.Range(86.41f,56.52f),-1.29f,UnityEngine.Random.Range(6.65f,-8.87f));
			Instantiate (Resources.Load ("Terrorist_1"), spawn,Quaternion.identity);
		}
		for (int rnd1 = 0; rnd1 < 8; rnd1++) {
			Vector3 spawn1 = new Vector3 (UnityEngine.Random.Range(86.41f,56.52f),-1.29f,UnityEngine.Random.Range(6.65f,-8.87f));
			Instantiate (Resources.Load ("Terrorist_2"), spawn1,Quaternion.identity);
		}
		for (int p = 0; p < 1; p++) {
			Vector3 spawnp = new Vector3 (-2f,2f,1.2f);
			Instantiate (Resources.Load ("plan"), spawnp,Quaternion.identity);
		}
	}
	/// <summary>
	/// Levels 14 and 15: 9 Terrorist_1 and 8 Terrorist_2 plus the plan.
	/// </summary>
	public void level14(){
		for (int rnd = 0; rnd < 9; rnd++) {
			Vector3 spawn = new Vector3 (UnityEngine.Random.Range(86.41f,56.52f),-1.29f,UnityEngine.Random.Range(6.65f,-8.87f));
			Instantiate (Resources.Load ("Terrorist_1"), spawn,Quaternion.identity);
		}
		// This loop and the plan loop below both name their counter and point p and spawnp. Each
		// for statement scopes its own variables, so the two do not clash.
		for (int p = 0; p < 8; p++) {
			Vector3 spawnp = new Vector3 (UnityEngine.Random.Range(86.41f,56.52f),-1.29f,UnityEngine.Random.Range(6.65f,-8.87f));
			Instantiate (Resources.Load ("Terrorist_2"), spawnp,Quaternion.identity);
		}
		for (int p = 0; p < 1; p++) {
			Vector3 spawnp = new Vector3 (-2f,2f,1.2f);
			Instantiate (Resources.Load ("plan"), spawnp,Quaternion.identity);
		}
	}
	/// <summary>
	/// Levels 16 to 20: 9 of each terrorist prefab plus the plan, 19 objects, the largest set any
	/// level spawns.
	/// </summary>
	public void level16(){
		for (int rnd = 0; rnd < 9; rnd++) {
			Vector3 spawn = new Vector3 (UnityEngine.Random.Range(86.41f,56.52f),-1.29f,UnityEngine.Random.Range(6.65f,-8.87f));
			Instantiate (Resources.Load ("Terrorist_1"), spawn,Quaternion.identity);
		}
		for (int rnd1 = 0; rnd1 < 9; rnd1++) {
			Vector3 spawn1 = new Vector3 (UnityEngine.Random.Range(86.41f,56.52f),-1.29f,UnityEngine.Random.Range(6.65f,-8.87f));
			Instantiate (Resources.Load ("Terrorist_2"), spawn1,Quaternion.identity);
		}
		for (int p = 0; p < 1; p++) {
			Vector3 spawnp = new Vector3 (-2f,2f,1.2f);
			Instantiate (Resources.Load ("plan"), spawnp,Quaternion.identity);
		}
	}
	/// <summary>
	/// Moves on from the complete panel. Only the block whose "map" value matches can act, and each
	/// case does the same steps with the level set one above the level just completed.
	/// </summary>
	public void next(){
		// The next level comes from "level", the level just completed, not from the saved count,
		// which stays at the highest level finished when an earlier one is replayed: level 4 sets
		// level 5. A level of 0 or of 20 and above, or a map other than 1 to 3, matches no case, so
		// nothing moves on and the complete panel stays shown.
		if (PlayerPrefs.GetInt("map")==1) {
		// "level" is read once here for the switch, so the SetInt inside a case cannot make a
		// second case run in the same call.
		switch (PlayerPrefs.GetInt("level"))
		{
		// Worked case: with "level" at 1, "level" becomes 2, and the rerun Start reads 2, shows
		// "2" and runs level2.
		case 1:
			// This must come before Start below, because Start reads "level" again to pick the
			// spawn set and the label text.
			PlayerPrefs.SetInt ("level", 2);
			// Writes the new level to storage at once, so it survives even if the game closes
			// before the next automatic save.
			PlayerPrefs.Save ();
			// Same start pose that every restart uses, set before Start so the reset begins from a
			// known player position.
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			// Reruns this class's Start by a direct call. It spawns the new level's set on top of
			// whatever objects are still in the scene.
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			// Hiding the complete panel comes last, after every Start has run.
			levelcomplite.active = false;
			break;
		case 2:
			PlayerPrefs.SetInt ("level", 3);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 3:
			PlayerPrefs.SetInt ("level", 4);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 4:
			PlayerPrefs.SetInt ("level", 5);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 5:
			PlayerPrefs.SetInt ("level", 6);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 6:
			PlayerPrefs.SetInt ("level", 7);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 7:
			PlayerPrefs.SetInt ("level", 8);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 8:
			PlayerPrefs.SetInt ("level", 9);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 9:
			PlayerPrefs.SetInt ("level", 10);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 10:
			PlayerPrefs.SetInt ("level", 11);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 11:
			PlayerPrefs.SetInt ("level", 12);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 12:
			PlayerPrefs.SetInt ("level", 13);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 13:
			PlayerPrefs.SetInt ("level", 14);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 14:
			PlayerPrefs.SetInt ("level", 15);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 15:
			PlayerPrefs.SetInt ("level", 16);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 16:
			PlayerPrefs.SetInt ("level", 17);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 17:
			PlayerPrefs.SetInt ("level", 18);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 18:
			PlayerPrefs.SetInt ("level", 19);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 19:
			PlayerPrefs.SetInt ("level", 20);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			// Level 19 is the last case, so the highest level next can write is 20.
			break;
		}
		}
		// Same steps as the map 1 block.
		if (PlayerPrefs.GetInt("map") == 2) {
			// This block and the map 3 block below compare the same "level" read. Since only one
			// map value can match, at most one block acts per call.
			switch (PlayerPrefs.GetInt("level"))
		{
		case 1:
			PlayerPrefs.SetInt ("level", 2);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 2:
			PlayerPrefs.SetInt ("level", 3);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 3:
			PlayerPrefs.SetInt ("level", 4);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 4:
			PlayerPrefs.SetInt ("level", 5);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 5:
			PlayerPrefs.SetInt ("level", 6);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 6:
			PlayerPrefs.SetInt ("level", 7);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 7:
			PlayerPrefs.SetInt ("level", 8);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 8:
			PlayerPrefs.SetInt ("level", 9);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 9:
			PlayerPrefs.SetInt ("level", 10);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 10:
			PlayerPrefs.SetInt ("level", 11);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 11:
			PlayerPrefs.SetInt ("level", 12);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 12:
			PlayerPrefs.SetInt ("level", 13);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 13:
			PlayerPrefs.SetInt ("level", 14);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 14:
			PlayerPrefs.SetInt ("level", 15);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 15:
			PlayerPrefs.SetInt ("level", 16);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 16:
			PlayerPrefs.SetInt ("level", 17);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 17:
			PlayerPrefs.SetInt ("level", 18);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 18:
			PlayerPrefs.SetInt ("level", 19);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 19:
			PlayerPrefs.SetInt ("level", 20);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		}
		}
		// Same steps as the map 1 block.
		if (PlayerPrefs.GetInt("map")==3) {
		switch (PlayerPrefs.GetInt("level"))
		{
		case 1:
			PlayerPrefs.SetInt ("level", 2);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 2:
			PlayerPrefs.SetInt ("level", 3);
			PlayerPrefs.Save ();
			// The F and f suffixes mean the same float type, so this case places the player at the
			// same point as every other case.
			mainplayer.transform.position = (new Vector3(70.44F, 1.18F, 4.08F));
			mainplayer.transform.rotation = Quaternion.Euler (0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 3:
			PlayerPrefs.SetInt ("level", 4);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 4:
			PlayerPrefs.SetInt ("level", 5);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 5:
			PlayerPrefs.SetInt ("level", 6);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 6:
			PlayerPrefs.SetInt ("level", 7);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 7:
			PlayerPrefs.SetInt ("level", 8);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 8:
			PlayerPrefs.SetInt ("level", 9);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 9:
			PlayerPrefs.SetInt ("level", 10);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 10:
			PlayerPrefs.SetInt ("level", 11);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 11:
			PlayerPrefs.SetInt ("level", 12);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 12:
			PlayerPrefs.SetInt ("level", 13);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 13:
			PlayerPrefs.SetInt ("level", 14);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 14:
			PlayerPrefs.SetInt ("level", 15);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 15:
			PlayerPrefs.SetInt ("level", 16);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 16:
			PlayerPrefs.SetInt ("level", 17);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 17:
			PlayerPrefs.SetInt ("level", 18);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 18:
			PlayerPrefs.SetInt ("level", 19);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			break;
		case 19:
			PlayerPrefs.SetInt ("level", 20);
			PlayerPrefs.Save ();
			mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
			mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
			Start ();
			brd.Start ();
			rb.Start ();
			bz.Start();
			levelcomplite.active = false;
			// Each case ends in break, so only one case runs per call.
			break;
			}
		}
	}
	/// <summary>
	/// Pause panel restart: replays the current level without changing "level", so the rerun Start
	/// spawns the same set again.
	/// </summary>
	public void restart(){
		// The array is taken before Start spawns anything, so only enemies already in the scene
		// are destroyed, never the new ones. FindGameObjectsWithTag returns only active objects.
		GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
		foreach (GameObject current in allEnemies) {
			// Destroy takes effect at the end of the frame, so the old enemies still exist while
			// Start spawns the new set in this same call.
			Destroy (current.gameObject);
		}
		// Sets time back to normal speed before the scene is reset, which undoes a time scale of 0
		// if one was set.
		Time.timeScale = 1f;
		// Hides the pause panel, the one panel this restart runs from.
		pausecn.active = false;
		// Resets the player to the same start pose used by next and the other restarts.
		mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
		mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
		// "level" is unchanged here, so for example level 14 reruns level14 and spawns 9
		// Terrorist_1, 8 Terrorist_2 and the plan again.
		Start ();
		// Same order as every reset: this class's Start first, then brd, rb and bz.
		brd.Start ();
		rb.Start ();
		bz.Start();
	}
	/// <summary>
	/// Replays the current level from the failed panel. As in restart, the enemies still in the
	/// scene are cleared before the new set spawns.
	/// </summary>
	public void restart1(){
		// Same clearing as restart: the list is taken before the new enemies spawn, so they are
		// kept.
		GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
		foreach (GameObject current in allEnemies) {
			Destroy (current.gameObject);
		}
		Time.timeScale = 1f;
		// Only the failed panel is hidden here. The pause and complete panels are left as they
		// are.
		levelfailed.active = false;
		mainplayer.transform.position = (new Vector3(70.44f, 1.18f, 4.08f));
		mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
		// The level is replayed as saved, with the same spawn counts, but the random points are
		// drawn again.
		Start ();
		brd.Start ();
		rb.Start ();
		bz.Start();
	}
	/// <summary>
	/// Complete panel replay: unlike next, it leaves "level" unchanged, so the level just finished
	/// is spawned again.
	/// </summary>
	public void restart2(){
		// Enemies still tagged "Enemy" are cleared first, as in the other restarts.
		GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
		foreach (GameObject current in allEnemies) {
			Destroy (current.gameObject);
		}
		// Time scale is set to 1 here, as in the other restarts.
		Time.timeScale = 1f;
		// Hides the complete panel before the reset below runs, the reverse of next, which hides
		// it last.
		levelcomplite.active = false;
		// Uses the same point as the other resets, written with the F suffix.
		mainplayer.transform.position = (new Vector3(70.44F, 1.18F, 4.08F));
		mainplayer.transform.rotation = Quaternion.Euler(0, 0, 0);
		// Reruns the spawn for the unchanged "level", followed by the Start of brd, rb and bz.
		Start ();
		brd.Start ();
		rb.Start ();
		bz.Start();
	}
}
