/*
 * Each physics step feeds both wheels equal and opposite suspension inputs, in proportion to how
 * much more one wheel is compressed than the other.
 */
using UnityEngine;

public class AntiRollBar : MonoBehaviour
{
	public Wheel wheel1;
	public Wheel wheel2;
	public float coefficient = 10000.0f;
	
	void FixedUpdate()
	{
		float antiRollForce = (wheel1.compression - wheel2.compression) * coefficient;
		wheel1.suspensionForceInput = antiRollForce;
		wheel2.suspensionForceInput = -antiRollForce;
	}
}
