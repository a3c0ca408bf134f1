/*
 * Spawns a surface effect at the first contact point when this object collides, picked by the tag
 * of what it hit, then destroys this object. Dust, metal and wood each spawn their own effect plus
 * the shared bloodeffect4, and stone spawns bloodeffect5 alone. Spawned effects are destroyed
 * after 2 seconds, and other tags spawn nothing.
 */
using UnityEngine;

[System.Serializable]
public class bloodeffect : MonoBehaviour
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
		
		// This runs for any tag, so the object is removed on its first collision even when no
		// effect matched.
		Destroy(this.gameObject);
	}
}
