using UnityEngine;

public class instantiation : MonoBehaviour {
		public GameObject prefebblack;
	private GameObject  blackeffect;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	
	void OnCollisionEnter (Collision other)
	{
		if((other.gameObject.tag)=="Avoid"){
			print((other.gameObject).name);
			// The effect is spawned at this object's position and rotation before it is destroyed,
			// so the effect outlives it.
			blackeffect=(GameObject.Instantiate(prefebblack,(transform.position),transform.rotation));
			Object.Destroy(this.gameObject);
			
		}
	}
}
