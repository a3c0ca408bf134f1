using System;
using UnityEngine;

[Serializable]
public class enemymove : MonoBehaviour
{
	public Transform Player;
	public float Speed;
	
	public virtual void Start ()
	{
	}
	
	//using PingPong to move the enemy from side to side so it is not easy to feed it
	public virtual void Update ()
	{
		// x runs from 41 to 49 and back every 16 seconds.
		transform.position = new Vector3(Mathf.PingPong(Time.time, 8f) + 41, transform.position.y, transform.position.z);
	}
}
