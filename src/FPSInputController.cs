/*
 * Runs one hunting level. It shows a start panel, runs a countdown, sends touch input to the
 * FPSController and GunHanddle, and guides the level-one tutorial. It also draws the pause,
 * game-over and level-complete panels, pays the cash reward, writes level unlocks to PlayerPrefs,
 * reports achievements and shows ads. Start reads Level_No, Selection, Levelone and Rateit from
 * PlayerPrefs to set the time limit, target name, tutorial flags and rating prompt. Update counts
 * down, ends the level when score reaches Level_No and routes touches. OnGUI draws every panel in
 * a 1024x768 layout scaled to the screen and changes state on button presses. The public static
 * flags are shared with other scripts, and Time.timeScale 0 is what freezes play in each stopped
 * state.
 */
using UnityEngine;
using System.Collections;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using Heyzap;
/// <summary>
/// Unity adds an FPSController and an AudioSource along with this component, so the GetComponent
/// call in Awake and the audio plays in OnGUI always find one.
/// </summary>
[RequireComponent(typeof( FPSController))]

[RequireComponent (typeof(AudioSource))]

public class FPSInputController : MonoBehaviour
{
	/// <summary>
	/// Set in Awake; Update feeds it aim, movement and jump every frame after the level starts.
	/// </summary>
	private FPSController FPSmotor;
	/// <summary>
	///  the key points
	/// </summary>
	#region
	public Texture2D[]	btn_Textures;							
	/// <summary>
	/// The on-screen fire button. Its texture swaps between btn_Textures[0] (released) and
	/// btn_Textures[1] (pressed), so the array needs at least two entries.
	/// </summary>
	public GUITexture btn_GUITexture;						
	public GUITexture touchtexture;
	public string btn_Name;										
	private GunHanddle gunHanddle;
	public Texture2D health_Bar;								
	/// <summary>
	/// Kill count for the current level, reset to 0 in Start. Update ends the level when it equals
	/// Level_No, so level 3 needs 3 kills.
	/// </summary>
	public static int score;									
	public static float position;
	/// <summary>
	/// Static flags keep their values across scene loads, which is why Start resets every one of
	/// them. While any of game_Over, level_Complete or game_pause is true, the HUD is hidden and
	/// touches are ignored.
	/// </summary>
	public static bool pause;										
	public  static bool game_Over;										
	public static bool level_Complete;
	/// <summary>
	/// Set once the kill target is met. It freezes the countdown and keeps a later zero reading
	/// from turning into a game over.
	/// </summary>
	private bool level_done;
	public static bool game_pause;
	/// <summary>
	/// One-shot guard so Game_Complete is started only once per level.
	/// </summary>
	private bool   start;										
	Vector3 scale;												
	/// <summary>
	/// Virtual layout size. All GUI rectangles in OnGUI use these units and are scaled to the real
	/// screen.
	/// </summary>
	float originalWidth = 1024f;								
	float originalHeight = 768f;
	public GUISkin zoomskin;								
	public GUISkin nightskin;                              
	public GUISkin pausekin;                               
	public GUISkin pause_Menu;								
	public GUISkin pause_Menu1;                          
	public GUISkin pause_Menu2;								
	public GUISkin pause_Menu3;
	public GUISkin pause_Menu4;
	public static bool startGame;									
	public Font font;												
	/// <summary>
	/// Hides the pause button during the 5-second delay between the last kill and the complete
	/// panel.
	/// </summary>
	private bool donot_Show;										
	/// <summary>
	/// Makes sure at most one end-of-level interstitial is shown per level. Several paths clear it.
	/// </summary>
	private bool show_AD;											
	private bool add;												
	private string name_string;										
	private int startTime;													
	private int timeCount;											
	/// <summary>
	/// Seconds allowed, set by Set_Time. For a Level_No outside 1 to 8 it stays 0, so the first
	/// counted frame reads 0 and the level ends as game over.
	/// </summary>
	private int time_Limit;											
	/// <summary>
	/// Screen-pixel regions built in Start. Update reads movement, drag aim and the zoom tap from
	/// them.
	/// </summary>
	TouchScreenVal touchMove;										
	TouchScreenVal touchAim;										
	TouchScreenVal touchShoot;										
	TouchScreenVal touchZoom;										
	public GameObject sound;										
	public AudioClip button_sound;									
	/// <summary>
	/// Ticking sound object. It is switched on when fewer than 20 seconds remain and off at game
	/// over, pause and completion.
	/// </summary>
	public GameObject timer_Sound;									
	/// <summary>
	/// Records that the ticking started, so it is enabled only once and comes back on resume only
	/// if it was already running.
	/// </summary>
	private bool timerOn;											
	public Texture scorebg;
	public GUIStyle scorestyle;
	private Radar radar;
	public GUIStyle nightstyle;
	/// <summary>
	/// Tracks the night-vision toggle, which enables or disables the nightvision component.
	/// </summary>
	public bool nightmode;
	public NightVision nightvision;
	/// <summary>
	/// Read from the "Levelone" key. A value of 1 runs the tutorial, and the first fire press
	/// writes 2 so later sessions skip it.
	/// </summary>
	public int levelone;
	public bool leveloneselect;
	public GUIStyle TextStyle;
	/// <summary>
	/// Tutorial step flags read by OnGUI. Each prompt shows while its flag is false. swipe gates
	/// the rotate prompt, zoom gates the zoom prompt, and fire gates the aim-and-shoot prompts.
	/// </summary>
	public static bool zoom = true;
	public static bool fire = true;
	public static bool swipe;
	/// <summary>
	/// rewards and rating details and firstm use details
	/// </summary>
	#region
	private int levelno;
	/// <summary>
	/// While true, the rating panel is drawn in place of the level-complete panel.
	/// </summary>
	private bool ratingcontroller;
	/// <summary>
	/// Stored "Rateit" value. 0 means never answered; the rating buttons write 1 (rate now), 2
	/// (later) or 3 (never).
	/// </summary>
	private int ratingative;
	public Texture ratetexture;
	public GUIStyle ratenow;
	public GUIStyle ratelater;
	public GUIStyle ratenever;
	/// <summary>
	/// Allows the interstitial in Game_Complete. It is false whenever the rating panel is going to
	/// show.
	/// </summary>
	public bool ratead;
	/// <summary>
	/// One-shot tutorial flags. Each is cleared when its step first happens, so the step's flag
	/// changes are made only once.
	/// </summary>
	public bool swipeone = true;
	public bool zoomone = true;
	public bool fireone = true;
	/// <summary>
	/// Static; set true by the first shot in PressButton.
	/// </summary>
	public static bool firstfire;
	public Texture missionCompleteTexture;
	public GUIStyle cashStyle;
	public GUIStyle rewardStyle;
	/// <summary>
	/// Filled once when the level completes and shown on the complete panel.
	/// </summary>
	private int completetime;
	private int completereward;
	private int completebonus;
	private int completetotal;
	/// <summary>
	/// Guard so the completion cash is added to PlayerPrefs only once, even though OnGUI runs many
	/// times.
	/// </summary>
	private bool cashcounter = true;
	#endregion
	/// <summary>
	/// acheivements
	/// </summary>
	#region
	private string achievement_hunter_intern = "YOUR_ACHIEVEMENT_HUNTER_INTERN_ID";
	private string achievement_hunter_star = "YOUR_ACHIEVEMENT_HUNTER_STAR_ID";
	private string achievement_hunter_expert = "YOUR_ACHIEVEMENT_HUNTER_EXPERT_ID";
	private string achievement_hunter_master = "YOUR_ACHIEVEMENT_HUNTER_MASTER_ID";
	private string achievement_master_of_masters = "YOUR_ACHIEVEMENT_MASTER_OF_MASTERS_ID";
	public string message = "Achievements";
	#endregion
	#endregion
	/// <summary>
	/// Resets all per-level state on each scene load. Retry and next level both reload the scene,
	/// and the static flags would otherwise keep their last values.
	/// </summary>
	void Start () 
	{
		/// <summary>
		/// activating google play servcess and setting rewards and ratings
		/// </summary>
		#region
		GooglePlayGames.PlayGamesPlatform.Activate();
		// The result is ignored here. OnGUI checks Social.localUser.authenticated on every call
		// before reporting achievements.
		Social.localUser.Authenticate ((bool success) => {});
		completetotal = 0;
		completebonus = 0;
		completereward = 0;
		completetime = 0;
		cashcounter = true;
		firstfire = false;
		levelone = PlayerPrefs.GetInt ("Levelone");
		ratingative = PlayerPrefs.GetInt("Rateit",0);
		levelno = PlayerPrefs.GetInt ("Level_No");
		#endregion
		/// <summary>
		/// if rate game is pressed rewards are given
		/// </summary>
		#region
		if (levelno == 2) 
		{
			// The rating prompt appears only on level 2, and only when the player has never
			// answered or chose "later" (0 or 2). Those cases also turn off the completion ad, so
			// the prompt and the ad do not stack.
			if (ratingative == 0)
			{
				ratead = false;
				ratingcontroller = true;
			
			} 
			else if (ratingative == 2) {
				ratead = false;
				ratingcontroller = true;
			}
			else{
				ratead = true;
				ratingcontroller = false;
			
			}
			
		}
		else {
			ratead = true;
			ratingcontroller = false;
			
		}
		#endregion
		/// <summary>
		///  alloting instructions for level one and gas the vase radar systeem
		/// </summary>
		#region 
		if (levelone == 1) {
			// Levelone 1 starts the tutorial at the swipe step. Any other value, including 0 when
			// the key is missing, leaves leveloneselect false, so OnGUI draws no prompts.
			leveloneselect = true;
			swipe = false;
			zoom = true;
			fire = true;
			swipeone = true;
			zoomone = true;
			fireone = true;
	
		} else {
			leveloneselect = false;
			swipe = true;
			zoom = false;
			fire = false;
			swipeone = false;
			zoomone = false;
			fireone = false;
		}
		radar = GetComponent<Radar> ();
		#endregion
		nightmode = false;										
		timerOn = false;										
		pause = false;											
		level_done = false;										
		game_Over = false;										
		level_Complete = false;									
		game_pause = false;										
		// Caps rendering at 60 frames per second.
		Application.targetFrameRate = 60;						
		score = 0;												
		start = true;											
		position = 3;											
		startGame = false;										
		show_AD = true;											
		add = true;												
		donot_Show = false;
		Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID",Heyzap.HeyzapAds.FLAG_NO_OPTIONS);		// For HEYZAP Ads
		// Players with AdFree set to 1 never get a video ad fetched. The same check guards every
		// ad call below.
		if (PlayerPrefs.GetInt ("AdFree") != 1) {
			HZVideoAd.Fetch ();			// Video AD
		}

		// Both read Level_No, so they pick up the new level after Load_Next writes it and reloads
		// the scene.
		set_Name ();
		Set_Time ();
		/// <summary>
		/// the screenrect values assigned to objects for controling the sensivity
		/// </summary>
		#region 
		
		touchMove = new TouchScreenVal (new Rect(0,0,Screen.width/2,Screen.height));
		// The left half of the screen is the move/aim region. Zoom is a 200x200 pixel square just
		// left of the bottom-right 200x200 shoot square. On a 1920x1080 screen that puts zoom at x
		// 1520 to 1720.
		touchAim = new TouchScreenVal (new Rect(Screen.width/2,0,Screen.width,Screen.height));
		touchShoot = new TouchScreenVal (new Rect(Screen.width - 200,Screen.height-200,200,200));
		touchZoom = new TouchScreenVal (new Rect(Screen.width - 400,Screen.height-200,200,200));
		#endregion
		
		// Background music plays only when the Music preference is 1.
		if (PlayerPrefs.GetInt ("Music") == 1)
		{
			sound.SetActive (true);
		} 
	}
	/// <summary>
	/// the time limit count is given untill which the palyer must shoot
	/// </summary>
	#region
	private void Set_Time()
	{
		// Maps Level_No to seconds. For example, Level_No 3 gives 90. There is no case for 9 or
		// above.
		switch (PlayerPrefs.GetInt ("Level_No")) 
		{
			case 1:
			time_Limit = 30;
			
			break;
			
			case 2:
			time_Limit = 50;
			
			break;
			
			case 3:
			time_Limit = 90;
			
			break;
			
			case 4:
			time_Limit = 100;
			
			break;
			
			case 5:
			time_Limit = 110;
			
			break;
			
			case 6:
			time_Limit = 140;
			
			break;
			
			case 7:
			time_Limit = 150;
			
			break;
			
			case 8:
			time_Limit = 160;
			
			break;
			
		}
	}
	#endregion
	private void set_Name()
	{
		// Chooses the animal name for the start panel from Selection, singular for level 1, so the
		// panel reads "Hunt 1 Boar to Complete". Selections 6 and 4 both give Stag. Selection 7
		// and others leave name_string null, and concatenating null adds nothing to the text.
		switch (PlayerPrefs.GetInt ("Selection")) 
		{
			case 1:
			if (PlayerPrefs.GetInt ("Level_No") == 1)
				name_string = " Boar ";
			else
				name_string = " Boars ";
			
			break;
			
			case 2:
			if (PlayerPrefs.GetInt ("Level_No") == 1) 
			{
				name_string = " Bear ";
				
			}
			else 
			{
				name_string = " Bears ";
			}
			
			break;

		case 3:
			if (PlayerPrefs.GetInt ("Level_No") == 1) 
			{
				name_string = " Pig ";
				
			}
			else
			{
				name_string = " pigs ";
			}
			
			break;

		case 4:
			if (PlayerPrefs.GetInt ("Level_No") == 1) {
				name_string = " Stag ";
			}
			else
			{
				name_string = " Stags ";
			}
			
			break;

		case 5:
			if (PlayerPrefs.GetInt ("Level_No") == 1) 
			{
				name_string = " Rabbit ";
				
			}
			else 
			{
				name_string = " Rabbits ";
			}
			
			break;

		case 6:
			if (PlayerPrefs.GetInt ("Level_No") == 1) 
			{
				name_string = " Stag ";
				
			}
			else 
			{
				name_string = " Stags ";
			}
			
			break;

		case 8:
			if (PlayerPrefs.GetInt ("Level_No") == 1) 
			{
				name_string = " Fox ";
				
			}
			else 
			{
				name_string = " Fox's ";
			}
			
			break;
			
			
			
		}
	}
	/// <summary>
	/// Runs before Start. An interstitial is requested here so that ShowInterstitial at game over
	/// or completion has one on its way.
	/// </summary>
	void Awake()
	{
		if (PlayerPrefs.GetInt ("AdFree") != 1) {
			GoogleMobileAdsDemoScript.RequestInterstitial ();
			
		}
		
		FPSmotor = GetComponent<FPSController>();
		
		
		gunHanddle = GetComponent<GunHanddle>();
		
	}
	
	
	/// <summary>
	/// Order each frame: tap handling, countdown, time-out check, Hit_Body request, ticking sound,
	/// completion check, then movement and touch buttons.
	/// </summary>
	void Update ()
	{
		// Any click or tap during play, outside the pause, game-over and level-complete panels,
		// restores the time scale, which lifts the pause held by the swipe prompt, and runs the
		// swipe-step timer.
		if (startGame && Input.GetMouseButtonDown(0) && !game_Over && !level_Complete && !game_pause)
		{
		Time.timeScale = 1f;
			
		
			StartCoroutine(waittorotate());
		}
		/// <summary>
		/// time counter
		/// </summary>
		# region
		if (!startGame) 
		{
			// startTime is refreshed every frame until startGame goes true, so the countdown
			// starts from the frame the player presses start, not from scene load.
			startTime = (int)Time.time;
			// Until the start button is pressed, this return skips the time-out, the completion
			// check and all input.
			return;
		} 
		else 
		{
			if (!level_done)
			{
				// The countdown is time_Limit minus whole seconds since the start press. For
				// example, with time_Limit 50 and startTime 12, at Time.time 20.3 this gives
				// 50 - 8 = 42. Once level_done is set it stops updating, so the bonus uses the
				// time left at the last kill.
				timeCount = (int)Time.time - startTime;
				timeCount = time_Limit - timeCount;
			}
		}
		#endregion
		// Game over fires on the frame the countdown reads exactly 0. Setting timeScale to 0 then
		// stops Time.time, so the countdown holds at 0.
		if (timeCount == 0 && !game_Over && !level_done) 
		{
			if (PlayerPrefs.GetInt ("FX") == 1) 
			{
				timer_Sound.SetActive (false);
			}

			game_Over = true;
			Time.timeScale = 0f;
		}
		// A value of 1 requests one AdjustGun call. Resetting it to 0 makes the zoom toggle run
		// once per request.
		if (Hit_Body.set == 1) 
		{
			AdjustGun ();
			Hit_Body.set = 0;
		}
		// Starts the ticking sound once, when fewer than 20 seconds remain and sound effects are
		// on.
		if (timeCount < 20 && !timerOn && (PlayerPrefs.GetInt ("FX") == 1)) 
		{
			timer_Sound.SetActive (true);
			timerOn = true;
		}
		#region
		// With Level_No 4, the fourth kill sets level_done, hides the pause button and starts the
		// 5-second Game_Complete delay. The start flag keeps this from running again.
		if (score == PlayerPrefs.GetInt ("Level_No") && start) 
		{
			level_done = true;
			StopCoroutine("Kill");
			donot_Show = true;
			StartCoroutine (Game_Complete ());
			start = false;
		}
		#endregion
		
		Vector2 dir, dir2;
		// Clears aim first, so a frame without a drag leaves the view still.
		FPSmotor.Aim(new Vector2(0,0));
		/// <summary>
		/// if zoom swipe are done the operations are performed
		/// </summary>
		#region 
		if (startGame)
		{
			// The same left-half region gives both drag aim and touch movement. The 2D touch
			// direction maps to x and z, so the player moves on the ground plane.
			dir = touchMove.OnDragDirection(true);
			FPSmotor.Aim(dir);

			dir2 = touchMove.OnTouchDirection(false);
			FPSmotor.Move(new Vector3(dir2.x, 0, dir2.y));
			FPSmotor.Jump(Input.GetButton("Jump"));
			if(touchZoom.OnTouchPress()){
				gunHanddle.Zoom();
			}
		}
		if (Input.touchCount > 0 && startGame) 
		{
			foreach(Touch Finger_Touch in Input.touches)
			{
				// Swaps the fire button art. A press shows the pressed texture, and any touch
				// ending anywhere restores the released texture.
				if(Finger_Touch.phase == TouchPhase.Began && btn_GUITexture.HitTest(Finger_Touch.position) && !game_Over && !level_Complete && !game_pause)
				{
					btn_GUITexture.texture = btn_Textures[1];
				}
				
				if (Finger_Touch.phase == TouchPhase.Ended && !game_Over && !level_Complete && !game_pause)
				{
					btn_GUITexture.texture = btn_Textures[0];
				}
				
				// This runs for every touch over the button in any phase, so a held finger calls
				// PressButton every frame.
				if(btn_GUITexture.HitTest(Finger_Touch.position) && !game_Over && !level_Complete && !game_pause)
				{
					PressButton();
					// The first shot finishes the tutorial and stores Levelone 2, so later
					// sessions skip it.
					if(fireone)
					{
						fire = true;
						fireone = false;
					leveloneselect = false;
					PlayerPrefs.SetInt("Levelone",2);
					}
					
				}
				// During the swipe step, which freezes time, touching the swipe texture unfreezes
				// play and moves the tutorial on.
				if(touchtexture.HitTest(Finger_Touch.position) && swipeone && !game_Over && !level_Complete && !game_pause) {
					Time.timeScale = 1f;
				StartCoroutine(waittorotate());
				}
				
			}
		}
		#endregion
	}
	
	/// <summary>
	/// Sets swipe at once, which hides the rotate prompt. After 2 seconds of scaled time it clears
	/// swipeone, and while the zoom step is still pending it sets zoom false, which brings up "Tap
	/// To Zoom".
	/// </summary>
	IEnumerator waittorotate()
		
	{
		swipe = true;
		yield return new WaitForSeconds (2);
		swipeone = false;
		if (zoomone == true) 
		{
			zoom = false;
		}
		
	}
	
	/// <summary>
	/// On desktop, a mouse release on this object fires instead of the touch path in Update.
	/// </summary>
	void OnMouseUp()
	{
		if (!IsMobile ()) {
			PressButton();
		}
	}
	
	/// <summary>
	/// Only the "Fire" button name does anything. It shoots and sets the static fire flags read
	/// elsewhere.
	/// </summary>
	void PressButton()
	{
		switch(btn_Name)
		{
			case "Fire":

			
				gunHanddle.Shoot();
			DuckFly.fire = true;
			firstfire = true;
			break;
			
		}
	}
	public void AdjustGun()
	{
		gunHanddle.Zoom();
	}
	/// <summary>
	/// Unity can call OnGUI several times per frame, so every one-time effect below (achievements,
	/// cash, ads) is guarded by a flag or a stored key.
	/// </summary>
	void OnGUI()
	{
		Debug.Log("total score is :   "+PlayerPrefs.GetInt("Total_score"));
		if (Social.localUser.authenticated) {
		// Thresholds 10, 20, 30, 40 and 50 each unlock one achievement. The A1 to A5 keys are
		// written before the report, so each is sent only once, even if the report fails.
		if(PlayerPrefs.GetInt("Total_score") >= 10 && PlayerPrefs.GetInt("A1") == 0){
				PlayerPrefs.SetInt("A1",1);
			Social.ReportProgress (achievement_hunter_intern, 100.0f, (bool success) => {
				if (success) {
					Debug.Log("Login success for some reason");
				} else {
					Debug.Log("Login failed for some reason");
				}
			});
		}
			if(PlayerPrefs.GetInt("Total_score") >= 20 && PlayerPrefs.GetInt("A2") == 0){
				PlayerPrefs.SetInt("A2",1);
				Social.ReportProgress (achievement_hunter_star, 100.0f, (bool success) => {
					if (success) {
						Debug.Log("Login success for some reason");
					} else {
						Debug.Log("Login failed for some reason");
					}
				});
			}
			
			if(PlayerPrefs.GetInt("Total_score") >= 30 && PlayerPrefs.GetInt("A3") == 0){
				PlayerPrefs.SetInt("A3",1);
				Social.ReportProgress (achievement_hunter_expert, 100.0f, (bool success) => {
					if (success) {
						Debug.Log("Login success for some reason");
					} else {
						Debug.Log("Login failed for some reason");
					}
				});
			}
			
			if(PlayerPrefs.GetInt("Total_score") >= 40 && PlayerPrefs.GetInt("A4") == 0){
				PlayerPrefs.SetInt("A4",1);
				Social.ReportProgress (achievement_hunter_master, 100.0f, (bool success) => {
					if (success) {
						Debug.Log("Login success for some reason");
					} else {
						Debug.Log("Login failed for some reason");
					}
				});
			}
			
			if(PlayerPrefs.GetInt("Total_score") >= 50 && PlayerPrefs.GetInt("A5") == 0){
				PlayerPrefs.SetInt("A5",1);
				Social.ReportProgress (achievement_master_of_masters, 100.0f, (bool success) => {
					if (success) {
						Debug.Log("Login success for some reason");
					} else {
						Debug.Log("Login failed for some reason");
					}
				});
			}
		}
		/// <summary>
		///  the brackground elments are set so that it can work on different phones
		/// </summary>
		#region
		scale.x = Screen.width/originalWidth;        // calculate hor scale
		// For example, a 2048x1536 screen gives a scale of 2 by 2, so the pause button at (900,
		// 75) is drawn at (1800, 150). Screens that are not 4:3 are stretched unevenly.
		scale.y = Screen.height/originalHeight;      // calculate vert scale
		scale.z = 1;                                 // this scale remains unchanged
		var svMat = GUI.matrix;                      // save current matrix
												  // substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		#endregion
		if (startGame) {
			/// <summary>
			/// the initial tutorial is shown here to lead the player to perform the key operations
			/// </summary>
			#region 
			if(leveloneselect)
			{
				// The swipe prompt freezes the game with timeScale 0 until a tap in Update sets it
				// back to 1.
				if(!swipe)
				{
					Time.timeScale = 0f;
					GUI.Label(new Rect(originalWidth/2 -350,originalHeight/2-100,400,100),"Swipe Here To Rotate",TextStyle);
				}
				else if(swipe)
				{
					if(!zoom){
				GUI.Label(new Rect(10,originalHeight-180,400,100),"Tap To Zoom",TextStyle);
				}
				else if(zoom && !fire)
					{
						GUI.Label(new Rect(originalWidth/2 -200,originalHeight/2 -50,400,100),"Aim To Target",TextStyle);
						GUI.Label(new Rect(originalWidth-400,originalHeight-180,400,100),"Tap To Shoot",TextStyle);
					}
				}
			}
			#endregion
			GUI.skin = zoomskin;
			if (!game_Over && !level_Complete && !game_pause)
			{
				// The zoom button in virtual units. On the tutorial's first press it sets zoom and
				// clears fire, which moves the prompts on to aim and shoot.
				if (GUI.Button (new Rect (30, 600, 120, 140), "")) 
				{
					Time.timeScale = 1f;
					if(zoomone==true)
					
					{
						zoom = true;
						zoomone = false;
						fire = false;
						
					}
					gunHanddle.Zoom ();
					gunHanddle.ZoomAdjust (1);
					if (PlayerPrefs.GetInt ("FX") == 1) 
					{
						audio.PlayOneShot (button_sound);
					}
				}



				GUI.DrawTexture (new Rect(0, 70, 265, 63), scorebg);
				GUI.Label (new Rect(5, 90, 265, 63),"Timer : " + timeCount, scorestyle);
				GUI.DrawTexture (new Rect(0, 140, 265, 63), scorebg);
				// Shows kills against the target, for example "Score : 2 / 3".
				GUI.Label (new Rect(5,160, 265, 63), "Score : " + score + " / " + PlayerPrefs.GetInt ("Level_No"),scorestyle);
				GUI.skin = nightskin;
				// The night-vision button is drawn only in these six scene names. Each press flips
				// both nightmode and the nightvision component.
				if (Application.loadedLevelName == "Game_N" && GUI.Button (new Rect(30, originalHeight/2, 110, 90), "", nightstyle))
				{
					if (!nightmode) 
					{
						
						nightvision.enabled = true;
						nightmode = true;
					}
					else {
						nightvision.enabled = false;
						nightmode = false;
					}
				}
				if (Application.loadedLevelName == "Game_part2_N" && GUI.Button (new Rect(30, originalHeight/2, 110, 90), "",nightstyle)) 
				{
					if (!nightmode) 
					{
						
						nightvision.enabled = true;
						nightmode = true;
					}
					else {
						nightvision.enabled = false;
						nightmode = false;
					}
				}
				if (Application.loadedLevelName == "Game_part3_N" && GUI.Button (new Rect(30, originalHeight/2, 110, 90), "", nightstyle)) 
				{
					if (!nightmode) 
					{
						
						nightvision.enabled = true;
						nightmode = true;
					}
					else {
						nightvision.enabled = false;
						nightmode = false;
					}
				}
				if (Application.loadedLevelName == "Game_part4_N" && GUI.Button (new Rect(30, originalHeight/2, 110, 90), "", nightstyle)) 
				{
					if (!nightmode)
					{
						
						nightvision.enabled = true;
						nightmode = true;
					}
					else {
						nightvision.enabled = false;
						nightmode = false;
					}
				}
				if (Application.loadedLevelName == "Game_part5_N" && GUI.Button (new Rect(30, originalHeight/2, 110, 90), "", nightstyle)) 
				{
					if (!nightmode)
					{
						
						nightvision.enabled = true;
						nightmode = true;
					}
					else {
						nightvision.enabled = false;
						nightmode = false;
					}
				}
				if (Application.loadedLevelName == "Game_part8_N" && GUI.Button (new Rect(30, originalHeight/2, 110, 90), "", nightstyle)) 
				{
					if (!nightmode)
					{
						
						nightvision.enabled = true;
						nightmode = true;
					}
					else {
						nightvision.enabled = false;
						nightmode = false;
					}
				}
			}
			# region GAMEOVER
			if (game_Over) 
			
			{
				// Game over turns off the radar and the ticking sound, then shows one interstitial
				// through the show_AD guard.
				radar.gameend = false;
				timer_Sound.SetActive (false);
				if (show_AD) 
				{
					if (PlayerPrefs.GetInt ("AdFree") != 1) {
						GoogleMobileAdsDemoScript.ShowInterstitial ();
					}
					show_AD = false;
				}
				GUI.skin = pause_Menu;
				GUI.Box (new Rect (0, 0, originalWidth, originalHeight),"");
				GUI.skin = pause_Menu2;
				GUI.Box (new Rect (180,150, 700, 470), "");
				GUI.skin = pause_Menu1;
				// Retry reloads the same scene with Level_No unchanged. The click sound is started
				// before the load.
				if (GUI.Button(new Rect(370,330, 318, 75),"")) 
				{
					
					if (PlayerPrefs.GetInt ("FX") == 1) {
						StartCoroutine (waitforsound ());
					}
					Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
					Handheld.StartActivityIndicator ();
					Application.LoadLevel (Application.loadedLevel);
					Time.timeScale = 1f;
				}
				GUI.skin = pause_Menu2;
				if (GUI.Button(new Rect(370,450, 318, 75),"")) 
				{
					
					if (PlayerPrefs.GetInt ("FX") == 1) {
						StartCoroutine (waitforsound ());
					}
					Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
					Handheld.StartActivityIndicator ();
					
					Application.LoadLevel ("mainmenu");
					Time.timeScale = 1f;
				}
			}
			# endregion
			GUI.skin = pausekin;
			// The pause button is drawn only during live play and is hidden once the kill target
			// is met.
			if (!game_Over && !level_Complete && !game_pause && !donot_Show) 
			{
				if (GUI.Button (new Rect(900, 75,89, 100), "")) 
				{
					Debug.Log("pause called");
					if (PlayerPrefs.GetInt ("FX") == 1) {
						timer_Sound.SetActive (false);
					}
					if (PlayerPrefs.GetInt ("FX") == 1) {
						audio.PlayOneShot (button_sound);
					}

					// Pausing freezes time, then shows a Heyzap video if one is loaded, otherwise
					// a Heyzap interstitial.
					Time.timeScale = 0f;
					game_pause = true;
					if (PlayerPrefs.GetInt ("AdFree") != 1) {
						Debug.Log("pause called 222");
						if (HZVideoAd.IsAvailable()) {
							HZVideoAd.Show();
						}else{
							HZInterstitialAd.Show ();
						}
					}
				}
			}
			if (game_pause) {
				radar.gameend = false;
				GUI.skin = pause_Menu1;
				GUI.Box (new Rect (180, 150, 700, 470), "");
				GUI.skin = pause_Menu;
				GUI.Box (new Rect (0,0,originalWidth, originalHeight),"");
				// Resume unfreezes time and turns the radar back on. The ticking sound returns
				// only if it had already started.
				if (GUI.Button(new Rect(370,310, 318, 75),"")) 
				{
					if (PlayerPrefs.GetInt ("FX") == 1 && timerOn) 
					{
						timer_Sound.SetActive (true);
					}
					if (PlayerPrefs.GetInt ("FX") == 1) {
						audio.PlayOneShot (button_sound);
					}
					Time.timeScale = 1f;
					add = true;
					game_pause = false;
					radar.gameend = true;
				}
				GUI.skin = pause_Menu1;
				if (GUI.Button(new Rect(370,410, 318, 75),"")) 
				{
					
					if (PlayerPrefs.GetInt ("FX") == 1) {
						StartCoroutine (waitforsound ());
					}
					Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
					Handheld.StartActivityIndicator ();
					Time.timeScale = 1f;
					Application.LoadLevel (Application.loadedLevel);
				}
				GUI.skin = pause_Menu2;
				if (GUI.Button(new Rect(370,510, 318, 75),"")) 
				{
					
					if (PlayerPrefs.GetInt ("FX") == 1) {
						StartCoroutine (waitforsound ());
					}
					Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
					Handheld.StartActivityIndicator ();
					
					Application.LoadLevel ("mainmenu");
					Time.timeScale = 1f;
				}
			}
			if (level_Complete == true) 
			{
				
				// Worked example: 25 seconds left gives a bonus of 50. Stored Cash rises by 450,
				// and the panel shows 25, 400, 50 and 450.
				if(cashcounter){
					int bonus = timeCount*2;
					int cash = bonus + PlayerPrefs.GetInt("Cash") + 400;
					PlayerPrefs.SetInt("Cash",cash);
					Debug.Log("rokraaaa "+cash);
					completetime = timeCount;
					completereward = 400;
					completebonus = bonus;
					completetotal = completereward + completebonus;
					cashcounter = false;
				}
				# region
				// While the rating panel is up, show_AD is cleared, so no interstitial follows the
				// prompt. Any of the three buttons stores its answer and lets the complete panel
				// draw.
				if(ratingcontroller){
					show_AD = false;
					GUI.DrawTexture(new Rect(originalWidth/2 - 250, originalHeight/2-200, 500, 400), ratetexture);
					if(GUI.Button(new Rect(originalWidth/2 - 100, originalHeight/2-70, 200, 70), "", ratenow))
					{
						Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.hunting");
						PlayerPrefs.SetInt("Rateit",1);
						ratingcontroller = false;
					}
					if(GUI.Button(new Rect(originalWidth/2 - 100, originalHeight/2+10,200,70), "", ratelater))
					{
						PlayerPrefs.SetInt("Rateit",2);
						ratingcontroller = false;

					}
					if(GUI.Button(new Rect(originalWidth/2 - 100,originalHeight/2+90,200,70), "", ratenever))
					{

						PlayerPrefs.SetInt("Rateit",3);
						ratingcontroller = false;
					}
				}
				#endregion
				if(!ratingcontroller){
					if (show_AD) 
					{
						if (PlayerPrefs.GetInt ("AdFree") != 1) {
							GoogleMobileAdsDemoScript.ShowInterstitial ();
						}
						show_AD = false;
					}
					radar.gameend = false;
					GUI.skin = pause_Menu;
					GUI.Box (new Rect (0, 0, originalWidth, originalHeight),"");
					GUI.skin = pause_Menu3;
					GUI.Box (new Rect (180, 150, 700, 470), "");
					GUI.skin = pause_Menu1;
					GUI.DrawTexture (new Rect (0, 0, originalWidth, originalHeight), missionCompleteTexture);
				
					#region
					GUI.Label (new Rect (originalWidth - 230 ,70 , 200 , 90), PlayerPrefs.GetInt("Cash").ToString(),cashStyle);
					GUI.Label (new Rect (originalWidth/2 - 10,originalHeight/2 - 120,100 , 80),completetime.ToString(),rewardStyle);
					GUI.Label (new Rect (originalWidth/2 - 10,originalHeight/2 - 60,100 , 80),completereward.ToString(),rewardStyle);
					GUI.Label (new Rect (originalWidth/2 - 10,originalHeight/2 - 5 , 100 , 80),completebonus.ToString(),rewardStyle);
					GUI.Label (new Rect (originalWidth/2 - 10,originalHeight/2 + 55,100 , 80),completetotal.ToString(),rewardStyle);
				#endregion
					if (GUI.Button (new Rect (originalWidth/2-159, originalHeight - 90, 318, 75), "")) 
					{
						if (PlayerPrefs.GetInt ("FX") == 1) {
							StartCoroutine (waitforsound ());
						}
						Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
						Handheld.StartActivityIndicator ();
						Time.timeScale = 1f;
						
						Application.LoadLevel (Application.loadedLevel);
					}

					GUI.skin = pause_Menu3;
					// The Next button is not drawn on level 8.
					if (PlayerPrefs.GetInt ("Level_No") != 8 
				    && GUI.Button (new Rect(originalWidth/2+169, originalHeight - 90, 318, 75), "")) 
					{
						if (PlayerPrefs.GetInt ("FX") == 1) 
						{
							StartCoroutine (waitforsound ());
						}
						Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
						Handheld.StartActivityIndicator ();
						Time.timeScale = 1f;
						Load_Next ();
					}
					

					GUI.skin = pause_Menu2;	
					// Returns to the main menu. timeScale is set back to 1 because the level froze
					// it.
					if (GUI.Button(new Rect(originalWidth/2 - 487,originalHeight - 90,318, 75),""))  
					{
						if (PlayerPrefs.GetInt ("FX") == 1) 
						{
							StartCoroutine (waitforsound ());
						}
						Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
						Handheld.StartActivityIndicator ();
						Application.LoadLevel ("mainmenu");
						Time.timeScale = 1f;
					}
				}
				
			}
		}
		else 
		{
			// Pre-start panel, for example "Hunt 3 Bears to Complete". Its button starts play here
			// and on the radar.
			GUI.skin= pause_Menu4;
			GUI.Box (new Rect (170,170, 700, 470), "");
			GUI.skin.font = font;
			GUI.Label(new Rect(280 ,230, 800 ,500), "Hunt "+	PlayerPrefs.GetInt ("Level_No") +name_string + "to Complete");
			GUI.Label (new Rect (420,280,200,200), "this Level");
			if (GUI.Button (new Rect (370, 440, 236, 98), "")) 
			{
				if (PlayerPrefs.GetInt ("FX") == 1) {
					audio.PlayOneShot (button_sound);
				}
				startGame = true;
				radar.gamestart = true;
			}
			
		}
		// Restores the GUI matrix saved before scaling.
		GUI.matrix = svMat; 
	}
	private bool IsMobile() 
	{
		return Application.platform == RuntimePlatform.Android
			|| Application.platform == RuntimePlatform.IPhonePlayer;
	}
	/// <summary>
	/// reward given on completing the level in starting of the level
	/// </summary>
	/// <returns>
	/// The complete.
	/// </returns>
	#region
	private IEnumerator Game_Complete()
	{
		// Starts on the last kill while time is still running, so the 5-second wait counts in play
		// time. After that it may show a Heyzap interstitial, writes the unlock, then raises
		// level_Complete and freezes the game.
		timer_Sound.SetActive (false);
		yield return new WaitForSeconds (5);
		if (show_AD && ratead) {
			if (PlayerPrefs.GetInt ("AdFree") != 1) {
				HZInterstitialAd.Show ();
			}
			show_AD = false;
		}
		make_UnLock ();
		level_Complete = true;
		Time.timeScale = 0f;
	}
	#endregion
	private IEnumerator ShowAd(){

		if(ratead){
			yield return new WaitForSeconds(2);
			if(PlayerPrefs.GetInt("AdFree")!=1){
				HZInterstitialAd.Show ();

			}
		}

	}
	/// <summary>
	/// Selection picks the unlock key family. Selection 7 and values outside 1 to 8 unlock nothing.
	/// </summary>
	private void make_UnLock()
	{
		switch (PlayerPrefs.GetInt ("Selection"))
		{
			case 1:
			Un_Lock ();
			
			break;
			
			case 2:
			Un_Lock2 ();
			
			break;
			
			case 3:
			Un_Lock3 ();
			
			break;
			
			case 4:
			Un_Lock4 ();
			
			break;
			
			case 5:
			Un_Lock5 ();
			
			break;
			
			case 6:
			Un_Lock6 ();
			
			break;
			
			case 8:
			Un_Lock8 ();
			
			break;
		}
	}
	/// <summary>
	/// Unlocks the next level for Selection 1. For example, finishing Level_No 3 sets Level_4 to 1.
	/// Level 8 has no case.
	/// </summary>
	private void Un_Lock()
	{
		switch (PlayerPrefs.GetInt ("Level_No"))
		{
			case 1:
			PlayerPrefs.SetInt ("Level_2", 1);
			
			break;
			
			case 2:
			
			PlayerPrefs.SetInt ("Level_3", 1);
			
			break;
			
			case 3:
			
			PlayerPrefs.SetInt ("Level_4", 1);
			
			break;
			
			case 4:
			PlayerPrefs.SetInt ("Level_5", 1);
			
			break;
			
			case 5:
			PlayerPrefs.SetInt ("Level_6", 1);
			
			break;
			
			case 6:
			PlayerPrefs.SetInt ("Level_7", 1);
			
			break;
			
			case 7:
			PlayerPrefs.SetInt ("Level_8", 1);
			
			break;
		}
	}
	/// <summary>
	/// Same pattern for Selection 2, using LevelB_ keys.
	/// </summary>
	private void Un_Lock2()
	{
		switch (PlayerPrefs.GetInt ("Level_No"))
		{
			case 1:
			
			PlayerPrefs.SetInt ("LevelB_2", 1);
			
			break;
			
			case 2:
			
			PlayerPrefs.SetInt ("LevelB_3", 1);
			
			break;
			
			case 3:
			
			PlayerPrefs.SetInt ("LevelB_4", 1);
			
			break;
			
			case 4:
			PlayerPrefs.SetInt ("LevelB_5", 1);
			
			break;
			
			case 5:
			PlayerPrefs.SetInt ("LevelB_6", 1);
			
			break;
			
			case 6:
			PlayerPrefs.SetInt ("LevelB_7", 1);
			
			break;
			
			case 7:
			PlayerPrefs.SetInt ("LevelB_8", 1);
			
			break;
		}
	}
	/// <summary>
	/// Same pattern for Selection 3, using LevelP_ keys.
	/// </summary>
	private void Un_Lock3()
	{
		switch (PlayerPrefs.GetInt ("Level_No"))
		{
			case 1:
			
			PlayerPrefs.SetInt ("LevelP_2", 1);
			
			break;
			
			case 2:
			
			PlayerPrefs.SetInt ("LevelP_3", 1);
			
			break;
			
			case 3:
			
			PlayerPrefs.SetInt ("LevelP_4", 1);
			
			break;
			
			case 4:
			PlayerPrefs.SetInt ("LevelP_5", 1);
			
			break;
			
			case 5:
			
			PlayerPrefs.SetInt ("LevelP_6", 1);
			
			break;
			
			case 6:
			PlayerPrefs.SetInt ("LevelP_7", 1);
			
			break;
			
			case 7:
			PlayerPrefs.SetInt ("LevelP_8", 1);
			
			break;
		}
	}
	/// <summary>
	/// Same pattern for Selection 4, using LevelS_ keys.
	/// </summary>
	private void Un_Lock4()
	{
		switch (PlayerPrefs.GetInt ("Level_No"))
		{
			case 1:
			
			PlayerPrefs.SetInt ("LevelS_2", 1);
			
			break;
			
			case 2:
			
			PlayerPrefs.SetInt ("LevelS_3", 1);
			
			break;
			
			case 3:
			
			PlayerPrefs.SetInt ("LevelS_4", 1);
			
			break;
			
			case 4:
			
			PlayerPrefs.SetInt ("LevelS_5", 1);
			
			break;
			
			case 5:
			
			PlayerPrefs.SetInt ("LevelS_6", 1);
			
			break;
			
			case 6:
			PlayerPrefs.SetInt ("LevelS_7", 1);
			
			break;
			
			case 7:
			
			PlayerPrefs.SetInt ("LevelS_8", 1);
			
			break;
		}
	}
	/// <summary>
	/// Same pattern for Selection 5, using LevelR_ keys.
	/// </summary>
	private void Un_Lock5()
	{
		switch (PlayerPrefs.GetInt ("Level_No"))
		{
			case 1:
			
			PlayerPrefs.SetInt ("LevelR_2", 1);
			
			break;
			
			case 2:
			
			PlayerPrefs.SetInt ("LevelR_3", 1);
			
			break;
			
			case 3:
			
			PlayerPrefs.SetInt ("LevelR_4", 1);
			
			break;
			
			case 4:
			PlayerPrefs.SetInt ("LevelR_5", 1);
			
			break;
			
			case 5:
			
			PlayerPrefs.SetInt ("LevelR_6", 1);
			
			break;
			
			case 6:
			PlayerPrefs.SetInt ("LevelR_7", 1);
			
			break;
			
			case 7:
			
			PlayerPrefs.SetInt ("LevelR_8", 1);
			
			break;
		}
	}
	/// <summary>
	/// Same pattern for Selection 6, using LevelSN_ keys.
	/// </summary>
	private void Un_Lock6()
	{
		switch (PlayerPrefs.GetInt ("Level_No"))
		{
			case 1:
			
			PlayerPrefs.SetInt ("LevelSN_2", 1);
			
			break;
			
			case 2:
			
			PlayerPrefs.SetInt ("LevelSN_3", 1);
			
			break;
			
			case 3:
			
			PlayerPrefs.SetInt ("LevelSN_4", 1);
			
			break;
			
			case 4:
			PlayerPrefs.SetInt ("LevelSN_5", 1);
			
			break;
			
			case 5:
			
			PlayerPrefs.SetInt ("LevelSN_6", 1);
			
			break;
			
			case 6:
			PlayerPrefs.SetInt ("LevelSN_7", 1);
			
			break;
			
			case 7:
			
			PlayerPrefs.SetInt ("LevelSN_8", 1);
			
			break;
		}
	}
	/// <summary>
	/// Same pattern for Selection 8, using LevelF_ keys.
	/// </summary>
	private void Un_Lock8()
	{
		switch (PlayerPrefs.GetInt ("Level_No"))
		{
			case 1:
			
			PlayerPrefs.SetInt ("LevelF_2", 1);
			
			break;
			
			case 2:
			
			PlayerPrefs.SetInt ("LevelF_3", 1);
			
			break;
			
			case 3:
			
			PlayerPrefs.SetInt ("LevelF_4", 1);
			
			break;
			
			case 4:
			
			PlayerPrefs.SetInt ("LevelF_5", 1);
			
			break;
			
			case 5:
			
			PlayerPrefs.SetInt ("LevelF_6", 1);
			
			break;
			
			case 6:
			PlayerPrefs.SetInt ("LevelF_7", 1);
			
			break;
			
			case 7:
			
			PlayerPrefs.SetInt ("LevelF_8", 1);
			
			break;
		}
	}
	/// <summary>
	/// Writes Level_No plus one and reloads the current scene. Start then rereads it, so the time
	/// limit, target count and name all change. Level_No 10 and above have no case, and nothing
	/// happens.
	/// </summary>
	private void Load_Next()
	{
		switch (PlayerPrefs.GetInt ("Level_No"))
		{
			case 1:
			
			PlayerPrefs.SetInt ("Level_No", 2);
			
			Application.LoadLevel (Application.loadedLevel);
			
			break;
			
			
			case 2:
			
			PlayerPrefs.SetInt ("Level_No", 3);
			
			Application.LoadLevel (Application.loadedLevel);
			
			break;
			
			
			case 3:
			
			PlayerPrefs.SetInt ("Level_No", 4);
			
			Application.LoadLevel (Application.loadedLevel);
			
			break;
			
			
			case 4:
			
			PlayerPrefs.SetInt ("Level_No", 5);
			
			Application.LoadLevel (Application.loadedLevel);
			
			break;
			
			
			case 5:
			
			PlayerPrefs.SetInt ("Level_No", 6);
			
			Application.LoadLevel (Application.loadedLevel);
			
			break;
			
			
			case 6:
			
			PlayerPrefs.SetInt ("Level_No", 7);
			
			Application.LoadLevel (Application.loadedLevel);
			
			break;
			
			
			case 7:
			
			PlayerPrefs.SetInt ("Level_No", 8);
			
			Application.LoadLevel (Application.loadedLevel);
			
			break;
			
			case 8:
			
			PlayerPrefs.SetInt ("Level_No", 9);
			
			Application.LoadLevel (Application.loadedLevel);
			
			break;
			case 9:
			PlayerPrefs.SetInt ("Level_No", 10);
			
			Application.LoadLevel (Application.loadedLevel);
			
			break;
		}
	}

	/// <summary>
	/// Plays the click. StartCoroutine returns at the first yield, so the one-second wait does not
	/// hold back the caller's scene load.
	/// </summary>
	private IEnumerator waitforsound()
	{
		audio.PlayOneShot (button_sound);
		yield return new WaitForSeconds (1);
	}
}
