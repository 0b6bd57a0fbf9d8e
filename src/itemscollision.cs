/*
 * Tracks health and a collected-item score for the object it sits on, changing them on tagged
 * collisions and drawing bars and score with immediate-mode GUI. Start sizes the bar rectangles
 * from Screen.height according to the GameMode and DualMode preference strings. OnCollisionEnter
 * changes MAX_HEALTH, which serves as the running health value, and schedules scoring. Update
 * rotates which of three item objects is active and raises SimpleGUI.death once health goes below
 * zero, while OnGUI turns health into a bar width each frame.
 */
using UnityEngine;

public class itemscollision : MonoBehaviour {

	public static float currentHealth=100;
	public int collecteditems;
	public GUISkin skin;
	public static float INITIAL_HEALTH = 1000;

	private bool flag = true;
	
	
	public static float MAX_HEALTH;

	
	private float clockFGMaxWidth;
	public Texture clockBG;
	public Texture clockFG;
	
	private int btnHealthX;
	private int btnHealthY;
	private int btnHealthWidth;
	private int btnHealthHeight;


	
	
	public static float newBarWidth;
	
	/// <summary>
	/// Raised by setactivation hits and brought back to 0 in Update after reaching 3.
	/// </summary>
	private int counter;

	/// <summary>
	/// Closed for 5 seconds after each counter increment, so one trigger counts once.
	/// </summary>
	private bool plusCounter=true;

	public GameObject item1;
	public GameObject item2;
	public GameObject item3;

	 public  AudioClip candy;
	 public  AudioClip coin;
	public  AudioClip warning;
	public  AudioClip gem;
	public  AudioClip health;
	
	public Texture cointext;

	private int btnHealthXsec;
	private int btnHealthYsec;



		

	void Start () {
		// Layout fields are only set when GameMode is "True"; otherwise they stay 0.
		if((PlayerPrefs.GetString("GameMode") == "True")){
		if((PlayerPrefs.GetString("DualMode") == "True")){
		
		// Every size comes from screen height; at 720 pixels this gives width 240, height 30, x 36
		// and y 14.
		btnHealthWidth = (int)(Screen.height  * 0.3345f);
		btnHealthHeight = (int)(Screen.height  * 0.043f);
		btnHealthX = (int)(Screen.height  * 0.05f);
		btnHealthY = (int)(Screen.height  *0.02f);

	btnHealthXsec = (int)(Screen.height  * 0.93);
	btnHealthYsec = (int)(Screen.height  * 0.02);

}
		if((PlayerPrefs.GetString("DualMode") == "False")){
			
			btnHealthWidth = (int)(Screen.height *  0.332);
			btnHealthHeight = (int)(Screen.height  * 0.043);
			btnHealthX = (int)(Screen.height  * 0.02);
			btnHealthY = (int)(Screen.height  *0.02);
			
		}
		}

		
		
		counter=0;
		itemscollision.currentHealth	= 102;
		
		
		// Each scene start restores the shared static health to 1000.
		MAX_HEALTH=INITIAL_HEALTH;
	
	}
	
	

	void Update () {
		 print (counter);
		// Counter values 1, 2 and 3 show item1, item2 and item3; 0 changes nothing, so the scene's
		// initial state holds until the first trigger.
		if(counter%4==1){
			print ("set1");
			item1.SetActive(true);
			item2.SetActive(false);
			item3.SetActive(false);

		}
		else if(counter%4==2){print ("set2");
			item1.SetActive(false);
			item2.SetActive(true);
			item3.SetActive(false);
			
			
		}
		else if(counter%4==3){print ("set3");
			item1.SetActive(false);
			item2.SetActive(false);
			item3.SetActive(true);
			
			
			counter=0;
		}

		// Health of exactly 0 does not set death; the bar is just no longer drawn.
		if(MAX_HEALTH<0)
			SimpleGUI.death=true;
		
	}
	
	
	
	void OnCollisionEnter (Collision other)
	{
		if(other.gameObject.tag=="Cotton")
		{
			if((PlayerPrefs.GetString("SoundOn") == "True")){
				
				gameObject.GetComponent<AudioSource>().PlayOneShot(candy,15f);}
			GameObject.Destroy(other.gameObject,0f);
			// Adds 10 to collecteditems half a second later.
			Invoke("scoring",0.5f);
			
		} 
		if(other.gameObject.tag=="diamond")
		{
			if((PlayerPrefs.GetString("SoundOn") == "True")){
				
				gameObject.GetComponent<AudioSource>().PlayOneShot(gem);}
			GameObject.Destroy(other.gameObject,0f);
			Invoke("scoring",0.5f);
			
		} 
		if(other.gameObject.tag=="health")
		{  
			if((PlayerPrefs.GetString("SoundOn") == "True")){
				
				gameObject.GetComponent<AudioSource>().PlayOneShot(health);}
			GameObject.Destroy(other.gameObject,0f);
			
			
			
			// Adds 35 up to the 1000 cap: 965 becomes 1000, while 980 is set straight to 1000.
			if(MAX_HEALTH<=965)
				MAX_HEALTH+= 35;
			
			else
				MAX_HEALTH=INITIAL_HEALTH;
		}
		
		if(other.gameObject.tag=="Avoid")
		{  			
			GameObject.Destroy(other.gameObject,0f);
			if((PlayerPrefs.GetString("SoundOn") == "True")){
				
				gameObject.GetComponent<AudioSource>().PlayOneShot(warning);}
			Handheld.Vibrate();
			// From full health, 51 hits are needed to go below zero (1000 − 51×20 = −20).
			MAX_HEALTH-= 20;
		}
		
		if(other.gameObject.tag=="Coin")
		{
			if((PlayerPrefs.GetString("SoundOn") == "True")){
				
				gameObject.GetComponent<AudioSource>().PlayOneShot(coin);}
			GameObject.Destroy(other.gameObject,0f);
			Invoke("scoring",0.5f);
			
		} 
		if(other.gameObject.tag=="setactivation" && plusCounter == true){
			counter+=1;
			plusCounter=false;
			Invoke("PlusCounterTrue",5f);
		}
	}
	
	void PlusCounterTrue()
	{
		plusCounter=true;
	}
	
	void scoring()
	{
		collecteditems+= 10;
		
		
	}
	
	void CloseFlag() {
		flag = true;
	}
	
	
	void OnGUI()
	{
			// Nothing is drawn while paused or after death.
			if ((!SimpleGUI.IsPause) && (!SimpleGUI.death))
			
		{

		// Both branches give the same width; only the else branch copies health into
		// currentHealth. With width 240 and health 500: 500/1000×240/1.23 ≈ 97.6.
		if(MAX_HEALTH==itemscollision.INITIAL_HEALTH)
			newBarWidth=MAX_HEALTH/INITIAL_HEALTH * btnHealthWidth/1.23f;
		
		else
		{
		currentHealth=MAX_HEALTH;
		newBarWidth = MAX_HEALTH/INITIAL_HEALTH * btnHealthWidth/1.23f;
		}

		 
				if((PlayerPrefs.GetString("GameMode") == "True")){
		if((PlayerPrefs.GetString("DualMode") == "True")){
				
				if(MAX_HEALTH>0)
				{ 
					// The fill sits at y = 2.8×btnHealthY with height −0.6×btnHealthHeight; with
					// 14 and 30 that is 39.2 and −18.
					GUI.DrawTexture(new Rect(Screen.height  * 0.089f, (btnHealthY +(btnHealthY*1.8f)), newBarWidth , (btnHealthHeight-(btnHealthHeight*1.6f))), clockFG);
				}
				
				GUI.DrawTexture(new Rect(btnHealthX, btnHealthY, btnHealthWidth, btnHealthHeight), clockBG);
				
				if(MAX_HEALTH>0)
				{GUI.DrawTexture(new Rect(Screen.height  * 0.969f, (btnHealthY+(btnHealthY*1.8f)), newBarWidth , (btnHealthHeight-(btnHealthHeight*1.6f))), clockFG);
				}
				
				// The second player's bar reuses newBarWidth, so both bars show the same health.
				GUI.DrawTexture(new Rect(btnHealthXsec, btnHealthY, btnHealthWidth, btnHealthHeight), clockBG);
				
				
				// Icon height keeps a 75:295 ratio to its width; at 1280 wide that is 230.4 by
				// about 58.6.
				GUI.DrawTexture(new Rect(Screen.width  * 0.52f,Screen.height  * 0.1f,(Screen.width  * 0.18f),(Screen.width  * 0.18f) * (75)/(295)), cointext);
				GUI.Label (new Rect(Screen.width  * 0.609f, Screen.height  * 0.1f,Screen.width  * 0.7f, Screen.height  * 0.2f), "" +collecteditems, skin.customStyles[0]);
				
				GUI.DrawTexture(new Rect(Screen.width  * 0.02f, Screen.height  * 0.12f,(Screen.width  * 0.18f),(Screen.width  * 0.18f) * (75)/(295)), cointext);
				GUI.Label (new Rect( Screen.width  * 0.109f,Screen.height  * 0.12f,Screen.width  * 0.7f, Screen.height  * 0.2f), "" +collecteditems, skin.customStyles[0]);
				
		}
		if((PlayerPrefs.GetString("DualMode") == "False")){

					if(MAX_HEALTH>0)
					{ 
						GUI.DrawTexture(new Rect( Screen.height * 0.059f, (btnHealthY+(btnHealthY*1.8f)), newBarWidth , (btnHealthHeight-(btnHealthHeight*1.6f))), clockFG);
					}
					
					GUI.DrawTexture(new Rect(btnHealthX, btnHealthY, btnHealthWidth, btnHealthHeight), clockBG);
					
					
					GUI.DrawTexture(new Rect(Screen.width  * 0.02f, Screen.height  * 0.1f,(Screen.width  * 0.18f),(Screen.width  * 0.18f) * (75)/(295)), cointext);
					GUI.Label (new Rect(Screen.width  * 0.109f, Screen.height  * 0.12f,Screen.width  * 0.7f, Screen.height  * 0.2f), "" +collecteditems, skin.customStyles[0]);
			
		}
				}
		}
	}
}
