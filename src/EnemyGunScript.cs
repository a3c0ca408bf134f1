using UnityEngine;

/// <summary>
/// Turns toward the target within a limited arc and fires timed bursts with random spread and
/// recoil.
/// </summary>
[System.Serializable]
public class EnemyGunScript : MonoBehaviour
{
	public GameObject bullet; // the bullet to be fired from this gun - set in inspector
	public Transform bulletSpawn; // the spawn for the bullet to be created at - set in inspector
	public float fireSpeed = 10; // the speed at which the gun fires bullets - set in inspector
	public float trackFire; // T value used in lerp function for firing bullets
	public float fireBurstTime = 1; // how long the gun should fire bullets for each burst

	// random addition to full burst fire time
	public float fireBurstRandomAdd = .5f; 

	// how long the gun should pause after each burst
	public float burstPauseTime = 2;

	// random addition to full burst pause time
	public float burstPauseRandomAdd = 1;
	public float trackBurst; // T value for tracking burst time
	public float trackBurstPause; // T value for tracking burst pause time
	public Transform enemyBodyTransform; // reference to enemy body's transform
	[HideInInspector]
	public Vector3 origLocalPos; 
	public Transform target; // the enemy's target
	public float turnSpeed = 20; // the speed at which the enemy turns to face its target
	public Quaternion targetRotation; // target rotation for this enemy to achieve
	public float unaccuracy = 10; // how unaccurate the gun will be
	public float maxAngle = 15; // max angle the enemy's body can turn away from its target (even though it will fire on the limit vector)
	// the max angle allowed between the gun and its target before firing
	public float angleStartShoot = 15;

	// child transform which will be moved by the recoil
	public Transform recoilChild;

	public float recoilUpAngle = 5; // the up angle that the recoil should move towards (not accurate by any means)

	// random range for recoil rotation movement
	public float recoilRandomAngle = 1;

	// how much should the Z coordinate move for the recoil
	public float recoilZAmount = 1;

	// how quick should the recoil recover to its original position
	public float recoilRecoverTime = .1f;

	[HideInInspector]
	public float recoilRotationVX;

	[HideInInspector]
	public float recoilRotationVY;

	[HideInInspector]
	public float recoilPositionVZ;

	[HideInInspector]
	public float recoilRotationX;

	[HideInInspector]
	public float recoilRotationY;

	[HideInInspector]
	public float recoilPositionZ;

	
	// Use this for initialization
	public virtual void  Awake (){
		// Falls back to the object tagged "Player" when no target is assigned in the inspector.
		if (target==null)
			target = GameObject.FindWithTag("Player").transform;
		// The first burst starts straight away and lasts exactly fireBurstTime, without the random
		// addition.
		trackBurst = fireBurstTime;
		origLocalPos = transform.localPosition;
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		// Resets the local position every frame so only the rotation carries over between frames.
		transform.localPosition = origLocalPos;
		// Burst and pause alternate: each one starts the other as it runs out. A new pause starts
		// ticking in the same frame the burst ends.
		if (trackBurst>0)
		{
			trackBurst-= Time.deltaTime;
			if (trackBurst<=0)
			{
				trackBurstPause = burstPauseTime+Random.value*burstPauseRandomAdd;
			}
		}
		if (trackBurstPause>0)
		{
			trackBurstPause -= Time.deltaTime;
			if (trackBurstPause <=0)
			{
				trackBurst = fireBurstTime+Random.value*fireBurstRandomAdd;
			}
		}
		// trackFire goes from 1 down to 0 at fireSpeed per second, so 10 gives at most one shot
		// every 0.1 s.
		if (trackFire>0)
			trackFire -= Time.deltaTime*fireSpeed;
		if (trackFire<=0 && trackBurst >0)
		if (Vector3.Angle(transform.forward, target.position-transform.position)<angleStartShoot)
		{
			 Instantiate(bullet, bulletSpawn.position, bulletSpawn.rotation);
			// A negative X rotation pitches upward, so the recoil climbs by recoilUpAngle plus or
			// minus up to recoilRandomAngle per shot.
			recoilRotationX +=  (Random.value*2-1)*recoilRandomAngle-recoilUpAngle;
			recoilRotationY +=  (Random.value*2-1)*recoilRandomAngle;
			recoilPositionZ -= recoilZAmount;
			trackFire = 1;
		}
		// Aims straight at the target only while it is within maxAngle of the body's facing.
		// Otherwise it holds along the body's forward direction.
		if (Vector3.Angle(enemyBodyTransform.forward, target.position-transform.position)<maxAngle)
			targetRotation = Quaternion.LookRotation(target.position-transform.position);
		else
			targetRotation = Quaternion.LookRotation(enemyBodyTransform.forward);
		// Adds up to ±unaccuracy degrees of pitch and yaw. This is rolled again every frame.
		targetRotation *= Quaternion.Euler(Random.Range(-unaccuracy, unaccuracy), Random.Range(unaccuracy*-1, unaccuracy), 0);
		// The slerp fraction is turnSpeed*deltaTime, for example 20*0.02 = 0.4. From about 0.05 s
		// per frame it reaches 1 and snaps to the target rotation.
		transform.rotation = Quaternion.Slerp(transform.rotation, this.targetRotation, turnSpeed*Time.deltaTime);

		// Recoil offsets ease back to zero over roughly recoilRecoverTime.
		recoilRotationX = Mathf.SmoothDamp(recoilRotationX, 0, ref recoilRotationVX, recoilRecoverTime);
		recoilRotationY = Mathf.SmoothDamp(recoilRotationY, 0, ref recoilRotationVY, recoilRecoverTime);
		recoilPositionZ = Mathf.SmoothDamp(recoilPositionZ, 0, ref recoilPositionVZ, recoilRecoverTime);
		recoilChild.localPosition = new Vector3(0,0, recoilPositionZ);
		recoilChild.localRotation = Quaternion.Euler(recoilRotationX, recoilRotationY, 0);
	}
}
