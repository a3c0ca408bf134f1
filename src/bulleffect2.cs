/*
 * Spawns impact effects where this object first touches something, picked by the hit object's tag,
 * then destroys this object. Dust, metal and wood add the shared bloodeffect4 to their own effect,
 * and stone and Enemy both use bloodeffect5 alone. Each spawned effect lives 2 seconds.
 */
using UnityEngine;

[System.Serializable]
public class bulleffect2 : MonoBehaviour
{
	public GameObject bloodeffect1 = null;
	
	public GameObject bloodeffect2 = null;
	
	public GameObject bloodeffect3 = null;
	
	public GameObject bloodeffect4 = null;
	
	public GameObject bloodeffect5 = null;
	
	
	public virtual void  OnCollisionEnter ( Collision col  ){
		ContactPoint contact = col.contacts[0];
		if (col.transform.tag == "dust")
		{
			GameObject hitInstance = Instantiate(bloodeffect1, contact.point, Quaternion.identity) as GameObject;
			GameObject hitInstance2 = Instantiate(bloodeffect4, contact.point, Quaternion.identity) as GameObject;
			Destroy(hitInstance, 2 );
			Destroy(hitInstance2, 2 );
		}
		if (col.transform.tag == "metal")
		{
			GameObject hitInstance = Instantiate(bloodeffect2, contact.point, Quaternion.identity) as GameObject;
			GameObject hitInstance2 = Instantiate(bloodeffect4, contact.point, Quaternion.identity) as GameObject;
			Destroy(hitInstance, 2 );
			Destroy(hitInstance2, 2 );
		}
		if (col.transform.tag == "wood")
		{
			GameObject hitInstance = Instantiate(bloodeffect3, contact.point, Quaternion.identity) as GameObject;
			GameObject hitInstance2 = Instantiate(bloodeffect4, contact.point, Quaternion.identity) as GameObject;
			Destroy(hitInstance, 2 );
			Destroy(hitInstance2, 2 );
		}
		if (col.transform.tag == "stone")
		{
			GameObject hitInstance = Instantiate(bloodeffect5, contact.point, Quaternion.identity) as GameObject;
			Destroy(hitInstance, 2 );
		}
		// An Enemy hit spawns the same bloodeffect5 as stone, with no second effect.
		if (col.transform.tag == "Enemy")
		{
			GameObject hitInstance = Instantiate(bloodeffect5, contact.point, Quaternion.identity) as GameObject;
			Destroy(hitInstance, 2 );
		}
		
		// This runs on any collision, matched tag or not, so the object never outlasts its first
		// hit.
		Destroy(this.gameObject);
	}
}
