/*
 * Slides the object sideways from steering input: the Horizontal axis in the editor and
 * accelerometer x on devices. Input beyond a dead zone (0.2 in the editor, 0.1 on devices) moves
 * the object by input × deltaTime × 13 or 8, but only while localPosition.x passes the range check
 * for that direction.
 */
using UnityEngine;

public class turn : MonoBehaviour {
	public  float smooth = 2.0f;
	public  float tiltAngle = 30.0f;
	private Vector3 dir;
	private int level;
	
	float rightRange = -0.56f;
	float LeftRange = 0.57f;
	float steer;
	private Quaternion targetRot;
	
	
	void Start () {
	}
	
	
	void FixedUpdate () {
		
		if (Application.isEditor) {
			
			steer = Input.GetAxis("Horizontal");
			
			dir = Vector3.zero;
			dir.x = Input.GetAxis("Horizontal");
			if (dir.sqrMagnitude > 1)
				dir.Normalize();
			
			dir *= Time.deltaTime;
			
			if(steer >0.2f){
				
				if(transform.localPosition.x > rightRange){
					transform.Translate(dir*13.0f);
				}
			}else if(steer <-0.2f){
				if(transform.localPosition.x < LeftRange){
					transform.Translate(dir*13.0f);
				}
			}
			
		}else{
			
			dir = Vector3.zero;
			steer = Input.acceleration.x;
			dir.x = Input.acceleration.x;
			if (dir.sqrMagnitude > 1)
				dir.Normalize();
			
			dir *= Time.deltaTime;
			
			if(steer >0.1f){
				
				if(transform.localPosition.x > rightRange){
					// Example: acceleration.x of 0.5 at a 0.02 s step moves 0.5 × 0.02 × 8 = 0.08
					// units.
					transform.Translate(dir*8.0f);
				}
			}else if(steer <-0.1f){
				if(transform.localPosition.x < LeftRange){
					transform.Translate(dir*8.0f);
				}
			}else{
				print(transform.localPosition.x);
			}
			
			
		}
	}
}
