/*
 * Runs one mission scene, driven by the level number in selectionLevel.currentlvl. Start enables
 * that level's zombie group, or on level 7 starts timed enemy and health pack spawning, and then
 * moves the player to the level's start point. Each frame, Update mirrors hit points on a slider
 * and shows the win panel once every tracked zombie of the level is destroyed. It also counts down
 * a timer that schedules Failedads when time runs out. The isadshow flag is shared by the win,
 * death and timeout paths so they request one ad between them per scene load, while the showpoints
 * preference links paused and resumed to OnGUI.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class mission3 : MonoBehaviour {
	// spawn objects
	
	
	public GameObject[] level1zombie;
	public GameObject[] level2zombie;
	public GameObject[] level3zombie;
	public GameObject[] level4zombie;
	public GameObject[] level5zombie;
	public GameObject[] level6zombie;
	public GameObject[] level7zombie;
	public GameObject zom16;
	public GameObject zom17;


	public GameObject wave2;
	
	
	// gameplay
	public GameObject gameplay;
	public GameObject gameControls;
	public GameObject[] zombies;
	
	public GameObject[] playerposition;
	public GameObject player;
	
	// spawning points
	public Transform[] spawnPoints;
	
	public GameObject enemy;
	public GameObject healthpack;
	
	public GameObject winpanel;
	public GameObject pausebutton;
	public GameObject pausepanel;
	public Slider healthslider;
	
	public GameObject paper;
	
	public Rect stringToEditA ;
	public GUIStyle  lbladd;
	public float screenWidth = 1280;
	public float screenHeight = 800;
	
	/// <summary>
	/// Assigned in Start; being static, it refers to the most recently started mission3.
	/// </summary>
	public static mission3 instance;
	public float spawnTime = 3f;      
	public float health_packspawnTime = 3f;
	
	/// <summary>
	/// Set once the win, death or timeout path requests an ad; each checks it first, so repeated
	/// calls, such as Update running every frame after a win, request no second ad.
	/// </summary>
	bool isadshow;
	
	public GameObject finalzombie;
	
	public Text text;
	/// <summary>
	/// Seconds left for the level; Update lowers it by scaled delta time, so it stops while
	/// Time.timeScale is 0.
	/// </summary>
	public  float timer = 140f;
	
	void Start () {
		isadshow = false;
		Screen.sleepTimeout = SleepTimeout.NeverSleep; 
		instance = this;
		paper.SetActive(true);
		// Zero means OnGUI draws the points label; paused sets it to 1 to hide it.
		PlayerPrefs.SetInt("showpoints", 0);
		gameControls.SetActive(true);
		gameplay.SetActive(true);
		
		// Resets per-run keys; points starts at 0 here and is later added to totalpoints by home
		// or nextt.
		PlayerPrefs.SetInt("zombie3", 0);
		PlayerPrefs.SetInt("paper", 0);
		PlayerPrefs.SetInt("hide", 0);
		PlayerPrefs.SetInt("hide2",0);
		PlayerPrefs.SetInt("points", 0);
		// Levels 1 to 6 each enable one prebuilt group, zombies[level-1]; a level outside 1 to 7
		// enables nothing.
		if(selectionLevel.currentlvl ==1)
		{
			zombies[0].SetActive(true);
		}
		if(selectionLevel.currentlvl ==2)
		{
			zombies[1].SetActive(true);
		}
		if(selectionLevel.currentlvl ==3)
		{
			zombies[2].SetActive(true);
		}
		if(selectionLevel.currentlvl ==4)
		{
			zombies[3].SetActive(true);
		}
		if(selectionLevel.currentlvl ==5)
		{
			zombies[4].SetActive(true);
		}
		if(selectionLevel.currentlvl ==6)
		{
			zombies[5].SetActive(true);
		}
		if(selectionLevel.currentlvl ==7)
		{
			// Level 7 has no prebuilt group: an enemy appears every spawnTime seconds and a health
			// pack every health_packspawnTime seconds, the first of each after one full interval.
			InvokeRepeating("Spawn", spawnTime, spawnTime); 
			InvokeRepeating("Spawn1", health_packspawnTime, health_packspawnTime); 
			paper.SetActive(false);
		}
		// Level n uses playerposition[n-1], so level 1 maps to element 0 and playerposition needs
		// at least seven entries for level 7.
		player.transform.position= playerposition[selectionLevel.currentlvl-1].transform.position;

	}
	
	/// <summary>
	/// Runs every spawnTime seconds on level 7. On death it shows the loss panel and cancels every
	/// repeating invoke on this component, including the health pack spawner, and spawns no
	/// enemy on that call.
	/// </summary>
	void Spawn()
	{   
		if(FPSPlayer.instance.hitPoints<=0)
		{
			print("FAILADS");
			
			
			
			if(!isadshow)
			{
				AdsManager.Instance.ShowHeyzappadd();
				isadshow = true;
			}
			FPSPlayer.instance.losepanel.SetActive(true);
			CancelInvoke();
			return;
		}
		
		// Random.Range with int arguments excludes the upper bound, so with four spawn points the
		// index is 0 to 3.
		int spawnPointIndex = Random.Range (0, spawnPoints.Length); 
		Instantiate (enemy, spawnPoints [spawnPointIndex].position, spawnPoints [spawnPointIndex].rotation); 
	}
	
	void Spawn1()
	{
		int spawnPointIndex = Random.Range (0, spawnPoints.Length); 
		// Health packs come from the same random spawn points as enemies, and this method has no
		// health check of its own.
		Instantiate (healthpack, spawnPoints [spawnPointIndex].position, spawnPoints [spawnPointIndex].rotation); 
	}
	void OnGUI(){
		
		if(PlayerPrefs.GetInt("showpoints") == 0)
		{
			// Scales GUI drawing from the 1280 by 800 reference size to the real screen; on a 1920
			// by 1200 screen both factors are 1.5, so stringToEditA is drawn 1.5 times larger.
			float rx = Screen.width / screenWidth;
			float ry = Screen.height / screenHeight;
			GUI.matrix = Matrix4x4.TRS(new Vector3(1,1,1), Quaternion.identity , new Vector3(rx,ry,1)); 
			
			GUI.Label(stringToEditA,":" +  PlayerPrefs.GetInt("points"), lbladd );
		}
		
	}
	void Update () {
		// Maps hit points onto the slider using 80 as the divisor.
		healthslider.value= FPSPlayer.instance.hitPoints/80;
		if(selectionLevel.currentlvl==1)
		{
			// Unity's == treats a destroyed GameObject as null, so this fires once both level 1
			// zombies are gone; each later level checks one more, up to eight on level 7.
			if(level1zombie[0]==null && level1zombie[1]==null )
			{
				winpanel.SetActive(true);
				gameControls.SetActive(false);
				gameplay.SetActive(false);
				
				if(!isadshow)
				{
					AdsManager.Instance.ShowAppLovin();
					isadshow = true;
				}
				
				// Freezing time does not stop Update, so this block repeats every frame after a
				// win; isadshow keeps the ad to one request and the lock key is simply rewritten.
				Time.timeScale=0;
				if(winpanel.activeSelf)
				{
					// Records the level as won under mission3lockN, with N the level number.
					PlayerPrefs.SetInt("mission3lock1",1);
				}
			}
			
		}
		if(selectionLevel.currentlvl==2)
		{
			if(level2zombie[0]==null && level2zombie[1]==null && level2zombie[2]==null )
			{
				winpanel.SetActive(true);
				gameControls.SetActive(false);
				gameplay.SetActive(false);

				if(!isadshow)
				{
					AdsManager.Instance.ShowAppLovin();
					isadshow = true;
				}
				Time.timeScale=0;
				if(winpanel.activeSelf)
				{
					PlayerPrefs.SetInt("mission3lock2",1);
				}
			}
		}
		if(selectionLevel.currentlvl==3)
		{
			if(level3zombie[0]==null && level3zombie[1]==null && level3zombie[2]==null && level3zombie[3]==null  )
			{
				winpanel.SetActive(true);
				gameControls.SetActive(false);
				gameplay.SetActive(false);
				
				if(!isadshow)
				{
					AdsManager.Instance.ShowAppLovin();
					isadshow = true;
				}
				Time.timeScale=0;
				if(winpanel.activeSelf)
				{
					PlayerPrefs.SetInt("mission3lock3",1);
				}
			}
		}
		if(selectionLevel.currentlvl==4)
		{
			if(level4zombie[0]==null && level4zombie[1]==null && level4zombie[2]==null && level4zombie[3]==null&& level4zombie[4]==null)
			{
				winpanel.SetActive(true);
				gameControls.SetActive(false);
				gameplay.SetActive(false);
				
				if(!isadshow)
				{
					AdsManager.Instance.ShowAppLovin();
					isadshow = true;
				}
				Time.timeScale=0;
				if(winpanel.activeSelf)
				{
					PlayerPrefs.SetInt("mission3lock4",1);
				}
			}
		}
		if(selectionLevel.currentlvl==5)
		{
			if(level5zombie[0]==null && level5zombie[1]==null && level5zombie[2]==null && level5zombie[3]==null && level5zombie[4]==null && level5zombie[5]==null)
			{
				winpanel.SetActive(true);
				gameControls.SetActive(false);
				gameplay.SetActive(false);
				
				if(!isadshow)
				{
					AdsManager.Instance.ShowAppLovin();
					isadshow = true;
				}
				Time.timeScale=0;
				if(winpanel.activeSelf)
				{
					PlayerPrefs.SetInt("mission3lock5",1);
				}
			}
		}
		if(selectionLevel.currentlvl==6)
		{
			if(level6zombie[0]==null && level6zombie[1]==null && level6zombie[2]==null && level6zombie[3]==null && level6zombie[4]==null && level6zombie[5]==null && level6zombie[6]==null)
			{
				winpanel.SetActive(true);
				gameControls.SetActive(false);
				gameplay.SetActive(false);
				
				if(!isadshow)
				{
					AdsManager.Instance.ShowAppLovin();
					isadshow = true;
				}
				Time.timeScale=0;
				if(winpanel.activeSelf)
				{
					PlayerPrefs.SetInt("mission3lock6",1);
				}
			}
		}
		if(selectionLevel.currentlvl==7)
		{

			if(level7zombie[0]==null && level7zombie[1]==null && level7zombie[2]==null && level7zombie[3]==null && level7zombie[4]==null && level7zombie[5]==null && level7zombie[6]==null && level7zombie[7]==null)
			{
				winpanel.SetActive(true);
				gameControls.SetActive(false);
				gameplay.SetActive(false);
				
				if(!isadshow)
				{
					AdsManager.Instance.ShowAppLovin();
					isadshow = true;
				}
				Time.timeScale=0;
				if(winpanel.activeSelf)
				{
					PlayerPrefs.SetInt("mission3lock7",1);
				}
			}
		}
		// Once the timer drops below zero this block stops running, and the 0.75 second delay on
		// Failedads counts scaled time.
		if(timer >=0)
		{
			timer-= Time.deltaTime;
			text.text = timer.ToString("F0");
			
			if(timer<= 0)
			{
				Invoke("Failedads",0.75f);
			}
		}
	}
	
	/// <summary>
	/// Ends the level as a loss through objects held by FPSPlayer.instance and freezes time; the ad
	/// runs only if no other path has requested one.
	/// </summary>
	public void Failedads(){
		
		if(!isadshow)
		{
			AdsManager.Instance.ShowHeyzappadd();
			isadshow = true;
		}
		FPSPlayer.instance.gameControls.SetActive(false);
		FPSPlayer.instance.gameplay.SetActive(false);
		FPSPlayer.instance.losepanel.SetActive(true);
		Time.timeScale=0;
		
	}
	
	public void home()
	{
		PlayerPrefs.SetInt("showpoints", 0);
		// Adds this run's points to the stored total before leaving the scene.
		PlayerPrefs.SetInt("totalpoints",PlayerPrefs.GetInt("totalpoints")+PlayerPrefs.GetInt("points"));
		
		gameControls.SetActive(true);
		gameplay.SetActive(true);
		
		Application.LoadLevel("splash");
	}
	
	public void nextt()
	{
		PlayerPrefs.SetInt("showpoints", 0);
		PlayerPrefs.SetInt("totalpoints",PlayerPrefs.GetInt("totalpoints")+PlayerPrefs.GetInt("points"));
		
		gameControls.SetActive(true);
		gameplay.SetActive(true);
		Application.LoadLevel("zombieselection");
	}
	
	public void restart()
	{
		// Restores normal time before reloading, since the win, loss and pause paths set it to 0.
		Time.timeScale = 1;
		Application.LoadLevel(Application.loadedLevel);
		PlayerPrefs.SetInt("showpoints", 0);
		
		gameControls.SetActive(true);
		gameplay.SetActive(true);
		Application.LoadLevel(Application.loadedLevel);
	}
	
	public void resumed()
	{
		// Undoes paused: unfreezes time, shows the points label and controls again, and hides the
		// pause panel.
		PlayerPrefs.SetInt("showpoints", 0);
		Time.timeScale = 1;
		gameControls.SetActive(true);
		gameplay.SetActive(true);
		pausepanel.SetActive(false);
	}
	
	public void paused()
	{
		// This ad is requested on every pause, without the isadshow check.
		AdsManager.Instance.ShowUnityAdd();
		PlayerPrefs.SetInt("showpoints", 1);
		pausepanel.SetActive(true);
		gameControls.SetActive(false);
		gameplay.SetActive(false);
		Time.timeScale=0;
	}
}
