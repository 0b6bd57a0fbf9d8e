using UnityEngine;

public class sounds : MonoBehaviour {
		
	// Use this for initialization
	void Start () {



		// Any other SoundOn value, unset included, leaves the source as it is.
		if((PlayerPrefs.GetString("SoundOn") == "True")){
				gameObject.GetComponent<AudioSource>().Play();}
			if((PlayerPrefs.GetString("SoundOn") == "False")){
				gameObject.GetComponent<AudioSource>().Stop();
			}
	}
	
	// Update is called once per frame
	void Update () {
	
		
	}

}
