using UnityEngine;

public class restart : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI(){
				

		
		if(GUI.Button(new Rect(Screen.width * 0.05f,Screen.height * 0.01f,Screen.width*0.07f,Screen.width*0.07f), "Restart"))
		
		{
			// Loads build index 0. Statics survive the reload, so each Start resets its own.
			Application.LoadLevel(0);
		}



	}
}
