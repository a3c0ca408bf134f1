using UnityEngine;

public class aiforenemy : MonoBehaviour
{
    private int range;
    private float speed;
    private bool isThereAnyThing;

    public GameObject target;

    private float rotationSpeed;
    private RaycastHit hit;
    

	// Use this for initialization
	void Start ()
    {
        // Forward rays reach 80 units; the enemy moves at 10 units/s and turns away from obstacles
        // at 15 degrees/s.
        range = 80; //distance ของ raycast
        speed = 10; //ความเร็ว
        rotationSpeed = 15; //ความเร็วการหมุน

	}
	
	// Update is called once per frame
	void Update ()
    {
        //เมือไม่มีอะไรขวางหน้า        
        if (isThereAnyThing == false)
        {
            // Slerp by Time.deltaTime covers a fraction of the remaining angle each frame, so
            // turning slows as it nears the target direction.
            Vector3 relativePos = target.transform.position - transform.position;
            Quaternion rotation = Quaternion.LookRotation(relativePos);
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime);
        }

        //เดินไปข้างหน้า เพิ่มความเมือนเปิดประตู
        transform.Translate(Vector3.forward * Time.deltaTime * speed);
        

        //มีอะไรขวางหรือเปล่า
        // Two forward rays run 7 units either side of centre. With ||, hit holds the right ray's
        // result if it hit, otherwise the left's. An obstacle latches the blocked state and turns
        // the enemy right until it is cleared.
        if (Physics.Raycast(transform.position + transform.right * 7, transform.forward, out hit, range) || Physics.Raycast(transform.position - transform.right * 7, transform.forward, out hit, range))
        {
            if (hit.collider.gameObject.CompareTag("Obstacles"))
            {
                isThereAnyThing = true;
                transform.Rotate(Vector3.up * Time.deltaTime * rotationSpeed);
            }
        }

        //มีอะไรขวางด้านหลังหรือเปล่า
        if (Physics.Raycast(transform.position - transform.forward * 4, transform.right, out hit, 10) || Physics.Raycast(transform.position - transform.forward * 4, - transform.right, out hit, 10))
        {
            if (hit.collider.gameObject.CompareTag("Obstacles"))
            {
                isThereAnyThing = false;
            }
        }


        //Draw Ray
        Debug.DrawRay(transform.position + transform.right * 7, transform.forward * 20, Color.red);
        Debug.DrawRay(transform.position - transform.right * 7, transform.forward * 20, Color.red);
        Debug.DrawRay(transform.position - transform.forward * 4, - transform.right * 20, Color.yellow);
        Debug.DrawRay(transform.position - transform.forward * 4, transform.right * 20, Color.yellow);


	}
}
