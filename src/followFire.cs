/*
 * Moves this enemy toward player1 at one unit per second, turns it to face player, and fires a
 * bullet every half second through InvokeRepeating. After 25 shots it plays a reload, stops moving
 * and firing for five seconds, then resumes.
 */
using UnityEngine;
using System.Collections;

public class followFire : MonoBehaviour {
	public Transform player;
	public Transform player1;
	public GameObject bullet;
	public Transform bulletpos;
	public int enemybullet =0;
	bool checkReload;
	void Start () {
		checkReload = true;
		startInvoke();
	}
	
	void Update () {
		if(checkReload)
		{
			transform.position = Vector3.MoveTowards(transform.position, player1.position, 1 * Time.deltaTime);
			Vector3 pos = player.transform.position;
			// Keeping this object's own height makes it turn only around the vertical axis.
			pos.y = transform.position.y;
			transform.LookAt(pos);
		}
	}

	public void goBullet(){
		GameObject bulletTemp = Instantiate(bullet, bulletpos.transform.position, bulletpos.transform.rotation) as GameObject;
		// Each bullet is pushed along its forward direction with a force of 1000.
		bulletTemp.rigidbody.AddForce(bulletTemp.transform.forward * 1000);
		enemybullet++;
		// At 0.5 s per shot, 25 shots take 12.5 s. Firing stops here for the reload and starts
		// again when it ends.
		if(enemybullet == 25)
		{
			StartCoroutine("EnemyGunReload");
			enemybullet = 0;
			}
		}
	public void cancelInvoke1(){
				CancelInvoke ("goBullet");
		}
		
	public void startInvoke(){
				InvokeRepeating ("goBullet",0.0f,0.5f);
		}
		
	IEnumerator EnemyGunReload(){
			animation.Play ("Reload");
			// Clearing the flag stops the chase and turning in Update during the reload.
			checkReload = false;
			CancelInvoke("goBullet");
			yield return new WaitForSeconds (5.0f);
			animation.Play("Soldier Mask 03");
			checkReload = true;
			startInvoke();
		}
}
