/*
 * Tracks player health through a fill-amount image. Collisions with enemybull or Enemy objects
 * lower the fill. They also flash the Damage overlay at a random alpha and hide it again after
 * half a second. Update shows the level-failed canvas once the fill reaches zero. The other public
 * methods are button handlers.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class playerhealth : MonoBehaviour {
    public Image helathbar;
    public Canvas levelfailed;
	void Update () 
    {//player health bar fill amount
        
        
        // Image.fillAmount is clamped to 0..1, so from full roughly 20 bullet hits at 0.05 or 10
        // enemy hits at 0.1 empty it.
        if (helathbar.fillAmount <= 0)
        {
            levelfailed.gameObject.SetActive(true);
        }
        
    }
    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag=="enemybull")
        {
            helathbar.fillAmount -= 0.05f;
            GameObject dm = GameObject.Find("Damage");
            if (dm)
            {
                dm.GetComponent<RawImage>().enabled = true;
                // Alpha is drawn between about one third and three quarters, so each hit flashes
                // at a different strength.
                dm.GetComponent<RawImage>().color = new Color(1f, 1f, 1f, Random.Range(0.33333334f, 0.74509805f));
                // Every hit starts its own delay1. An earlier one can hide the overlay before a
                // later hit's half second has passed.
                StartCoroutine("delay1");
            }
        }
        if (col.gameObject.tag == "Enemy")
        {
            helathbar.fillAmount -= 0.1f;
            GameObject dm = GameObject.Find("Damage");
            if (dm)
            {
                dm.GetComponent<RawImage>().enabled = true;
                dm.GetComponent<RawImage>().color = new Color(1f, 1f, 1f, Random.Range(0.33333334f, 0.74509805f));
                StartCoroutine("delay1");
            }
        }
    }
    public void Menu()
    {
        Application.LoadLevel("Splash");
    }
    public void Restart()
    {
        Application.LoadLevelAsync("_Main");
    }
    IEnumerator delay1()
    {
        yield return new WaitForSeconds(.5f);
        // The overlay is looked up again rather than kept, and nothing happens if it no longer
        // exists.
        GameObject dm = GameObject.Find("Damage");
        if (dm)
        {
            dm.GetComponent<RawImage>().enabled = false;
        }

    }
    public void rateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.seltarex.modernstrikecountersniper");       
    }
}
