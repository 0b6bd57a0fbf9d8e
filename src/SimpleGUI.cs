/*
 * Draws and drives a level's IMGUI overlays: a pause button, a pause menu with a random tip, a
 * game-over screen, and two end-of-level screens. Each overlay has a single-screen layout and a
 * split left/right layout, chosen by the DualMode preference. The public static flags death,
 * levelcomplete and finallevelclear pick the end screen; this class only ever clears them. OnGUI
 * reads them on every GUI event and freezes play by disabling the tap component, setting
 * MouseLock.pause and muting AudioListener; the single layout also sets Time.timeScale to 0.
 * Buttons restore those settings and load the current scene or scene 0, while the split layouts
 * reload on their own through Invoke into mission, nextlevel or reloadingscene. Static fields
 * outlive scene loads, so Start resets every flag, and one-shot guards (gameOverAd, scoretype,
 * showhyzap, tiphint) keep repeated OnGUI calls from repeating ads, spawns or tip rolls.
 */
using UnityEngine;
using System;
using UnityEngine.Advertisements;

/// <summary>
/// Needs an AudioSource on the same GameObject, which Start, the buttons and the reload methods
/// play or stop. It also needs a tap component on the scene object named "GameObject" (DualMode
/// "False") or "cam2" (DualMode "True"), because every freeze and resume path switches that
/// component by name.
/// </summary>
public class SimpleGUI : MonoBehaviour
{
	/// <summary>
	/// Supplies the custom styles used by index. Style 0 is the pause button, 1 is on buttons that
	/// reload the current scene, 2 on buttons that load scene 0, and 3 on the button that resumes.
	/// Style 25 is on the button that advances Mission, 26 on tip text and score labels, and 27 on
	/// the tip heading; Start resizes 26 and 27.
	/// </summary>
	public GUISkin skin;
	/// <summary>
	/// True while the pause menu is up. Escape toggles it and the on-screen pause button sets it.
	/// Resume, the buttons that load a scene and every end screen clear it, and Start clears it
	/// when a scene begins.
	/// </summary>
	public static bool IsPause;
	/// <summary>
	/// pauseBgTex backs the pause menu, gameovertext the death screen and leveltexture both
	/// level-end screens. Each is drawn 0.7 of the screen width wide in the single layout, and
	/// fills one half of the screen in the split layout.
	/// </summary>
	public Texture pauseBgTex;
	public Texture gameovertext;
	public Texture Pausebtn;
	/// <summary>
	/// Banner drawn at the bottom of each half in the split layouts while an automatic reload is
	/// shown or pending.
	/// </summary>
	public Texture reloading;
	public Texture leveltexture;
	/// <summary>
	/// Five star slots are first drawn with starinactive, then overdrawn with staractive for as
	/// many slots as the scorecounter flags earn.
	/// </summary>
	public Texture starinactive;
	public Texture staractive;
	/// <summary>
	/// Row icons: balloons sits beside the score label, cup beside the tappeditems label and medal
	/// beside the star row.
	/// </summary>
	public Texture balloons;
	public Texture cup;
	public Texture medal;
	/// <summary>
	/// Each button has a small rect and a big rect. The big one starts 0.01 of the width further
	/// left and up and is 0.02 of the width larger, so a hovered button grows evenly around the
	/// same centre.
	/// </summary>
	Rect smallrestartRect;
	Rect bigrestartRect;
	Rect smallresumeRect;
	Rect bigresumeRect;
	Rect smallmenuRect;
	Rect bigmenuRect;
	/// <summary>
	/// Hold whichever of the small or big rect applies; they are picked again at the top of every
	/// OnGUI call and are only valid after that.
	/// </summary>
	Rect restartRect;
	Rect resumeRect;
	Rect menuRect;
	Rect NextRect;
	/// <summary>
	/// Lets the single-layout end screens show one interstitial per scene. The first end screen to
	/// draw clears it, and Start sets it back to true.
	/// </summary>
	public bool gameOverAd = true;
	/// <summary>
	/// Nothing in this class sets these true. While one is true, OnGUI draws its end screen on
	/// every call.
	/// </summary>
	public static bool death;
	public static bool levelcomplete;
	/// <summary>
	/// The game-over and final-level screens use only two buttons, at 0.37 and 0.55 of the width.
	/// The pause and level-complete screens use a three-button row at 0.32, 0.455 and 0.59.
	/// </summary>
	Rect smallrestartRectforgameover;
	Rect bigrestartRectforgameover;	
	Rect smallmenuRectforgameover;
	Rect bigmenuRectforgameover;
	Rect menuRectgameover;
	Rect restartRectgameover;
	/// <summary>
	/// Sits in the same slot as the resume button; only the level-complete screen uses it, for the
	/// button that advances Mission.
	/// </summary>
	Rect SmallLevelcomplete;
	Rect BigLevelcomplete;
	/// <summary>
	/// When true, the next paused OnGUI call rolls a new tip and clears the flag. Resume and Start
	/// set it again, so a fresh tip appears on the next pause.
	/// </summary>
	public static bool tiphint = true;
	public static bool menureturn;
	int count;
	/// <summary>
	/// Either 0 or 1, because Random.Range with integer bounds excludes the upper bound; it picks
	/// one of the two tips for the current mission.
	/// </summary>
	int tips;
	/// <summary>
	/// Guards Instantiate of scoreprefab. End screens redraw on every GUI event, so without the
	/// guard a new copy would be spawned each call; Start re-arms it for the next scene.
	/// </summary>
	public static bool scoretype = true;
	GameObject score;
	public GameObject scoreprefab;
	/// <summary>
	/// Set while a split-layout end screen is drawn. Once one of these is true, every later OnGUI
	/// call schedules the timed reload through Invoke.
	/// </summary>
	public static bool levelreload;
	public static bool nextlevelreload;
	public static bool autoreload;
	public static bool finallevelclear;

	/// <summary>
	/// Requests one interstitial. Pausing by Escape or by the pause button sets it, and whichever
	/// of Update or the paused OnGUI block shows the ad first clears it.
	/// </summary>
	public static bool showhyzap;
	/// <summary>
	/// Static fields keep their values across Application.LoadLevel, so Start puts back each flag
	/// before play. Without this, a reloaded scene would open straight onto the previous pause menu
	/// or end screen.
	/// </summary>
	void Start ()
	{
		finallevelclear = false;
		gameOverAd = true;
		levelreload = false;
		nextlevelreload = false;
		autoreload = false;
		scoretype = true;
		tiphint = true;
		count = 0;
		// Scales the two text styles with screen width; at 1280 pixels wide the size is (int)(1280
		// × 0.03) = 38.
		skin.customStyles [26].fontSize = (int)(Screen.width * 0.03f);
		skin.customStyles [27].fontSize = (int)(Screen.width * 0.03f);

		menureturn = false;

		// Time scale is global and survives scene loads, and a pause or end screen may have left
		// it at 0.
		Time.timeScale = 1;

		showhyzap = false;

		AdsManager.SharedObject().HideBanner();

		death = false;
		levelcomplete = false;

		// Sizes use the width for both sides, and 152/152 is 1, so buttons stay square on any
		// aspect ratio. At 1000 × 600 the small rect is x 320, y 348, 100 × 100, and the big rect
		// is x 310, y 338, 120 × 120.
		smallrestartRect = new Rect( Screen.width * 0.32f , Screen.height * 0.58f , Screen.width*0.1f , Screen.width*0.1f*152f/152f );
		bigrestartRect = new Rect( Screen.width * 0.32f - (Screen.width*0.01f) , Screen.height * 0.58f - (Screen.width*0.01f) , Screen.width*0.12f , Screen.width*0.12f*152f/152f );

		// Menu and resume buttons repeat the same pattern at 0.455 and 0.59 of the width, all on
		// the row at 0.58 of the height.
		smallmenuRect = new Rect( Screen.width * 0.455f , Screen.height * 0.58f , Screen.width*0.1f , Screen.width*0.1f*152f/152f );
		bigmenuRect = new Rect( Screen.width * 0.455f - (Screen.width*0.01f) , Screen.height * 0.58f - (Screen.width*0.01f) , Screen.width*0.12f , Screen.width*0.12f*152f/152f );

		smallresumeRect = new Rect( Screen.width * 0.59f , Screen.height * 0.58f , Screen.width*0.1f , Screen.width*0.1f*152f/152f );
		bigresumeRect = new Rect( Screen.width * 0.59f - (Screen.width*0.01f) , Screen.height * 0.58f - (Screen.width*0.01f) , Screen.width*0.12f , Screen.width*0.12f*152f/152f );
	
		SmallLevelcomplete = new Rect( Screen.width * 0.59f , Screen.height * 0.58f , Screen.width*0.1f , Screen.width*0.1f*152f/152f );
		BigLevelcomplete = new Rect( Screen.width * 0.59f - (Screen.width*0.01f) , Screen.height * 0.58f - (Screen.width*0.01f) , Screen.width*0.12f , Screen.width*0.12f*152f/152f );

		// At 1000 wide these two buttons sit at x 370 and 550, with big versions at 360 and 540.
		smallrestartRectforgameover = new Rect( Screen.width * 0.37f , Screen.height * 0.58f , Screen.width*0.1f , Screen.width*0.1f*152f/152f ); 
		bigrestartRectforgameover = new Rect( Screen.width * 0.37f - (Screen.width*0.01f) , Screen.height * 0.58f - (Screen.width*0.01f) , Screen.width*0.12f , Screen.width*0.12f*152f/152f );

		smallmenuRectforgameover = new Rect( Screen.width * 0.55f , Screen.height * 0.58f , Screen.width*0.1f , Screen.width*0.1f*152f/152f );
		bigmenuRectforgameover = new Rect( Screen.width * 0.55f - (Screen.width*0.01f) , Screen.height * 0.58f - (Screen.width*0.01f) , Screen.width*0.12f , Screen.width*0.12f*152f/152f );
		IsPause = false;
		// Keeps the screen on during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		// Applies the saved sound setting to both the AudioSource and the global listener volume.
		// Any value other than "True" or "False" leaves both unchanged.
		if(PlayerPrefs.GetString("SoundOn")=="True"){
		GetComponent<AudioSource>().Play();
		AudioListener.volume = 1;
	}
		if(PlayerPrefs.GetString("SoundOn")=="False"){
		GetComponent<AudioSource>().Stop();
		AudioListener.volume = 0;
	}

	}

	/// <summary>
	/// Handles the Escape key, which Unity also reports for the Android back button, then shows any
	/// interstitial that is pending.
	/// </summary>
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			// A toggle: one press pauses and the next resumes, whatever else is on screen.
			IsPause = !IsPause;
			if (IsPause) {
			// Which object carries the tap component depends on DualMode: "GameObject" for the
			// single layout and "cam2" for the split one. A DualMode of neither value switches
			// neither.
			if(PlayerPrefs.GetString("DualMode")=="False"){
			GameObject.Find("GameObject").GetComponent<tap>().enabled = false;
			}

			if(PlayerPrefs.GetString("DualMode")=="True"){
			GameObject.Find("cam2").GetComponent<tap>().enabled = false;

			}
			// Every path in this class that freezes play sets MouseLock.pause, disables tap and
			// mutes the listener together.
			MouseLock.pause = true;
			AudioListener.volume = 0;
			// With time scale 0, scaled time stops, which also holds back Invoke delays.
			Time.timeScale = 0;
			// The flag is read at the end of this method, so the ad shows in the same frame as the
			// key press.
			showhyzap = true;
			} 
		else if (!IsPause) {
			
			if(PlayerPrefs.GetString("DualMode")=="False"){
			GameObject.Find("GameObject").GetComponent<tap>().enabled = true;
			
			}

				if(PlayerPrefs.GetString("DualMode")=="True"){
				GameObject.Find("cam2").GetComponent<tap>().enabled = true;
				}
			// Unlike the Resume button, this path neither restarts the AudioSource nor sets
			// tiphint, so the next pause shows the same tip as the last one.
			MouseLock.pause = false;
			Time.timeScale = 1;
			// Volume returns only when sound is on; otherwise it stays at the 0 set when pausing.
			if(PlayerPrefs.GetString("SoundOn")=="True"){
			AudioListener.volume = 1;
			}

			}
		}

		// Clearing the flag right after the call keeps this to one ad per request, even though
		// Update runs every frame.
		if(showhyzap)
		{
			AdsManager.SharedObject().ShowInterstitialAd();
			showhyzap = false;
		}
	}

	/// <summary>
	/// Unity calls OnGUI several times per frame (layout, repaint and each input event), so
	/// everything here is repeated, and anything meant to happen once is guarded by a flag.
	/// Sections run in a fixed order: pause button, hover sizing, pause menu, then the game-over,
	/// final-level and level-complete screens. More than one section can draw in the same call.
	/// </summary>
	void OnGUI ()
	{

		// The pause button exists only in the single layout and only when no menu or end screen is
		// up. Pressing it just raises flags; the IsPause block further down does the freezing,
		// later in the same call.
		if (PlayerPrefs.GetString ("DualMode") == "False") {
			if (!IsPause) {
				if (!death) {
					if (!levelcomplete) {
						if (!finallevelclear) {
							// Top-right corner: at 1000 wide, x 850, y at 1% of the height, width
							// 70 and height 70 × 135/137 ≈ 69.
							if (GUI.Button (new Rect(Screen.width * 0.85f, Screen.height * 0.01f, Screen.width * 0.07f, Screen.width *0.07f*135f/137f), Pausebtn, skin.customStyles [0])) {

								IsPause = true;
								MouseLock.pause = true;
								showhyzap = true;
							}
						}
					}
				}
			}
		}

		// The skin is assigned only after the pause button, which passes its style explicitly.
		GUI.skin = skin;
		restartRect = smallrestartRect;
		// Hover is tested against the small rect even while the big one is drawn. At 1000 wide,
		// the 10-pixel rim the enlarged button adds does not count as hover.
		if(smallrestartRect.Contains(Event.current.mousePosition))
		{
			restartRect = bigrestartRect;
	
		}

		resumeRect = smallresumeRect;
		if(smallresumeRect.Contains(Event.current.mousePosition))
		{
			resumeRect = bigresumeRect;

		}
		NextRect = SmallLevelcomplete;
		if(SmallLevelcomplete.Contains(Event.current.mousePosition))
		{
			NextRect = BigLevelcomplete;

		}

		menuRect = smallmenuRect;
		if(smallmenuRect.Contains(Event.current.mousePosition))
		{
			menuRect = bigmenuRect;

		}
		menuRectgameover = smallmenuRectforgameover;
		if(smallmenuRectforgameover.Contains(Event.current.mousePosition))
		{
			menuRectgameover = bigmenuRectforgameover;
		
		}
		restartRectgameover = smallrestartRectforgameover;
		if(smallrestartRectforgameover.Contains(Event.current.mousePosition))
		{
			restartRectgameover = bigrestartRectforgameover;
		
		}
		// Re-applies the frozen state on every call while paused. This also completes a pause
		// started by the on-screen button, which only set flags.
		if (IsPause) {
			if(PlayerPrefs.GetString("DualMode")=="False"){
			GameObject.Find("GameObject").GetComponent<tap>().enabled = false;
			}

				if(PlayerPrefs.GetString("DualMode")=="True"){
				GameObject.Find("cam2").GetComponent<tap>().enabled = false;
				}
			MouseLock.pause = true;
			AudioListener.volume = 0;
			Time.timeScale = 0;
			// Backdrop at 0.17 of the width, 0.7 of the width wide, with height 0.7 × width ×
			// 655/1013; at 1000 wide that is 700 × about 453.
			GUI.DrawTexture (new Rect (Screen.width * 0.17f, Screen.height * 0, Screen.width * 0.7f, Screen.width * 0.7f*655f/1013f), pauseBgTex);
			
			// Resume restores input, MouseLock, audio and time scale in place without reloading,
			// and sets tiphint so the next pause rolls a new tip.
			if (GUI.Button (resumeRect, string.Empty, skin.customStyles [3])) {

				if(PlayerPrefs.GetString("DualMode")=="False"){
					GameObject.Find("GameObject").GetComponent<tap>().enabled = true;
				}
					if(PlayerPrefs.GetString("DualMode")=="True"){
						GameObject.Find("cam2").GetComponent<tap>().enabled = true;
					}
				tiphint = true;
				IsPause = false;
				MouseLock.pause = false;
				if(PlayerPrefs.GetString("SoundOn")=="True"){
					GetComponent<AudioSource>().Play();
					AudioListener.volume = 1;
				}
				if(PlayerPrefs.GetString("SoundOn")=="False"){
					GetComponent<AudioSource>().Stop();
					AudioListener.volume = 0;
				}
				
				Time.timeScale = 1;
			}
			// Reloads the current scene by name after restoring input, audio and time scale; Start
			// then resets the remaining flags.
			if (GUI.Button (restartRect, string.Empty, skin.customStyles [1])) {

				if(PlayerPrefs.GetString("DualMode")=="False"){
					GameObject.Find("GameObject").GetComponent<tap>().enabled = true;
				}
					if(PlayerPrefs.GetString("DualMode")=="True"){
						GameObject.Find("cam2").GetComponent<tap>().enabled = true;
					}
				if(PlayerPrefs.GetString("SoundOn")=="True"){
					GetComponent<AudioSource>().Play();
					AudioListener.volume = 1;
				}
				if(PlayerPrefs.GetString("SoundOn")=="False"){
					GetComponent<AudioSource>().Stop();
					AudioListener.volume = 0;
				}
				
				IsPause = false;
				Time.timeScale = 1;
				Application.LoadLevel (Application.loadedLevelName);
			}
			// Loads build index 0. The scene switch is not immediate, so mainmenu.control1 is
			// still set from here, and being static it carries into the new scene.
			if (GUI.Button (menuRect, string.Empty, skin.customStyles [2])) {
				IsPause = false;
				Time.timeScale = 1;
				Application.LoadLevel (0);
				mainmenu.control1 = true;
			}
			// Tips depend on the saved Mission: missions 1, 2 and 3 each have two tips, and any
			// other value shows none. The roll happens only while tiphint is true, so the tip
			// stays fixed across the repeated OnGUI calls of one pause.
			if (PlayerPrefs.GetInt("Mission") == 1){
				if(tiphint){
					tips = UnityEngine.Random.Range(0,2);
					tiphint = false;
				}
				// Tip 0 differs per mission, while tip 1 is the same green-balloon text in all
				// three missions.
				if(tips == 0){
					// The heading uses style 27 at 0.47 of the width; the body uses style 26, with
					// its x set per text (0.37, 0.34 or 0.29).
					GUI.Label(new Rect (Screen.width * 0.47f, Screen.height * 0.19f, Screen.width * 0.8f, Screen.height * 0.3f),"Tip :",skin.customStyles [27]);
					GUI.Label(new Rect (Screen.width * 0.37f, Screen.height * 0.31f, Screen.width * 0.7f, Screen.height * 0.2f),"Single Tap the balloon",skin.customStyles [26]);
				}
				else if(tips == 1){
					GUI.Label(new Rect (Screen.width * 0.47f, Screen.height * 0.19f, Screen.width * 0.8f, Screen.height * 0.3f),"Tip :",skin.customStyles [27]);
					GUI.Label(new Rect (Screen.width * 0.37f, Screen.height * 0.31f, Screen.width * 0.7f, Screen.height * 0.2f),"Tap green balloons to \nblast the full cluster",skin.customStyles [26]);
				}
			}
			else if (PlayerPrefs.GetInt("Mission") == 2){
				if(tiphint){
					tips = UnityEngine.Random.Range(0,2);
					tiphint = false;
				}
				if(tips == 0){
					GUI.Label(new Rect (Screen.width * 0.47f, Screen.height * 0.19f, Screen.width * 0.8f, Screen.height * 0.3f),"Tip :",skin.customStyles [27]);
					GUI.Label(new Rect (Screen.width * 0.34f, Screen.height * 0.31f, Screen.width * 0.7f, Screen.height * 0.2f),"Double Tap the Red balloons",skin.customStyles [26]);
				}
				else if(tips == 1){
					GUI.Label(new Rect (Screen.width * 0.47f, Screen.height * 0.19f, Screen.width * 0.8f, Screen.height * 0.3f),"Tip :",skin.customStyles [27]);
					GUI.Label(new Rect (Screen.width * 0.37f, Screen.height * 0.31f, Screen.width * 0.7f, Screen.height * 0.2f),"Tap green balloons to \nblast the full cluster",skin.customStyles [26]);
				}
			}
			else if (PlayerPrefs.GetInt("Mission") == 3){
				if(tiphint){
					tips = UnityEngine.Random.Range(0,2);
					tiphint = false;
				}
				if(tips == 0){
					GUI.Label(new Rect (Screen.width * 0.47f, Screen.height * 0.19f, Screen.width * 0.8f, Screen.height * 0.3f),"Tip :",skin.customStyles [27]);
					GUI.Label(new Rect (Screen.width * 0.29f, Screen.height * 0.31f, Screen.width * 0.7f, Screen.height * 0.2f),"Don't tap or blast Black Balloons",skin.customStyles [26]);
				}
				else if(tips == 1){
					GUI.Label(new Rect (Screen.width * 0.47f, Screen.height * 0.19f, Screen.width * 0.8f, Screen.height * 0.3f),"Tip :",skin.customStyles [27]);
					GUI.Label(new Rect (Screen.width * 0.37f, Screen.height * 0.31f, Screen.width * 0.7f, Screen.height * 0.2f),"Tap green balloons to \nblast the full cluster",skin.customStyles [26]);
				}
			}

			// Shows the ad requested by the pause button. Update shows one requested by Escape,
			// and each side clears the flag, so one request yields one ad.
			if(showhyzap)
			{
				AdsManager.SharedObject().ShowInterstitialAd();
				showhyzap = false;
			}
		}
		
		// Game-over screen. IsPause is cleared on every call, so the pause block stops drawing
		// from the next call onward.
		if (death) {
			IsPause = false;
			if (PlayerPrefs.GetString ("DualMode") == "False") {
				// The interstitial appears once per scene, for whichever single-layout end screen
				// draws first.
				if(gameOverAd)
				{
					AdsManager.SharedObject().ShowInterstitialAd();
					gameOverAd = false;
				}
				GameObject.Find("GameObject").GetComponent<tap>().enabled = false;
				MouseLock.pause = true;
				AudioListener.volume = 0;
				// Only the single layout sets time scale to 0.
				Time.timeScale = 0;
				// Same backdrop geometry as the pause menu.
				GUI.DrawTexture (new Rect (Screen.width * 0.17f, Screen.height * 0, Screen.width * 0.7f, Screen.width * 0.7f * 655f/1013f), gameovertext);
				// Two buttons: reload the current scene (style 1) or load scene 0 (style 2).
				if (GUI.Button (restartRectgameover, string.Empty, skin.customStyles [1])) {
					GameObject.Find("GameObject").GetComponent<tap>().enabled = true;
					// This volume of 1 is overridden by the SoundOn checks below, so with sound
					// off it ends at 0.
					AudioListener.volume = 1;
					if(PlayerPrefs.GetString("SoundOn")=="True"){
						GetComponent<AudioSource>().Play();
						AudioListener.volume = 1;
					}
					if(PlayerPrefs.GetString("SoundOn")=="False"){
						GetComponent<AudioSource>().Stop();
						AudioListener.volume = 0;
					}
					
					IsPause = false;
					Time.timeScale = 1;
					Application.LoadLevel (Application.loadedLevelName);
					// Cleared after the load call; Start clears it again in the reloaded scene.
					death = false;

				}
				if (GUI.Button (menuRectgameover, string.Empty, skin.customStyles [2])) {
					IsPause = false;
					Time.timeScale = 1;
					Application.LoadLevel (0);
					mainmenu.control1 = true;
				} 
				// Icon column at 0.27 of the width. Heights follow screen height (0.13 × 109/102 ≈
				// 0.139 of it) while widths follow screen width.
				GUI.DrawTexture(new Rect (Screen.width * 0.27f, Screen.height * 0.2f, Screen.width*0.1f, Screen.height * 0.13f*109f/102f),balloons); 
				GUI.DrawTexture(new Rect (Screen.width * 0.27f, Screen.height * 0.36f, Screen.width*0.08f, Screen.height * 0.08f*109f/102f),cup);
				GUI.DrawTexture(new Rect (Screen.width * 0.27f, Screen.height * 0.49f, Screen.width*0.08f, Screen.height * 0.08f*109f/102f),medal);
				// Score and tappeditems are read from scorecounter statics on every call, so the
				// labels track any change while the screen is up.
				GUI.Label(new Rect (Screen.width * 0.45f, Screen.height * 0.24f, Screen.width * 0.3f, Screen.height * 0.3f),""+scorecounter.score,skin.customStyles [26]);
				GUI.Label(new Rect (Screen.width * 0.45f, Screen.height * 0.37f, Screen.width * 0.7f, Screen.height * 0.2f),""+scorecounter.tappeditems,skin.customStyles [26]);
				
				// Five inactive stars, each 0.05 of the width wide and spaced by the same amount,
				// so they touch. At 1000 wide they sit at x 440, 490, 540, 590 and 640, each 50 ×
				// about 51 (40/39).
				GUI.DrawTexture(new Rect (Screen.width * 0.44f, Screen.height * 0.48f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),starinactive);
				GUI.DrawTexture(new Rect (Screen.width * 0.49f, Screen.height * 0.48f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),starinactive);
				GUI.DrawTexture(new Rect (Screen.width * 0.54f, Screen.height * 0.48f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),starinactive);
				GUI.DrawTexture(new Rect (Screen.width * 0.59f, Screen.height * 0.48f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),starinactive);
				GUI.DrawTexture(new Rect (Screen.width * 0.64f, Screen.height * 0.48f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),starinactive);

				
				// Game over can light only the first star, and only when scorecounter.first is
				// true.
				if(scorecounter.first){
					GUI.DrawTexture(new Rect (Screen.width * 0.44f, Screen.height * 0.48f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
				}
				// Spawned once at this object's position and rotation; scoretype stays false until
				// Start runs in the next scene.
				if(scoretype)
				{
					score = Instantiate(scoreprefab, transform.position, transform.rotation);
					scoretype = false;
				}
			}
			else if (PlayerPrefs.GetString ("DualMode") == "True") {
				// Split layout: the same screen is drawn in each half, shifted by half the width
				// (icons 0.05 and 0.55, labels 0.18 and 0.68, stars 0.16 and 0.66), and both
				// halves show the same scorecounter values. No buttons are drawn; the only exit
				// here is the timed reload below, which needs scorecounter.first.
				GameObject.Find("cam2").GetComponent<tap>().enabled = false;
				// Time scale is not set to 0 in this branch; the Animation on "loopingbahn_zug1"
				// is disabled instead. Because Invoke delays run on scaled time, the reload below
				// fires only while the time scale is above zero.
				MouseLock.pause = true;
				AudioListener.volume = 0;
				GameObject.Find("loopingbahn_zug1").GetComponent<Animation>().enabled = false;
				// Each gameovertext fills one half, 0.5 of the width by the full height, rather
				// than keeping the fixed aspect of the single layout.
				GUI.DrawTexture (new Rect (Screen.width * 0, Screen.height * 0, Screen.width * 0.5f, Screen.height), gameovertext);
				GUI.DrawTexture (new Rect (Screen.width * 0.5f, Screen.height * 0, Screen.width * 0.5f, Screen.height), gameovertext);
				GUI.DrawTexture(new Rect (Screen.width * 0.05f, Screen.height * 0.2f, Screen.width*0.1f, Screen.height * 0.13f*109f/102f),balloons); 
				GUI.DrawTexture(new Rect (Screen.width * 0.05f, Screen.height * 0.36f, Screen.width*0.08f, Screen.height * 0.08f*109f/102f),cup);
				GUI.DrawTexture(new Rect (Screen.width * 0.05f, Screen.height * 0.49f, Screen.width*0.08f, Screen.height * 0.08f*109f/102f),medal);
				
				
				GUI.DrawTexture(new Rect (Screen.width * 0.55f, Screen.height * 0.2f, Screen.width*0.1f, Screen.height * 0.13f*109f/102f),balloons); 
				GUI.DrawTexture(new Rect (Screen.width * 0.55f, Screen.height * 0.36f, Screen.width*0.08f, Screen.height * 0.08f*109f/102f),cup);
				GUI.DrawTexture(new Rect (Screen.width * 0.55f, Screen.height * 0.49f, Screen.width*0.08f, Screen.height * 0.08f*109f/102f),medal);

				GUI.Label(new Rect (Screen.width * 0.18f, Screen.height * 0.24f, Screen.width * 0.3f, Screen.height * 0.3f),""+scorecounter.score,skin.customStyles [26]);
				GUI.Label(new Rect (Screen.width * 0.18f, Screen.height * 0.37f, Screen.width * 0.7f, Screen.height * 0.2f),""+scorecounter.tappeditems,skin.customStyles [26]);

				GUI.Label(new Rect (Screen.width * 0.68f, Screen.height * 0.24f, Screen.width * 0.3f, Screen.height * 0.3f),""+scorecounter.score,skin.customStyles [26]);
				GUI.Label(new Rect (Screen.width * 0.68f, Screen.height * 0.37f, Screen.width * 0.7f, Screen.height * 0.2f),""+scorecounter.tappeditems,skin.customStyles [26]);

				GUI.DrawTexture(new Rect (Screen.width * 0.16f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),starinactive);
				GUI.DrawTexture(new Rect (Screen.width * 0.21f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),starinactive);
				GUI.DrawTexture(new Rect (Screen.width * 0.26f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),starinactive);
				GUI.DrawTexture(new Rect (Screen.width * 0.31f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),starinactive);
				GUI.DrawTexture(new Rect (Screen.width * 0.36f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),starinactive);
				
				GUI.DrawTexture(new Rect (Screen.width * 0.66f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),starinactive);
				GUI.DrawTexture(new Rect (Screen.width * 0.71f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),starinactive);
				GUI.DrawTexture(new Rect (Screen.width * 0.76f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),starinactive);
				GUI.DrawTexture(new Rect (Screen.width * 0.81f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),starinactive);
				GUI.DrawTexture(new Rect (Screen.width * 0.86f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),starinactive);
				
				// scorecounter.first both lights the first star in each half and arms levelreload.
				if(scorecounter.first){
					levelreload = true;
					GUI.DrawTexture(new Rect (Screen.width * 0.16f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
					GUI.DrawTexture(new Rect (Screen.width * 0.66f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
				}
				if(scoretype){
					score = Instantiate(scoreprefab, transform.position, transform.rotation);
					scoretype = false;
				}
				// Once armed, every call draws the reloading banners and calls Invoke again.
				// reloadingscene runs one scaled second after a call and reloads the current
				// scene.
				if(levelreload){
					GUI.DrawTexture(new Rect (Screen.width * 0.08f, Screen.height * 0.78f, Screen.width * 0.3f, Screen.height *0.3f*81f/345f),reloading);	
					GUI.DrawTexture(new Rect (Screen.width * 0.58f, Screen.height * 0.78f, Screen.width * 0.3f, Screen.height *0.3f*81f/345f),reloading);
					Invoke("reloadingscene",1);
				}

			}
			
		}

		// Final-level screen: the game-over layout with leveltexture as the backdrop and up to
		// five stars.
		if (finallevelclear) {
			IsPause = false;
			if (PlayerPrefs.GetString ("DualMode") == "False") {
				if(gameOverAd)
				{
					AdsManager.SharedObject().ShowInterstitialAd();
					gameOverAd = false;
				}
				GameObject.Find("GameObject").GetComponent<tap>().enabled = false;
				MouseLock.pause = true;
				AudioListener.volume = 0;
				Time.timeScale = 0;
				GUI.DrawTexture (new Rect (Screen.width * 0.17f, Screen.height * 0, Screen.width * 0.7f, Screen.width * 0.7f * 655f/1013f), leveltexture);
				// Reloads the current scene; unlike the level-complete screen, nothing here
				// changes Mission.
				if (GUI.Button (restartRectgameover, string.Empty, skin.customStyles [1])) {
					
					GameObject.Find("GameObject").GetComponent<tap>().enabled = true;
					AudioListener.volume = 1;
					if(PlayerPrefs.GetString("SoundOn")=="True"){
						GetComponent<AudioSource>().Play();
						AudioListener.volume = 1;
					}
					if(PlayerPrefs.GetString("SoundOn")=="False"){
						GetComponent<AudioSource>().Stop();
						AudioListener.volume = 0;
					}
					
					IsPause = false;
					Time.timeScale = 1;
					Application.LoadLevel (Application.loadedLevelName);
					finallevelclear = false;

				}
				if (GUI.Button (menuRectgameover, string.Empty, skin.customStyles [2])) {
					IsPause = false;
					Time.timeScale = 1;
					Application.LoadLevel (0);
					mainmenu.control1 = true;
				}
				GUI.DrawTexture (new Rect (Screen.width * 0.27f, Screen.height * 0.2f, Screen.width * 0.1f, Screen.height * 0.13f * 109f/102f), balloons);
				GUI.DrawTexture (new Rect (Screen.width * 0.27f, Screen.height * 0.36f, Screen.width * 0.08f, Screen.height * 0.08f * 109f/102f), cup);
				GUI.DrawTexture (new Rect (Screen.width * 0.27f, Screen.height * 0.49f, Screen.width * 0.08f, Screen.height * 0.08f * 109f/102f), medal);
				GUI.Label (new Rect (Screen.width * 0.45f, Screen.height * 0.24f, Screen.width * 0.3f, Screen.height * 0.3f), "" + scorecounter.score,skin.customStyles [26]);
				GUI.Label (new Rect (Screen.width * 0.45f, Screen.height * 0.37f, Screen.width * 0.7f, Screen.height * 0.2f), "" + scorecounter.tappeditems,skin.customStyles [26]);
				
				GUI.DrawTexture (new Rect (Screen.width * 0.44f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), starinactive);
				GUI.DrawTexture (new Rect (Screen.width * 0.49f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), starinactive);
				GUI.DrawTexture (new Rect (Screen.width * 0.54f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), starinactive);
				GUI.DrawTexture (new Rect (Screen.width * 0.59f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), starinactive);
				GUI.DrawTexture (new Rect (Screen.width * 0.64f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), starinactive);
				// Each star flag redraws from the first slot: second lights two stars, third
				// three, fourth four and fifth five. If several flags are true, the largest count
				// shows, since active stars only add. scorecounter.first is not read on this
				// screen.
				if (scorecounter.second) {
					GUI.DrawTexture (new Rect (Screen.width * 0.44f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
					GUI.DrawTexture (new Rect (Screen.width * 0.49f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
				}

				if (scorecounter.third) {
					GUI.DrawTexture (new Rect (Screen.width * 0.44f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
					GUI.DrawTexture (new Rect (Screen.width * 0.49f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
					GUI.DrawTexture (new Rect (Screen.width * 0.54f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
				}
				
				if (scorecounter.fourth) {
					GUI.DrawTexture (new Rect (Screen.width * 0.44f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
					GUI.DrawTexture (new Rect (Screen.width * 0.49f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
					GUI.DrawTexture (new Rect (Screen.width * 0.54f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
					GUI.DrawTexture (new Rect (Screen.width * 0.59f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
				}
				
				if (scorecounter.fifth) {
					GUI.DrawTexture (new Rect (Screen.width * 0.44f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
					GUI.DrawTexture (new Rect (Screen.width * 0.49f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
					GUI.DrawTexture (new Rect (Screen.width * 0.54f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
					GUI.DrawTexture (new Rect (Screen.width * 0.59f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
					GUI.DrawTexture (new Rect (Screen.width * 0.64f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
				}
				
				if(scoretype)
				{
					score = Instantiate(scoreprefab, transform.position, transform.rotation);
					scoretype = false;
				}
			}
			
			// Split version: the reloading banners are drawn whatever the score, and any of second
			// through fifth arms autoreload.
			if (PlayerPrefs.GetString ("DualMode") == "True") {
				GameObject.Find ("cam2").GetComponent<tap> ().enabled = false;
				MouseLock.pause = true;
				AudioListener.volume = 0;
				GameObject.Find ("loopingbahn_zug1").GetComponent<Animation> ().enabled = false;
				GUI.DrawTexture (new Rect (Screen.width * 0, Screen.height * 0, Screen.width * 0.5f, Screen.height), leveltexture);
				GUI.DrawTexture (new Rect (Screen.width * 0.5f, Screen.height * 0, Screen.width * 0.5f, Screen.height), leveltexture);
				GUI.DrawTexture (new Rect (Screen.width * 0.05f, Screen.height * 0.2f, Screen.width * 0.1f, Screen.height * 0.13f * 109f/102f), balloons);
				GUI.DrawTexture (new Rect (Screen.width * 0.05f, Screen.height * 0.36f, Screen.width * 0.08f, Screen.height * 0.08f * 109f/102f), cup);
				GUI.DrawTexture (new Rect (Screen.width * 0.05f, Screen.height * 0.49f, Screen.width * 0.08f, Screen.height * 0.08f * 109f/102f), medal);
				
				GUI.DrawTexture (new Rect (Screen.width * 0.55f, Screen.height * 0.2f, Screen.width * 0.1f, Screen.height * 0.13f * 109f/102f), balloons);
				GUI.DrawTexture (new Rect (Screen.width * 0.55f, Screen.height * 0.36f, Screen.width * 0.08f, Screen.height * 0.08f * 109f/102f), cup);
				GUI.DrawTexture (new Rect (Screen.width * 0.55f, Screen.height * 0.49f, Screen.width * 0.08f, Screen.height * 0.08f * 109f/102f), medal);
				
				GUI.Label (new Rect (Screen.width * 0.18f, Screen.height * 0.24f, Screen.width * 0.3f, Screen.height * 0.3f), "" + scorecounter.score,skin.customStyles [26]);
				GUI.Label (new Rect (Screen.width * 0.18f, Screen.height * 0.37f, Screen.width * 0.7f, Screen.height * 0.2f), "" + scorecounter.tappeditems,skin.customStyles [26]);
				
				GUI.Label (new Rect (Screen.width * 0.68f, Screen.height * 0.24f, Screen.width * 0.3f, Screen.height * 0.3f), "" + scorecounter.score,skin.customStyles [26]);
				GUI.Label (new Rect (Screen.width * 0.68f, Screen.height * 0.37f, Screen.width * 0.7f, Screen.height * 0.2f), "" + scorecounter.tappeditems,skin.customStyles [26]);
				
				GUI.DrawTexture (new Rect (Screen.width * 0.16f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), starinactive);
				GUI.DrawTexture (new Rect (Screen.width * 0.21f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), starinactive);
				GUI.DrawTexture (new Rect (Screen.width * 0.26f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), starinactive);
				GUI.DrawTexture (new Rect (Screen.width * 0.31f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), starinactive);
				GUI.DrawTexture (new Rect (Screen.width * 0.36f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), starinactive);
				
				GUI.DrawTexture (new Rect (Screen.width * 0.66f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), starinactive);
				GUI.DrawTexture (new Rect (Screen.width * 0.71f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), starinactive);
				GUI.DrawTexture (new Rect (Screen.width * 0.76f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), starinactive);
				GUI.DrawTexture (new Rect (Screen.width * 0.81f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), starinactive);
				GUI.DrawTexture (new Rect (Screen.width * 0.86f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), starinactive);
				GUI.DrawTexture(new Rect (Screen.width * 0.08f, Screen.height * 0.78f, Screen.width * 0.3f, Screen.height *0.3f*81f/345f),reloading);	
				GUI.DrawTexture(new Rect (Screen.width * 0.58f, Screen.height * 0.78f, Screen.width * 0.3f, Screen.height *0.3f*81f/345f),reloading);
				// Two stars per half, left slots at 0.16 and 0.21 and right at 0.66 and 0.71; the
				// later blocks add one slot per half each.
				if (scorecounter.second) {
					GUI.DrawTexture (new Rect (Screen.width * 0.16f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
					GUI.DrawTexture (new Rect (Screen.width * 0.66f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
					GUI.DrawTexture (new Rect (Screen.width * 0.21f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
					GUI.DrawTexture (new Rect (Screen.width * 0.71f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
					autoreload = true;
				}
				if (scorecounter.third) {
					GUI.DrawTexture (new Rect (Screen.width * 0.16f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
					GUI.DrawTexture (new Rect (Screen.width * 0.66f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
					GUI.DrawTexture (new Rect (Screen.width * 0.21f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
					GUI.DrawTexture (new Rect (Screen.width * 0.71f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
					GUI.DrawTexture (new Rect (Screen.width * 0.26f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
					GUI.DrawTexture (new Rect (Screen.width * 0.76f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
					autoreload = true;
				}
				
				if (scorecounter.fourth) {
					GUI.DrawTexture (new Rect (Screen.width * 0.16f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
					GUI.DrawTexture (new Rect (Screen.width * 0.66f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
					GUI.DrawTexture (new Rect (Screen.width * 0.21f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
					GUI.DrawTexture (new Rect (Screen.width * 0.71f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
					GUI.DrawTexture (new Rect (Screen.width * 0.26f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
					GUI.DrawTexture (new Rect (Screen.width * 0.76f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
					GUI.DrawTexture (new Rect (Screen.width * 0.31f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
					GUI.DrawTexture (new Rect (Screen.width * 0.81f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
					autoreload = true;
				}
				
				if (scorecounter.fifth) {
					GUI.DrawTexture (new Rect (Screen.width * 0.16f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
					GUI.DrawTexture (new Rect (Screen.width * 0.66f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
					GUI.DrawTexture (new Rect (Screen.width * 0.21f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
					GUI.DrawTexture (new Rect (Screen.width * 0.71f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
					GUI.DrawTexture (new Rect (Screen.width * 0.26f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
					GUI.DrawTexture (new Rect (Screen.width * 0.76f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
					GUI.DrawTexture (new Rect (Screen.width * 0.31f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
					GUI.DrawTexture (new Rect (Screen.width * 0.81f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
					GUI.DrawTexture (new Rect (Screen.width * 0.36f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
					GUI.DrawTexture (new Rect (Screen.width * 0.86f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40f/39f), staractive);
					autoreload = true;
				}
				if(scoretype)
				{
					score = Instantiate(scoreprefab, transform.position, transform.rotation);
					scoretype = false;
				}
				// While armed, each call schedules mission one scaled second later; mission then
				// waits another half second before nextlevel reloads.
				if(autoreload){
					GUI.DrawTexture(new Rect (Screen.width * 0.08f, Screen.height * 0.78f, Screen.width * 0.3f, Screen.height *0.3f*81f/345f),reloading);	
					GUI.DrawTexture(new Rect (Screen.width * 0.58f, Screen.height * 0.78f, Screen.width * 0.3f, Screen.height *0.3f*81f/345f),reloading);
					Invoke("mission",1);
				}
			}		
		}

		// Level-complete screen with three buttons: advance, reload and menu. It reuses the
		// pause-row rects for the last two and NextRect in the resume slot.
		if (levelcomplete) {
			IsPause = false;
			if (PlayerPrefs.GetString ("DualMode") == "False") {
				if(gameOverAd)
				{
					AdsManager.SharedObject().ShowInterstitialAd();
					gameOverAd = false;
				}
				GameObject.Find("GameObject").GetComponent<tap>().enabled = false;
				MouseLock.pause = true;
				AudioListener.volume = 0;
				Time.timeScale = 0;
				GUI.DrawTexture (new Rect (Screen.width * 0.17f, Screen.height * 0, Screen.width * 0.7f, Screen.width * 0.7f * 655f/1013f), leveltexture);
				
				// Restores input, MouseLock, audio and time scale, moves Mission on from the
				// LevelNClear preferences, then reloads the scene.
				if (GUI.Button (NextRect, string.Empty, skin.customStyles [25])) {
						GameObject.Find("GameObject").GetComponent<tap>().enabled = true;
					
					IsPause = false;
					MouseLock.pause = false;
					if(PlayerPrefs.GetString("SoundOn")=="True"){
						GetComponent<AudioSource>().Play();
						AudioListener.volume = 1;
					}
					if(PlayerPrefs.GetString("SoundOn")=="False"){
						GetComponent<AudioSource>().Stop();
						AudioListener.volume = 0;
					}
					Time.timeScale = 1;

					// Checks run in order, so the later one wins. With Level1Clear and Level2Clear
					// both "True", Mission ends at 3; with neither, Mission keeps its previous
					// value.
					if(PlayerPrefs.GetString("Level1Clear")=="True"){
						PlayerPrefs.SetInt("Mission",2);
						PlayerPrefs.Save();
					}
					if(PlayerPrefs.GetString("Level2Clear")=="True"){
						PlayerPrefs.SetInt("Mission",3);
						PlayerPrefs.Save();
					}

					// Reloads by build index rather than by name; the same scene opens, and the
					// tip code and Start read the new Mission.
					Application.LoadLevel (Application.loadedLevel);
				}
				if (GUI.Button (restartRect, string.Empty, skin.customStyles [1])) {
					
					GameObject.Find("GameObject").GetComponent<tap>().enabled = true;
					if(PlayerPrefs.GetString("SoundOn")=="True"){
						GetComponent<AudioSource>().Play();
						AudioListener.volume = 1;
					}
					if(PlayerPrefs.GetString("SoundOn")=="False"){
						GetComponent<AudioSource>().Stop();
						AudioListener.volume = 0;
					}
					IsPause = false;
					Time.timeScale = 1;
					Application.LoadLevel (Application.loadedLevelName);
				}
				if (GUI.Button (menuRect, string.Empty, skin.customStyles [2])) {
					IsPause = false;
					
					Time.timeScale = 1;
					Application.LoadLevel (0);
					mainmenu.control1 = true;
				}

				GUI.DrawTexture(new Rect (Screen.width * 0.27f, Screen.height * 0.2f, Screen.width*0.1f, Screen.height * 0.13f*109f/102f),balloons); 
				GUI.DrawTexture(new Rect (Screen.width * 0.27f, Screen.height * 0.36f, Screen.width*0.08f, Screen.height * 0.08f*109f/102f),cup);
				GUI.DrawTexture(new Rect (Screen.width * 0.27f, Screen.height * 0.49f, Screen.width*0.08f, Screen.height * 0.08f*109f/102f),medal);
				GUI.Label(new Rect (Screen.width * 0.45f, Screen.height * 0.24f, Screen.width * 0.3f, Screen.height * 0.3f),""+scorecounter.score,skin.customStyles [26]);
				GUI.Label(new Rect (Screen.width * 0.45f, Screen.height * 0.37f, Screen.width * 0.7f, Screen.height * 0.2f),""+scorecounter.tappeditems,skin.customStyles [26]);
				GUI.DrawTexture(new Rect (Screen.width * 0.44f, Screen.height * 0.48f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),starinactive);
				GUI.DrawTexture(new Rect (Screen.width * 0.49f, Screen.height * 0.48f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),starinactive);
				GUI.DrawTexture(new Rect (Screen.width * 0.54f, Screen.height * 0.48f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),starinactive);
				GUI.DrawTexture(new Rect (Screen.width * 0.59f, Screen.height * 0.48f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),starinactive);
				GUI.DrawTexture(new Rect (Screen.width * 0.64f, Screen.height * 0.48f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),starinactive);
				
				
				// Same star scheme as the final-level screen: second to fifth light two to five
				// stars, and first is ignored.
				if(scorecounter.second){
					GUI.DrawTexture(new Rect (Screen.width * 0.44f, Screen.height * 0.48f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
					GUI.DrawTexture(new Rect (Screen.width * 0.49f, Screen.height * 0.48f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
				}   
				if(scorecounter.third){
					GUI.DrawTexture(new Rect (Screen.width * 0.44f, Screen.height * 0.48f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
					GUI.DrawTexture(new Rect (Screen.width * 0.49f, Screen.height * 0.48f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
					GUI.DrawTexture(new Rect (Screen.width * 0.54f, Screen.height * 0.48f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
				}
				if(scorecounter.fourth){
					GUI.DrawTexture(new Rect (Screen.width * 0.44f, Screen.height * 0.48f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
					GUI.DrawTexture(new Rect (Screen.width * 0.49f, Screen.height * 0.48f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
					GUI.DrawTexture(new Rect (Screen.width * 0.54f, Screen.height * 0.48f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
					GUI.DrawTexture(new Rect (Screen.width * 0.59f, Screen.height * 0.48f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
				}
				if(scorecounter.fifth){
					GUI.DrawTexture(new Rect (Screen.width * 0.44f, Screen.height * 0.48f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
					GUI.DrawTexture(new Rect (Screen.width * 0.49f, Screen.height * 0.48f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
					GUI.DrawTexture(new Rect (Screen.width * 0.54f, Screen.height * 0.48f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
					GUI.DrawTexture(new Rect (Screen.width * 0.59f, Screen.height * 0.48f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
					GUI.DrawTexture(new Rect (Screen.width * 0.64f, Screen.height * 0.48f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
				}
				if(scoretype)
				{
					score = Instantiate(scoreprefab, transform.position, transform.rotation);
					scoretype = false;

				}

			}
			// Split version with no buttons: the reloading banners are drawn at once, and any of
			// second through fifth arms nextlevelreload, which schedules mission.
			if (PlayerPrefs.GetString ("DualMode") == "True") {
				GameObject.Find("cam2").GetComponent<tap>().enabled = false;
				MouseLock.pause = true;
				AudioListener.volume = 0;
				GameObject.Find("loopingbahn_zug1").GetComponent<Animation>().enabled = false;
				GUI.DrawTexture (new Rect (Screen.width * 0, Screen.height * 0, Screen.width * 0.5f, Screen.height), leveltexture);
				GUI.DrawTexture (new Rect (Screen.width * 0.5f, Screen.height * 0, Screen.width * 0.5f, Screen.height), leveltexture);
				GUI.DrawTexture(new Rect (Screen.width * 0.05f, Screen.height * 0.2f, Screen.width*0.1f, Screen.height * 0.13f*109f/102f),balloons); 
				GUI.DrawTexture(new Rect (Screen.width * 0.05f, Screen.height * 0.36f, Screen.width*0.08f, Screen.height * 0.08f*109f/102f),cup);
				GUI.DrawTexture(new Rect (Screen.width * 0.05f, Screen.height * 0.49f, Screen.width*0.08f, Screen.height * 0.08f*109f/102f),medal);

				GUI.DrawTexture(new Rect (Screen.width * 0.55f, Screen.height * 0.2f, Screen.width*0.1f, Screen.height * 0.13f*109f/102f),balloons); 
				GUI.DrawTexture(new Rect (Screen.width * 0.55f, Screen.height * 0.36f, Screen.width*0.08f, Screen.height * 0.08f*109f/102f),cup);
				GUI.DrawTexture(new Rect (Screen.width * 0.55f, Screen.height * 0.49f, Screen.width*0.08f, Screen.height * 0.08f*109f/102f),medal);

				GUI.Label(new Rect (Screen.width * 0.18f, Screen.height * 0.24f, Screen.width * 0.3f, Screen.height * 0.3f),""+scorecounter.score,skin.customStyles [26]);
				GUI.Label(new Rect (Screen.width * 0.18f, Screen.height * 0.37f, Screen.width * 0.7f, Screen.height * 0.2f),""+scorecounter.tappeditems,skin.customStyles [26]);

				GUI.Label(new Rect (Screen.width * 0.68f, Screen.height * 0.24f, Screen.width * 0.3f, Screen.height * 0.3f),""+scorecounter.score,skin.customStyles [26]);
				GUI.Label(new Rect (Screen.width * 0.68f, Screen.height * 0.37f, Screen.width * 0.7f, Screen.height * 0.2f),""+scorecounter.tappeditems,skin.customStyles [26]);

				GUI.DrawTexture(new Rect (Screen.width * 0.16f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),starinactive);
				GUI.DrawTexture(new Rect (Screen.width * 0.21f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),starinactive);
				GUI.DrawTexture(new Rect (Screen.width * 0.26f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),starinactive);
				GUI.DrawTexture(new Rect (Screen.width * 0.31f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),starinactive);
				GUI.DrawTexture(new Rect (Screen.width * 0.36f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),starinactive);
				
				GUI.DrawTexture(new Rect (Screen.width * 0.66f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),starinactive);
				GUI.DrawTexture(new Rect (Screen.width * 0.71f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),starinactive);
				GUI.DrawTexture(new Rect (Screen.width * 0.76f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),starinactive);
				GUI.DrawTexture(new Rect (Screen.width * 0.81f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),starinactive);
				GUI.DrawTexture(new Rect (Screen.width * 0.86f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),starinactive);
				GUI.DrawTexture(new Rect (Screen.width * 0.08f, Screen.height * 0.78f, Screen.width * 0.3f, Screen.height *0.3f*81f/345f),reloading);	
				GUI.DrawTexture(new Rect (Screen.width * 0.58f, Screen.height * 0.78f, Screen.width * 0.3f, Screen.height *0.3f*81f/345f),reloading);
				
				if(scorecounter.second){
					GUI.DrawTexture(new Rect (Screen.width * 0.16f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
					GUI.DrawTexture(new Rect (Screen.width * 0.66f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
					GUI.DrawTexture(new Rect (Screen.width * 0.21f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
					GUI.DrawTexture(new Rect (Screen.width * 0.71f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
					nextlevelreload = true;
				}   
				if(scorecounter.third){
					GUI.DrawTexture(new Rect (Screen.width * 0.16f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
					GUI.DrawTexture(new Rect (Screen.width * 0.66f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
					GUI.DrawTexture(new Rect (Screen.width * 0.21f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
					GUI.DrawTexture(new Rect (Screen.width * 0.71f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
					GUI.DrawTexture(new Rect (Screen.width * 0.26f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
					GUI.DrawTexture(new Rect (Screen.width * 0.76f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
					nextlevelreload = true;
				}
				if(scorecounter.fourth){
					GUI.DrawTexture(new Rect (Screen.width * 0.16f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
					GUI.DrawTexture(new Rect (Screen.width * 0.66f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
					GUI.DrawTexture(new Rect (Screen.width * 0.21f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
					GUI.DrawTexture(new Rect (Screen.width * 0.71f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
					GUI.DrawTexture(new Rect (Screen.width * 0.26f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
					GUI.DrawTexture(new Rect (Screen.width * 0.76f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
					GUI.DrawTexture(new Rect (Screen.width * 0.31f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
					GUI.DrawTexture(new Rect (Screen.width * 0.81f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
					nextlevelreload = true;

				}
				if(scorecounter.fifth){
					GUI.DrawTexture(new Rect (Screen.width * 0.16f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
					GUI.DrawTexture(new Rect (Screen.width * 0.66f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
					GUI.DrawTexture(new Rect (Screen.width * 0.21f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
					GUI.DrawTexture(new Rect (Screen.width * 0.71f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
					GUI.DrawTexture(new Rect (Screen.width * 0.26f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
					GUI.DrawTexture(new Rect (Screen.width * 0.76f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
					GUI.DrawTexture(new Rect (Screen.width * 0.31f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
					GUI.DrawTexture(new Rect (Screen.width * 0.81f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
					GUI.DrawTexture(new Rect (Screen.width * 0.36f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
					GUI.DrawTexture(new Rect (Screen.width * 0.86f, Screen.height * 0.49f, Screen.width*0.05f, Screen.width * 0.05f*40f/39f),staractive);
					nextlevelreload = true;
				}
				if(scoretype)
				{
					score = Instantiate(scoreprefab, transform.position, transform.rotation);
					scoretype = false;
				}
				// Repeats the banners drawn above and schedules mission one scaled second later on
				// each call while armed.
				if(nextlevelreload){
					GUI.DrawTexture(new Rect (Screen.width * 0.08f, Screen.height * 0.78f, Screen.width * 0.3f, Screen.height *0.3f*81f/345f),reloading);	
					GUI.DrawTexture(new Rect (Screen.width * 0.58f, Screen.height * 0.78f, Screen.width * 0.3f, Screen.height *0.3f*81f/345f),reloading);
					Invoke("mission",1);
				}
			}
		}
	}
		/// <summary>
		/// Moves the saved Mission on from the LevelNClear strings, checked in order so the last
		/// true one wins. Level1Clear alone gives 2; Level2Clear or Level3Clear gives 3. Each
		/// change is saved at once, then nextlevel follows half a scaled second later.
		/// </summary>
		void mission(){
			if(PlayerPrefs.GetString("Level1Clear")=="True"){
				PlayerPrefs.SetInt("Mission",2);
				PlayerPrefs.Save();
			}
			if(PlayerPrefs.GetString("Level2Clear")=="True"){
				PlayerPrefs.SetInt("Mission",3);
				PlayerPrefs.Save();
			}
			if(PlayerPrefs.GetString("Level3Clear")=="True"){
				PlayerPrefs.SetInt("Mission",3);
				PlayerPrefs.Save();
			}
			// Invoke finds the method by its name string, so renaming nextlevel (or mission and
			// reloadingscene) without updating the strings stops the call.
			Invoke("nextlevel",0.5f);
		}
		/// <summary>
		/// Reloads the current scene by name and reapplies the sound setting. The load is not
		/// immediate, so the audio lines after it still run on this object.
		/// </summary>
		void nextlevel(){
			Application.LoadLevel (Application.loadedLevelName);
			if(PlayerPrefs.GetString("SoundOn")=="True"){
				GetComponent<AudioSource>().Play();
				AudioListener.volume = 1;
			}
			if(PlayerPrefs.GetString("SoundOn")=="False"){
				GetComponent<AudioSource>().Stop();
				AudioListener.volume = 0;
			}
		}
	/// <summary>
	/// Reached from the split game-over screen; same steps as nextlevel, but Mission is never
	/// touched on this path.
	/// </summary>
	void reloadingscene(){
		Application.LoadLevel (Application.loadedLevelName);
		if(PlayerPrefs.GetString("SoundOn")=="True"){
			GetComponent<AudioSource>().Play();
			AudioListener.volume = 1;
		}
		if(PlayerPrefs.GetString("SoundOn")=="False"){
			GetComponent<AudioSource>().Stop();
			AudioListener.volume = 0;
		}
	}

	/// <summary>
	/// Sets the Android activity indicator to its large style, then starts the indicator.
	/// </summary>
	void Load(){
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
	}


}
