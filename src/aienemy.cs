/*
 * Turns toward the player and fires physics bullets while the player is within safeDist. Update
 * finds the player each frame and starts shootStuff only when no cycle is running, and the
 * shooting flag keeps cycles from overlapping.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class aienemy : MonoBehaviour
{
	Transform player;
	Transform fir;
	
	public float safeDist = 15;
	public float currentDist;
	public bool shooting;
	
	public AudioClip bang;
	
	
	public Rigidbody bulletFab;
		
	public Transform gunTip;
		
	public float power = 1000;
	
	public float shotDelay = 1;
	public Renderer muzzleflas;
	public Light muzzlelight;
		
	// Update is called once per frame
	public virtual void  Update (){
		player = GameObject.FindWithTag("Player").transform;
		currentDist = Vector3.Distance(transform.position, player.position);
			if(currentDist < safeDist)
		{
			transform.LookAt(player);
			if(!shooting)
			StartCoroutine(shootStuff());
		}
	
	
	}
	
	public virtual IEnumerator  shootStuff (){
		shooting = true;
		// Integer Random.Range excludes its max, so the delay before each shot is 0 or 1 second.
		yield return new WaitForSeconds(Random.Range(0,2));
		AudioSource.PlayClipAtPoint(bang, transform.position);
		var fwd = transform.TransformDirection(Vector3.forward);
		
		Rigidbody bulletShot = Instantiate(bulletFab, gunTip.position, gunTip.rotation) as Rigidbody;
		bulletShot.AddForce(fwd * power);
		muzzleflas.renderer.enabled = true;
		muzzlelight.enabled = true;
		yield return new WaitForSeconds(.02f);
		muzzleflas.renderer.enabled = false;
		muzzlelight.enabled = false;
	
		// Cooldown of 1 to 4 whole seconds before Update may start another cycle.
		yield return new WaitForSeconds(Random.Range(1,5));
	
	
		shooting = false;
	}
		
}
