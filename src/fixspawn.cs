using System;
using UnityEngine;

[Serializable]
public class fixspawn : MonoBehaviour
{
	//creating a gameObject enemies
	public GameObject[] Enemies;
	public float DelayTime;
	public int TotalEnemies;
	private float NextSpawn;
	private float TotalSpawn;
	
	//using a variable totalspawn to make sure the gameobject enemy is spawned TotalEnemies times in total. If the total amount of objects spawned is less than TotalEnemies, it spawns more and when it reaches the number, it stops.
	public virtual void Update ()
	{
		// Spawning stops for good once TotalEnemies is reached.
		if(TotalSpawn >= TotalEnemies)
			return;
		
		// NextSpawn starts at zero, so the first enemy appears at once.
		if(Time.time > NextSpawn)
		{
			NextSpawn = (Time.time + DelayTime);
			
			// The integer Range excludes its maximum, so any array index can be picked.
			Instantiate(Enemies[UnityEngine.Random.Range(0, Enemies.Length)],transform.position, Quaternion.identity);
			
			TotalSpawn = (TotalSpawn + 1);
		}
	}
}
