/*
 * Runs a menu screen whose music and sound switches are UI knobs named "slide" and "slide1", with
 * each knob's pivot x as its state: -1 pairs with a saved pref of 1, which stops the musicSinglton
 * on "sound", and -0.1 pairs with 0, which plays it. Awake requests a bottom banner, then Awake
 * and every Update place the knobs from the "music" and "sound" prefs. Button handlers flip and
 * save those prefs, toggle the settings canvas, load the map scene, quit, or open outside pages.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class splash : MonoBehaviour
{

	public Canvas setting1;
	public AudioSource aso;
	// Use this for initialization

	void Awake()
	{
		DisplayAds1();


		GameObject go = GameObject.Find("slide");

		if (go)
		{


			// A missing key reads as 0, so a first launch takes the playing branch.
			if (PlayerPrefs.GetInt("music") == 1)
			{

				go.GetComponent<RectTransform>().pivot = new Vector2(-1, 0);
				// With the pref at 1 the source still starts, but at zero volume.
				aso.Play();
				aso.volume = 0;
			}
			else if (PlayerPrefs.GetInt("music") == 0)
			{

				aso.Play();
				go.GetComponent<RectTransform>().pivot = new Vector2(-0.1F, 0);

			}
		}


		GameObject go1 = GameObject.Find("slide1");

		if (go1)
		{


			if (PlayerPrefs.GetInt("sound") == 1)
			{

				go1.GetComponent<RectTransform>().pivot = new Vector2(-1, 1.9F);
				aso.Play();
				aso.volume = 0;
			}
			else if (PlayerPrefs.GetInt("sound") == 0)
			{

				aso.Play();
				go1.GetComponent<RectTransform>().pivot = new Vector2(-0.1F, 1.9F);

			}
		}
	}

	/// <summary>
	/// Repeats the Awake knob placement each frame, without touching audio.
	/// </summary>
	void Update()
	{

		GameObject go = GameObject.Find("slide");

		if (go)
		{


			if (PlayerPrefs.GetInt("music") == 1)
			{

				go.GetComponent<RectTransform>().pivot = new Vector2(-1, 0);

			}
			else if (PlayerPrefs.GetInt("music") == 0)
			{

				go.GetComponent<RectTransform>().pivot = new Vector2(-0.1F, 0);

			}
		}


		GameObject go1 = GameObject.Find("slide1");

		if (go1)
		{


			if (PlayerPrefs.GetInt("sound") == 1)
			{

				go1.GetComponent<RectTransform>().pivot = new Vector2(-1, 1.9F);

			}
			else if (PlayerPrefs.GetInt("sound") == 0)
			{

				go1.GetComponent<RectTransform>().pivot = new Vector2(-0.1F, 1.9F);

			}
		}
	}

	public void Play()
	{
		Application.LoadLevel("mapselect");

	}



	public void setting()
	{

		// Each call flips the settings canvas between shown and hidden.
		if (!setting1.active)
		{
			setting1.active = true;
		}
		else
		{
			setting1.active = false;
		}
	}

	public void music()
	{

		GameObject go = GameObject.Find("slide");

		if (go)
		{
			// The exact float compare matches only the values this class assigns; any other x
			// falls through both branches and the click does nothing.
			if (go.GetComponent<RectTransform>().pivot.x == -0.1f)
			{
				GameObject go3 = GameObject.Find("sound");
				if (go3)
				{

					go3.GetComponent<musicSinglton>().stop1();
				}

				PlayerPrefs.SetInt("music", 1);
				PlayerPrefs.Save();
				go.GetComponent<RectTransform>().pivot = new Vector2(-1, 0);
			}
			else if (go.GetComponent<RectTransform>().pivot.x == -1)
			{
				GameObject go3 = GameObject.Find("sound");
				if (go3)
				{

					go3.GetComponent<musicSinglton>().play1();
				}
				PlayerPrefs.SetInt("music", 0);
				PlayerPrefs.Save();
				go.GetComponent<RectTransform>().pivot = new Vector2(-0.1F, 0);
			}
		}

	}

	/// <summary>
	/// Same toggle as music, but for the "sound" pref and the "slide1" knob at y 1.9; it stops or
	/// plays the same musicSinglton.
	/// </summary>
	public void sound()
	{

		GameObject go = GameObject.Find("slide1");

		if (go)
		{
			if (go.GetComponent<RectTransform>().pivot.x == -0.1f)
			{
				GameObject go3 = GameObject.Find("sound");
				if (go3)
				{

					go3.GetComponent<musicSinglton>().stop1();
				}

				PlayerPrefs.SetInt("sound", 1);
				PlayerPrefs.Save();
				go.GetComponent<RectTransform>().pivot = new Vector2(-1, 1.9F);
			}
			else if (go.GetComponent<RectTransform>().pivot.x == -1)
			{
				GameObject go3 = GameObject.Find("sound");
				if (go3)
				{

					go3.GetComponent<musicSinglton>().play1();
				}
				PlayerPrefs.SetInt("sound", 0);
				PlayerPrefs.Save();
				go.GetComponent<RectTransform>().pivot = new Vector2(-0.1F, 1.9f);
			}
		}

	}
	/// <summary>
	/// Hides any current banner, then shows one at the bottom; nothing happens without an "Ads"
	/// object.
	/// </summary>
	public void DisplayAds1()
	{
		GameObject go = GameObject.Find("Ads");
		if (go)
		{
			GoogleMobileAdsDemoScript my_ads = go.GetComponent<GoogleMobileAdsDemoScript>();


			my_ads.HideBannerAds();
			my_ads.showB_bottom();
		}


	}



	public void exitbt()
	{

		Application.Quit();
	}

	public void rateUs()
	{

		Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID");

	}
	public void PrivacyPolicyClick()
	{

		Application.OpenURL("http://studio.example/1/Privacy_policy.php");
	}

}
