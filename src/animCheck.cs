/*
 * Plays the firing animation of the gun picked by the "swapgun" preference through check(). Each
 * value from 0 to 4 picks one Animation, and any other value plays nothing. No bullet or sound is
 * produced here.
 */
using UnityEngine;

public class animCheck : MonoBehaviour
{
    public Animation DesertEagle;
    public Animation M16A4;
    public Animation Spas;
    public Animation ScarL;
    public Animation Barret; 
    /// <summary>
    /// Plays the Fire clip of the gun selected by swapgun.
    /// </summary>
    public void check ()
    {
		
		
		if(PlayerPrefs.GetInt("swapgun")==0 )
		{
                DesertEagle.Play("Fire");
        }
		else if(PlayerPrefs.GetInt("swapgun")==2)
		{
                // Only the shotgun's clip is named ShotgunFire rather than Fire.
                Spas.Play("ShotgunFire");  
        }
		else if(PlayerPrefs.GetInt("swapgun")==4) 
		{    
                Barret.Play("Fire");
        }
		else if(PlayerPrefs.GetInt("swapgun")==1) 
		{    
                M16A4.Play("Fire"); 
        }
		else if(PlayerPrefs.GetInt("swapgun")==3) 
		{    
                ScarL.Play("Fire"); 
        }
    }
}
