using UnityEngine;

public class Wheel : MonoBehaviour
{
	public float suspensionTravel = 0.5f;
	public float springForce = 20000.0f;
	public float compression;
	public float suspensionForceInput;

	void FixedUpdate()
	{
		// A ray goes down over the suspension travel: compression is 0 with no ground in reach and
		// rises to 1 as the ground reaches the wheel.
		RaycastHit hit;
		compression = 0.0f;
		if (Physics.Raycast(new Ray(transform.position, -Vector3.up), out hit, suspensionTravel))
			compression = 1.0f - hit.distance / suspensionTravel;
		// The body is the wheel's parent; the anti-roll bar's share is added to the spring.
		transform.parent.GetComponent<Rigidbody>().AddForce(Vector3.up * (compression * springForce + suspensionForceInput));
	}
}
