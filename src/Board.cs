/*
 * Runs one mission of a shooting level. It turns on the map chosen in PlayerPrefs, counts down a
 * mission clock, watches a health bar and the static kill counter, and freezes the game with
 * Time.timeScale = 0 when the mission is won or lost. Awake sets up audio and the map, Start
 * resets every per-mission value, and Update does all the checking each frame, since Update keeps
 * running while timeScale is 0. A first time-out or first low-health event opens a refill panel,
 * and the refill handlers allow one refill of each kind per mission through the timeplus and
 * healthplus prefs. A win is a kill count above a per-level threshold, after which the highest
 * finished level is saved for each map; the remaining public methods handle pause, scene changes
 * and calls on the object named Ads.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Board : MonoBehaviour
{
	/// <summary>
	/// Kills in the current mission, which Update compares against the level's threshold every
	/// frame. Being static, it is shared by every Board and keeps its value across scene loads,
	/// which is why Start sets it back to 0.
	/// </summary>
	public static int killenem = 0;
	/// <summary>
	/// Shows remaintime as whole seconds while the clock is above zero. Its last write shows 0, and
	/// after that it is no longer updated.
	/// </summary>
	public Text timer1;

	/// <summary>
	/// Panel shown, with the game frozen, the first time the clock runs out in a mission.
	/// givetimejustclick and videofinish hide it again.
	/// </summary>
	public Canvas timegiven;
	/// <summary>
	/// Panel shown, with the game frozen, the first time the health bar's fill falls to 0.1 or
	/// less. givehealthclick and videofinish1 hide it again.
	/// </summary>
	public Canvas healthcan;
	/// <summary>
	/// Shown by every win branch in Update. Nothing in this class hides it again, so it stays
	/// visible for the rest of the scene.
	/// </summary>
	public Canvas levelcomplet;

	public static bool tim1;
	public static bool health1;

	public Text solider_txt;
	public Text infantry_txt;
	/// <summary>
	/// Shown on the final failure and hidden by Start. Update also reads its active state as the
	/// sign that a failure has already been handled.
	/// </summary>
	public Canvas levelfailed;
	/// <summary>
	/// When the map pref is 1, 2 or 3, Awake activates the matching one of these three objects and
	/// deactivates the other two. Any other value leaves all three as the scene has them.
	/// </summary>
	public GameObject map1;
	public GameObject map2;
	public GameObject map3;
	/// <summary>
	/// Pause panel, shown by pause and hidden by play.
	/// </summary>
	public Canvas pause1;

	/// <summary>
	/// Mission clock in seconds of scaled time, starting at 500. Update counts it down, and the
	/// time-out checks compare its truncated int value, so a remainder such as 0.7 already counts
	/// as 0.
	/// </summary>
	private float remaintime = 500;
	private float givetime = 100;
	/// <summary>
	/// minutes, seconds and miliseconds form a second countdown that starts at 5:00. Update
	/// advances it alongside remaintime.
	/// </summary>
	private float minutes = 5;
	/// <summary>
	/// Played in Awake only when both the sound and music prefs are 0.
	/// </summary>
	public AudioSource aso;
	private float seconds = 0, miliseconds = 0;
	/// <summary>
	/// Its Start method is called directly only from the map 1, level 1 win branch.
	/// </summary>
	public BTzoom bz;
	public static AsyncOperation async;
	/// <summary>
	/// Start makes these four buttons interactable again. Every win branch and the health failure
	/// make them non-interactable.
	/// </summary>
	public Button pausebt,firebt,swap,zoombtn;
	/// <summary>
	/// The RunBullet on this object is enabled by Start and disabled by a win or a health failure.
	/// pause and play toggle the RunBullet on the object named Spwan instead.
	/// </summary>
	public RunBullet rb;
	/// <summary>
	/// Runs before Start. It calls DisplayAds1, then applies the sound and music prefs and turns on
	/// the chosen map. A missing pref reads as 0, so with no saved settings audio is unpaused, aso
	/// plays and no map object is changed.
	/// </summary>
	void Awake()
	{
		DisplayAds1 ();
		// A sound pref of 1 pauses the global AudioListener, which silences all audio in the
		// scene. A value of 0, or no saved key, unpauses it.
		if (PlayerPrefs.GetInt ("sound") == 1) {
		
			AudioListener.pause=true;
		} else {
		
			AudioListener.pause=false;
		}

		// aso plays only when both prefs are 0 and stops when either one is 1. A mix in which
		// neither is 1 but they are not both 0 (for example sound 2 and music 0) leaves aso as the
		// scene set it.
		if (PlayerPrefs.GetInt ("sound") == 0 && PlayerPrefs.GetInt ("music") == 0) {
			aso.Play ();

		} else if (PlayerPrefs.GetInt ("sound") == 1 || PlayerPrefs.GetInt ("music") == 1) {
			aso.Stop ();
		}

		// Each map block sets all three objects, so only the chosen map is left active whatever
		// the scene started with.
		if (PlayerPrefs.GetInt ("map") == 1) {

			map1.active=true;
			map2.active=false;
			map3.active=false;
		}
		if (PlayerPrefs.GetInt ("map") == 2) {
			map1.active=false;
			map2.active=true;
			map3.active=false;
		}
		if (PlayerPrefs.GetInt ("map") == 3) {
			map1.active=false;
			map2.active=false;
			map3.active=true;
		}

	}

	/// <summary>
	/// Resets every per-mission value so the mission starts fresh. Both refills become available
	/// again, time runs at normal speed, the controls and the RunBullet component are switched back
	/// on, the failed panel is hidden, and the counters return to their start values.
	/// </summary>
	public void Start()
	{
		// Both flags go back to 0 here, which gives each mission one time refill and one health
		// refill. The refill handlers set them to 1, and Update reads them to choose between the
		// refill panels and failure.
		PlayerPrefs.SetInt ("timeplus",0);
		PlayerPrefs.SetInt ("healthplus",0);
		// Time.timeScale is global and keeps its value across scene loads. A win, failure or pause
		// leaves it at 0, so without this line the new mission would start frozen.
		Time.timeScale=1;
		pausebt.GetComponent<Button>().interactable=true;
		firebt.GetComponent<Button>().interactable=true;
		swap.GetComponent<Button>().interactable=true;
		zoombtn.GetComponent<Button>().interactable=true;
		rb.GetComponent<RunBullet> ().enabled=true;
		levelfailed.active=false;
		// Because killenem is static it survives a scene reload. Without this reset, for example,
		// a finished level 1 leaves it at 6 or more, and replaying level 1 would be won on the
		// first frame.
		killenem = 0;
		// These match the field initializers. Setting them again keeps the clocks correct when
		// Start runs a second time on the same object.
		remaintime = 500;
		minutes = 5;
		seconds = 0;
		miliseconds = 0;
		// GameObject.Find matches only active objects by name. If no active Healthbar exists, the
		// bar is left alone here and the health checks in Update are skipped as well.
		GameObject go = GameObject.Find("Healthbar");
		if(go) {
			go.GetComponent<Image>().fillAmount = 1f;}
	}
	/// <summary>
	/// Runs every frame, even when timeScale is 0, and then Time.deltaTime is 0. Its order is:
	/// advance the two clocks, handle Escape, refresh the labels, check for a time-out, check
	/// health, then check for a win on the current map and level.
	/// </summary>
	void Update()
	{
		// miliseconds falls by 100 per second of scaled time. Each time it reaches 0, seconds
		// drops by one and miliseconds refills to 100. Trace from 5:00: on the first frame
		// miliseconds and seconds are both 0, so minutes becomes 4, seconds 59 and miliseconds
		// 100. About a second later seconds becomes 58. When timeScale is 0 the count holds still.
		if (miliseconds <= 0)
		{
			if (seconds <= 0)
			{
				minutes--;
				seconds = 59;
			}
			else
				if (seconds >= 0)
			{
				seconds--;
			}
			miliseconds = 100;
		}
		miliseconds -= Time.deltaTime * 100;

		// Input is read whatever timeScale is, so Escape loads the levelselect scene even from a
		// frozen win, failure or pause screen. timeScale is not changed here.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel("levelselect");
		}

		// Both labels are written every frame. solider_txt shows the kill count, and infantry_txt
		// shows the clock truncated to whole seconds, so 42.9 shows as 42.
		solider_txt.text = ""+killenem;
		infantry_txt.text = ""+(int)remaintime;

		// The clock counts down only while its whole-second value is above 0. Example: at 1.01
		// with a 0.02 frame it drops to 0.99 and the label shows 0. On the next frame the test
		// fails, so remaintime stays just under 1 instead of going negative.
		if ((int)remaintime > 0) {
			remaintime-=Time.deltaTime;
			timer1.text = ""+(int)remaintime;
		}

		// First time-out of the mission: freeze the game and open the refill panel. Because
		// remaintime stays under 1, this repeats on every frozen frame, re-setting the same
		// values, until a refill handler raises the clock and sets timeplus to 1.
		if (PlayerPrefs.GetInt("timeplus")==0 && (int)remaintime <= 0) {
			Time.timeScale=0;
			timegiven.active=true;


		}
		// The refill has already been used this mission, so a second time-out fails the mission.
		// It runs once: the failed panel it shows keeps it from running again until a restart, so
		// Displayvideo is called once. Unlike the health failure below, it leaves the controls and
		// enemies as they are.
		if (PlayerPrefs.GetInt("timeplus")==1 && (int)remaintime <= 0 && !levelfailed.active) {
			Displayvideo();
			levelfailed.active=true;
			Time.timeScale=0;
		}

		// Looked up by name every frame. If no active Healthbar is found, both health checks below
		// are skipped.
		GameObject go = GameObject.Find("Healthbar");
		// First low-health event: at a fill of 0.1 or less the game freezes and the refill panel
		// opens. Like the time check, it repeats each frame until givehealthclick or videofinish1
		// raises the bar and sets healthplus to 1.
		if(PlayerPrefs.GetInt("healthplus")==0 && go && go.GetComponent<Image>().fillAmount<=0.1f) {
			Time.timeScale=0;
			healthcan.active=true;
		}
		// Health has already been refilled once, so this is the final failure. It clears the
		// enemies, locks every control and freezes time, once, as the time-out failure does.
		if(PlayerPrefs.GetInt("healthplus")==1 && go && go.GetComponent<Image>().fillAmount<=0.1f && !levelfailed.active) {
			Displayvideo();

			// FindGameObjectsWithTag returns only active objects tagged Enemy. Destroy removes
			// each one at the end of the current frame rather than at once.
			GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
			foreach (GameObject current in allEnemies)
			{
				Destroy(current.gameObject);
			}
			// Locks the four buttons and the RunBullet on rb, so no further input acts on the
			// failed mission.
			pausebt.GetComponent<Button>().interactable=false;
			firebt.GetComponent<Button>().interactable=false;
			swap.GetComponent<Button>().interactable=false;
			zoombtn.GetComponent<Button>().interactable=false;
			rb.GetComponent<RunBullet> ().enabled=false;
			levelfailed.active=true;
			Time.timeScale=0;
		}

		// Win check for map 1. The level pref picks the case, and killenem must exceed that case's
		// bar: 5 for level 1 (so 6 kills), then 6, 6, 7, 7, 8, 8, 9, 9, 10, 11, 11, 12, 12, 13,
		// 13, 14, 14, 15, 15 for levels 2 to 20. A level outside 1 to 20, or a map outside 1 to 3,
		// matches no case, so that mission has no win check.
		if (PlayerPrefs.GetInt ("map") == 1) {
			switch (PlayerPrefs.GetInt ("level")) {

			case 1: 
				// Win branch. The same steps recur in every case of all three switches; only the
				// bar, the level number and the progress key change.
				if (killenem > 5) {
		
					// Clears every remaining active Enemy, so none is left in the scene once it is
					// frozen.
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;

		
					// Update keeps running after timeScale is set to 0 below, and killenem is not
					// reset, so this branch runs again on each later frame. Each repeat finds no
					// enemies and stores the same level number.
					levelcomplet.active = true;
					// The key is per map and holds the highest level number finished. It is
					// only raised, so replaying an earlier level keeps it. Save()
					// writes it to disk at once, so the progress persists even if the app is
					// closed while the game is frozen.
					PlayerPrefs.SetInt("levelcomplitedmap1",Mathf.Max(1,PlayerPrefs.GetInt("levelcomplitedmap1")));
					PlayerPrefs.Save();
					// Calls BTzoom's Start directly, while the game is still running. No other win
					// branch makes this call.
					bz.Start();
					rb.GetComponent<RunBullet> ().enabled=false;
					// Freezing comes after the progress has been saved. Scaled time, the mission
					// clock and the countdown stop from here on.
					Time.timeScale=0;
				}
			break;

			// Levels 2 and 3 both need 7 kills.
			case 2: 
				if (killenem >6) {
			
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					// Example of the Max rule: replaying level 2 after finishing level 5 gives
					// Max(2, 5) = 5, so the key stays 5. A first clear with the key unset gives
					// Max(2, 0) = 2.
					PlayerPrefs.SetInt("levelcomplitedmap1",Mathf.Max(2,PlayerPrefs.GetInt("levelcomplitedmap1")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;

				}
			break;

			case 3: 
				if (killenem > 6) {
	
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap1",Mathf.Max(3,PlayerPrefs.GetInt("levelcomplitedmap1")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
				}
			break;

			// Levels 4 and 5 both need 8 kills.
			case 4: 
				if (killenem >7) {
			
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap1",Mathf.Max(4,PlayerPrefs.GetInt("levelcomplitedmap1")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;

				}
			break;

			case 5: 
				if (killenem >7) {

					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;

					
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap1",Mathf.Max(5,PlayerPrefs.GetInt("levelcomplitedmap1")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;

					Time.timeScale=0;
					
				}
			break;

			// Levels 6 and 7 both need 9 kills.
			case 6: 
				if (killenem >8) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap1",Mathf.Max(6,PlayerPrefs.GetInt("levelcomplitedmap1")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
			break;

			case 7: 
				if (killenem >8) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap1",Mathf.Max(7,PlayerPrefs.GetInt("levelcomplitedmap1")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
			break;

			// Levels 8 and 9 both need 10 kills.
			case 8: 
				if (killenem >9) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap1",Mathf.Max(8,PlayerPrefs.GetInt("levelcomplitedmap1")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
			break;

			case 9: 
				if (killenem >9) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					rb.GetComponent<RunBullet> ().enabled=false;
					PlayerPrefs.SetInt("levelcomplitedmap1",Mathf.Max(9,PlayerPrefs.GetInt("levelcomplitedmap1")));
					PlayerPrefs.Save();
					Time.timeScale=0;
					
				}
			break;

			// Level 10 needs 11 kills; levels 11 and 12 both need 12.
			case 10: 
				if (killenem >10) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap1",Mathf.Max(10,PlayerPrefs.GetInt("levelcomplitedmap1")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
			break;

			case 11: 
				if (killenem > 11) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap1",Mathf.Max(11,PlayerPrefs.GetInt("levelcomplitedmap1")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
			break;

			case 12: 
				if (killenem > 11) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}

					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap1",Mathf.Max(12,PlayerPrefs.GetInt("levelcomplitedmap1")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
			break;

			// Levels 13 and 14 both need 13 kills.
			case 13: 
				if (killenem > 12) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}

					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap1",Mathf.Max(13,PlayerPrefs.GetInt("levelcomplitedmap1")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;

				}
			break;

			case 14: 
				if (killenem > 12) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap1",Mathf.Max(14,PlayerPrefs.GetInt("levelcomplitedmap1")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
			break;

			// Levels 15 and 16 both need 14 kills.
			case 15: 
				if (killenem > 13) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap1",Mathf.Max(15,PlayerPrefs.GetInt("levelcomplitedmap1")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
			break;

			case 16: 
				if (killenem >13) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap1",Mathf.Max(16,PlayerPrefs.GetInt("levelcomplitedmap1")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
			break;

			// Levels 17 and 18 both need 15 kills.
			case 17: 
				if (killenem > 14) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap1",Mathf.Max(17,PlayerPrefs.GetInt("levelcomplitedmap1")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
			break;

			case 18: 
				if (killenem > 14) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap1",Mathf.Max(18,PlayerPrefs.GetInt("levelcomplitedmap1")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
			break;

			// Levels 19 and 20 both need 16 kills, the highest bar on this map.
			case 19: 
				if (killenem > 15) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap1",Mathf.Max(19,PlayerPrefs.GetInt("levelcomplitedmap1")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
			break;

			case 20: 
				if (killenem > 15) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					// Level 20 is the last case, so levelcomplitedmap1 can hold at most 20 through
					// these branches.
					PlayerPrefs.SetInt("levelcomplitedmap1",Mathf.Max(20,PlayerPrefs.GetInt("levelcomplitedmap1")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
			break;
			

			}
		}

		// Map 2 uses the same twenty bars as map 1. Only the progress key, levelcomplitedmap2,
		// differs, so each map keeps its own highest finished level.
		if (PlayerPrefs.GetInt ("map") == 2) {
			
			switch (PlayerPrefs.GetInt ("level")) {
				
			case 1: 
				if (killenem > 5) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					// Written under the map 2 key only; the map 1 and map 3 keys are left
					// untouched.
					PlayerPrefs.SetInt("levelcomplitedmap2",Mathf.Max(1,PlayerPrefs.GetInt("levelcomplitedmap2")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
				}
				break;
				
			case 2: 
				if (killenem >6) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap2",Mathf.Max(2,PlayerPrefs.GetInt("levelcomplitedmap2")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
				break;
				
			case 3: 
				if (killenem > 6) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap2",Mathf.Max(3,PlayerPrefs.GetInt("levelcomplitedmap2")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
				}
				break;
				
			case 4: 
				if (killenem >7) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap2",Mathf.Max(4,PlayerPrefs.GetInt("levelcomplitedmap2")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
				break;
				
			case 5: 
				if (killenem >7) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap2",Mathf.Max(5,PlayerPrefs.GetInt("levelcomplitedmap2")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
				break;
				
			case 6: 
				if (killenem >8) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap2",Mathf.Max(6,PlayerPrefs.GetInt("levelcomplitedmap2")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
				break;
				
			case 7: 
				if (killenem >8) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap2",Mathf.Max(7,PlayerPrefs.GetInt("levelcomplitedmap2")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
				break;
				
			case 8: 
				if (killenem >9) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap2",Mathf.Max(8,PlayerPrefs.GetInt("levelcomplitedmap2")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
				break;
				
			case 9: 
				if (killenem >9) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap2",Mathf.Max(9,PlayerPrefs.GetInt("levelcomplitedmap2")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
				break;
				
			case 10: 
				if (killenem >10) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					rb.GetComponent<RunBullet> ().enabled=false;
					// Mathf.Max keeps a higher stored value: if levelcomplitedmap2 already holds
					// 14, finishing level 10 again stores 14.
					PlayerPrefs.SetInt("levelcomplitedmap2",Mathf.Max(10,PlayerPrefs.GetInt("levelcomplitedmap2")));
					PlayerPrefs.Save();
					Time.timeScale=0;
					
				}
				break;
				
			case 11: 
				if (killenem > 11) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap2",Mathf.Max(11,PlayerPrefs.GetInt("levelcomplitedmap2")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
				break;
				
			case 12: 
				if (killenem > 11) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap2",Mathf.Max(12,PlayerPrefs.GetInt("levelcomplitedmap2")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
				break;
				
			case 13: 
				if (killenem > 12) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap2",Mathf.Max(13,PlayerPrefs.GetInt("levelcomplitedmap2")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
				break;
				
			case 14: 
				if (killenem > 12) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap2",Mathf.Max(14,PlayerPrefs.GetInt("levelcomplitedmap2")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
				break;
				
			case 15: 
				if (killenem > 13) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap2",Mathf.Max(15,PlayerPrefs.GetInt("levelcomplitedmap2")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
				break;
				
			case 16: 
				if (killenem >13) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap2",Mathf.Max(16,PlayerPrefs.GetInt("levelcomplitedmap2")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
				break;
				
			case 17: 
				if (killenem > 14) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap2",Mathf.Max(17,PlayerPrefs.GetInt("levelcomplitedmap2")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
				break;
				
			case 18: 
				if (killenem > 14) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap2",Mathf.Max(18,PlayerPrefs.GetInt("levelcomplitedmap2")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
				break;
				
			case 19: 
				if (killenem > 15) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap2",Mathf.Max(19,PlayerPrefs.GetInt("levelcomplitedmap2")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
				break;
				
			case 20: 
				if (killenem > 15) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					// Last case on map 2. Once the key reaches 20, no branch here can lower it.
					PlayerPrefs.SetInt("levelcomplitedmap2",Mathf.Max(20,PlayerPrefs.GetInt("levelcomplitedmap2")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
				break;
				
				
			}
		}

		// Map 3 repeats the same bars once more and records progress under levelcomplitedmap3.
		if (PlayerPrefs.GetInt ("map") == 3) {
			
			switch (PlayerPrefs.GetInt ("level")) {
				
			case 1: 
				if (killenem > 5) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					// A first clear of level 1 with the key unset stores Max(1, 0) = 1.
					PlayerPrefs.SetInt("levelcomplitedmap3",Mathf.Max(1,PlayerPrefs.GetInt("levelcomplitedmap3")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
				}
				break;
				
			case 2: 
				if (killenem >6) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap3",Mathf.Max(2,PlayerPrefs.GetInt("levelcomplitedmap3")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
				break;
				
			case 3: 
				if (killenem > 6) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap3",Mathf.Max(3,PlayerPrefs.GetInt("levelcomplitedmap3")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
				}
				break;
				
			case 4: 
				if (killenem >7) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap3",Mathf.Max(4,PlayerPrefs.GetInt("levelcomplitedmap3")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
				break;
				
			case 5: 
				if (killenem >7) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;

					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap3",Mathf.Max(5,PlayerPrefs.GetInt("levelcomplitedmap3")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
				break;
				
			case 6: 
				if (killenem >8) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap3",Mathf.Max(6,PlayerPrefs.GetInt("levelcomplitedmap3")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
				break;
				
			case 7: 
				if (killenem >8) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap3",Mathf.Max(7,PlayerPrefs.GetInt("levelcomplitedmap3")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
				break;
				
			case 8: 
				if (killenem >9) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap3",Mathf.Max(8,PlayerPrefs.GetInt("levelcomplitedmap3")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
				break;
				
			case 9: 
				if (killenem >9) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap3",Mathf.Max(9,PlayerPrefs.GetInt("levelcomplitedmap3")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
				break;
				
			case 10: 
				if (killenem >10) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap3",Mathf.Max(10,PlayerPrefs.GetInt("levelcomplitedmap3")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
				break;
				
			case 11: 
				if (killenem > 11) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap3",Mathf.Max(11,PlayerPrefs.GetInt("levelcomplitedmap3")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
				break;
				
			case 12: 
				if (killenem > 11) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap3",Mathf.Max(12,PlayerPrefs.GetInt("levelcomplitedmap3")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
				break;
				
			case 13: 
				if (killenem > 12) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap3",Mathf.Max(13,PlayerPrefs.GetInt("levelcomplitedmap3")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
				break;
				
			case 14: 
				if (killenem > 12) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap3",Mathf.Max(14,PlayerPrefs.GetInt("levelcomplitedmap3")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
				break;
				
			case 15: 
				if (killenem > 13) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap3",Mathf.Max(15,PlayerPrefs.GetInt("levelcomplitedmap3")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
				break;
				
			case 16: 
				if (killenem >13) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap3",Mathf.Max(16,PlayerPrefs.GetInt("levelcomplitedmap3")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
				break;
				
			case 17: 
				if (killenem > 14) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap3",Mathf.Max(17,PlayerPrefs.GetInt("levelcomplitedmap3")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
				break;
				
			case 18: 
				if (killenem > 14) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap3",Mathf.Max(18,PlayerPrefs.GetInt("levelcomplitedmap3")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
				break;
				
			case 19: 
				if (killenem > 15) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					PlayerPrefs.SetInt("levelcomplitedmap3",Mathf.Max(19,PlayerPrefs.GetInt("levelcomplitedmap3")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
				break;
				
			case 20: 
				if (killenem > 15) {
					
					GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject current in allEnemies)
					{
						Destroy(current.gameObject);
					}
					pausebt.GetComponent<Button>().interactable=false;
					firebt.GetComponent<Button>().interactable=false;
					swap.GetComponent<Button>().interactable=false;
					zoombtn.GetComponent<Button>().interactable=false;
					levelcomplet.active = true;
					// Last case on map 3. Save writes the new value to disk at once, before the
					// game is frozen on the next line.
					PlayerPrefs.SetInt("levelcomplitedmap3",Mathf.Max(20,PlayerPrefs.GetInt("levelcomplitedmap3")));
					PlayerPrefs.Save();
					rb.GetComponent<RunBullet> ().enabled=false;
					Time.timeScale=0;
					
				}
				break;
				
				
			}
		}
	}

	/// <summary>
	/// Coroutine that waits one second of scaled time and then ends without doing anything else.
	/// With timeScale at 0, WaitForSeconds would not finish.
	/// </summary>
	IEnumerator cameraanim()
	{
		yield return new WaitForSeconds(1f);


	}
	/// <summary>
	/// First health refill. It hides the panel, resumes time and adds 0.3 to the bar, so 0.08
	/// becomes 0.38, above the 0.1 trigger. healthplus set to 1 means the next drop to 0.1 fails
	/// the mission instead of offering another refill.
	/// </summary>
	public void givehealthclick()
	{
		healthcan.active = false;


		Time.timeScale=1;
		GameObject go = GameObject.Find("Healthbar");
		if (go) {
			go.GetComponent<Image> ().fillAmount += .3f;
		}
		PlayerPrefs.SetInt("healthplus",1);

	}

	/// <summary>
	/// First time refill. The clock restarts at 150 seconds, and timeplus becomes 1, so the next
	/// time-out goes to the failure branch in Update. Both changes happen in this one call, so
	/// Update never sees the flag set while remaintime is still under 1.
	/// </summary>
	public void givetimejustclick()
	{
		timegiven.active = false;
		Time.timeScale=1;
		remaintime=150;
		PlayerPrefs.SetInt("timeplus",1);
	}
	/// <summary>
	/// Writes time = 1 and health = 0, then calls DisplayAds. showvideo1 does the same with the two
	/// values swapped.
	/// </summary>
	public void showvideo()
	{
		PlayerPrefs.SetInt ("time",1);
		PlayerPrefs.SetInt ("health",0);
		DisplayAds ();
	
		}
	public void showvideo1()
	{
		PlayerPrefs.SetInt ("time",0);
		PlayerPrefs.SetInt ("health",1);
		DisplayAds ();
		
	}
	/// <summary>
	/// Finds the active object named Ads, calls showI on its GoogleMobileAdsDemoScript and sets
	/// timeScale to 1. This resumes the game whenever that object exists, even while a refill panel
	/// is still open; if it doesn't exist, nothing runs and timeScale keeps its value.
	/// </summary>
	public void DisplayAds()
	{
		GameObject go = GameObject.Find("Ads");
		if (go) {
			GoogleMobileAdsDemoScript my_ads=go.GetComponent<GoogleMobileAdsDemoScript>();
			my_ads.showI();
			Time.timeScale=1;
		}



	}
	/// <summary>
	/// Calls showIV on the Ads object's script. Unlike DisplayAds it leaves timeScale alone, so the
	/// failure branches that call it can freeze the game right after.
	/// </summary>
	public void Displayvideo()
	{
		GameObject go = GameObject.Find("Ads");
		if (go) {
			GoogleMobileAdsDemoScript my_ads=go.GetComponent<GoogleMobileAdsDemoScript>();
			my_ads.showIV();
			
		}

		
		
	}
	/// <summary>
	/// Called from Awake: calls both banner-hide methods on the Ads object's script. If no active
	/// object named Ads exists, nothing happens.
	/// </summary>
	public void DisplayAds1()
	{
		GameObject go = GameObject.Find("Ads");
		if (go) {
			GoogleMobileAdsDemoScript my_ads=go.GetComponent<GoogleMobileAdsDemoScript>();
			my_ads.HideBannerAds();
			my_ads.HideBannerAds_bottom();
		}
	}
	/// <summary>
	/// Another time refill: the same steps as givetimejustclick, but the clock restarts at 1000
	/// seconds instead of 150. It also uses up the mission's one time refill by setting timeplus to
	/// 1.
	/// </summary>
	public void videofinish()
	{
		timegiven.active = false;
		remaintime = 1000;
		Time.timeScale=1;
		PlayerPrefs.SetInt("timeplus",1);

		
		
	}
	/// <summary>
	/// Another health refill. The ++ adds 1 to fillAmount, and Image clamps fillAmount to the 0 to
	/// 1 range, so the bar ends full; for example 0.05 + 1 is stored as 1. Setting healthplus to 1
	/// uses up the mission's one health refill.
	/// </summary>
	public void videofinish1()
	{


		healthcan.active = false;
		GameObject go = GameObject.Find("Healthbar");
		if (go) {
			
			go.GetComponent<Image>().fillAmount++;
		}
		Time.timeScale=1;
		PlayerPrefs.SetInt("healthplus",1);
	}




	/// <summary>
	/// Loads the Splash scene by name. timeScale is not changed, so it carries its current value
	/// into that scene.
	/// </summary>
	public void menu()
	{
		
		Application.LoadLevel("Splash");
	}
	
	/// <summary>
	/// Stops the RunBullet on the object named Spwan, shows the pause panel and freezes time; play
	/// undoes each of these steps. Spwan must exist and be active, because GameObject.Find skips
	/// inactive objects.
	/// </summary>
	public void pause()
	{
		GameObject go = GameObject.Find("Spwan");
		go.GetComponent<RunBullet> ().enabled=false;

		pause1.active = true;
		Time.timeScale=0f;
	}
	public void play()
	{

		GameObject go = GameObject.Find("Spwan");
		go.GetComponent<RunBullet> ().enabled=true;
		pause1.active = false;
		Time.timeScale=1f;
	}

	/// <summary>
	/// Loads the _Main scene by name. As with the other scene loads, timeScale is left as it is.
	/// </summary>
	public void restart()
	{
		Application.LoadLevel("_Main");
	}
	
	/// <summary>
	/// Same scene load as menu, to Splash.
	/// </summary>
	public void home()
	{
		Application.LoadLevel("Splash");
	}

	public void restart_pause()
	{
	}

   
}
