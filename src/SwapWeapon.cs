/*
 * Keeps one weapon object active and writes its index to the "swapgun" preference that the firing
 * code reads: 0 DesertEagle, 1 M16A4, 2 Spas, 3 ScarL, 4 Barret. Awake maps the "choosegun"
 * preference 1–5 onto these. SwapGun steps through them in that order and wraps from Barret back
 * to DesertEagle. Only the Barret state enables the zoom button.
 */
using UnityEngine;
using UnityEngine.UI;

public class SwapWeapon : MonoBehaviour
{
    public GameObject DesertEagle;
    public GameObject M16A4;
	public GameObject Spas;
	public GameObject ScarL;
    public GameObject Barret;
    public RawImage zoombt;
    public Camera camera1;
    public Camera camera2;
    public RawImage scope;
    public GameObject gun3;
    public RawImage changegn;

    // Use this for initialization
    void Awake()
    {
        zoombt.enabled = false; 
    // A choosegun value outside 1–5 activates nothing and leaves the stored swapgun as it was.
    if (PlayerPrefs.GetInt("choosegun") == 1)
    {
           
            zoombt.enabled = false;
            // Undoes any zoom: both cameras return to 60°, BTzoom.zoomOn is cleared, and a visible
            // scope is hidden with gun3 moved back.
            camera1.fieldOfView = 60;
            camera2.fieldOfView = 60;
            BTzoom.zoomOn = false;
            if (scope.active)
            {
                gun3.transform.localPosition = new Vector3(1.35f, 0.6f, 0.37f);
                scope.enabled = false;
            }

            PlayerPrefs.SetInt("swapgun", 0);
            Barret.SetActive(false);
            M16A4.SetActive(false);
			Spas.SetActive(false);
			ScarL.SetActive(false);
            DesertEagle.SetActive(true);

        }
        if (PlayerPrefs.GetInt("choosegun") == 2)
   {
            
            PlayerPrefs.SetInt("swapgun", 1);  
            DesertEagle.SetActive(false);
            Barret.SetActive(false);
            Spas.SetActive(false);
            ScarL.SetActive(false);
            M16A4.SetActive(true);
        }
        
        if (PlayerPrefs.GetInt("choosegun") == 3)
        {
  
            PlayerPrefs.SetInt("swapgun", 2);
            Barret.SetActive(false);
            M16A4.SetActive(false);
            ScarL.SetActive(false);
            DesertEagle.SetActive(false);
            Spas.SetActive(true);
        }
        if (PlayerPrefs.GetInt("choosegun") == 4)
        {
          
            PlayerPrefs.SetInt("swapgun", 3);
            DesertEagle.SetActive(false);
            M16A4.SetActive(false);
            Barret.SetActive(false);
            Spas.SetActive(false);
            ScarL.SetActive(true);
        }
        if (PlayerPrefs.GetInt("choosegun") == 5)
        {
            zoombt.enabled = true; 
            PlayerPrefs.SetInt("swapgun", 4);
            DesertEagle.SetActive(false);
            M16A4.SetActive(false);
            Spas.SetActive(false);
            ScarL.SetActive(false);
           Barret.SetActive(true);
        }
  
}

   
    /// <summary>
    /// Each call runs exactly one else-if step, picked by the first active object in the order
    /// Barret, DesertEagle, M16A4, Spas, ScarL. If none is active, only the level check has any
    /// effect.
    /// </summary>
    public void SwapGun()
    {
        // On level 1, any swap hides the changegn image.
        if(PlayerPrefs.GetInt("level") == 1)
        {
            changegn.enabled = false;
        }
       
         if(Barret.active)
        {
            zoombt.enabled = false;
            camera1.fieldOfView = 60;
            camera2.fieldOfView = 60;
            BTzoom.zoomOn = false;
           if(scope.active)
           {
            gun3.transform.localPosition = new Vector3(1.35f,0.6f,0.37f);
            scope.enabled = false;  
           }
               
            // Writing swapgun together with the object switch keeps the firing code's weapon
            // choice in step with the visible gun.
            PlayerPrefs.SetInt("swapgun", 0);
            Barret.SetActive(false);
            DesertEagle.SetActive(true);
            
        }
     else if (DesertEagle.active)
        {
            PlayerPrefs.SetInt("swapgun", 1);
            DesertEagle.SetActive(false);
            M16A4.SetActive(true);

        }
        else if (M16A4.active)
        {
            PlayerPrefs.SetInt("swapgun", 2);
            M16A4.SetActive(false);
            Spas.SetActive(true);
        }
        else if (Spas.active)
        {
            PlayerPrefs.SetInt("swapgun", 3);
            Spas.SetActive(false);
            ScarL.SetActive(true);
        }
        else if (ScarL.active)
        {
            zoombt.enabled = true;
            PlayerPrefs.SetInt("swapgun", 4); 
            ScarL.SetActive(false);
            Barret.SetActive(true); 
        }

    }

}
