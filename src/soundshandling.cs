/*
 * Switches this object's AudioSource to a looping crowd clip on collision with an object tagged
 * sound1, sound2 or sound3, only while SoundOn is "True".
 */
using UnityEngine;

public class soundshandling : MonoBehaviour {
	public AudioClip crowd1;
	public AudioClip crowd2;
	public AudioClip crowd3;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnCollisionEnter (Collision other)
	{
		// Each matching hit restarts playback from the beginning, even if that clip is already
		// playing.
		if(other.gameObject.tag=="sound1" && (PlayerPrefs.GetString("SoundOn") == "True"))
		{
						gameObject.GetComponent<AudioSource>().loop=true;
						gameObject.GetComponent<AudioSource>().clip=crowd1;
						gameObject.GetComponent<AudioSource>().Play(); 
		}
		
		if(other.gameObject.tag=="sound2"  && (PlayerPrefs.GetString("SoundOn") == "True"))
		{ 
						gameObject.GetComponent<AudioSource>().loop=true;
						gameObject.GetComponent<AudioSource>().clip=crowd2;
						gameObject.GetComponent<AudioSource>().Play();
		}

		if(other.gameObject.tag=="sound3"  && (PlayerPrefs.GetString("SoundOn") == "True"))
		{ 
						gameObject.GetComponent<AudioSource>().loop=true;
						gameObject.GetComponent<AudioSource>().clip=crowd3;
						gameObject.GetComponent<AudioSource>().Play();
		}

	}
}
