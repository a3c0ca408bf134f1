using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The barret's zoom button. A tap zooms both cameras in and shows the scope, the next tap zooms
/// out. Start resets the zoom, the same way SwapWeapon does when the barret is left.
/// </summary>
public class BTzoom : MonoBehaviour
{
	public static bool zoomOn;
	public Camera camera1;
	public Camera camera2;
	public RawImage scope;
	public GameObject gun3;

	public void Start()
	{
		camera1.fieldOfView = 60;
		camera2.fieldOfView = 60;
		zoomOn = false;
		if (scope.active)
		{
			gun3.transform.localPosition = new Vector3(1.35f, 0.6f, 0.37f);
			scope.enabled = false;
		}
	}

	public void zoom()
	{
		if (zoomOn)
		{
			Start();
			return;
		}
		// rotateobject turns slower at a field of view of 30 or 15.
		camera1.fieldOfView = 15;
		camera2.fieldOfView = 15;
		zoomOn = true;
		scope.enabled = true;
		// The gun would cover the scope, so it is moved out of view.
		gun3.transform.localPosition = new Vector3(1.35f, -5f, 0.37f);
	}
}
