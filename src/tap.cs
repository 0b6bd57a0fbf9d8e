/*
 * Pops tagged balloons hit by a raycast, scores them, and rates the run when the level's end
 * trigger is touched. In dual mode, Update casts every frame from the centre of Camera1's
 * viewport; otherwise it casts from the first touch through the main camera. Each pop plays a
 * sound, spawns a short-lived effect and raises count at once, then adds 100 to tappeditem half a
 * second later through Invoke; a black hit schedules gameover instead. OnCollisionEnter turns
 * count into one star flag and a SimpleGUI flag, and OnGUI draws count and tappeditem until
 * SimpleGUI reports pause, death or completion.
 */
using UnityEngine;
using UnityEngine.Advertisements;


public class tap : MonoBehaviour {
	Rect SingleTouch = new Rect ();
	public int tapcount;
	Touch touch;
	float touchDuration;
	public bool single1;
	public bool double1;
	Ray ray;
	RaycastHit hit;
	public GUISkin skin;
	/// <summary>
	/// count, tappeditem and the star flags are static, so they outlive a scene reload; Start
	/// clears them again when the component starts.
	/// </summary>
	public static int count;
	public static int tappeditem = 0;
	GameObject blueeffect;
	public GameObject prefebblue;
	GameObject greeneffect;
	public GameObject prefebgreen;
	GameObject whiteeffect;
	public GameObject prefebwhite;
	GameObject yelloweffect;
	public GameObject prefebyellow;
	GameObject redeffect;
	public GameObject prefebred;
	GameObject blackeffect;
	public GameObject prefebblack;
	public AudioClip ballonpop1;
	public AudioClip ballonpop2;
	public AudioClip ballonpop3;
	public GameObject effect;
	public static bool star1;
	public static bool star2;
	public static bool star3;
	public static bool star4;
	public static bool star5;
	public bool rectone=true;
	public Texture crossaim;
	public Texture blasttexture;
	public Texture score;
	/// <summary>
	/// Set only when DualMode is "True", which is the only case in which Update reads it.
	/// </summary>
	Camera camera;
	// Use this for initialization
	void Start () {
		tappeditem = 0;
		// The HUD font scales with the screen: a screen 1920 pixels wide gives size 48.
		skin.customStyles[0].fontSize=(int)(Screen.width*0.025f);

		// effect is the object shown when a black balloon is hit, so it starts hidden.
		effect.SetActive (false);
		
		single1=false;
		double1=false;
		star1 = false;
		star2 = false;
		star3 = false;
		star4 = false;
		star5 = false;
		count = 0;
		tapcount=0;
		rectone = true;
		SingleTouch = new Rect (Screen.width*0.01f,Screen.height*0.2f, Screen.width, Screen.height*0.6f);
		if(PlayerPrefs.GetString("DualMode")=="True"){
			camera = GameObject.Find ("Camera1").GetComponent<Camera>();
		}
	}
	
	void Update () {
		// DualMode is read again from PlayerPrefs every frame; a value other than "True" or
		// "False" runs neither branch, so nothing is popped.
		if(PlayerPrefs.GetString("DualMode")=="True"){
			// No touch is needed here: any tagged object under the viewport centre within 50 units
			// is popped on the frame the ray reaches it.
			ray = camera.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0));
			Debug.DrawRay(transform.position, Vector3.right * 20, Color.green);
			if(Physics.Raycast(ray,out hit,50))
			{
				// The tag checks are separate ifs rather than else-ifs, but an object has only one
				// tag, so at most one block runs per hit.
				if(hit.transform.gameObject.tag=="blue")
				{
					if(PlayerPrefs.GetString("SoundOn") == "True")
					{
						// Sound plays only when SoundOn is exactly the string "True"; 15 is the
						// volume scale passed to PlayOneShot.
						GetComponent<AudioSource>().PlayOneShot(ballonpop3,15.0f);
					}
					blueeffect = Instantiate (prefebblue,hit.point,transform.rotation);
					// Each effect is destroyed 1.2 s after it spawns, separately from the balloon,
					// which is removed this frame.
					Destroy(blueeffect,1.2f);
					// count rises at once, but the 100 points arrive 0.5 s later, so the HUD score
					// lags the pop count for half a second. Each Invoke fires on its own, so quick
					// pops are all scored.
					count++;
					Destroy(hit.collider.gameObject);
					Invoke ("scoring",0.5f);
				}
				if(hit.transform.gameObject.tag=="white")
				{
					if(PlayerPrefs.GetString("SoundOn") == "True")
					{
						GetComponent<AudioSource>().PlayOneShot(ballonpop2,15.0f);
					}
					whiteeffect = Instantiate (prefebwhite,hit.point,transform.rotation);
					Destroy(whiteeffect,1.2f);
					count++;
					Destroy(hit.collider.gameObject);
					Invoke ("scoring",0.5f);
				}
				if(hit.transform.gameObject.tag=="yellow")
				{
					if(PlayerPrefs.GetString("SoundOn") == "True")
					{
						GetComponent<AudioSource>().PlayOneShot(ballonpop3,15.0f);
					}
					yelloweffect = Instantiate (prefebyellow,hit.point,transform.rotation);
					Destroy(yelloweffect,1.2f);
					count++;
					Destroy(hit.collider.gameObject);
					Invoke ("scoring",0.5f);
				}
				if(hit.transform.gameObject.tag=="green")
				{
					if(PlayerPrefs.GetString("SoundOn") == "True")
					{
						GetComponent<AudioSource>().PlayOneShot(ballonpop1,15.0f);
					}
					greeneffect = Instantiate (prefebgreen,hit.point,transform.rotation);
					Destroy(greeneffect,1.2f);
					count++;
					Destroy(hit.collider.gameObject);
					Invoke ("scoring",0.5f);
				}
				if(hit.transform.gameObject.tag=="black")
				{
					if(PlayerPrefs.GetString("SoundOn") == "True")
					{
						GetComponent<AudioSource>().PlayOneShot(ballonpop1,15.0f);
					}
					// A black hit adds neither count nor points: it shows effect, vibrates the
					// device and, through gameover, sets SimpleGUI.death after 0.4 s.
					effect.SetActive (true);
					Handheld.Vibrate();
					Destroy(hit.collider.gameObject);
					Invoke ("gameover",0.4f);
				}
				if(hit.transform.gameObject.tag=="red")
				{
					if(PlayerPrefs.GetString("SoundOn") == "True")
					{
						GetComponent<AudioSource>().PlayOneShot(ballonpop3,15.0f);
					}
					redeffect = Instantiate (prefebred,hit.point,transform.rotation);
					Destroy(redeffect,1.2f);
					count++;
					Destroy(hit.collider.gameObject);
					Invoke ("scoring",0.5f);
				}
			}
		}
		// Touch mode casts on every frame a touch is present, whatever its phase, so a finger that
		// is held or dragged keeps popping whatever lies under it.
		if(PlayerPrefs.GetString("DualMode")=="False" && Input.touchCount > 0){
			ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);		
			if(Physics.Raycast(ray,out hit,50))
			{
					Debug.DrawRay(transform.position, Vector3.right * 20, Color.green);
					// A single tap pops every colour except red, and black still ends the game;
					// red is handled only on the double tap below.
					if(Input.GetTouch(0).tapCount == 1)
					{
						if(hit.transform.gameObject.tag=="blue")
						{
							if(PlayerPrefs.GetString("SoundOn") == "True")
							{
								GetComponent<AudioSource>().PlayOneShot(ballonpop3,15.0f);
							}
							blueeffect = Instantiate (prefebblue,hit.point,transform.rotation);
							Destroy(blueeffect,1.2f);
							count++;
							Destroy(hit.collider.gameObject);
							Invoke ("scoring",0.5f);
						}
						if(hit.transform.gameObject.tag=="white")
						{
							if(PlayerPrefs.GetString("SoundOn") == "True")
							{
								GetComponent<AudioSource>().PlayOneShot(ballonpop2,15.0f);
							}
							whiteeffect = Instantiate (prefebwhite,hit.point,transform.rotation);
							Destroy(whiteeffect,1.2f);
							count++;
							Destroy(hit.collider.gameObject);
							Invoke ("scoring",0.5f);
						}
						if(hit.transform.gameObject.tag=="yellow")
						{
							if(PlayerPrefs.GetString("SoundOn") == "True")
							{
								GetComponent<AudioSource>().PlayOneShot(ballonpop3,15.0f);
							}
							yelloweffect = Instantiate (prefebyellow,hit.point,transform.rotation);
							Destroy(yelloweffect,1.2f);
							count++;
							Destroy(hit.collider.gameObject);
							Invoke ("scoring",0.5f);
						}
						if(hit.transform.gameObject.tag=="green")
						{
							if(PlayerPrefs.GetString("SoundOn") == "True")
							{
								GetComponent<AudioSource>().PlayOneShot(ballonpop1,15.0f);
							}
							greeneffect = Instantiate (prefebgreen,hit.point,transform.rotation);
							Destroy(greeneffect,1.2f);
							count++;
							Destroy(hit.collider.gameObject);
							Invoke ("scoring",0.5f);
						}
						if(hit.transform.gameObject.tag=="black")
						{
							if(PlayerPrefs.GetString("SoundOn") == "True")
							{
								GetComponent<AudioSource>().PlayOneShot(ballonpop1,15.0f);
							}
							effect.SetActive (true);
							Handheld.Vibrate();
							Destroy(hit.collider.gameObject);
							Invoke ("gameover",0.4f);
						}
				} else if(Input.GetTouch(0).tapCount == 2) {
					// Red needs tapCount 2, and here it plays ballonpop1 rather than the
					// ballonpop3 that red uses in dual mode.
					if(hit.transform.gameObject.tag=="red")
					{
						if(PlayerPrefs.GetString("SoundOn") == "True")
						{
							GetComponent<AudioSource>().PlayOneShot(ballonpop1,15.0f);
						}
						redeffect = Instantiate (prefebred,hit.point,transform.rotation);
						Destroy(redeffect,1.2f);
						count++;
						Destroy(hit.collider.gameObject);
						Invoke ("scoring",0.5f);
					}
				}
			}
		}
	}
	void OnCollisionEnter(Collision other)
	{
		// Only a collision with an object named exactly "Level Completion trigger" ends the level;
		// the animation on loopingbahn_zug1 is disabled first, whatever the mission.
		if(other.gameObject.name == "Level Completion trigger")
		{
			GameObject.Find ("loopingbahn_zug1").GetComponent<Animation>().enabled = false;
			if (PlayerPrefs.GetInt ("Mission") == 1) 
			{
				// The clear flag is saved before the rating, so it is stored even when the count
				// is too low and star1 with death follows.
				PlayerPrefs.SetString("Level1Clear","True");
				PlayerPrefs.Save();
				// Mission 1 ratings: 24–28 pops give star2, 29–31 star3, 32–35 star4 and 36–40
				// star5. The ranges don't overlap, so at most one flag is set.
				if (count >= 24  && count <= 40) {

					// Example: count 30 fails the first test, passes 29 ≤ 30 < 32, and sets star3
					// with levelcomplete. A count above 40 matches neither outer branch, so no
					// star and no SimpleGUI flag is set.
					if (count >= 24 && count < 29) {
						star2 = true;
						SimpleGUI.levelcomplete = true;
					}
					if (count >= 29 && count < 32) {
						star3= true;
						SimpleGUI.levelcomplete = true;
					}
					if (count >= 32 && count <36) {
						star4 = true;
						SimpleGUI.levelcomplete = true;
					}
					if (count >= 36 && count <= 40) {
						star5 = true;
						SimpleGUI.levelcomplete = true;
					}
				}else if (count >= 0 && count < 24){
					star1 = true;
					SimpleGUI.death = true;
				}
			}
			if (PlayerPrefs.GetInt ("Mission") == 2) 
			{
				PlayerPrefs.SetString("Level2Clear","True");
				PlayerPrefs.Save();
				// Mission 2 ratings: 39–44 pops give star2, 45–52 star3, 53–57 star4 and 58–65
				// star5.
				if (count >= 39 && count <= 65) {
					// As in mission 1, a count above 65 sets nothing; count 50 lands in 45–52 and
					// gives star3.
					if (count >= 39 && count < 45) {
						star2 = true;
						SimpleGUI.levelcomplete = true;
					}
					if (count >= 45 && count < 53) {
						star3= true;
						SimpleGUI.levelcomplete = true;
					}
					if (count >= 53 && count <58) {
						star4 = true;
						SimpleGUI.levelcomplete = true;
					}
					if (count >= 58 && count <=65) {
						star5 = true;
						SimpleGUI.levelcomplete = true;
					}
				}else if (count >= 0 && count < 39){
					star1 = true;
					SimpleGUI.death = true;
				}
			}
			if (PlayerPrefs.GetInt ("Mission") == 3) 
			{
				PlayerPrefs.SetString("Level3Clear","True");
				PlayerPrefs.Save();
				// Mission 3 ratings: 48–55 pops give star2, 56–63 star3, 64–71 star4 and 72–81
				// star5. This mission raises finallevelclear instead of levelcomplete.
				if (count >= 48 && count <= 81) {
					// Above 81 nothing is set; count 70 lands in 64–71 and gives star4 with
					// finallevelclear.
					if (count >= 48 && count < 56) {
						star2 = true;
						SimpleGUI.finallevelclear = true;
					}
					if (count >= 56 && count < 64) {
						star3= true;
						SimpleGUI.finallevelclear = true;
					}
					if (count >= 64 && count <72) {
						star4 = true;
						SimpleGUI.finallevelclear = true;
					}
					if (count >= 72 && count <=81) {
						star5 = true;
						SimpleGUI.finallevelclear = true;
					}
				}else if (count >= 0 && count < 48){
					star1 = true;
					SimpleGUI.death = true;
				}
			}
		}
	}
	
	/// <summary>
	/// Called through Invoke after a black hit; SimpleGUI.death also hides the HUD in OnGUI.
	/// </summary>
	void gameover(){
		SimpleGUI.death = true;
	}
	/// <summary>
	/// Called through Invoke 0.5 s after each scored pop; each call adds 100, so 24 scored pops end
	/// at 2400.
	/// </summary>
	void scoring(){
		tappeditem += 100;
	}
	
	void OnGUI()
	{
		// The HUD is drawn only while SimpleGUI reports no pause, no death and no level
		// completion.
		if (SimpleGUI.IsPause == false && SimpleGUI.death==false && SimpleGUI.levelcomplete==false)
		{
			
			if (PlayerPrefs.GetString("DualMode") == "False"){
				// Heights keep the textures' 286:70 aspect ratio: on a screen 1920 pixels wide,
				// each texture is 345.6 wide and about 84.6 tall.
				GUI.DrawTexture (new Rect (Screen.width * 0.03f, Screen.height * 0.02f, Screen.width * 0.18f, Screen.width * 0.18f * (70.0f/286.0f)), blasttexture);
				GUI.DrawTexture (new Rect (Screen.width * 0.03f, Screen.height * 0.14f, Screen.width * 0.18f, Screen.width * 0.18f * (70.0f/286.0f)), score);
				
				if (PlayerPrefs.GetInt("Mission") == 1) {
					// For mission 1 the shown total, 2400, is 100 points times the 24 pops needed
					// to avoid star1; in mission 2, 3900 matches 39 pops in the same way.
					GUI.Label(new Rect (Screen.width*0.1265f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "/2400 ",skin.customStyles[0]);
					GUI.Label(new Rect (Screen.width*0.071f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "" + tappeditem.ToString(),skin.customStyles[0]);
				}
				if (PlayerPrefs.GetInt("Mission") == 2) {
					GUI.Label(new Rect (Screen.width*0.1265f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "/3900 ",skin.customStyles[0]);
					GUI.Label(new Rect (Screen.width*0.071f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "" + tappeditem.ToString(),skin.customStyles[0]);
				}
				if (PlayerPrefs.GetInt("Mission") == 3) {
					GUI.Label(new Rect (Screen.width*0.1265f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "/4860 ",skin.customStyles[0]);
					GUI.Label(new Rect (Screen.width*0.071f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "" + tappeditem.ToString(),skin.customStyles[0]);
				}
				// The top label shows count, the number of pops, beside blasttexture; the lower
				// pair shows tappeditem over the mission total.
				GUI.Label (new Rect (Screen.width*0.09f, Screen.height * 0.022f, Screen.width * 0.7f, Screen.height * 0.2f), "" + count,skin.customStyles[0]);		
			}
			if (PlayerPrefs.GetString("DualMode") == "True"){
				GUI.DrawTexture (new Rect (Screen.width * 0.03f, Screen.height * 0.02f, Screen.width * 0.18f, Screen.width * 0.18f * (70.0f/286.0f)), blasttexture);
				GUI.DrawTexture (new Rect (Screen.width * 0.03f, Screen.height * 0.14f, Screen.width * 0.18f, Screen.width * 0.18f * (70.0f/286.0f)), score);
				
				// Dual mode repeats the single-screen layout shifted right by half the screen
				// width (0.03 becomes 0.53 and 0.071 becomes 0.571), showing the same shared
				// values on both halves.
				GUI.DrawTexture (new Rect (Screen.width * 0.53f, Screen.height * 0.02f, Screen.width * 0.18f, Screen.width * 0.18f * (70.0f/286.0f)), blasttexture);
				GUI.DrawTexture (new Rect (Screen.width * 0.53f, Screen.height * 0.14f, Screen.width * 0.18f, Screen.width * 0.18f * (70.0f/286.0f)), score);
				
				if (PlayerPrefs.GetInt("Mission") == 1) {
					GUI.Label(new Rect (Screen.width*0.1265f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "/2400 ",skin.customStyles[0]);
					GUI.Label(new Rect (Screen.width*0.071f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "" + tappeditem.ToString(),skin.customStyles[0]);
					
					GUI.Label(new Rect (Screen.width*0.6265f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "/2400 ",skin.customStyles[0]);
					GUI.Label(new Rect (Screen.width*0.571f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "" + tappeditem.ToString(),skin.customStyles[0]);
				}
				if (PlayerPrefs.GetInt("Mission") == 2) {
					GUI.Label(new Rect (Screen.width*0.1265f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "/3900 ",skin.customStyles[0]);
					GUI.Label(new Rect (Screen.width*0.071f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "" + tappeditem.ToString(),skin.customStyles[0]);
					
					GUI.Label(new Rect (Screen.width*0.6265f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "/3900 ",skin.customStyles[0]);
					GUI.Label(new Rect (Screen.width*0.571f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "" + tappeditem.ToString(),skin.customStyles[0]);
				}
				if (PlayerPrefs.GetInt("Mission") == 3) {
					GUI.Label(new Rect (Screen.width*0.1265f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "/4860 ",skin.customStyles[0]);
					GUI.Label(new Rect (Screen.width*0.071f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "" + tappeditem.ToString(),skin.customStyles[0]);
					
					GUI.Label(new Rect (Screen.width*0.6265f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "/4860 ",skin.customStyles[0]);
					GUI.Label(new Rect (Screen.width*0.571f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "" + tappeditem.ToString(),skin.customStyles[0]);
				}
				GUI.Label (new Rect (Screen.width*0.09f, Screen.height * 0.022f, Screen.width * 0.7f, Screen.height * 0.2f), "" + count,skin.customStyles[0]);
				GUI.Label (new Rect (Screen.width*0.59f, Screen.height * 0.022f, Screen.width * 0.7f, Screen.height * 0.2f), "" + count,skin.customStyles[0]);
				// The two crosshairs sit near the middle of each half; the pop ray itself is cast
				// from Camera1's viewport centre, not from these textures.
				GUI.DrawTexture (new Rect (Screen.width * 0.22f, Screen.height * 0.45f, Screen.width * 0.05f, Screen.width * 0.05f), crossaim);
				GUI.DrawTexture (new Rect (Screen.width * 0.72f, Screen.height * 0.45f, Screen.width * 0.05f, Screen.width * 0.05f), crossaim);

			}
			
		}
	}
}
