/*
 * Fires the player's current weapon, picked by the integer stored under the "swapgun" preference
 * (0 deserteagle, 1 machine2, 2 shotgun, 3 scarl, 4 baret50), and keeps a round count for each
 * weapon. Weapons 0, 2 and 4 fire once per runBullet call, gated by the FireTime cooldown. Weapons
 * 1 and 3 fire from Update while the Fire flag is set by Onpointerdown and until Onpointerup
 * clears it. Each shot runs a coroutine that plays the animation and sound, flashes the muzzle and
 * spawns a projectile Rigidbody. Update starts a delayed refill once a weapon's count hits zero,
 * and OnGUI draws that weapon's crosshair.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RunBullet : MonoBehaviour
{
    public Rigidbody projectile;
    public float speed = 800;
    private Vector3 direction = new Vector3();
   
    /// <summary>
    /// Cooldown flag checked only by runBullet: 0 lets a shot start, and 1 blocks it until the shot
    /// coroutine's wait ends (0.7 s for deserteagle, 1 s for shotgun and baret50).
    /// </summary>
    private int FireTime;
	/// <summary>
	/// Rounds left for each weapon. Each shot takes one round, and a delay coroutine refills the
	/// count once it reaches zero.
	/// </summary>
	public int MyBullet = 10;
    public int MyBullet1=100;
    public int MyBulletmachine=100;
    public int MyBulletbarret=1;
    public int MyBulletshotgun=1;
    /// <summary>
    /// Refill amount for deserteagle, baret50 and shotgun, so after their first reload they hold 14
    /// rounds instead of the starting 10, 1 and 1.
    /// </summary>
    private int GiveBullet = 14;
  
    public Texture aTexture;
	public Texture aTexture1;
    public Texture aTexture2;
    public Texture aTexture3;
    public Texture aTexture4;
    public Rect position;
    public Animation deserteagle;
    public Animation scarl; 
    public Animation machine2;
    public Animation baret50;
    public Animation shotgun;
	private bool Fire;
    public GameObject machinegn;
    public AudioClip pistol;
    public AudioClip machine1;
    public AudioClip shot;
    public AudioClip scrl;
    public AudioClip sniper;
    public AudioClip barretload;

      
    public Renderer muzzleflas;
    public Light muzzlelight;
    
    /// <summary>
    /// Starting at -1 puts the earliest allowed automatic shot before time zero, so the first one
    /// can fire at once.
    /// </summary>
    private float lastFiretime=-1.0f;
    /// <summary>
    /// Automatic fire rate in shots per second; 15 gives a minimum gap of 1/15 ≈ 0.067 s.
    /// </summary>
    private float frequency=15;

    public GameObject machineflash;
    public GameObject machinepos;

   

    
    public void  Start (){
		MyBullet=10;
        MyBullet1=100;
        MyBulletmachine=100;
        MyBulletbarret=1;
        MyBulletshotgun=1;

		// Integer division centres the rect: a 1920×1080 screen and a 64×64 texture give x = 928
		// and y = 508.
		position =new Rect((Screen.width - aTexture.width) / 2, (Screen.height - aTexture.height) / 2, aTexture.width, aTexture.height);
	}

    private void Update()
    {
       // Automatic fire is polled before the empty checks below, so a shot that empties the gun
       // starts its reload in the same frame.
       machinegun();


      // While the selected weapon's count is zero, this runs every frame, replaying Reload and
      // starting another delay coroutine each time; the first one to finish refills the count and
      // stops the repeats.
      if(PlayerPrefs.GetInt("swapgun") == 0 && MyBullet ==0)     
      {
        deserteagle.Play("Reload");  
        StartCoroutine("desertdelay");
      }
        if(PlayerPrefs.GetInt("swapgun") == 4 && MyBulletbarret ==0)     
      {
        
        baret50.Play("Reload");   
        StartCoroutine("barretdelay");
      }
        if(PlayerPrefs.GetInt("swapgun") == 2 && MyBulletshotgun ==0)     
      {
        shotgun.Play("ShotgunReload");  
        StartCoroutine("shotgundelay");
      }
       
    if(PlayerPrefs.GetInt("swapgun") == 1 && MyBulletmachine ==0)     
      {
        machine2.Play("Reload");  
        StartCoroutine("m16delay");
      }
    if(PlayerPrefs.GetInt("swapgun") == 3 && MyBullet1 ==0)     
      {
        scarl.Play("Reload");  
        StartCoroutine("scarldelay");
      }
 
     
    }
    public void runBullet() 
    {
        
 // Each branch matches one swapgun value, so at most one runs, and the round is taken before the
 // coroutine spawns the projectile.
 if(FireTime == 0 && PlayerPrefs.GetInt("swapgun")==0 && MyBullet >0)
    {
	    
	  MyBullet --;

	    StartCoroutine("goRealBulet");
    }
  if(FireTime == 0 && PlayerPrefs.GetInt("swapgun")==4 && MyBulletbarret >0)
    {

        MyBulletbarret--;

	    StartCoroutine("goRealBulet4");
    }
   if(FireTime == 0 && PlayerPrefs.GetInt("swapgun")==2 && MyBulletshotgun >0)
    {

        MyBulletshotgun--;

	    StartCoroutine("goRealBulet2");
    }

    }
    IEnumerator goRealBulet()
    {
        deserteagle.Play("Fire");
        PlayAudioClip(pistol, transform.position, 1f);
   
        muzzleflas.renderer.enabled = true;
        muzzlelight.enabled = true;
        yield return new WaitForSeconds(0.02f);
        muzzleflas.renderer.enabled = false;
        muzzlelight.enabled = false;
    
 
        // Unlike the other shots, this projectile spawns with identity rotation rather than this
        // object's rotation.
        var Shootey = Instantiate(projectile,transform.position, Quaternion.identity)as Rigidbody;

       Shootey.velocity =direction ;
      Shootey.rigidbody.AddForce(transform.forward * 2f);
      // This last assignment sets the starting velocity: the local forward axis times speed, such
      // as (0,0,800) turned into world space. It replaces the zero velocity, and the AddForce adds
      // to it at the next physics step.
      Shootey.velocity = transform.TransformDirection(new Vector3 (0f,0f,speed));
       FireTime=1;
       yield return new WaitForSeconds(0.7f);
       FireTime=0;
        
    }
    /// <summary>
    /// Shot for swapgun 3, started by machinegun. It does nothing while scarl is playing, and the
    /// Fire clip runs at 2.5× so it ends sooner and lets the next shot through.
    /// </summary>
    IEnumerator goRealBulet1()      
    {
      
        if (!scarl.isPlaying)
        {
            scarl["Fire"].speed = 2.5f;
            scarl.Play("Fire");
          PlayAudioClip(scrl, transform.position, 1f);
    
            muzzleflas.renderer.enabled = true;
            muzzlelight.enabled = true;
    
            yield return new WaitForSeconds(0.02f);
            muzzleflas.renderer.enabled = false;
            muzzlelight.enabled = false;

            var projectileInstance = Instantiate(projectile, transform.position, transform.rotation) as Rigidbody;  
            projectileInstance.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
            FireTime = 1;
            // FireTime clears after a zero-length wait, so this weapon has no lasting cooldown;
            // its pace comes from frequency and the animation check.
            yield return new WaitForSeconds(0);
            FireTime = 0;

        } 
     
    
  
    }
    IEnumerator goRealBulet2()
    {
        shotgun.Play("ShotgunFire");
        PlayAudioClip(shot, transform.position, 1f);
     
        muzzleflas.renderer.enabled = true;
        muzzlelight.enabled = true;
        yield return new WaitForSeconds(0.02f);
        muzzleflas.renderer.enabled = false;
        muzzlelight.enabled = false;

        var Shootey = Instantiate(projectile, transform.position, transform.rotation) as Rigidbody;

        Shootey.velocity = direction;
        Shootey.rigidbody.AddForce(transform.forward * 2f);
        Shootey.velocity = transform.TransformDirection(new Vector3(0f, 0f, speed));
      FireTime=1;
      yield return new WaitForSeconds(1f);
      FireTime=0;
    }
    /// <summary>
    /// Shot for swapgun 1. Instead of the muzzle renderer and light, it spawns machineflash at
    /// machinepos and destroys it after 1 s.
    /// </summary>
    IEnumerator goRealBulet3()
    {
        if (!machine2.isPlaying)
        {
            machine2["Fire"].speed = 3f;
            machine2.Play("Fire");
            PlayAudioClip(machine1, transform.position, 2f);
             

            var Shootey = Instantiate(projectile, transform.position, transform.rotation) as Rigidbody;

            Shootey.velocity = direction;
            Shootey.rigidbody.AddForce(transform.forward * 2f);
            Shootey.velocity = transform.TransformDirection(new Vector3(0f, 0f, speed));
            var goe = Instantiate(machineflash, machinepos.transform.position, Quaternion.identity) as GameObject;
            Destroy(goe, 1.0f);
            FireTime = 1;
            yield return new WaitForSeconds(0.01f);
            FireTime = 0;
            
        }
    }
    IEnumerator goRealBulet4()
    {
        baret50.Play("Fire");
        PlayAudioClip(sniper, transform.position, 1f);
   
        muzzleflas.renderer.enabled = true;
        muzzlelight.enabled = true;
        yield return new WaitForSeconds(0.02f);
        muzzleflas.renderer.enabled = false;
        muzzlelight.enabled = false;

            var Shootey = Instantiate(projectile, transform.position, transform.rotation) as Rigidbody;

            Shootey.velocity = direction;
            Shootey.rigidbody.AddForce(transform.forward * 25f);
            Shootey.velocity = transform.TransformDirection(new Vector3(0f, 0f, speed));
        FireTime=1;
        yield return new WaitForSeconds(1f);
        FireTime=0;
    }
    public void Onpointerup()
	{
		Fire = false;
	}
	public void Onpointerdown()
	{
		Fire = true;
		if(Time.timeScale == 0){return;}
	}
    public void machinegun()
    {
 
  // Both automatic branches need the pointer held, rounds left and the gun's Fire or Reload clip
  // stopped, as the shot coroutines do, so each round taken spawns a bullet. Each round taken sets
  // lastFiretime, so at most frequency (15) rounds a second are taken while held.
  if(PlayerPrefs.GetInt("swapgun")==3 && Fire && Time.time >lastFiretime + (1/frequency) && MyBullet1 >0 && !scarl.isPlaying)
    {
       lastFiretime = Time.time;
       StartCoroutine("goRealBulet1");
       MyBullet1--;
    }
    if (PlayerPrefs.GetInt("swapgun") == 1 && Fire && Time.time > lastFiretime + (1 / frequency) && MyBulletmachine > 0 && !machine2.isPlaying)
    {
        lastFiretime = Time.time;

       StartCoroutine("goRealBulet3");
       MyBulletmachine--;
    }
    }
    /// <summary>
    /// Refill coroutines: after the wait (1 s, or 3 s for baret50), each sets its count to
    /// GiveBullet (14), or to 100 for machine2 and scarl.
    /// </summary>
    IEnumerator desertdelay()
    {
        yield return new WaitForSeconds(1f);
        MyBullet =GiveBullet;
    }
    IEnumerator barretdelay()
    {
        yield return new WaitForSeconds(3f);
        MyBulletbarret = GiveBullet;
    }
    IEnumerator shotgundelay()
    {
        yield return new WaitForSeconds(1f);
        MyBulletshotgun = GiveBullet;
    }
    IEnumerator m16delay()
    {
        yield return new WaitForSeconds(1f);
        MyBulletmachine = 100;
    }
    IEnumerator scarldelay()
    {
        yield return new WaitForSeconds(1f);
        MyBullet1 = 100;
    }
    /// <summary>
    /// Each shot gets its own temporary AudioSource so overlapping shots don't cut each other off;
    /// it is destroyed when the clip ends at its pitch.
    /// </summary>
    AudioSource PlayAudioClip(AudioClip clip, Vector3 position, float volume)
    {
        var go = new GameObject("One shot audio");
        go.transform.position = position;
        var source = go.AddComponent<AudioSource>();
        source.clip = clip;
        source.volume = volume;
        source.pitch = Random.Range(0.9f, 1.05f);
        source.Play();
        // At a pitch of 0.9, a 1 s clip lives about 1.11 s, which matches its slowed playback.
        Destroy(go, clip.length / source.pitch);
        return source;
    }  
	
    /// <summary>
    /// Draws only the crosshair for the current swapgun value; any other value draws nothing.
    /// </summary>
    void OnGUI()
    {     
		if(PlayerPrefs.GetInt("swapgun") == 0)
		{
			GUI.DrawTexture(position, aTexture);     
		}

       if(PlayerPrefs.GetInt("swapgun") == 4)   
		{
		GUI.DrawTexture(position, aTexture1);
		}
       if(PlayerPrefs.GetInt("swapgun") == 2)   
		{
            GUI.DrawTexture(position, aTexture2);
		}
        if(PlayerPrefs.GetInt("swapgun") == 1)   
		{  
            GUI.DrawTexture(position, aTexture3);
		}  
          if(PlayerPrefs.GetInt("swapgun") == 3)   
		{ 
            GUI.DrawTexture(position, aTexture4);
		}
	
    }
    IEnumerator WaitForAnimation(Animation anim)
    {
        do
        {
            yield return null;
        } while (anim.isPlaying);
    }
}
