/*
 * Moves the parent object up 0.005 units every frame, unconditionally.
 */
using UnityEngine;

public class move : MonoBehaviour {
	private Vector3 temp;
	
	void Start () {
	
	}
	
	
	void Update () {
		temp=transform.parent.position;
		temp.y+=0.005f;
		transform.parent.position = temp;

	}
}
