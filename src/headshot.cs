using UnityEngine;
using System.Collections;

public class headshot : MonoBehaviour {
	static int headshot1;
	public Animation run;
	public AudioClip bang;
	
	void Start () {
		headshot1 = 0;
	}
	
	void OnCollisionEnter (Collision col){
				// Any player bullet kills at once. The kill counts on Board but not in
				// enemydeath.killed.
				if (col.gameObject.tag == "playerbullet") {
					Board.killenem++;
						headshot1++;
						AudioSource.PlayClipAtPoint(bang,transform.position);
						run.animation.Play ("Soldier_deth");
						GetComponent<Collider>().enabled = false;
						// The body's collider goes off too, so a bullet hitting it during the death
						// clip doesn't count the kill again.
						transform.parent.GetComponentInChildren<enemydeath>().GetComponent<Collider>().enabled = false;
						Debug.Log(headshot1);
						StartCoroutine ("destroyafteranim"); 
				}
	}
	
	IEnumerator destroyafteranim (){
		yield return new WaitForSeconds (2.0f);
		Destroy (transform.parent.gameObject);
		}
	}
