/*
 * Runs once at scene start. It calls the banner methods on the object named Ads if that object
 * exists, then loads the _Main scene.
 */
using UnityEngine;

public class loading1 : MonoBehaviour {
    void Start()
    {
        DisplayAds1();
        Application.LoadLevel("_Main");
    }

    public void DisplayAds1()
    {
        GameObject ads = GameObject.Find("Ads");
        if (ads)
        {
            GoogleMobileAdsDemoScript my_ads = ads.GetComponent<GoogleMobileAdsDemoScript>();
            my_ads.showB();
            my_ads.HideBannerAds_bottom();
        }
    }
}
