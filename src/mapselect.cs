/*
 * Handlers for the map-choice screen. Each map button stores its number under the map preference,
 * saves it and opens levelselect. Awake switches banner calls on the Ads object.
 */
using UnityEngine;

public class mapselect : MonoBehaviour {
    private void Awake()
    {
        DisplayAds1();
    }
    public void bt_back()
    {
        Application.LoadLevel("Splash");
    }
    public void map1()
    {
        // Save writes the preference to disk before the scene change, so the choice of 1, 2 or 3
        // persists even if the app stops right after.
        PlayerPrefs.SetInt("map", 1);
        PlayerPrefs.Save();
        Application.LoadLevel("levelselect");
    }

    public void map2()
    {
        PlayerPrefs.SetInt("map", 2);
        PlayerPrefs.Save();
        Application.LoadLevel("levelselect");

    }
    public void map3()
    {
        PlayerPrefs.SetInt("map", 3);
        PlayerPrefs.Save();
        Application.LoadLevel("levelselect");
    }
    public void DisplayAds1()
    {
        GameObject ads = GameObject.Find("Ads");
        if (ads)
        {
            GoogleMobileAdsDemoScript my_ads = ads.GetComponent<GoogleMobileAdsDemoScript>();
            my_ads.HideBannerAds();
            my_ads.showB_bottom();
        }
    }
}
