/*
 * Runs the game's screen flow from one persistent object. Awake keeps a single instance alive
 * across scene loads. Start fills the per-level move, target-score and jelly tables, registers one
 * drawing method per GAME_STATE with GameStates, and enters MAINMENU. Each registered method draws
 * its screen through the gui helper and answers its buttons by switching state, loading scenes, or
 * starting coroutines that slide LTRect buttons with LeanTween before the next state change. Level
 * progress lives in the PlayerPrefs key levelfinishedArcade: LevelComplete writes it on a win and
 * LevelSelection reads it to unlock buttons. Update copies the score from GameManager.instance and
 * maps the Escape key onto the same transitions.
 */
using UnityEngine;
using System.Collections;

public class GameManager1 : MonoBehaviour {

	public const int FULLSCREENADS = 0;
	public const int ALERTADS = 1;
	public int PlayBtnHitCounter = 0;
	public Camera m_cam;
	GameObject m_isocam;

	public GameObject sphereObject;
	public GameObject gridObject;
	public int selectedlevelno;

	public int gridsizeX = 16;
	public int gridsizeY = 24;
	
	/// <summary>
	/// The instance Awake keeps; a second GameManager1 arriving with a later scene finds this
	/// already set and destroys itself.
	/// </summary>
	public static GameManager1 current;
	
	public Transform myTransform;
	Rect titleRect;
	public int score;
	
	public GameObject clickedObject;
	private Vector3 levelselectionObjectScale;
	
	
	public bool isPuzzleMode;
	
	private float width;
	private float height;
	private int rowCount=7;
	private int colCount=7;
	public Vector2 size = new Vector2();

	
	public float distance =5.0f;
	
	
	public float waitTime=0;
	
	
	private GameObject BG;
	
	
	public bool callonceTitle=false;
	
	public int currentTitletext=0;
	
	public int previousAds=FULLSCREENADS;
	
	/// <summary>
	/// Per-level tables indexed directly by selectedlevelno (1 to 15). Slot 0 is a zero filler so
	/// level numbers need no offset. Loading copies the moves and target entries into noofMoves and
	/// projectedscore.
	/// </summary>
	public int[] noofMovesArray;
	public int[] projectedscoreArray;
	
	public int[] noofjellysperlevelArray;
	
	public int fontvalue = 30;
	public int projectedscore;
	public int noofMoves;
	public bool youwinflag;
	public GUIStyle BTN_FBICON;
	
	public bool isNoMovePossible;
	
	public bool islevelSelected;
	
	
	public int backObjcount=0;
	
	public bool isDisplayscore=false;
	
	private float screenWidth;
	private float screenHeight;

	public float aspectRatio;
	
	public float ellapsedTime;
	
	
	public float ellapsedTime_to_show;
	
	public float startTime;
	public float EndTime;
	
	public int fontValues;

	
	public bool showFbPopup = false;
	public bool showTwPopup = false;

	public int particalcount = 0;
	
	
	public static  int playinglevel;
	public bool startmovingBtnFlag = true;
	
	
	public bool PlayBtnClicked = false;
	
	public bool go_once;
	
	public bool soundStatus = true;

	float loadCounter;
	
	
	/// <summary>
	/// Button rectangles in the gui helper's fixed layout space. They start away from their resting
	/// place and the coroutines below tween them: playBtnRect begins at y = 970, startMovingButtons
	/// moves it to y = 460, and startMovingButtonsDown later pushes it to y = 1000.
	/// </summary>
	private LTRect playBtnRect = new LTRect(138,970,363,90);
	private LTRect exitBtnRect = new LTRect(138,1380,363,90);
	private LTRect howtoplayBtnRect = new LTRect(138,1080,363,90);
	private LTRect infoBtnRect = new LTRect(205,880,80,80);
	private LTRect backBtnRect = new LTRect(120,880,80,80);
	private LTRect isoundBtnRect = new LTRect(290,880,80,80);
	private LTRect levelobjectpopupRect = new LTRect(0,875,Constants.customWidth,Constants.customHeight);
	private LTRect levelSelectionBackBtnRect = new LTRect(34,20,98,98);
	private LTRect soundBtnRect = new LTRect(515,1080,80,80);
	private LTRect facebookBtnRect = new LTRect(410,1080,80,80);
	
	private LTRect pausepopupRect = new LTRect(0,875,Constants.customWidth,Constants.customHeight);
	/// <summary>
	/// Width of the yellow loading bar. Each Loading call grows it by one unit, and it is reset to
	/// 0 when loading ends.
	/// </summary>
	float textyellowbar;
	
	public float ypos = 135;
	 public float xpos=0;
	
	public float xValueMove = 0;
	public float yValueMove = 0;
	public float zValueMove=0;
	public float x = 0;

	bool callonceRaycast=false;
	int myindex;
	public float movex;
	public float movey;

	float tempoffsetX;
	float tempoffsetY;
	IMAGE_TYPE myImageType;
	
	float startTouchX;
	float endTouchX;
	
	public int levelfinishedArcade;
	public int levelfinishedPuzzle;
	public int levelfinished;
	public int leveldone;
	
	float retryBTNX;
	float menuBTNX;
	bool calloncefinal=false;
	
	public int AdmobAdsHitcounter=0;
	/// <summary>
	/// Lazily found instance: the first read searches the scene with FindObjectOfType and caches
	/// the result in _instance. It is kept apart from current, which Awake sets.
	/// </summary>
	public static GameManager1 SharedInstance 
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType(typeof(GameManager1)) as GameManager1; 
			}
			return _instance;
		}
	}
	private static GameManager1 _instance = null;
	
	
	/// <summary>
	/// isNoMovePossible is cleared before the singleton check, so even a copy about to be destroyed
	/// runs this line.
	/// </summary>
	public void Awake () {
		
		isNoMovePossible = false;
		// Only the first GameManager1 survives; any later copy destroys its whole GameObject and
		// returns before touching shared state.
		if (current != null && current != this)
		{
			Destroy(gameObject);
			return;
		}
		
		
		
		// Keeping the object across Application.LoadLevel calls lets the state methods keep
		// running while level scenes are swapped in and out.
		DontDestroyOnLoad(gameObject);
		
		current = this;
		myTransform = transform;
		
		
		// GUIManager is added only when the object lacks one, so the component is never doubled.
		if(myTransform.gameObject.GetComponent<GUIManager>() == null)
		{
			myTransform.gameObject.AddComponent<GUIManager>();
		}
		
		
		// Stops the device screen from dimming while the game runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	/// <summary>
	/// Runs once for the surviving instance; the level tables must be filled here before any
	/// Loading call indexes them.
	/// </summary>
	void Start () {
		
		startTime = Time.time;
		startmovingBtnFlag=true;
		
		// A first run seeds progress at 0, meaning no level finished yet, so LevelSelection leaves
		// only the first button usable.
		if(!PlayerPrefs.HasKey("levelfinishedArcade"))
		{
			PlayerPrefs.SetInt("levelfinishedArcade",0);
		
		}
			
		noofMovesArray = new int[16];
		noofMovesArray[0]=0;	
		
		noofMovesArray[1]=18;
		noofMovesArray[2]=25;		
		noofMovesArray[3]=30;
		noofMovesArray[4]=35;
		noofMovesArray[5]=36;
		noofMovesArray[6]=40;
		noofMovesArray[7]=44;
		noofMovesArray[8]=42;
		noofMovesArray[9]=42;
		noofMovesArray[10]=50;
		noofMovesArray[11]=45;
		noofMovesArray[12]=35;
		noofMovesArray[13]=42;
		noofMovesArray[14]=60;
		noofMovesArray[15]=65;
		
		
		projectedscoreArray = new int[16];
		projectedscoreArray[0]=0;
		
		projectedscoreArray[1]=4000;
		projectedscoreArray[2]=5000;		
		projectedscoreArray[3]=8000;
		projectedscoreArray[4]=10000;
		projectedscoreArray[5]=11000;
		projectedscoreArray[6]=12000;
		projectedscoreArray[7]=13000;
		projectedscoreArray[8]=16000;
		projectedscoreArray[9]=17000;
		projectedscoreArray[10]=17000;
		projectedscoreArray[11]=18000;
		projectedscoreArray[12]=19000;
		
		projectedscoreArray[13]=19000;
		projectedscoreArray[14]=20000;
		projectedscoreArray[15]=25000;

		
		noofjellysperlevelArray = new int[16];
		noofjellysperlevelArray[0]=0;
		noofjellysperlevelArray[1]=0;
		noofjellysperlevelArray[2]=0;
		noofjellysperlevelArray[3]=0;
		
		noofjellysperlevelArray[4]=51;
		noofjellysperlevelArray[5]=44;
		noofjellysperlevelArray[6]=26;
		noofjellysperlevelArray[7]=56;
		noofjellysperlevelArray[8]=63;
		noofjellysperlevelArray[9]=69;
		noofjellysperlevelArray[10]=32;
		noofjellysperlevelArray[11]=90;
		noofjellysperlevelArray[12]=90;
		noofjellysperlevelArray[13]=38;
		noofjellysperlevelArray[14]=94;
		noofjellysperlevelArray[15]=124;

	
		// Registration has to come before SetCurrent_State_TO below, because that switch selects
		// one of these registered methods.
		RegisterGameStates();
		
		screenWidth = Screen.width;
		screenHeight = Screen.height;
		
		
		
		callonceTitle=false;
		
		
		width = 3200;
		height = 1547;
		// Divides a 3200 by 1547 area into 7 columns and 7 rows, giving cells of about 457.1 by
		// 221.0.
		size = new Vector2( width / colCount, height / rowCount );

		waitTime = 0;
		
		
		score =0;

		// Height over width; a 1080 by 1920 portrait screen gives about 1.78.
		aspectRatio = screenHeight/screenWidth;
		
		GameObject.Find("BG").renderer.material.mainTexture = Resources.Load("TEXTURES/TEX_LOADINGBG")as Texture2D;
		
		GameStates.SetCurrent_State_TO(GAME_STATE.MAINMENU);
		
		BGSound.SharedInstance.PlayBGSound();
	}
	
	/// <summary>
	/// Maps each GAME_STATE to the parameterless method that draws that screen; GameStates then
	/// calls the method for the current state.
	/// </summary>
	public void RegisterGameStates()
	{
		
		GameStates.RegisterStates(GAME_STATE.SPLASH,Splash);
		GameStates.RegisterStates(GAME_STATE.MAINMENU,MainMenu);
		GameStates.RegisterStates(GAME_STATE.INGAME,InGame);
		GameStates.RegisterStates(GAME_STATE.LEVELSELECTION,LevelSelection);
		GameStates.RegisterStates(GAME_STATE.LEVELCOMPLETE,LevelComplete);
		
		GameStates.RegisterStates(GAME_STATE.PAUSEMENU,PauseMenu);
		
		GameStates.RegisterStates(GAME_STATE.LOADING,Loading);
		GameStates.RegisterStates(GAME_STATE.HELP,Help);
		
		
	}
	/// <summary>
	/// Holds the splash for two seconds, then moves to the main menu.
	/// </summary>
	IEnumerator waitForSPlash( )
	{
		yield return new WaitForSeconds(2);
		GameStates.SetCurrent_State_TO(GAME_STATE.MAINMENU);
		
		
	}
	public void Splash()
	{
		
		gui.setGUIScale();
		
		gui.DrawTexture(0,0,Constants.customWidth,Constants.customHeight,IMAGE_TYPE.TEXT_NINEGAME);
		
		
	}
	
	
	/// <summary>
	/// Loading screen that doubles as a call-driven timer. Each call adds one to textyellowbar and
	/// two thresholds act on it. At 325 the scene named "Level " plus the number (for example
	/// "Level 4") is loaded. At 358, the full width of the black bar behind it, the bar resets and
	/// play starts.
	/// </summary>
	public void Loading()
	{
		gui.setGUIScale();
		gui.DrawTexture(0,0,Constants.customWidth,Constants.customHeight,IMAGE_TYPE.MAINMENUBG);
		ellapsedTime_to_show = Time.time - startTime;
		
		// Title blink: hundredths of a second since startTime, taken modulo 150 and divided by 50,
		// give a phase of 0, 1 or 2, and even phases draw TEXT_TITLE_NEW01. At 1.2 s, 120 / 50 = 2
		// and it shows; at 0.7 s, 70 / 50 = 1 and it is hidden. So it is off for the middle
		// half-second of every 1.5 s.
		int elapsedHundredths = (int)(ellapsedTime_to_show * 100.0f);
		int  i = (elapsedHundredths % (50 + 50 + 50)) / 50;
		
		if(i%2==0)
		{
			gui.DrawTexture(0,0,Constants.customWidth,88,IMAGE_TYPE.TEXT_TITLE_NEW01);
		}

		gui.DrawTexture(0,0,Constants.customWidth,88,IMAGE_TYPE.TEXT_TITLE_NEW02);
		
		isDisplayscore = false;
		
		// Refreshed on every call, so the move count and target shown in play come from the
		// selected level's table entries.
		noofMoves = noofMovesArray[selectedlevelno];
		projectedscore =projectedscoreArray[selectedlevelno];
		
		gui.DrawTexture(146.75f,760.25f,358,15,IMAGE_TYPE.TEX_BLACK_BAR);
	
		gui.DrawTexture(146.75f,760.25f,textyellowbar,15,IMAGE_TYPE.TEX_YELLOW_BAR);
		
		// Three copies of the same label, each shifted by a unit or two, are drawn in red, black
		// and then white, so the white text sits on top of a layered shadow.
		gui.Label(226.91f,646.97f, 300, 100, "Loading...", 40, Color.red);
		gui.Label(225.91f,645.97f, 300, 100,"Loading...", 40, Color.black);
		gui.Label(223.91f,643.97f, 300, 100, "Loading...", 40, Color.white);
		textyellowbar=textyellowbar+1;
		
		if(textyellowbar==325)
		{
			Application.LoadLevel("Level "+selectedlevelno );
		}
		
		if(textyellowbar>=358) 
		{
			textyellowbar = 0;
			// Clearing isBusy here lets InGame's end-of-level checks run.
			GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);

			GameManager.instance.isBusy = false;
		}
	}
	
	/// <summary>
	/// In-play HUD for score, target, level and moves, plus the pause button and the checks that
	/// end the level.
	/// </summary>
	public void InGame()
	{
	
		gui.setGUIScale();

		
		// Each text is drawn twice: black first, offset by two units, then in colour on top,
		// giving a drop shadow.
		gui.Label(21f,759.4f, 300, 50, "Score", 32, Color.black);
			gui.Label(19f,757.4f, 300, 50, "Score", 32, Color.yellow);
		
		
		gui.Label(25.2f,805.5f, 300, 50, ""+score, 32, Color.black);
		gui.Label(23.2f,803.5f, 300, 50, ""+score, 32, Color.white);
	
		gui.Label(477.34f,759.4f, 300, 50, "Target", 32, Color.black);
		gui.Label(474.34f,757.4f, 300, 50, "Target", 32, Color.yellow );
		gui.Label(480.7199f,803.5f, 300, 50, ""+projectedscore, 32, Color.black );
		gui.Label(476.7199f,803.5f, 300, 50, ""+projectedscore, 32, Color.white );
		
		
		gui.DrawTexture(498,28,130 ,30,IMAGE_TYPE.TEXT_MOVETEXT);
	    gui.DrawTexture(14,26,100 ,30,IMAGE_TYPE.TEXT_LEVELTEXT);
		gui.Label(41.7f,61.26f, 300, 50, ""+selectedlevelno, 32, Color.black);
		
		gui.Label(39.7f,59.26f, 300, 50, ""+selectedlevelno, 32, Color.white);

		if(SwapTwoObject.instance !=null)
		{
			// Two-digit move counts are drawn 9 units further left than single digits (524 against
			// 533).
			if(noofMoves<=9)
			{
				gui.Label(533,61.26f, 300, 55, ""+noofMoves, 32, Color.black);
				gui.Label(531,59.26f, 300, 55, ""+noofMoves, 32, Color.white);
			}
			else
			{
				gui.Label(524,61.26f, 300, 55, ""+noofMoves, 32, Color.black);
				gui.Label(522,59.26f, 300, 55, ""+noofMoves, 32, Color.white);
			}
			
		}
	

		// Pausing shows an interstitial ad first; PauseMenu then freezes time on its next call.
		if(gui.Button(278.71f,761 ,80 ,80,IMAGE_TYPE.BTN_PAUSE_NORMAL,IMAGE_TYPE.BTN_PAUSE_ACTIVE))
		{		
			AdmobIntegration.SharedInstance.showTheInterstialAd();
			GameStates.SetCurrent_State_TO(GAME_STATE.PAUSEMENU);
			
		}

		
		if(GameManager.instance )
		{
				
			// A win needs moves not below zero, score at or above target, and no jellies left. For
			// example, target 4000 with score 4200, 3 moves left and 0 jellies wins at once,
			// without waiting for the moves to run out.
			if (noofMoves>=0 && !GameManager.instance.isBusy && score>=projectedscore && GameManager.instance.totalNoOfJellies <=0) {
				
				youwinflag = true;
				
				BGSound.SharedInstance.PlayWinPopupSound();
				GameStates.SetCurrent_State_TO(GAME_STATE.LEVELCOMPLETE);

			} else if (noofMoves<=0 && !GameManager.instance.isBusy && score<=projectedscore) {
				GameStates.SetCurrent_State_TO(GAME_STATE.LEVELCOMPLETE);
				youwinflag = false;
			}else if (noofMoves<=0 && !GameManager.instance.isBusy && score>=projectedscore && GameManager.instance.totalNoOfJellies >0) {
				GameStates.SetCurrent_State_TO(GAME_STATE.LEVELCOMPLETE);
				youwinflag = false;
			}
		}
	}
	
	
	/// <summary>
	/// Empty callback named as onComplete in every LeanTween call in this class; the tweens get a
	/// method to call and nothing happens.
	/// </summary>
	public void catMoved(){
		return;
	}
	
	public void MainMenu()
	{
		ellapsedTime_to_show = Time.time - startTime;
		
		int elapsedHundredths = (int)(ellapsedTime_to_show * 100.0f);
		int  i = (elapsedHundredths % (50 + 50 + 50)) / 50;
		
		GUI.depth = 1;
		
		gui.setGUIScale();
		
		
		// startmovingBtnFlag makes the slide-in coroutine start once per visit. The back paths set
		// it true again, so returning to the menu replays the animation.
		if(startmovingBtnFlag == true)
		{
			startmovingBtnFlag = false;
			StartCoroutine(startMovingButtons());
		}
		
		GameObject.Find("BG").renderer.material.mainTexture = Resources.Load("TEXTURES/MAINMENUBG")as Texture2D;
		
		if(i%2==0)
		{
			gui.DrawTexture(0,0,Constants.customWidth,88,IMAGE_TYPE.TEXT_TITLE_NEW01);
		}

		gui.DrawTexture(0,0,Constants.customWidth,88,IMAGE_TYPE.TEXT_TITLE_NEW02);
		
		
		// The Play handler only records the click and starts the slide-out; the move to
		// LEVELSELECTION happens in startMovingButtonsDown once the buttons have left.
		if(gui.Button(playBtnRect.rect.x,playBtnRect.rect.y,playBtnRect.rect.width,playBtnRect.rect.height,IMAGE_TYPE.BTN_PLAY_NORMAL,IMAGE_TYPE.BTN_PLAY_ACTIVE))
		{
			AdmobIntegration.SharedInstance.showMenuInterstitial();
			PlayBtnClicked = true;
			StartCoroutine(startMovingButtonsDown());
		}
		if(gui.Button(howtoplayBtnRect.rect.x,howtoplayBtnRect.rect.y,howtoplayBtnRect.rect.width,howtoplayBtnRect.rect.height,IMAGE_TYPE.BTN_HOWTOPLAY_NORMAL,IMAGE_TYPE.BTN_HOWTOPLAY_ACTIVE))
		{
			GameObject.Find("BG").renderer.material.mainTexture = Resources.Load("TEXTURES/TEX_LOADINGBG")as Texture2D;
			FlurryIntegration.SharedInstance.LogEventsFlurry("HOWTOPLAY");
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK,transform,false);
			GameStates.SetCurrent_State_TO(GAME_STATE.HELP);
		}
		
		// Plays a click sound, then opens a web page through Application.OpenURL.
		if(gui.Button(exitBtnRect.rect.x,exitBtnRect.rect.y,exitBtnRect.rect.width,exitBtnRect.rect.height,IMAGE_TYPE.BTN_EXIT_NORMAL,IMAGE_TYPE.BTN_EXIT_ACTIVE))
		{
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK,transform,false);
			//Load the Privacy policy here
			Application.OpenURL("http://www.example-studio.example/privacy.html");
		}
		
		
		if(gui.Button(facebookBtnRect.rect.x,facebookBtnRect.rect.y,facebookBtnRect.rect.width,facebookBtnRect.rect.height,IMAGE_TYPE.BTN_FACEBOOK_NORMAL ,IMAGE_TYPE.BTN_FACEBOOK_ACTIVE))
		{
			Application.OpenURL("https://www.facebook.com/examplestudio");
		}
		
		
		// Sound toggle: the icon shows the current mode and a press flips it. soundStatus
		// remembers the choice so enableSound and enableSoundOnResumeGame turn sound back on after
		// a pause only when the player had it on.
		if(MySound.SharedInstance.soundON)
		{
			if(gui.Button(soundBtnRect.rect.x,soundBtnRect.rect.y,soundBtnRect.rect.width,soundBtnRect.rect.height,IMAGE_TYPE.BTN_SOUND_ON,IMAGE_TYPE.BTN_SOUND_ON))
			{
				soundStatus = false;
				MySound.SharedInstance.setSoundMode(false);
			}
		}
		else if(gui.Button(soundBtnRect.rect.x,soundBtnRect.rect.y,soundBtnRect.rect.width,soundBtnRect.rect.height,IMAGE_TYPE.BTN_SOUND_OFF,IMAGE_TYPE.BTN_SOUND_OFF))
		{
			soundStatus = true;
			MySound.SharedInstance.setSoundMode(true);
			BGSound.SharedInstance.PlayBGSound();
		}
	}
	
	/// <summary>
	/// Restores effects and restarts the background music, but only when the player left sound on.
	/// The pause-resume path uses enableSoundOnResumeGame instead, which leaves the music alone.
	/// </summary>
	void enableSound()
	{
		if(soundStatus == true)
		{
			MySound.SharedInstance.setSoundMode(true);
			BGSound.SharedInstance.PlayBGSound();
		}
	}
	void enableSoundOnResumeGame()
	{
		if(soundStatus == true)
		{
			MySound.SharedInstance.setSoundMode(true);
		}
	}
	
	/// <summary>
	/// Called on every PauseMenu call, so sound stays off for as long as the pause screen is drawn.
	/// </summary>
	void disableSound()
	{
		MySound.SharedInstance.setSoundMode(false);
	}
	public void LevelSelection()
	{
		gui.setGUIScale();
		gui.DrawTexture(0,0,Constants.customWidth,Constants.customHeight,IMAGE_TYPE.LEVELSBG);
		
		// The highest finished level, read from storage on each call; a win on level N stores N.
		leveldone = PlayerPrefs.GetInt("levelfinishedArcade");
		ellapsedTime_to_show = Time.time - startTime;
		
		int elapsedHundredths = (int)(ellapsedTime_to_show * 100.0f);
		int  i = (elapsedHundredths % (50 + 50 + 50)) / 50;
		
		GUI.depth = 1;
		
		
		
		if(i%2==0)
		{
			gui.DrawTexture(0,0,Constants.customWidth,88,IMAGE_TYPE.TEXT_TITLE_NEW01);
		}

		gui.DrawTexture(0,0,Constants.customWidth,88,IMAGE_TYPE.TEXT_TITLE_NEW02);
		gui.DrawTexture(175 ,94 ,280,72,IMAGE_TYPE.TEXT_LEVELSTIT);
		// Back also restarts the menu music and re-arms the menu slide-in before the animated
		// return.
		if(gui.Button(34,20,98,98,IMAGE_TYPE.BTN_BACK_NORMAL,IMAGE_TYPE.BTN_BACK_ACTIVE))
		{
			BGSound.SharedInstance.PlayBGSound();
			startmovingBtnFlag=true;
			StartCoroutine(leveselectionBackbuttonLeft());
		}
		
		// Each level button stores its number in selectedlevelno and goes to LOADING, which reads
		// the tables at that index and loads the matching scene.
		if(gui.Button(87,214,114,114,IMAGE_TYPE.LEVEL_NORMAL,IMAGE_TYPE.LEVEL_ACTIVE))
		{
			selectedlevelno = 1;
			GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);
		}
		gui.Label(112f,236,114,114,"1",52);
		
		// Unlock rule: GUI.enabled is set from leveldone just before each button, so the button
		// for level k + 1 is clickable only when leveldone >= k. With leveldone = 3, buttons up to
		// level 4 respond and level 5 onward are greyed out.
		if(leveldone>=1)
		{
			GUI.enabled = true;
		}
		else{
			GUI.enabled = false;
		}
		if(gui.Button(265,214,114,114,IMAGE_TYPE.LEVEL_NORMAL,IMAGE_TYPE.LEVEL_ACTIVE))
		{
			selectedlevelno = 2;
			GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);
		}
gui.Label(290f,236,114,114,"2",52);
		
		
		if(leveldone>=2)
		{
			GUI.enabled = true;
		}
		else{
			GUI.enabled = false;
		}
		if(gui.Button(438,214,114,114,IMAGE_TYPE.LEVEL_NORMAL,IMAGE_TYPE.LEVEL_ACTIVE))
		{
			selectedlevelno = 3;
			GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);
		}
gui.Label(460f,236,114,114,"3",52);
		
		
		if(leveldone>=3)
		{
			GUI.enabled = true;
		}
		else{
			GUI.enabled = false;
		}
		if(gui.Button(87,363,114,114,IMAGE_TYPE.LEVEL_NORMAL,IMAGE_TYPE.LEVEL_ACTIVE))
		{
			selectedlevelno = 4;
			GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);
		}
		gui.Label(112f,385,114,114,"4",52);
		
		if(leveldone>=4)
		{
			GUI.enabled = true;
		}
		else{
			GUI.enabled = false;
		}
		if(gui.Button(265,363,114,114,IMAGE_TYPE.LEVEL_NORMAL,IMAGE_TYPE.LEVEL_ACTIVE))
		{
			selectedlevelno = 5;
			GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);
		}
gui.Label(290f,385,114,114,"5",52);
		
		if(leveldone>=5)
		{
			GUI.enabled = true;
		}
		else{
			GUI.enabled = false;
		}
		if(gui.Button(438,363,114,114,IMAGE_TYPE.LEVEL_NORMAL,IMAGE_TYPE.LEVEL_ACTIVE))
		{
			selectedlevelno = 6;
			GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);
		}
gui.Label(460f,385,114,114,"6",52);
		
		
		if(leveldone>=6)
		{
			GUI.enabled = true;
		}
		else{
			GUI.enabled = false;
		}
		if(gui.Button(87,512,114,114,IMAGE_TYPE.LEVEL_NORMAL,IMAGE_TYPE.LEVEL_ACTIVE))
		{
			selectedlevelno = 7;
			GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);
		}
gui.Label(112f,534,114,114,"7",52);
		
		
		if(leveldone>=7)
		{
			GUI.enabled = true;
		}
		else{
			GUI.enabled = false;
		}
		if(gui.Button(265,512,114,114,IMAGE_TYPE.LEVEL_NORMAL,IMAGE_TYPE.LEVEL_ACTIVE))
		{
			selectedlevelno = 8;
			GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);
		}
gui.Label(290f,534,114,114,"8",52);
		
		
		
		if(leveldone>=8)
		{
			GUI.enabled = true;
		}
		else{
			GUI.enabled = false;
		}
		if(gui.Button(438,512,114,114,IMAGE_TYPE.LEVEL_NORMAL,IMAGE_TYPE.LEVEL_ACTIVE))
		{
			selectedlevelno = 9;
			GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);
		}
gui.Label(460f,534,114,114,"9",52);
		
		
		if(leveldone>=9)
		{
			GUI.enabled = true;
		}
		else{
			GUI.enabled = false;
		}
		if(gui.Button(87,652,114,114,IMAGE_TYPE.LEVEL_NORMAL,IMAGE_TYPE.LEVEL_ACTIVE))
		{
			selectedlevelno = 10;
			GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);
		}
// Two-digit labels start further left than single-digit ones in the same column (91 against 112).
gui.Label(91f,674,114,114,"10",52);
		
		
		if(leveldone>=10)
		{
			GUI.enabled = true;
		}
		else{
			GUI.enabled = false;
		}
		
		
		if(gui.Button(265,652,114,114,IMAGE_TYPE.LEVEL_NORMAL,IMAGE_TYPE.LEVEL_ACTIVE))
		{
			selectedlevelno = 11;
			GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);
		}
gui.Label(269f,674,114,114,"11",52);
		
		
		if(leveldone>=11)
		{
			GUI.enabled = true;
		}
		else{
			GUI.enabled = false;
		}
		if(gui.Button(438,652,114,114,IMAGE_TYPE.LEVEL_NORMAL,IMAGE_TYPE.LEVEL_ACTIVE))
		{
			selectedlevelno = 12;
			GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);
		}
gui.Label(439,674,114,114,"12",52);
		
		
		if(leveldone>=12)
		{
			GUI.enabled = true;
		}
		else{
			GUI.enabled = false;
		}
		if(gui.Button(87,792,114,114,IMAGE_TYPE.LEVEL_NORMAL,IMAGE_TYPE.LEVEL_ACTIVE))
		{
			selectedlevelno = 13;
			GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);
		}
		gui.Label(91f,814,114,114,"13",52);
		
		
		if(leveldone>=13)
		{
			GUI.enabled = true;
		}
		else{
			GUI.enabled = false;
		}
		if(gui.Button(265,792,114,114,IMAGE_TYPE.LEVEL_NORMAL,IMAGE_TYPE.LEVEL_ACTIVE))
		{
			selectedlevelno = 14;
			GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);
		}
		gui.Label(269,814,114,114,"14",52);
		
		
		if(leveldone>=14)
		{
			GUI.enabled = true;
		}
		else{
			GUI.enabled = false;
		}
		if(gui.Button(438,792,114,114,IMAGE_TYPE.LEVEL_NORMAL,IMAGE_TYPE.LEVEL_ACTIVE))
		{
			selectedlevelno = 15;
			GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);
		}
		gui.Label(439,814,114,114,"15",52);
	}
	
	/// <summary>
	/// Runs on each call while paused. It marks GameManager busy, which holds off InGame's end
	/// checks, and freezes game time.
	/// </summary>
	public void PauseMenu()
	{
		GameManager.instance.isBusy = true;
		
		// A timeScale of 0 halts scaled time, including WaitForSeconds. Every exit below sets it
		// back to 1 before leaving.
		if(Time.timeScale!=0)
		{
			Time.timeScale = 0;
		
		}
		gui.setGUIScale();
		
		gui.DrawTexture(0,0,Constants.customWidth,Constants.customHeight,IMAGE_TYPE.TEX_BLACK);
		
		gui.DrawTexture(50 ,263,540 ,392,IMAGE_TYPE.COMMON_POPUP);
		
		gui.DrawTexture(62 ,287 ,506 ,97,IMAGE_TYPE.TEXT_GAMEPAUSED);
		
		
		disableSound();
		// titleRect is set here with y = 150, so the check below passes and the three buttons are
		// drawn.
		titleRect = new Rect(45, 150, 410, 410);
		
		if(titleRect.y <= 250){
			// Resume clears isBusy so play continues, and restores only the effects sound.
			if(gui.Button(428 ,600 ,98 ,99,IMAGE_TYPE.BTN_NEXT_NORMAL,IMAGE_TYPE.BTN_NEXT_ACTIVE))
			{
				MySound.playSound(SOUND_CLIP.BUTTON_CLICK,transform,false);
				Time.timeScale = 1;
				enableSoundOnResumeGame();
				resetXYValues();
				GameManager.instance.isBusy = false;
				
				GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
			}
			// Replay keeps isBusy set and goes through LOADING, which reloads the same level scene
			// and clears isBusy when the bar completes.
			if(gui.Button(107 ,600 ,98 ,99,IMAGE_TYPE.BTN_BACK_NORMAL,IMAGE_TYPE.BTN_BACK_ACTIVE))
			{
				MySound.playSound(SOUND_CLIP.BUTTON_CLICK,transform,false);
				Time.timeScale = 1;
				enableSound();
				resetXYValues();
				GameManager.instance.isBusy = true;
				GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);
				
				
				
			}
			
			// Menu loads the MainMenu scene and goes to level selection; this object survives the
			// load through DontDestroyOnLoad.
			if(gui.Button(270 ,600 ,98 ,99,IMAGE_TYPE.BTN_MENU_NORMAL,IMAGE_TYPE.BTN_MENU_ACTIVE))
			{
				MySound.playSound(SOUND_CLIP.BUTTON_CLICK,transform,false);
				Time.timeScale = 1;
				enableSound();
				Application.LoadLevel("MainMenu");
				GameStates.SetCurrent_State_TO(GAME_STATE.LEVELSELECTION);
				resetXYValues();
				
				
				
			}
		}
	}
	
	public void Help()
	{
		gui.setGUIScale();
		
		gui.DrawTexture(0 ,0,Constants.customWidth,Constants.customHeight,IMAGE_TYPE.TEXT_HELP);
		
		
		// Back returns to the main menu without re-arming the button slide-in.
		if(gui.Button(20,20,80,80,IMAGE_TYPE.BTN_BACK_NORMAL,IMAGE_TYPE.BTN_BACK_ACTIVE))
		{
	
				GameStates.SetCurrent_State_TO(GAME_STATE.MAINMENU);
				resetXYValues();
	
			
		}	
	}

	
	public void LevelComplete()
	{
		
		// Each call restarts an iTween move that sends the "Column Manager" object down to y = -10
		// over 2 seconds.
		GameObject columnManager=GameObject.Find("Column Manager");
		
		iTween.MoveTo(columnManager,new Vector3(columnManager.transform.position.x,-10,0),2.0f);
		
		
		gui.setGUIScale();
		
		gui.DrawTexture(0,0,Constants.customWidth,Constants.customHeight,IMAGE_TYPE.TEX_BLACK);
		
		gui.DrawTexture(50 ,263,540 ,392,IMAGE_TYPE.LEVEL_WIN_POPUP);
		
		// Two flows. Puzzle mode reads the result from InGameController. The other flow, used when
		// isPuzzleMode is false as the Play path sets it, reads youwinflag as set by InGame.
		if(SharedInstance.isPuzzleMode == true )
		{
			
				if(InGameController.SharedInstance.youwinflag)
				{				
					// Progress only moves forward: the stored value is replaced only when it is
					// not above the current level. Replaying level 2 after finishing level 5
					// leaves 5 in place.
					if(PlayerPrefs.GetInt("levelfinishedArcade")<= SharedInstance.selectedlevelno)
					{
						PlayerPrefs.SetInt("levelfinishedArcade",SharedInstance.selectedlevelno);
						PlayerPrefs.Save();
					}
					
					// On a win the retry and menu buttons sit at 107 and 270, leaving room for
					// Next at 428; on a loss they move to 158 and 380.
					retryBTNX=107;
					menuBTNX=270;
				
				gui.DrawTexture(62 ,287 ,506 ,392,IMAGE_TYPE.TEXT_LEVELWIN);	
				
				}else
				{
					retryBTNX=158;
					menuBTNX=380;
				
				gui.DrawTexture(62 ,287 ,506 ,392,IMAGE_TYPE.TEXT_LEVELFAILED);	
				
				}
			
			if(InGameController.SharedInstance.youwinflag)
			{
				gui.Label(370.7f,533,300,60,""+score,46,Color.white);
				
				if(PlayerPrefs.GetInt("levelfinishedArcade")<=SharedInstance.selectedlevelno)
				{
					PlayerPrefs.SetInt("levelfinishedArcade",SharedInstance.selectedlevelno);
					PlayerPrefs.Save();
				}
			}
			else
			{
				gui.Label(370.7f,533,300,60,""+score,46,Color.white);
			}
			
			
			if(InGameController.SharedInstance.youwinflag)
			{
				
				if(PlayerPrefs.GetInt("levelfinishedArcade")<= SharedInstance.selectedlevelno)
				{
					PlayerPrefs.SetInt("levelfinishedArcade",SharedInstance.selectedlevelno);
					PlayerPrefs.Save();
				}
				if(gui.Button(428 ,600 ,98 ,99,IMAGE_TYPE.BTN_NEXT_NORMAL,IMAGE_TYPE.BTN_NEXT_ACTIVE))
				{
					resetXYValues();
					PlayerPrefs.Save();
					// Puzzle Next advances only while the level is 14 or lower: from 14 it becomes
					// 15, and at 15 nothing happens. It reloads through
					// InGameController.LoadLevelno without the loading screen.
					if(selectedlevelno <= 14)
					{
						selectedlevelno = selectedlevelno+1;
						GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
						InGameController.SharedInstance.LoadLevelno(selectedlevelno);
					}
				}
				if(gui.Button(retryBTNX ,600 ,98 ,99,IMAGE_TYPE.BTN_BACK_NORMAL,IMAGE_TYPE.BTN_BACK_ACTIVE))
				{
					PlayerPrefs.Save();
					resetXYValues();
					GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
					InGameController.SharedInstance.LoadLevelno(selectedlevelno);
				}
				
				if(gui.Button(menuBTNX ,600 ,98 ,99,IMAGE_TYPE.BTN_MENU_NORMAL,IMAGE_TYPE.BTN_MENU_ACTIVE))
				{
					PlayerPrefs.Save();
					Application.LoadLevel("MainMenu");
				
					GameStates.SetCurrent_State_TO(GAME_STATE.LEVELSELECTION);
					resetXYValues();
				
					
				}
			}
		}else
		{
			
			ellapsedTime_to_show = Time.time - startTime;
			
				
				if(youwinflag==true)
				{
					
					gui.DrawTexture(62 ,287 ,506 ,97,IMAGE_TYPE.TEXT_LEVELWIN);
					
					
					if(PlayerPrefs.GetInt("levelfinishedArcade")<= SharedInstance.selectedlevelno)
					{
						PlayerPrefs.SetInt("levelfinishedArcade",SharedInstance.selectedlevelno);
						PlayerPrefs.Save();
					}
					
					if(gui.Button(428 ,600 ,98 ,99,IMAGE_TYPE.BTN_NEXT_NORMAL,IMAGE_TYPE.BTN_NEXT_ACTIVE))
					{
						Time.timeScale = 1;
						PlayerPrefs.Save();
						GameManager.instance.isBusy = true;
						// Next below level 15 advances and reloads through LOADING. After level 15
						// it returns to the main menu scene and re-arms the button slide-in.
						if(selectedlevelno<15)
						{
							resetXYValues();
							selectedlevelno = selectedlevelno+1;
							
							GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);
						}
						else{
							Application.LoadLevel("MainMenu");
							startmovingBtnFlag=true;
							GameStates.SetCurrent_State_TO(GAME_STATE.MAINMENU);
							resetXYValues();
							
						}
						
					}
				
					
					
					if(gui.Button(270 ,600 ,98 ,99,IMAGE_TYPE.BTN_MENU_NORMAL,IMAGE_TYPE.BTN_MENU_ACTIVE))
					{
						Time.timeScale = 1;
						PlayerPrefs.Save();
						Application.LoadLevel("MainMenu");
						
						GameStates.SetCurrent_State_TO(GAME_STATE.LEVELSELECTION);
						resetXYValues();
					
						
					}
					
					// Retry keeps selectedlevelno, so LOADING replays the same scene; isBusy stays
					// set until the loading bar completes.
					if(gui.Button(107 ,600 ,98 ,99,IMAGE_TYPE.BTN_BACK_NORMAL,IMAGE_TYPE.BTN_BACK_ACTIVE))
					{
						Time.timeScale = 1;
						PlayerPrefs.Save();
						GameManager.instance.isBusy = true;
						resetXYValues();
						GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);
					}
					
					
					
				}else
				{
					
					// A loss offers only menu and retry, placed at 375 and 155.
					gui.DrawTexture(62 ,287 ,506 ,97,IMAGE_TYPE.TEXT_LEVELFAILED);
					
					if(gui.Button(375 ,600 ,98 ,99,IMAGE_TYPE.BTN_MENU_NORMAL,IMAGE_TYPE.BTN_MENU_ACTIVE))
					{
						Time.timeScale = 1;
						PlayerPrefs.Save();
						Application.LoadLevel("MainMenu");
						
						GameStates.SetCurrent_State_TO(GAME_STATE.LEVELSELECTION);
						resetXYValues();
					}
					
					if(gui.Button(155 ,600 ,98 ,99,IMAGE_TYPE.BTN_BACK_NORMAL,IMAGE_TYPE.BTN_BACK_ACTIVE))
					{
						Time.timeScale = 1;
						PlayerPrefs.Save();
						GameManager.instance.isBusy = true;
						resetXYValues();
						GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);
					}
				}
				
				
				titleRect = new Rect(20, 135, 440, 475);
				gui.Label(404.46f,459.1f,300,60,""+selectedlevelno,46,Color.white);
				gui.Label(370.7f,533,300,60,""+score,46,Color.white);
		
		}
		
		
		
	}
	/// <summary>
	/// Zeroes the movement offsets x, xValueMove and yValueMove on screen changes; zValueMove,
	/// movex and movey are left unchanged.
	/// </summary>
	void resetXYValues()
	{
		x = 0;
		xValueMove = 0;
		yValueMove = 0;
	}
	
	
	
	/// <summary>
	/// Recreates the back button rect at 20,20 with size 75 and tweens it for 0.7 s. It then waits
	/// the same 0.7 s before returning to MAINMENU, so the animation finishes first.
	/// </summary>
	IEnumerator leveselectionBackbuttonLeft()
	{
		levelSelectionBackBtnRect = new LTRect(20,20,75,75);
		yield return new WaitForSeconds(0f);
		LeanTween.move(levelSelectionBackBtnRect, new Vector2(34,87), 0.7f, new object[]{"ease", LeanTweenType.easeInOutBack, "onComplete", "catMoved", "onCompleteTarget", gameObject});
		
		yield return new WaitForSeconds(0.7f);
		resetXYValues();
      
		
		GameStates.SetCurrent_State_TO(GAME_STATE.MAINMENU);
		
	}
	
	IEnumerator levelSelectionBackbuttonMoving()
	{
		yield return new WaitForSeconds(0f);
		
		LeanTween.move(levelSelectionBackBtnRect, new Vector2(34,87), 1.0f, new object[]{"ease", LeanTweenType.easeInOutBack, "onComplete", "catMoved", "onCompleteTarget", gameObject});
		
	}
	
	
	
	/// <summary>
	/// Tweens the pause popup rect to the origin over 1 s and switches to PAUSEMENU after 0.13 s,
	/// before the slide has finished.
	/// </summary>
	IEnumerator startMovingPausePopup()
	{
		levelobjectpopupRect = new LTRect(0,875,Constants.customWidth,Constants.customHeight);
		yield return new WaitForSeconds(0f);
		LeanTween.move(pausepopupRect, new Vector2(0,0), 1.0f, new object[]{"ease", LeanTweenType.easeInOutBack, "onComplete", "catMoved", "onCompleteTarget", gameObject});
		
		yield return new WaitForSeconds(0.13f);
		GameStates.SetCurrent_State_TO(GAME_STATE.PAUSEMENU);
	}
	
	
	
	IEnumerator startMovingLevelPopup()
	{
		levelobjectpopupRect = new LTRect(0,875,Constants.customWidth,Constants.customHeight);
		yield return new WaitForSeconds(0f);
		
		LeanTween.move(levelobjectpopupRect, new Vector2(0,0), 1.0f, new object[]{"ease", LeanTweenType.easeInOutBack, "onComplete", "catMoved", "onCompleteTarget", gameObject});
		
	}
	
	/// <summary>
	/// Slides the level popup up by its own height, to y = -875, and enters LOADING once the 0.7 s
	/// tween is over.
	/// </summary>
	IEnumerator startMovingLevelPopupUp()
	{
		yield return new WaitForSeconds(0f);
		LeanTween.move(levelobjectpopupRect, new Vector2(0,-875), 0.7f, new object[]{"ease", LeanTweenType.easeInOutBack, "onComplete", "catMoved", "onCompleteTarget", gameObject});
		
		yield return new WaitForSeconds(0.7f);
		GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);
		
	}
	
	
	/// <summary>
	/// Moves the three settings buttons up to y = 680; the second pair starts 0.22 s after the
	/// first.
	/// </summary>
	IEnumerator startMovingButtonssettings()
	{
		yield return new WaitForSeconds(0f);
		
		LeanTween.move(infoBtnRect,new Vector2(205,680),1f, new object[]{"ease", LeanTweenType.easeInOutBack, "onComplete", "catMoved", "onCompleteTarget", gameObject});
		
		yield return new WaitForSeconds(0.22f);
		LeanTween.move(backBtnRect, new Vector2(120,680), 1f, new object[]{"ease", LeanTweenType.easeInOutBack, "onComplete", "catMoved", "onCompleteTarget", gameObject});
		LeanTween.move(isoundBtnRect, new Vector2(290,680), 1f, new object[]{"ease", LeanTweenType.easeInOutBack, "onComplete", "catMoved", "onCompleteTarget", gameObject});
		
	}
	
	
	
	
	/// <summary>
	/// Slide-out: buttons leave one after another, each with a 0.3 s tween followed by a wait of
	/// about the same length. If the state is still MAINMENU, the settings buttons animate in and
	/// the state becomes SETTINGS. After a Play click both blocks run, so the state passes through
	/// SETTINGS and ends at LEVELSELECTION.
	/// </summary>
	IEnumerator startMovingButtonsDown()
	{
		LeanTween.move(facebookBtnRect,new Vector3(410,1000,0),0.3f, new object[]{"ease", LeanTweenType.easeInOutBack, "onComplete", "catMoved", "onCompleteTarget", gameObject});
		yield return new WaitForSeconds(0.31f);

		LeanTween.move(soundBtnRect,new Vector3(515,1000,0),0.3f, new object[]{"ease", LeanTweenType.easeInOutBack, "onComplete", "catMoved", "onCompleteTarget", gameObject});

		yield return new WaitForSeconds(0.31f);
		LeanTween.move(exitBtnRect,new Vector3(138,1000,0),0.3f, new object[]{"ease", LeanTweenType.easeInOutBack, "onComplete", "catMoved", "onCompleteTarget", gameObject});
		yield return new WaitForSeconds(0.31f);
		LeanTween.move(howtoplayBtnRect,new Vector2(138,1000),0.3f, new object[]{"ease", LeanTweenType.easeInOutBack, "onComplete", "catMoved", "onCompleteTarget", gameObject});
		yield return new WaitForSeconds(0.3f);
		LeanTween.move(playBtnRect,new Vector2(138,1000),0.3f, new object[]{"ease", LeanTweenType.easeInOutBack, "onComplete", "catMoved", "onCompleteTarget", gameObject});
		
		
		yield return new WaitForSeconds(0.3f);
		
		if(GameStates.currentState == GAME_STATE.MAINMENU)
		{
			StartCoroutine(startMovingButtonssettings());
			GameStates.SetCurrent_State_TO(GAME_STATE.SETTINGS);
		}
		if(PlayBtnClicked == true)
		{
			// Clearing the flag first keeps a later run of this coroutine from repeating the
			// switch to level selection.
			PlayBtnClicked = false;
			FlurryIntegration.SharedInstance.LogEventsFlurry("PLAY");
			GameObject.Find("BG").renderer.material.mainTexture = Resources.Load("TEXTURES/TEX_LOADINGBG")as Texture2D;
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK,transform,false);
			resetXYValues();
			isPuzzleMode = false;
			callonceTitle=false;
			waitTime=0;
			StartCoroutine(levelSelectionBackbuttonMoving());
			GameStates.SetCurrent_State_TO(GAME_STATE.LEVELSELECTION);
		}
	}
	
	/// <summary>
	/// Slide-in: buttons rise to their resting rows at 0.22 s intervals, each over 1 s, with the
	/// last two 0.1 s apart.
	/// </summary>
	IEnumerator startMovingButtons()
	{
		yield return new WaitForSeconds(0.1f);
		
		LeanTween.move(playBtnRect,new Vector2(138,460),1f, new object[]{"ease", LeanTweenType.easeInOutBack, "onComplete", "catMoved", "onCompleteTarget", gameObject});
		
		yield return new WaitForSeconds(0.22f);
		LeanTween.move(howtoplayBtnRect, new Vector2(138,574), 1f, new object[]{"ease", LeanTweenType.easeInOutBack, "onComplete", "catMoved", "onCompleteTarget", gameObject});
		yield return new WaitForSeconds(0.22f);
		
		LeanTween.move(exitBtnRect, new Vector2(138,688), 1f, new object[]{"ease", LeanTweenType.easeInOutBack, "onComplete", "catMoved", "onCompleteTarget", gameObject});
		yield return new WaitForSeconds(0.22f);
		
		LeanTween.move(soundBtnRect, new Vector2(515,800), 1f, new object[]{"ease", LeanTweenType.easeInOutBack, "onComplete", "catMoved", "onCompleteTarget", gameObject});
		
		yield return new WaitForSeconds(0.1f);
		
		LeanTween.move(facebookBtnRect, new Vector2(410,800), 1f, new object[]{"ease", LeanTweenType.easeInOutBack, "onComplete", "catMoved", "onCompleteTarget", gameObject});
		
	}
	/// <summary>
	/// Unity passes true here when the application gains focus. If that happens during play, the
	/// game opens the pause menu instead of going straight back into play.
	/// </summary>
	void OnApplicationFocus(bool pauseStatus) {
		
		if(pauseStatus && SharedInstance != null && GameStates.currentState == GAME_STATE.INGAME)
		{		
			
			GameStates.SetCurrent_State_TO(GAME_STATE.PAUSEMENU);
			
		}
	}
	void OnApplicationPause(bool pauseStatus) {
	}
	// Update is called once per frame
	public void Update () {
		
		// The score is copied from GameManager every frame so the HUD and result screens can read
		// it from this class.
		if(GameManager.instance)
		{
			score = GameManager.instance.score;
			
		}
		// The Escape checks run in order against the state as each earlier check left it. MAINMENU
		// is tested first, so a state set to MAINMENU further down is not flagged in the same
		// press. The else-if stops a freshly set PAUSEMENU from resuming at once.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if(GameStates.currentState == GAME_STATE.MAINMENU){
				
				GUIManager.backkeypressed = true;
				
			}
			
			// Leaving level selection or help restarts the menu music, re-arms the slide-in and
			// sets MAINMENU right away; the coroutine sets it again after its 0.7 s animation.
			if(GameStates.currentState == GAME_STATE.LEVELSELECTION || GameStates.currentState ==GAME_STATE.HELP)
			{
				BGSound.SharedInstance.PlayBGSound();
				startmovingBtnFlag=true;
				StartCoroutine(leveselectionBackbuttonLeft());
				GameStates.SetCurrent_State_TO(GAME_STATE.MAINMENU);
			}
			
			if(GameStates.currentState == GAME_STATE.INGAME)
			{
				
				GameStates.SetCurrent_State_TO(GAME_STATE.PAUSEMENU);
				
			}else if(GameStates.currentState ==GAME_STATE.PAUSEMENU)
			{
				resetXYValues();
				
				// Mirrors the pause screen's resume, but uses enableSound, which also restarts the
				// background music.
				Time.timeScale = 1;
				GameManager.instance.isBusy = false;
				enableSound();
				GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
				
			}
			
			if(GameStates.currentState ==GAME_STATE.SETTINGS)
			{
				GameStates.SetCurrent_State_TO(GAME_STATE.MAINMENU);
				
			}
			
			
			if(GameStates.currentState ==GAME_STATE.ABOUT_US)
			{
				GameStates.SetCurrent_State_TO(GAME_STATE.MAINMENU);
				
			}
			
		}
	}
}
