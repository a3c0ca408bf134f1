/*
 * Makes a NavMesh agent wander: every wanderTimer seconds it picks a random point within
 * wanderRadius, snapped to the NavMesh, as its new destination.
 */
using UnityEngine;

public class wanderai : MonoBehaviour
{

	public float wanderRadius;
	public float wanderTimer;

	private Transform target;
	private NavMeshAgent agent;
	private float timer;


	void OnEnable()
	{

		agent = GetComponent<NavMeshAgent>();
		// Starting the timer at wanderTimer makes the first destination pick happen on the first
		// Update.
		timer = wanderTimer;
	}

	void Update()
	{

		timer += Time.deltaTime;

		if (timer >= wanderTimer)
		{
			Vector3 newPos = RandomNavSphere(transform.position, wanderRadius, -1);
			agent.SetDestination(newPos);
			timer = 0;
		}
	}


	public static Vector3 RandomNavSphere(Vector3 origin, float dist, int layermask)
	{

		Vector3 randDirection = Random.insideUnitSphere * dist;

		randDirection += origin;

		NavMeshHit navHit;

		NavMesh.SamplePosition(randDirection, out navHit, dist, layermask);

		return navHit.position;
	}
}
