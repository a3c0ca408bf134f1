/*
 * Handles player bullets hitting an enemy body. When "swapgun" is 2 or 4, one hit kills. Otherwise
 * each hit removes a quarter of the health bar and shows it for one second, and the fourth hit
 * kills. A kill counts in the static killed and in Board.killenem, turns off the head and body
 * colliders, plays the death clip and destroys the parent after two seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class enemydeath : MonoBehaviour {
		public Image healthbar;
		public Image enemy;
		public Image healthbar1;
		/// <summary>
		/// Four hits of 0.25 each take a full bar from 1 to 0.
		/// </summary>
		private int killcount = 4;
		public static int killed;
		public static int coin;
		public Animation run;
		public GameObject head;
		public AudioClip bang;

		void Start () {
				// killed is static and shared by all instances, so each enemy's Start sets it back
				// to zero.
				killed = 0;
		
		}
	
		void Update () {
		}
		void OnCollisionEnter (Collision col){
				if (col.gameObject.tag == "playerbullet") {
			if(PlayerPrefs.GetInt("swapgun") == 2 || PlayerPrefs.GetInt("swapgun") == 4)
			{
				killed++;
				Board.killenem++;
				head.GetComponent<Collider>().enabled = false;
				AudioSource.PlayClipAtPoint(bang,transform.position);
				run.animation.Play("Soldier_deth");
				// Turning off the collider stops later bullets from counting the same kill again.
				GetComponent<Collider>().enabled = false;
				StartCoroutine("destroyafteranim");
					
			}else{
						killcount -= 1;
						enemy.enabled = true;
						healthbar1.enabled = true;
						healthbar.fillAmount -= 0.25f;
						StartCoroutine("rawimagedelay");
					if (killcount == 0) {
						killed++;
						Board.killenem++;
						AudioSource.PlayClipAtPoint(bang,transform.position);
						head.GetComponent<Collider>().enabled = false;
						run.animation.Play ("Soldier_deth");
						GetComponent<Collider>().enabled = false;
						
						StartCoroutine ("destroyafteranim"); 
								
				}
				}
		}
	}
	
	IEnumerator destroyafteranim (){
		yield return new WaitForSeconds (2.0f);
		Destroy (transform.parent.gameObject);
		}
		
	IEnumerator rawimagedelay (){
		yield return new WaitForSeconds (1.0f);
		enemy.enabled = false;
		healthbar1.enabled = false;
		}	
}
