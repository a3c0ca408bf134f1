/*
 * Runs a weapon-select screen: Start resets the saved list position and defaults the chosen gun to
 * 1, and Update watches the pivots of the scarl1 and barret501 rect transforms as the animations
 * move them, writing the list position into the "arrowdown" and "up" keys. The down and up
 * handlers read those keys to pick which set of clips to play on the five Animation components and
 * which arrow buttons to enable. The five selection handlers save the chosen index, and two more
 * handlers load other scenes.
 */
using UnityEngine;
using UnityEngine.UI;

public class choosegun : MonoBehaviour {
	public GameObject desert;
	public GameObject scarl1;
	public GameObject barret501;
	
	public RawImage gun1;
	public RawImage gun2;
	public RawImage gun3;
	public RawImage gun4;
	public RawImage gun5;
	
	public Animation g1;
	public Animation g2;
	public Animation g3;
	public Animation g4;
	public Animation g5;
	
	public Button up1;
	public Button down1;
	
	public Button[] gun;
	
	public Text unlockgun;

	void Start () {
		DisplayAds1();
		// Resets the time scale to 1 so the legacy animations here play even if an earlier scene
		// left time stopped.
		Time.timeScale = 1;
		// Clearing "arrowdown" makes the first down press play the first clip set ("gun1" to
		// "gun5").
		PlayerPrefs.SetInt ("arrowdown", 0);
		PlayerPrefs.SetInt ("choosegun", 1); // this is for your gun choose;
		PlayerPrefs.Save ();

	 
		// The up button starts disabled because the list starts at its top position.
		up1.enabled = false;
		down1.enabled = true;
	}

	void Update () {
		// Unity's Vector2 equality allows only tiny float error, so these branches fire only when
		// an animation leaves the pivot on exactly these values. For example, a scarl1 pivot of
		// (2.26, 1.9) sets "arrowdown" to 1.
		if(scarl1.GetComponent<RectTransform>().pivot == new Vector2 (2.26f,1.9f))
		{
			PlayerPrefs.SetInt("arrowdown" , 1);
		}
		
		if(scarl1.GetComponent<RectTransform>().pivot == new Vector2 (2.26f,0.75f))
		{
			PlayerPrefs.SetInt("arrowdown" , 0);
		}
		
		if(barret501.GetComponent<RectTransform>().pivot == new Vector2 (2.26f,1.9f)) // this is for changing the button pos
		{
			PlayerPrefs.SetInt ("up" , 1);
		}
		
		// A barret501 pivot y of 4 sets "up" to 2, which selects the "-4" clip set and disables
		// the up button in up().
		if(barret501.GetComponent<RectTransform>().pivot == new Vector2 (2.26f,4))
		{
			PlayerPrefs.SetInt ("up" , 2);
		}
		
		if(barret501.GetComponent<RectTransform>().pivot == new Vector2 (2.26f,6))
		{
			PlayerPrefs.SetInt ("arrowdown" , 0);
		}
		
	
	}
	
	public void down(){
				// Any value of "arrowdown" other than 0 or 1 does nothing. From 1, the "-2" clips
				// play and the down button is disabled.
				if (PlayerPrefs.GetInt ("arrowdown") == 0) {
						up1.enabled = true;
						g1.animation.Play ("gun1");
						g2.animation.Play ("gun2");
						g3.animation.Play ("gun3");
						g4.animation.Play ("gun4");
						g5.animation.Play ("gun5");
				}else if (PlayerPrefs.GetInt ("arrowdown") == 1) {
				up1.enabled = true;
						g1.animation.Play ("gun1-3");
						g2.animation.Play ("gun2-2");
						g3.animation.Play ("gun3-2");
						g4.animation.Play ("gun4-2");
						g5.animation.Play ("gun5-2");
			down1.enabled = false;
				}
		}
	
	public void up(){
			if (PlayerPrefs.GetInt ("up") == 1) {
			Debug.Log("up1");
			down1.enabled = true;
					g1.animation.Play ("gun1-3");
					g2.animation.Play ("gun2-3");
					g3.animation.Play ("gun3-3");
					g4.animation.Play ("gun4-3");
					g5.animation.Play ("gun5-3");
			}
		if (PlayerPrefs.GetInt ("up") == 2) {
			Debug.Log("up2");
			down1.enabled = true;
			g1.animation.Play ("gun1-2");
			g2.animation.Play ("gun2-4");
			g3.animation.Play ("gun3-4");
			g4.animation.Play ("gun4-4");
			g5.animation.Play ("gun5-5");
			up1.enabled = false;
		}
		
		}

	/// <summary>
	/// Each selection handler saves its index from 1 to 5 and enables only its own RawImage, so
	/// only one highlight shows.
	/// </summary>
	public void deserteagle(){
				PlayerPrefs.SetInt ("choosegun", 1);
				PlayerPrefs.Save ();
				gun1.enabled = true;
				gun2.enabled = false;
				gun3.enabled = false;
				gun4.enabled = false;
				gun5.enabled = false;
		}
		
	
	public void m16a4(){
			PlayerPrefs.SetInt ("choosegun", 2);
			PlayerPrefs.Save ();
			gun1.enabled = false;
			gun2.enabled = true;
			gun3.enabled = false;
			gun4.enabled = false;
			gun5.enabled = false;

		}
		
	
	public void spas12(){
			PlayerPrefs.SetInt ("choosegun", 3);
			PlayerPrefs.Save ();
			gun1.enabled = false;
			gun2.enabled = false;
			gun3.enabled = true;
			gun4.enabled = false;
			gun5.enabled = false;
		
		}
		
	public void scarl(){
			PlayerPrefs.SetInt ("choosegun", 4);
			PlayerPrefs.Save ();
			gun1.enabled = false;
			gun2.enabled = false;
			gun3.enabled = false;
			gun4.enabled = true;
			gun5.enabled = false;

		}
		
	public void barret50(){
			PlayerPrefs.SetInt ("choosegun", 5);
			PlayerPrefs.Save ();
			gun1.enabled = false;
			gun2.enabled = false;
			gun3.enabled = false;
			gun4.enabled = false;
			gun5.enabled = true;
		}
		
		public void back_bt(){
			Application.LoadLevel ("levelselect");
		}
		
		public void scar11(){
				
			Application.LoadLevel("Loading");
		}


	public void DisplayAds1()
	{
		// Finds the object by name and skips the calls when no object named "Ads" exists. Both
		// banners are hidden on this screen.
		GameObject ad = GameObject.Find("Ads");
		
		if(ad) {
		
			GoogleMobileAdsDemoScript adScript = ad.GetComponent<GoogleMobileAdsDemoScript>();
			
			adScript.HideBannerAds();
			adScript.HideBannerAds_bottom();
			
		}

	}


}
