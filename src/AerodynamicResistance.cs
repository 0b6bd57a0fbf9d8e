/*
 * Each physics step pushes against the body's motion with a force of -2·coefficient·v·|v| on each
 * local axis, so drag grows with the square of speed and always opposes the velocity's sign.
 */
using UnityEngine;

public class AerodynamicResistance : MonoBehaviour
{
	public Vector3 coefficients = new Vector3(3.0f, 4.0f, 0.5f);

	void FixedUpdate()
	{
		Vector3 localVelocity = transform.InverseTransformDirection(GetComponent<Rigidbody>().velocity);
		Vector3 v = new Vector3(Mathf.Abs(localVelocity.x), Mathf.Abs(localVelocity.y), Mathf.Abs(localVelocity.z));
		Vector3 resistanceForce = Vector3.Scale(Vector3.Scale(localVelocity, v), -2.0f * coefficients);
		GetComponent<Rigidbody>().AddForce(transform.TransformDirection(resistanceForce));
	}
}
