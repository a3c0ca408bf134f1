/*
 * Keeps one music source alive across scenes and sets its volume from the sound and music
 * preferences. Awake positions the slide handle for the music setting and starts playback. It then
 * keeps the first instance with DontDestroyOnLoad and destroys any later copy. FixedUpdate keeps
 * forcing the volume every physics step.
 */
using UnityEngine;

public class musicSinglton : MonoBehaviour {
    private static musicSinglton instance;
    public static float musicval = 1f;
    public static musicSinglton Instance
    {
        get { return instance; }
    }
    public AudioSource aso;
    private void Awake()
    {
        
        GameObject slider = GameObject.Find("slide");
        if (slider)
        {
            // A missing key reads as 0. A value of 1 uses one pivot and mutes. A value of 0 uses
            // the other pivot at the current volume. Any other value changes neither.
            if (PlayerPrefs.GetInt("music") == 1)
            {
                slider.GetComponent<RectTransform>().pivot = new Vector2(-1f, -0.2f);
                aso.Play();
                aso.volume = 0;
            }
            else if (PlayerPrefs.GetInt("music") == 0)
            {
                aso.Play();
                slider.GetComponent<RectTransform>().pivot = new Vector2(-0.1f, -0.2f);
            }
        }
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else if (instance != this)
        {

            Destroy(gameObject);
            return;
        }  
    }
    private void FixedUpdate()
    {
        // This runs every physics step, so it overrides volumes set by play1 or stop1. Volume is
        // full only when both preferences are 0 and silent when either is 1.
        if(PlayerPrefs.GetInt("sound") == 0 && PlayerPrefs.GetInt("music") == 0)
        {
            aso.volume = 1;
        }
        else if(PlayerPrefs.GetInt("sound") == 1 || PlayerPrefs.GetInt("music") == 1)
        {
            aso.volume = 0;
        }
    }
    public void play1()
    {
        aso.volume = 1;
        aso.Play();
    }
    public void stop1()
    {
        aso.volume = 0;
        aso.Stop();
    }
    public void button_snd()
    {

    }
}
