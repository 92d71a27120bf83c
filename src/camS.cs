/*
 * Each physics step turns this object about its Y axis by sin(real time) × rotate_amount degrees,
 * added to its current angle.
 */
using UnityEngine;

public class camS : MonoBehaviour
{
	public float rotate_amount;

	public void FixedUpdate() {
	   transform.rotation = Quaternion.Euler (transform.eulerAngles.x, Mathf.Sin(Time.realtimeSinceStartup) * rotate_amount + transform.eulerAngles.y, transform.eulerAngles.z);
	}
}
