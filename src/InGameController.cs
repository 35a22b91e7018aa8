/*
 * Runs a single level. Start loads the sphere and cube prefabs, calls LoadLevelno to destroy
 * objects tagged "baseobject" and reset the counters and touch budget, then finds the camera and
 * the tutorial object. Each Update, unless the game is paused, InGameUpdate checks the public
 * counters and starts levelEndDelay at most once per level. That coroutine records progress in
 * PlayerPrefs, advances the title text and switches the global game state. On level 1 outside
 * puzzle mode it also drives a hand-pointer tutorial. GetAllsideObjects gathers a cube and its
 * grid neighbours.
 */
using UnityEngine;
using System.Collections;

public class InGameController : MonoBehaviour {
	public INGAME_STATE currentState;
	public delegate void CurrentState();
	private CurrentState _currentState;
	public Camera m_cam;
	private GameObject m_isocam=null;
	public GameObject sphereObject;
	public GameObject gridObject;
	public static InGameController _instance=null;
	public  GameObject currenthitObject;
	public int total_obj_present;
	public bool canUpdateFlag;
	public int  touchCount;
	public int fixedtouchcount;


	public float distance = 5.0f;
	/// <summary>
	/// Latch so that only one level-end coroutine starts per level; LoadLevelno clears it.
	/// </summary>
	bool executeonce;
	public bool youwinflag;

	public int sphereobjCount;

	GameObject Tutorial;
	/// <summary>
	/// Time of the last tutorial reset; the hand hint appears 10 seconds after it.
	/// </summary>
	float touchtime=0f;
	bool waitfortapflag;
	/// <summary>
	/// Frames the hand has stayed at its target; at 100 the hint hides and the cycle restarts.
	/// </summary>
	int increasecount;

	/// <summary>
	/// Lazily finds the first InGameController in the scene and caches it; returns null if none
	/// exists.
	/// </summary>
	public static InGameController SharedInstance {
		get {
			if(_instance==null){
				_instance = FindObjectOfType(typeof(InGameController)) as InGameController;
			}
			return _instance;
		}
	}
	void Start () {
		sphereObject = (GameObject)Resources.Load("Prefabs/Sphere");
		gridObject = (GameObject)Resources.Load("Prefabs/largecube");

		LoadLevelno(GameManager1.SharedInstance.selectedlevelno);
		m_isocam = GameObject.Find("Main Camera");
		canUpdateFlag = false;
		// If no object named "Main Camera" exists, Find returns null and this call throws.
		m_cam = m_isocam.GetComponent<Camera>();
	
		youwinflag=false;
		executeonce=false;
		Tutorial=GameObject.Find("Tutorial");
	
	}
	public void setCurrentInGameStateTo(INGAME_STATE state){
		currentState = state;
		switch (currentState) {
		case INGAME_STATE.NONE	:
			break;
		case INGAME_STATE.GAMEPLAY	:
			break;
		}
	}
	public void None(){
		
	}
	public void GamePlay(){
	}

	public void Update () {
		if (GameStates.currentState == GAME_STATE.PAUSEMENU) {
			return;
		}
		InGameUpdate();
	}
	public void InGameUpdate()
	{
		// The end checks form a latch: whichever check matches first sets executeonce, so the
		// later checks skip in that frame and in every frame after.
		if(total_obj_present<=0  && !executeonce)
		{
			executeonce=true;
			youwinflag=true;
			GameManager1.SharedInstance.xValueMove=0f;
			GameManager1.SharedInstance.x=0;
			GameManager1.SharedInstance.yValueMove=0f;
			StartCoroutine(levelEndDelay(0.5f));	
		}
		if(total_obj_present<=0 && GameManager1.SharedInstance.isPuzzleMode && sphereobjCount<=0 && !executeonce)
		{
			executeonce=true;
			youwinflag=true;
			GameManager1.SharedInstance.xValueMove=0f;
			GameManager1.SharedInstance.x=0;
			GameManager1.SharedInstance.yValueMove=0f;
			StartCoroutine(levelEndDelay(0.5f));	
		}
		else if(touchCount<=0 && total_obj_present>0 && GameManager1.SharedInstance.isPuzzleMode && sphereobjCount<=0 && !executeonce)
		{
			youwinflag=false;
			executeonce=true;
			GameManager1.SharedInstance.xValueMove=0f;
			GameManager1.SharedInstance.x=0f;
			GameManager1.SharedInstance.yValueMove=0f;
			StartCoroutine(levelEndDelay(0.5f));	
		}


		if(GameManager1.SharedInstance.selectedlevelno==1 && !GameManager1.SharedInstance.isPuzzleMode){
			// touchtime starts at 0 and Time.time counts from application start, so on a fresh
			// load the hint can appear at once.
			if(Time.time-touchtime>=10){
				Tutorial.transform.GetChild(1).gameObject.SetActive(true);
				// MoveTowards moves the hand by 0.02 units per frame and lands exactly on the
				// target, so the equality check below eventually succeeds.
				Tutorial.transform.GetChild(1).transform.localPosition=Vector3.MoveTowards(Tutorial.transform.GetChild(1).transform.localPosition,new Vector3(2.34f,0.36f,0f),0.02f);
			}
			if(Tutorial.transform.GetChild(1).transform.localPosition.x==2.34f){
				Tutorial.transform.GetChild(1).transform.renderer.material.mainTexture=Resources.Load("TEXTURES/HAND2") as Texture2D;
				Tutorial.transform.GetChild(0).gameObject.SetActive(true);
				
				if(increasecount>=100){
					increasecount=0;
					touchtime=Time.time;
					Tutorial.transform.GetChild(1).transform.renderer.material.mainTexture=Resources.Load("TEXTURES/HAND1") as Texture2D;
					// Puts the hand back at its start point with the first texture, hides it, and
					// restarts the 10-second wait.
					Tutorial.transform.GetChild(1).transform.localPosition=new Vector3(3.5f,2.58f,0f);
					Tutorial.transform.GetChild(1).gameObject.SetActive(false);
					Tutorial.transform.GetChild(0).gameObject.SetActive(false);
				}
				else
					increasecount++;
				
			}else{
				
				
			}
			// Children 2 to 5 are hidden every frame and one is re-shown by touchCount: 1 shows
			// child 2, 2 shows 4, 3 shows 5, and 4 shows 3.
			Tutorial.transform.GetChild(2).gameObject.SetActive(false);
			
			Tutorial.transform.GetChild(3).gameObject.SetActive(false);
			Tutorial.transform.GetChild(4).gameObject.SetActive(false);
			
			Tutorial.transform.GetChild(5).gameObject.SetActive(false);

			if(touchCount==1){
				Tutorial.transform.GetChild(2).gameObject.SetActive(true);
				
			}else if(touchCount==2){
				Tutorial.transform.GetChild(4).gameObject.SetActive(true);
			}else if(touchCount==3){
				Tutorial.transform.GetChild(5).gameObject.SetActive(true);
			}else if(touchCount==4){
				Tutorial.transform.GetChild(3).gameObject.SetActive(true);
			}
			
		}
	}
	/// <summary>
	/// Waits sec, then on a win stores the selected level as the highest finished one for the
	/// current mode, cycles the title index and shows the text popup. After a further 3*sec (1.5 s
	/// when sec is 0.5) it saves the score and moves to LEVELCOMPLETE, whether the level was won or
	/// lost.
	/// </summary>
	IEnumerator levelEndDelay(float sec)
	{

		yield return new WaitForSeconds(sec);
		if(youwinflag)
		{
		if(GameManager1.SharedInstance.isPuzzleMode){
		// GetInt returns 0 for a missing key, so the first win always gets stored.
		if(PlayerPrefs.GetInt("levelfinishedPuzzle")<=GameManager1.SharedInstance.selectedlevelno){
				PlayerPrefs.SetInt("levelfinishedPuzzle", GameManager1.SharedInstance.selectedlevelno);
				}
		}
		else{
				if(PlayerPrefs.GetInt("levelfinishedArcade")<=GameManager1.SharedInstance.selectedlevelno){
				PlayerPrefs.SetInt("levelfinishedArcade", GameManager1.SharedInstance.selectedlevelno);
				}
		}

		// Cycles 0→1→2→3→0; values outside 0–3 are left unchanged.
		if(GameManager1.SharedInstance.currentTitletext==0){
			GameManager1.SharedInstance.currentTitletext=1;
		}else if(GameManager1.SharedInstance.currentTitletext==1){
			GameManager1.SharedInstance.currentTitletext=2;
		}else if(GameManager1.SharedInstance.currentTitletext==2){
			GameManager1.SharedInstance.currentTitletext=3;
		}else if(GameManager1.SharedInstance.currentTitletext==3){
			GameManager1.SharedInstance.currentTitletext=0;
		}
			GameStates.SetCurrent_State_TO(GAME_STATE.TEXTPOPUP);
		}
		yield return new WaitForSeconds(3*sec);
		GameManager1.SharedInstance.waitTime = 0f;
		GameManager1.SharedInstance.callonceTitle=false;
		PlayerPrefs.SetInt("score",GameManager1.SharedInstance.score);
		GameStates.SetCurrent_State_TO(GAME_STATE.LEVELCOMPLETE);
	}

	/// <summary>
	/// After one second, clears the title flag, cycles the title index the same way and returns to
	/// INGAME.
	/// </summary>
	IEnumerator Tutorialwait()
	{
		yield return new WaitForSeconds(1.0f);
		GameManager1.SharedInstance.callonceTitle=false;
		if(GameManager1.SharedInstance.currentTitletext==0){
			GameManager1.SharedInstance.currentTitletext=1;
		}else if(GameManager1.SharedInstance.currentTitletext==1){
			GameManager1.SharedInstance.currentTitletext=2;
		}else if(GameManager1.SharedInstance.currentTitletext==2){
			GameManager1.SharedInstance.currentTitletext=3;
		}else if(GameManager1.SharedInstance.currentTitletext==3){
			GameManager1.SharedInstance.currentTitletext=0;
		}
		GameManager1.SharedInstance.waitTime = 0f;
		GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
	}

	IEnumerator WaitAndCallback(float waitTime, GameObject hitobject) {
		yield return new WaitForSeconds(waitTime);

	}

	/// <summary>
	/// Returns the given cube first, then each object tagged "cube" whose x and y each differ from
	/// it by exactly -1, 0 or +1, not both 0. Positions are compared with exact float equality and
	/// z is ignored, so a cube at (2,3) picks up (3,3) and (1,4) but not (2.5,3). The eight offset
	/// tests exclude one another, so each neighbour is added once.
	/// </summary>
	public ArrayList GetAllsideObjects(GameObject cubeobject)
	{
		ArrayList returnList=new ArrayList();


		returnList.Add(cubeobject);
		float currentx=cubeobject.transform.position.x;
		float currenty=cubeobject.transform.position.y;
		GameObject[] cubeobjects=GameObject.FindGameObjectsWithTag("cube");
		foreach(GameObject obj in cubeobjects)
		{
	
			if(currentx+1==obj.transform.position.x)
			{
				if(currenty==obj.transform.position.y)
				{
					returnList.Add(obj);

				}

			}
			if(currentx-1==obj.transform.position.x)
			{
				if(currenty==obj.transform.position.y)
				{
					returnList.Add(obj);
					
				}
				
			}
			if(currentx==obj.transform.position.x)
			{
				if(currenty+1==obj.transform.position.y)
				{
					returnList.Add(obj);
					
				}
				
			}
			if(currentx==obj.transform.position.x)
			{
				if(currenty-1==obj.transform.position.y)
				{
					returnList.Add(obj);
					
				}
				
			}
			if(currentx-1==obj.transform.position.x)
			{
				if(currenty+1==obj.transform.position.y)
				{
					returnList.Add(obj);
					
				}
				
			}
			if(currentx+1==obj.transform.position.x)
			{
				if(currenty-1==obj.transform.position.y)
				{
					returnList.Add(obj);
					
				}
				
			}
			if(currentx-1==obj.transform.position.x)
			{
				if(currenty-1==obj.transform.position.y)
				{
					returnList.Add(obj);
					
				}
				
			}
			if(currentx+1==obj.transform.position.x)
			{
				if(currenty+1==obj.transform.position.y)
				{
					returnList.Add(obj);
					
				}
				
			}
			
		}
	
		return returnList;

	}

	public void LoadLevelno(int levelno)
	{
	touchtime=0;
		GameObject[] sceneobjects=GameObject.FindGameObjectsWithTag("baseobject");

			foreach(GameObject sceneobject in sceneobjects)
			{
				// Destroy takes effect at the end of the frame, so these objects still exist for
				// the rest of this call.
				Destroy(sceneobject);
			}
		
		total_obj_present=0;
		sphereobjCount=0;
		executeonce=false;
		youwinflag=false;

	if(GameManager1.SharedInstance.isPuzzleMode){
		// The puzzle touch budget is indexed by the level number; fixedtouchcount keeps the
		// starting value. Arcade mode always starts with 4 and leaves fixedtouchcount unchanged.
		touchCount= LevelArrays.noofTouches[levelno];
		fixedtouchcount= LevelArrays.noofTouches[levelno];
	}
	else  {		
		touchCount=4;
	}

		// Re-enables the first child of HUD_Parent when that object exists.
		if(GameObject.Find("HUD_Parent")!=null)
						GameObject.Find("HUD_Parent").transform.GetChild(0).gameObject.SetActive(true);
	}
}
