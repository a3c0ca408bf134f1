/*
 * Turns this object from touch drags while leaving two bottom-corner zones free. Each frame Update
 * rebuilds the zone rects from the screen size. It rotates by the first finger's movement when
 * that finger is outside both zones. It also rotates by a second finger's movement while the first
 * is held or moving. Both paths use slower speeds when the camera's field of view is 30 or 15.
 * OnGUI draws labelled boxes over the same zones.
 */
using UnityEngine;
using UnityEngine.UI;

public class rotateobject : MonoBehaviour {
    /// <summary>
    /// speed scales yaw from horizontal drag and speed1 scales pitch from vertical drag. Both are
    /// reassigned before every rotation.
    /// </summary>
    private float speed = 30f;
    private float speed1 = 25f;
   
    public float sensitivityX = 5F;
    public float sensitivityY = 5F;
    public bool invertX;
    public bool invertY;
    public Camera maincamera;
    private bool fire;
    
    private float x;
    private float y;
 
    private Rect myRect;
    private Rect myRect1;
    
    public RawImage indicator;
    public RawImage aim;
    void Update()
    {
        float pw = Screen.width / 2.5f;
        float ph = Screen.height / 2.5f;
        // This is the bottom-left zone in GUI coordinates with a top-left origin. On a 1000x500
        // screen it is 400 wide and 200 high, spanning y 300 to 500.
        myRect = new Rect(0, Screen.height - ph, pw, ph);
       
        float pw2 = Screen.width/5f;
        float ph2 =  Screen.height/3.5f;
        // This is the bottom-right zone. On the same screen it is 200 wide, about 143 high, and
        // starts at x 800.
        myRect1 = new Rect(Screen.width - pw2, Screen.height - ph2, pw2, ph2);
        if (Input.touchCount > 0)
        {
            // Event.current is only set while OnGUI runs, so the finger's place comes from its
            // touch, turned to GUI coordinates as the zones are.
            Vector2 place = Input.GetTouch(0).position;
            place.y = Screen.height - place.y;
            if (Input.GetTouch(0).phase == TouchPhase.Moved && !myRect.Contains(place) && !myRect1.Contains(place))
            {
                // When the level preference is 1, the indicator and aim images are hidden on a
                // qualifying drag.
                if (PlayerPrefs.GetInt("level") == 1)
                {
                    indicator.enabled = false;
                    aim.enabled = false;
                }
                Vector2 deltaPosition = Input.GetTouch(0).deltaPosition;
   
                // A field of view of exactly 30 or 15 drops the speeds to 10 and 8 for finer
                // turning. Any other value restores 30 and 25.
                if (maincamera.fieldOfView == 30 || maincamera.fieldOfView==15)
                {
                    speed = 10f;
                    speed1 = 8f;
                }
                else
                {
                    speed = 30f;
                    speed1 = 25f;
                }
                // Example: a 20-pixel horizontal move over a 0.02 s frame gives 0.4, which times
                // 30 gives a 12-degree yaw.
                deltaPosition.y = deltaPosition.y * Time.deltaTime;
                deltaPosition.x = deltaPosition.x * Time.deltaTime;

                // Pitch is negated, so an upward drag turns the object's view upward.
                transform.Rotate(-deltaPosition.y * speed1, deltaPosition.x * speed, 0);

            }
         

        }
        // The second finger steers regardless of zones. If both blocks fire in one frame, their
        // turns add up.
        if (Input.touchCount > 1)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Stationary || Input.GetTouch(0).phase == TouchPhase.Moved)
            {

                if (Input.GetTouch(1).phase == TouchPhase.Moved)
                {
                    Vector2 deltaPosition = Input.GetTouch(1).deltaPosition;
                    if (maincamera.fieldOfView == 30 || maincamera.fieldOfView == 15)
                    {
                        speed = 10f;
                        speed1 = 8f;
                    }
                    else
                    {
                        speed = 30f;
                        speed1 = 25f;
                    }
                    deltaPosition.y = deltaPosition.y * Time.deltaTime;
                    deltaPosition.x = deltaPosition.x * Time.deltaTime;

                    transform.Rotate(-deltaPosition.y * speed1, deltaPosition.x * speed, 0);
                }


            }
           
        
        }

    }
    void OnGUI()
    {
        
        float pw = Screen.width / 2.5f;
        float ph = Screen.height / 2.5f;

       // These boxes use the same formulas as the rects Update tests against, so they mark the
       // exact dead zones.
       GUI.Box(new Rect(0, Screen.height - ph, pw, ph), "1");
       float pw2 = Screen.width / 5f;
        float ph2 = Screen.height / 3.5f;
      
        GUI.Box(new Rect(Screen.width - pw2, Screen.height - ph2, pw2, ph2), "2");
    }
   
}
