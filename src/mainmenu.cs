/*
 * Runs the title screen as a small state machine drawn with Unity's immediate-mode GUI. Start
 * sizes every button from the screen size and settles the stored sound and control-mode
 * preferences. Update handles the Escape key, the audio volume and a blink timer, and OnGUI draws
 * whichever layer the flags select. The flags isQuit, control1, selectionscreen, isBgshow and the
 * levtex ones decide what is visible, and Escape unwinds them in the reverse order the screens are
 * opened. Choices are kept in PlayerPrefs; the level buttons also write the mission number before
 * starting an asynchronous load of the Level1 scene, whose progress OnGUI draws as a bar.
 */
using UnityEngine;
using System.Collections;

public enum BlendMode
{
  Copy,
  Multiply,
  MultiplyDouble,
  Add,
  AddSmoooth,
  Blend,
}

/// <summary>
/// Most buttons come in a small and big Rect pair: OnGUI draws the big one while the pointer is
/// over the small one, so the button appears to grow on hover.
/// </summary>
public class mainmenu : MonoBehaviour {
	public Texture texTitle;
	public Texture DialogueQuit;

	public GUISkin skin;
	/// <summary>
	/// True while the quit dialog is shown; it replaces the title art and main buttons but not the
	/// layers drawn later in OnGUI.
	/// </summary>
	private bool isQuit;

	private Rect smallPlayRect;
	private Rect bigPlayRect;
	private Rect smallMoreRect;
	private Rect bigMoreRect;
	private Rect smallShareRect;
	private Rect bigShareRect;
	private Rect smallbackRect;
	
	//Secondr
	private Rect playRect;
	private Rect MoreRect;
	private Rect ShareRect;
	//third
	private Rect smallyesRect;
	private Rect bigyesRect;
	private Rect smallnoRect;
	private Rect bignoRect;
	//ee
	private Rect yesRect;
	private Rect noRect;
	public Texture blackimage;
	public bool isBgshow;
	public static bool showtex = false;
	/// <summary>
	/// Drives the play button's pulse: when true the hover-aware playRect is drawn, when false the
	/// enlarged bigPlayRect is drawn, so the button alternates size as the timer flips this flag.
	/// </summary>
	private bool istry;
	private bool showTex;

	public bool single;
	public bool dualmode;
	public bool singlemode;
	/// <summary>
	/// Static, so it keeps its value across scene loads; Start clears selectionscreen but not this,
	/// and the mode screen is visible whenever this is true and no overlay, splash or level list
	/// blocks it.
	/// </summary>
	public static bool control1 = false;
	public bool game;
	public bool simulate;
	public bool dual;

	public bool gyroimage12;

	public Texture screenBg;
	/// <summary>
	/// Counts down from 2 seconds in Update; reset and reset1 decide when it restarts.
	/// </summary>
	private float myTimer ;
	public Texture backgroundimage;
	public Texture ok1;
	public Texture Back;
	public Texture Next;
	private Rect BigSingleview;
	private Rect SmallSingleview;
	private Rect Single;
	private Rect BigDoubleview;
	private Rect SmallDoubleview;
	private Rect Double;

	public Texture2D emptyProgressBar; // Set this in inspector.
	public Texture2D fullProgressBar; // Set this in inspector.
	/// <summary>
	/// Set by a level button; while non-null, OnGUI draws the progress bar from its progress value.
	/// </summary>
	private AsyncOperation async; // This is our progress meter.
	/// <summary>
	/// Set together with levelname by a level button; from then on Update passes levelname to
	/// LoadALevel on every frame.
	/// </summary>
	private bool loadingbar=false;
	private string levelname;
	public Texture2D loadingtext;

	//Level
	public static bool selectionscreen=false;

	private Rect Big1;
	private Rect Small1;
	private Rect lev1;
	private Rect Big2;
	private Rect Small2;
	private Rect lev2;
	private Rect Big3;
	private Rect Small3;
	private Rect lev3;
	private Rect Big4;
	private Rect Small4;
	private Rect lev4;
	private Rect Big5;
	private Rect Small5;
	private Rect lev5;
	private Rect Big6;
	private Rect Small6;
	private Rect lev6;
	private Rect Big7;
	private Rect Small7;
	private Rect lev7;
	private Rect Big8;
	private Rect Small8;
	private Rect lev8;
	private Rect Big9;
	private Rect Small9;
	private Rect lev9;

	public Texture level1;
	public Texture level2;
	public Texture level3;
	public Texture level4;
	public Texture level5;
	public Texture reloading;
	public bool levtex1=false;
	public bool levtex2=false;
	public bool levtex3=false;
	public bool levtex4=false;
	public bool levtex5=false;
	public Texture levellock;

	/// <summary>
	/// Static, so the interstitial request below is written to PlayerPrefs only once per run of the
	/// app, not each time the mode screen opens.
	/// </summary>
	public static bool showAdmobInterstitial = true;

	// Use this for initialization
	void Start () {
		// Clears the level, selection and mode flags, then builds the button rectangles; they are
		// computed only here, so a later change of resolution or orientation is not picked up.
		levtex1 = false;
		levtex2 = false;
		levtex3 = false;
		levtex4 = false;
		levtex5 = false;
		selectionscreen = false;
		gyroimage12 = false;
		dualmode = false;
		singlemode = false;

		// Positions are fractions of the screen and heights are derived from the width so the
		// buttons stay square (152/152 is 1). For a 1280x720 screen the small play button is 153.6
		// px square at (204.8, 352.8) and the big one 166.4 px at (198.4, 345.6), growing 6.4 px
		// on each side horizontally.
		smallPlayRect = new Rect (Screen.width * 0.16f, Screen.height * 0.49f, Screen.width * 0.12f, Screen.width * 0.12f * 152 / 152);
		bigPlayRect = new Rect (Screen.width * 0.155f, Screen.height *  0.48f, Screen.width * 0.13f, Screen.width * 0.13f *  152 / 152);
		
		smallMoreRect = new Rect (Screen.width * 0.85f, Screen.height * 0.36f, Screen.width * 0.11f, Screen.width * 0.11f * 152 / 152);
		bigMoreRect = new Rect (Screen.width * 0.845f, Screen.height * 0.35f, Screen.width * 0.12f, Screen.width * 0.12f*  152 / 152);
		smallShareRect = new Rect (Screen.width * 0.85f, Screen.height * 0.59f, Screen.width * 0.11f, Screen.width * 0.11f * 152/ 152);
		bigShareRect = new Rect (Screen.width * 0.845f, Screen.height * 0.58f, Screen.width * 0.12f, Screen.width * 0.12f* 152/ 152);
		
		// The dialog buttons sit at half the height left over by a block 0.28 of the width tall,
		// plus 30% of the height; on 1280x720 that is (720 - 358.4) / 2 + 216 = 396.8 px from the
		// top, with yes at x 537.6.
		smallyesRect = new Rect (Screen.width * 0.25f + Screen.width*0.17f, (Screen.height - Screen.width * 0.28f * 152/ 152  ) /2 + Screen.height*0.3f, Screen.width * 0.11f, Screen.width * 0.11f *152/ 152);
		bigyesRect = new Rect (Screen.width * 0.25f+ Screen.width*0.17f - Screen.width *0.01f , (Screen.height - Screen.width * 0.28f *  152/ 152) /2 + Screen.height*0.3f - Screen.height*0.01f, Screen.width * 0.13f, Screen.width * 0.13f * 152/ 152);
		
		smallnoRect = new Rect (Screen.width * 0.65f- Screen.width * 0.09f, (Screen.height - Screen.width * 0.28f *152/ 152  ) /2 + Screen.height*0.3f, Screen.width * 0.11f, Screen.width * 0.11f * 152/ 152);
		bignoRect = new Rect (Screen.width * 0.65f - Screen.width * 0.09f - Screen.width *0.01f, (Screen.height - Screen.width * 0.28f * 152/ 152) /2 + Screen.height*0.3f - Screen.height*0.01f, Screen.width * 0.13f, Screen.width * 0.13f*  152/ 152);

		// The mode cards keep a 277:241 width-to-height ratio; on a 1280-wide screen the small
		// card is 320 px wide and 320 * 241 / 277 ≈ 278.4 px tall.
		SmallDoubleview = new Rect (Screen.width * 0.56f, Screen.height * 0.15f,Screen.width * 0.25f, Screen.width * 0.25f * 241/ 277);
		BigDoubleview = new Rect (Screen.width * 0.56f- Screen.width *0.005f, Screen.height * 0.15f -Screen.width *0.005f,Screen.width * 0.26f, Screen.width * 0.26f * 241 / 277);

		SmallSingleview = new Rect (Screen.width * 0.21f, Screen.height * 0.15f,Screen.width * 0.25f, Screen.width * 0.25f * 241/ 277);
		BigSingleview = new Rect (Screen.width * 0.21f- Screen.width *0.005f, Screen.height * 0.15f -Screen.width *0.005f,Screen.width * 0.26f, Screen.width * 0.26f * 241 / 277);
	
		//levels

		Small1 = new Rect (Screen.width * 0.15f, Screen.height * 0.11f, Screen.width * 0.11f, Screen.width * 0.11f * 152/ 152);
		Big1 = new Rect (Screen.width * 0.145f, Screen.height * 0.1f, Screen.width * 0.12f, Screen.width * 0.12f* 152/ 152);

		Small2 = new Rect (Screen.width * 0.35f, Screen.height * 0.11f, Screen.width * 0.11f, Screen.width * 0.11f * 152/ 152);
		Big2 = new Rect (Screen.width * 0.345f, Screen.height * 0.1f, Screen.width * 0.12f, Screen.width * 0.12f* 152/ 152);

		Small3 = new Rect (Screen.width * 0.55f, Screen.height * 0.11f, Screen.width * 0.11f, Screen.width * 0.11f * 152/ 152);
		Big3 = new Rect (Screen.width * 0.545f, Screen.height * 0.1f, Screen.width * 0.12f, Screen.width * 0.12f* 152/ 152);
		Time.timeScale = 1;
		isQuit = false;
		istry = false;
		showTex = false;
		myTimer = 2f;

		// Normalizes the sound setting: only an exact "False" is kept, and any other value,
		// including a missing key, is stored as "True", so the checks in this class only ever see
		// these two strings.
		if (PlayerPrefs.GetString("SoundOn") == "False") {

			PlayerPrefs.SetString ("SoundOn", "False");
			PlayerPrefs.Save ();
		
		} else {
			PlayerPrefs.SetString ("SoundOn", "True");
			PlayerPrefs.Save ();
		}
		
		
		
		// Starts or stops the menu music on this object's AudioSource to match the setting; Update
		// additionally mutes all audio through AudioListener.volume.
		if (PlayerPrefs.GetString ("SoundOn") == "True") {
			
			GetComponent<AudioSource>().Play();
		}
		
		if (PlayerPrefs.GetString ("SoundOn") == "False") {
			
			GetComponent<AudioSource>().Stop();
		}

		// Written as "True" on every start of this menu.
		PlayerPrefs.SetString ("GameMode", "True");
		PlayerPrefs.Save ();

		// Dual mode is the default on the first run of a device with a gyroscope. On a later start
		// a stored "True" stays on such a device; anything else selects single mode.
		if ((!PlayerPrefs.HasKey ("DualMode") || PlayerPrefs.GetString ("DualMode") == "True") && SystemInfo.supportsGyroscope) {
				PlayerPrefs.SetString ("DualMode", "True");
				PlayerPrefs.Save ();
				dual = true;
				single = false;
			} else {
			PlayerPrefs.SetString ("DualMode", "False");
			PlayerPrefs.Save ();
			dual = false;
			single = true;
		}

		showtex = false;
		isBgshow = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Once a level button has started a load, LoadALevel is called with the stored scene name
		// on every frame.
		if (loadingbar) {
			
			LoadALevel(levelname);
		}
		// Escape closes the topmost layer: first the black overlay, then the level list (returning
		// to the mode screen), then the mode screen; only on the title screen or the quit dialog
		// does it toggle the quit dialog.
		if(Input.GetKeyDown(KeyCode.Escape)){
			if( isBgshow ){
				isBgshow = false;
			}else if( selectionscreen){
				control1 = true;
				selectionscreen = false;
			}else if( control1 ){
				control1 = false;
			}else{
				isQuit = !isQuit;
			}
			
		}
	
		// Reapplied each frame, so a change made by the sound button takes effect on the next
		// frame for all audio, not just the menu music.
		if (PlayerPrefs.GetString ("SoundOn") == "True") {
			
			AudioListener.volume = 1;
		}
		if (PlayerPrefs.GetString ("SoundOn") == "False") {
			
			AudioListener.volume = 0;
		}
		// Once the timer drops below 1.5 s, reset1 is invoked on every frame until reset refills
		// it, so several reset calls can be queued; each one sets istry back to true and the timer
		// to 2.
		myTimer -= Time.deltaTime ;
		if (myTimer < 1.5f) {
			Invoke ("reset1", 0);
		}
	}
	/// <summary>
	/// Second half of the pulse: makes the play button follow the hover rectangle again and
	/// restarts the 2-second countdown.
	/// </summary>
	private void reset(){
		istry = true;
		myTimer = 2f;
	}
	/// <summary>
	/// First half of the pulse: shows the enlarged play button and schedules reset half a second
	/// later.
	/// </summary>
	private void reset1(){
		istry = false;
		Invoke ("reset", 0.5f);
	}
	/// <summary>
	/// Unity calls this once per GUI event, so several times per frame. Each pass recomputes the
	/// hover rectangles and then draws the layers in order, so later layers paint over earlier ones
	/// and the full-screen backgrounds hide what lies beneath.
	/// </summary>
	void OnGUI()
	{
		GUI.skin = skin;
		
		// Hover is tested against the small rectangle only, so the extra border of the big one
		// does not count as hovering.
		yesRect = smallyesRect;
		if (smallyesRect.Contains(Event.current.mousePosition))
		{
			yesRect = bigyesRect;
		}
		
		noRect = smallnoRect;
		if (smallnoRect.Contains(Event.current.mousePosition))
		{
			noRect = bignoRect;
		}
		
		MoreRect = smallMoreRect;
		if (smallMoreRect.Contains(Event.current.mousePosition))
		{
			MoreRect = bigMoreRect;
		}
		ShareRect = smallShareRect;
		if (smallShareRect.Contains(Event.current.mousePosition))
		{
			ShareRect = bigShareRect;
		}
		
		playRect = smallPlayRect;
		if (smallPlayRect.Contains(Event.current.mousePosition))
		{
			playRect = bigPlayRect;
		}
		
		Single = SmallSingleview;
		if (SmallSingleview.Contains(Event.current.mousePosition))
		{
			Single = BigSingleview;
		}
		
		
		Double = SmallDoubleview;
		if (SmallDoubleview.Contains(Event.current.mousePosition))
		{
			Double = BigDoubleview;
		}
		//levels
		lev1 = Small1;
		if (Small1.Contains(Event.current.mousePosition)){
			lev1 = Big1;
		}
		lev2 = Small2;
		if (Small2.Contains(Event.current.mousePosition)){
			lev2 = Big2;
		}
		lev3 = Small3;
		if (Small3.Contains(Event.current.mousePosition)){
			lev3 = Big3;
		}
		
		yesRect = smallyesRect;
		if (smallyesRect.Contains(Event.current.mousePosition))
		{
			yesRect = bigyesRect;
		}
		
		noRect = smallnoRect;
		if (smallnoRect.Contains(Event.current.mousePosition))
		{
			noRect = bignoRect;
		}
		
		// The quit dialog replaces the title art and main buttons; yes quits the application and
		// no only hides the dialog.
		if (isQuit)
		{
			
			GUI.DrawTexture (new Rect((Screen.width - Screen.width * 0.53f) / 2, (Screen.height - Screen.width*0.63f * 699 / 848) / 2 	   , Screen.width * 0.53f, Screen.width * 0.53f* 699/ 848), DialogueQuit);
			
			
			
			//yes
			if (GUI.Button (yesRect , string.Empty, skin.customStyles[6]))
			{
				Application.Quit();
				
			}
			
			// No
			if (GUI.Button (noRect , string.Empty, skin.customStyles[7]))
			{
				isQuit = false;
			}
		}
		else
		{
			GUI.DrawTexture (new Rect(Screen.width * 0.05f, Screen.height * 0.01f,  Screen.width * 0.5f, Screen.width * 0.5f*129/377), texTitle);
			
			if (!isBgshow && !control1)
			{
				
				// While istry is true the play button follows hover; otherwise it is drawn
				// enlarged regardless of the pointer.
				if (istry)
				{
					if (GUI.Button (playRect , string.Empty, skin.customStyles[10]))
					{
						control1 = true;
						
					}
				}
				else
				{
					if (GUI.Button (bigPlayRect , string.Empty, skin.customStyles[10]))
					{
						control1 = true;
					}
				}
				
				// One button slot shows either the on or the off icon (custom styles 8 and 9) and
				// toggles both the stored setting and the music.
				if (PlayerPrefs.GetString ("SoundOn") == "True") {
					if (GUI.Button (new Rect(Screen.width * 0.85f , Screen.height * 0.13f ,  Screen.width * 0.11f, Screen.width * 0.11f* 152/ 152), string.Empty, skin.customStyles[8]))
					{
						GetComponent<AudioSource>().Stop();
						PlayerPrefs.SetString ("SoundOn", "False");
						PlayerPrefs.Save ();
						
					}
				}
				else {
					if (GUI.Button (new Rect(Screen.width * 0.85f , Screen.height * 0.13f ,  Screen.width * 0.11f, Screen.width * 0.11f* 152/ 152), string.Empty, skin.customStyles[9]))
					{
						GetComponent<AudioSource>().Play();
						PlayerPrefs.SetString ("SoundOn", "True");
						PlayerPrefs.Save ();
						GetComponent<AudioSource>().Play();
					}
				}
				if (GUI.Button (new Rect(MoreRect), string.Empty, skin.customStyles[11]))
				{
				}
				if (GUI.Button (new Rect(ShareRect), string.Empty, skin.customStyles[12]))
				{
				}
				
				
				
			}
		}
		
		// The mode screen, shown while control1 is set and no overlay, splash or level list is
		// active.
		if (control1 && !isBgshow && !gyroimage12 && !selectionscreen) {
			
			
			// Writes AdmobInterstitial as 1 the first time this screen appears in a run.
			if(showAdmobInterstitial) {
				PlayerPrefs.SetInt("AdmobInterstitial", 1);
				showAdmobInterstitial = false;
			}
			
			GUI.DrawTexture (new Rect(0, 0,   Screen.width, Screen.height), backgroundimage);
			// With the gyroscope enabled, both cards just record the choice; without it, the dual
			// card instead opens the black overlay and leaves neither mode marked.
			if (Input.gyro.enabled) {
				if (GUI.Button (Double, string.Empty, skin.customStyles[4])) {
					PlayerPrefs.SetString ("DualMode", "True");
					dual = true;
					single = false;
					PlayerPrefs.Save ();
				}
				if (GUI.Button (Single, string.Empty, skin.customStyles[5])) {
					
					
					PlayerPrefs.SetString ("DualMode", "False");
					single = true;
					dual = false;
					PlayerPrefs.Save ();
					
				}
			} else {
				if (GUI.Button (Single, string.Empty, skin.customStyles[5])) {
					
					
					PlayerPrefs.SetString ("DualMode", "False");
					single = true;
					dual = false;
					PlayerPrefs.Save ();
					
				}
				if (GUI.Button (Double, string.Empty, skin.customStyles[4])) {
					isBgshow = true;
					dual = false;
					single = false;
					
					PlayerPrefs.Save ();
				}
			}
			// Back (style 13) returns to the title screen. Next (style 14) opens the level list
			// while control1 stays true, which is why Escape from that list lands back here.
			if (GUI.Button (new Rect(Screen.width * 0.13f , Screen.height * 0.59f ,  Screen.width * 0.095f, Screen.width * 0.095f* 152/ 152), string.Empty, skin.customStyles[13]))
			{
				control1 = false;
			}
			
			if (GUI.Button (new Rect(Screen.width * 0.79f , Screen.height * 0.59f ,  Screen.width * 0.095f, Screen.width * 0.095f* 152/ 152), string.Empty, skin.customStyles[14]))
			{
				selectionscreen = true;
			}
			// A check mark is drawn beside whichever mode is selected; when the overlay path has
			// cleared both flags, none is drawn until the overlay is dismissed.
			if (dual) {
				
				
				GUI.DrawTexture (new Rect(Screen.width * 0.75f, Screen.height * 0.43f,  Screen.width * 0.045f, Screen.width * 0.045f* 63 / 64), ok1);
			}
			if (single) {
				
				
				GUI.DrawTexture (new Rect(Screen.width * 0.4f, Screen.height * 0.43f,  Screen.width * 0.045f, Screen.width * 0.045f* 63 / 64), ok1);
			}
		}
	
		
		
		//levels start
		if (selectionscreen) {
			// The level list covers the screen. Each level button stores its number under
			// "Mission" and starts loading the same Level1 scene, so only the stored number tells
			// the missions apart.
			GUI.DrawTexture (new Rect(0, 0,   Screen.width, Screen.height), backgroundimage);
			if(GUI.Button (lev1, string.Empty,skin.customStyles[15])){
				PlayerPrefs.SetInt("Mission",1);
				PlayerPrefs.Save();
				// The levtex flag chosen here picks the loading picture: mission 1 shows level4 in
				// dual mode and level1 in single mode, mission 2 shows level5 or level2, and
				// mission 3 shows level3 either way.
				if(PlayerPrefs.GetString("DualMode") == "True"){
					PlayerPrefs.SetInt("HideBanner",1);
					levtex4=true;			
					async = Application.LoadLevelAsync("Level1");
					levelname="Level1";
					loadingbar=true;
				}else if(PlayerPrefs.GetString("DualMode") == "False"){
					PlayerPrefs.SetInt("HideBanner",1);
					levtex1=true;			
					async = Application.LoadLevelAsync("Level1");
					levelname="Level1";
					loadingbar=true;
				}

								
			}
			
			///levels2clear
			if (PlayerPrefs.GetString ("Level1Clear") == "True") {
				// Level 2 unlocks when "Level1Clear" holds exactly "True", and level 3 when
				// "Level2Clear" does; otherwise the lock icon is drawn over the button's small
				// rectangle.
				if(GUI.Button (lev2, string.Empty,skin.customStyles[16])){
					PlayerPrefs.SetInt("Mission",2);
					PlayerPrefs.Save();
					if(PlayerPrefs.GetString("DualMode") == "True"){
						PlayerPrefs.SetInt("HideBanner",1);
						levtex5=true;				
						async = Application.LoadLevelAsync("Level1");
						levelname="Level1";
						loadingbar=true;
					}else if(PlayerPrefs.GetString("DualMode") == "False"){
						PlayerPrefs.SetInt("HideBanner",1);
						levtex2=true;				
						async = Application.LoadLevelAsync("Level1");
						levelname="Level1";
						loadingbar=true;
					}
				}
			} else {
				GUI.DrawTexture (new Rect (Screen.width * 0.35f, Screen.height * 0.11f, Screen.width * 0.11f, Screen.width * 0.11f * 152 / 152), levellock);
			}
			
			///levels3clear
			if(PlayerPrefs.GetString ("Level2Clear") == "True"){
				if(GUI.Button (lev3, string.Empty,skin.customStyles[17])){
					PlayerPrefs.SetInt("Mission",3);
					PlayerPrefs.Save();
					
					
					
					if(PlayerPrefs.GetString("DualMode") == "True"){
						PlayerPrefs.SetInt("HideBanner",1);
						levtex3=true;			
						async = Application.LoadLevelAsync("Level1");
						levelname="Level1";
						loadingbar=true;
					}else if(PlayerPrefs.GetString("DualMode") == "False"){
						PlayerPrefs.SetInt("HideBanner",1);
						levtex3=true;			
						async = Application.LoadLevelAsync("Level1");
						levelname="Level1";
						loadingbar=true;
					}
				}
			}else {
				GUI.DrawTexture (new Rect(Screen.width * 0.55f, Screen.height * 0.11f,  Screen.width * 0.11f, Screen.width * 0.11f * 152 / 152), levellock);
			}
			
			// The remaining six slots are always shown locked and have no buttons.
			GUI.DrawTexture (new Rect(Screen.width * 0.75f, Screen.height * 0.11f,  Screen.width * 0.11f, Screen.width * 0.11f * 152 / 152), levellock);
			
			//2nd Row All Locked
			GUI.DrawTexture (new Rect(Screen.width * 0.25f, Screen.height * 0.37f,  Screen.width * 0.11f, Screen.width * 0.11f * 152 / 152), levellock);
			GUI.DrawTexture (new Rect(Screen.width * 0.45f, Screen.height * 0.37f,  Screen.width * 0.11f, Screen.width * 0.11f * 152 / 152), levellock);
			GUI.DrawTexture (new Rect(Screen.width * 0.65f, Screen.height * 0.37f,  Screen.width * 0.11f, Screen.width * 0.11f * 152 / 152), levellock);
			//3rd Row All Locked
			GUI.DrawTexture (new Rect(Screen.width * 0.35f, Screen.height * 0.65f,  Screen.width * 0.11f, Screen.width * 0.11f * 152 / 152), levellock);
			GUI.DrawTexture (new Rect(Screen.width * 0.55f, Screen.height * 0.65f,  Screen.width * 0.11f, Screen.width * 0.11f * 152 / 152), levellock);
			
			// Back from the level list returns to the mode screen, matching what Escape does.
			if (GUI.Button (new Rect(Screen.width * 0.13f , Screen.height * 0.59f ,  Screen.width * 0.095f, Screen.width * 0.095f* 152/ 152), string.Empty, skin.customStyles[13]))
			{
				selectionscreen = false;
				control1 = true;
			}
		}
		
		//levels end
		
		
		
		//Start
		
		
		
		if (levtex1) {
			
			// Any set levtex flag hides the level list from the next pass on and draws the loading
			// picture over a full background; in this class the flags are set only together with a
			// started load.
			selectionscreen = false;
			GUI.DrawTexture (new Rect(0, 0,   Screen.width, Screen.height), backgroundimage);
			GUI.DrawTexture (new Rect(Screen.width * 0.3f , Screen.height * 0.89f ,  Screen.width * 0.2f, Screen.width * 0.2f * 61 / 322), reloading);
			GUI.DrawTexture (new Rect(Screen.width * 0.105f, Screen.height *0.1f,   Screen.width * 0.8f, Screen.height * 0.3f * 1106 / 470), level1);
		}
		
		
		if (levtex2) {
			
			selectionscreen = false;
			GUI.DrawTexture (new Rect(0, 0,   Screen.width, Screen.height), backgroundimage);
			GUI.DrawTexture (new Rect(Screen.width * 0.3f , Screen.height * 0.89f ,  Screen.width * 0.2f, Screen.width * 0.2f * 61 / 322), reloading);
			GUI.DrawTexture (new Rect(Screen.width * 0.105f, Screen.height *0.1f,   Screen.width * 0.8f, Screen.height * 0.3f * 1106 / 470), level2);
		}
		
		
		if (levtex3) {
			
			selectionscreen = false;
			GUI.DrawTexture (new Rect(0, 0,   Screen.width, Screen.height), backgroundimage);
			GUI.DrawTexture (new Rect(Screen.width * 0.3f , Screen.height * 0.89f ,  Screen.width * 0.2f, Screen.width * 0.2f * 61 / 322), reloading);
			GUI.DrawTexture (new Rect(Screen.width * 0.105f, Screen.height *0.1f,   Screen.width * 0.8f, Screen.height * 0.3f * 1106 / 470), level3);
		}
		
		if (levtex4) {
			
			selectionscreen = false;
			GUI.DrawTexture (new Rect(0, 0,   Screen.width, Screen.height), backgroundimage);
			GUI.DrawTexture (new Rect(Screen.width * 0.3f , Screen.height * 0.89f ,  Screen.width * 0.2f, Screen.width * 0.2f * 61 / 322), reloading);
			GUI.DrawTexture (new Rect(Screen.width * 0.105f, Screen.height *0.1f,   Screen.width * 0.8f, Screen.height * 0.3f * 1106 / 470), level4);
		}

		if (levtex5) {
			
			selectionscreen = false;
			GUI.DrawTexture (new Rect(0, 0,   Screen.width, Screen.height), backgroundimage);
			GUI.DrawTexture (new Rect(Screen.width * 0.3f , Screen.height * 0.89f ,  Screen.width * 0.2f, Screen.width * 0.2f * 61 / 322), reloading);
			GUI.DrawTexture (new Rect(Screen.width * 0.105f, Screen.height *0.1f,   Screen.width * 0.8f, Screen.height * 0.3f * 1106 / 470), level5);
		}
	
	
	//end
	if (isBgshow) {
			// Written on every pass while the overlay is up, so dual mode stays off; tapping
			// anywhere on the full-screen button dismisses it and selects single mode.
			PlayerPrefs.SetString ("DualMode", "False");
			
			GUI.DrawTexture (new Rect(Screen.width * 0, Screen.height * 0,   Screen.width, Screen.height), blackimage);
			if (GUI.Button (new Rect(Screen.width * 0, Screen.height * 0,   Screen.width, Screen.height), string.Empty, skin.customStyles[0])){
				isBgshow = false;
				single = true;
			}
		}
		
		if (gyroimage12) {
			GUI.DrawTexture (new Rect(0, 0, Screen.width, Screen.height), screenBg);
			
			// Each pass while the flag is set schedules another load1 call three seconds later.
			Invoke("load1",3);
		}
	
			if(async != null){
				GUI.DrawTexture(new Rect(Screen.width - Screen.width*0.7f,Screen.height*0.9f,Screen.width*0.15f,Screen.width*0.15f*82/512),loadingtext);
				GUI.DrawTexture(new Rect(Screen.width - Screen.width*0.5f,Screen.height*0.9f,Screen.width*0.25f,Screen.width*0.25f*72/853),emptyProgressBar);
				// The filled bar's width scales with async.progress, which runs from 0 to 1; at
				// 0.4 on a 1280-wide screen it is 0.25 * 1280 * 0.4 = 128 px inside a 320 px empty
				// bar.
				GUI.DrawTexture(new Rect(Screen.width - Screen.width*0.495f,Screen.height*0.905f,Screen.width*0.25f*async.progress,Screen.width*0.24f*31/512),fullProgressBar);
			}
		}
		
	/// <summary>
	/// Loads Level1 synchronously, replacing this scene.
	/// </summary>
	void load1(){
		Application.LoadLevel ("Level1");
	}
	/// <summary>
	/// Coroutine body: starts an asynchronous load of the named scene, replaces the stored
	/// operation and waits until it completes.
	/// </summary>
	IEnumerator LoadALevel(string levelName) {
		async = Application.LoadLevelAsync(levelName);
		yield return async;
	}
	
	/// <summary>
	/// Shows the handheld activity indicator in its large Android style.
	/// </summary>
	void Load () {
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
	}
}
