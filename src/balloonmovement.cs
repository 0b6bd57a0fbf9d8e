/*
 * Lifts the parent object upward every frame after a collision with "wagen  1".
 */
using UnityEngine;

public class balloonmovement : MonoBehaviour {
	private Vector3 temp;
	private bool move;
	void Start () {
	move=false;
	}
	
	// Update is called once per frame
	void Update () {
	
	if(move==true){
		temp=transform.parent.position;
			temp.y+=0.025f;
			transform.parent.position = temp;
	}
	
	}
	
	void OnCollisionEnter (Collision other)
	{
		// The name must match exactly, including both spaces, and the flag is never cleared.
		if((other.gameObject).name=="wagen  1"){
		move=true;
		}
	}
}
