/*
 * Drives a mission scene by the level number in selectionLevel.currentlvl. Start enables that
 * level's zombie group, or on level 7 starts repeating enemy and health pack spawns, and places
 * the player. Update feeds the health slider and turns on wave3 each frame. It also shows the win
 * panel and stores mission4lockN once all tracked zombies of the level are destroyed, and counts
 * timer down to Failedads. The isadshow flag, cleared in Start, lets the win, death and timeout
 * paths request one ad between them, and the showpoints preference, set by paused and resumed,
 * tells OnGUI whether to draw the points label.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class mission4 : MonoBehaviour {
	
	
	public GameObject[] level1zombie;
	public GameObject[] level2zombie;
	public GameObject[] level3zombie;
	public GameObject[] level4zombie;
	public GameObject[] level5zombie;
	public GameObject[] level6zombie;
	public GameObject[] level7zombie;

	
	public GameObject zom1;
	public GameObject zom2;
	public GameObject zom3;
	public GameObject zom4;
	public GameObject zom5;
	
	public GameObject zom10w;
	public GameObject zom11;


	
	public GameObject zom16;
	public GameObject zom17;
	
	public GameObject wave2;
	public GameObject wave3;
	
	
	public GameObject winpanel;
	public GameObject pausebutton;
	public GameObject pausepanel;
	
	public GameObject paper;
	
	public Rect stringToEditA ;
	public GUIStyle  lbladd;
	
	
	// gameplay
	public GameObject gameplay;
	public GameObject gameControls;
	public GameObject[] zombies;
	
	public GameObject[] playerposition;
	public GameObject player;
	
	
	// spawning points
	public Transform[] spawnPoints;
	public float screenWidth = 1280;
	public float screenHeight = 800;
	public GameObject enemy;
	public GameObject healthpack;
	
	public Slider healthslider;
	public float spawnTime = 3f;      
	public float health_packspawnTime = 3f;
	
	public Text text;
	/// <summary>
	/// Counted down in Update by Time.deltaTime and shown with F0, which rounds, so 149.6 seconds
	/// displays as 150.
	/// </summary>
	public  float timer = 150f;
	
	/// <summary>
	/// False after Start and true once the first win, death or timeout ad is requested; those paths
	/// skip their ad when it is set.
	/// </summary>
	bool isadshow;

	void Start () {
		isadshow = false;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		paper.SetActive(true);
		// OnGUI draws the points label only while this key is 0.
		PlayerPrefs.SetInt("showpoints", 0);
		gameControls.SetActive(true);
		gameplay.SetActive(true);
		
		
		// Clears run state; points counts from zero and is later added to totalpoints.
		PlayerPrefs.SetInt("zombie3", 0);
		PlayerPrefs.SetInt("paper", 0);
		PlayerPrefs.SetInt("hide", 0);
		PlayerPrefs.SetInt("hide2",0);
		PlayerPrefs.SetInt("points", 0);
		
		
		// Only one of these branches can match; level n enables zombies[n-1] for n from 1 to 6.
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
			// The first enemy and health pack appear after one interval, not at once; with the
			// default 3 seconds both spawn together every 3 seconds.
			InvokeRepeating("Spawn", spawnTime, spawnTime); 
			InvokeRepeating("Spawn1", health_packspawnTime, health_packspawnTime); 
			paper.SetActive(false);
		}
		// The index is the level minus one, so level 3 uses playerposition[2].
		player.transform.position= playerposition[selectionLevel.currentlvl-1].transform.position;

	}
	
	/// <summary>
	/// Only runs on level 7. On death it cancels both repeating spawners and spawns no more
	/// enemies.
	/// </summary>
	void Spawn()
	{
		// find the spawn point
		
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
		
		// The upper bound is exclusive for ints, so every spawn point, including the last, can be
		// picked.
		int spawnPointIndex = Random.Range (0, spawnPoints.Length); 
		Instantiate (enemy, spawnPoints [spawnPointIndex].position, spawnPoints [spawnPointIndex].rotation); 
	}
	
	
	void Spawn1()
	{
		// find the spawn point
		int spawnPointIndex = Random.Range (0, spawnPoints.Length); 
		// Health packs share the enemy spawn points and keep coming until the invokes are
		// cancelled.
		Instantiate (healthpack, spawnPoints [spawnPointIndex].position, spawnPoints [spawnPointIndex].rotation); 
	}
	void OnGUI(){
		
		if(PlayerPrefs.GetInt("showpoints") == 0)
		{
			float rx = Screen.width / screenWidth;
			float ry = Screen.height / screenHeight;
			// The one-unit translation shifts the label by one pixel, and the scale factors
			// stretch 1280 by 800 layout coordinates to the actual screen.
			GUI.matrix = Matrix4x4.TRS(new Vector3(1,1,1), Quaternion.identity , new Vector3(rx,ry,1)); 
			
			GUI.Label(stringToEditA,":" +  PlayerPrefs.GetInt("points"), lbladd );
		}
		
	}
	void Update () {
		
		// Hit points are divided by 80 to set the slider value.
		healthslider.value= FPSPlayer.instance.hitPoints/80;
		
		
		Debug.Log("i am in the wave2");
		// wave3 is activated on every frame regardless of level or progress.
		wave3.SetActive(true);
		
		if(selectionLevel.currentlvl==1)
		{
			// Level 1 waits on a single zombie; destroyed GameObjects compare equal to null
			// through Unity's == overload.
			if(level1zombie[0]==null )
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
					PlayerPrefs.SetInt("mission4lock1",1);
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
					PlayerPrefs.SetInt("mission4lock2",1);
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
					PlayerPrefs.SetInt("mission4lock3",1);
				}
			}
		}
		if(selectionLevel.currentlvl==4)
		{
			// Level 4 checks six entries here, the same count as level 5.
			if(level4zombie[0]==null && level4zombie[1]==null && level4zombie[2]==null && level4zombie[3]==null&& level4zombie[4]==null && level4zombie[5]==null)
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
					PlayerPrefs.SetInt("mission4lock4",1);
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
					PlayerPrefs.SetInt("mission4lock5",1);
				}
			}
		}
		if(selectionLevel.currentlvl==6)
		{
			// Levels 6 and 7 check indices 0 to 7 and 0 to 8, so those arrays must hold at least
			// eight and nine entries.
			if(level6zombie[0]==null && level6zombie[1]==null && level6zombie[2]==null && level6zombie[3]==null && level6zombie[4]==null && level6zombie[5]==null && level6zombie[6]==null && level6zombie[7]==null)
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
					PlayerPrefs.SetInt("mission4lock6",1);
				}
			}
		}
		if(selectionLevel.currentlvl==7)
		{
			
			if(level7zombie[0]==null && level7zombie[1]==null && level7zombie[2]==null && level7zombie[3]==null && level7zombie[4]==null && level7zombie[5]==null && level7zombie[6]==null && level7zombie[7]==null && level7zombie[8]==null)
			{
				winpanel.SetActive(true);
				gameControls.SetActive(false);
				gameplay.SetActive(false);
				
				if(!isadshow)
				{
					AdsManager.Instance.ShowAppLovin();
					isadshow = true;
				}
				// Update still runs at time scale 0, so this branch repeats each frame, and only
				// the isadshow guard keeps the ad to one request.
				Time.timeScale=0;
				if(winpanel.activeSelf)
				{
					PlayerPrefs.SetInt("mission4lock7",1);
				}
			}
		}
		if(timer >=0)
		{
			timer-= Time.deltaTime;
			text.text = timer.ToString("F0");
			
			if(timer<= 0)
			{
				// Invoke counts scaled time, so Failedads fires 0.75 seconds of game time after
				// the timer reaches zero.
				Invoke("Failedads",0.75f);
			}
		}
	}
	/// <summary>
	/// Shows the loss on FPSPlayer's own panel and objects, not on this component's winpanel, then
	/// freezes time.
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
		// This run's points are added to totalpoints, and points itself is left for the next Start
		// to reset.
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
		// Goes to the selection scene after banking points, with the same UI restore as home.
		Application.LoadLevel("zombieselection");
	}
	
	public void restart()
	{
		// Time scale carries across scene loads, so it is set back to 1 first, or the reloaded
		// scene would start frozen.
		Time.timeScale = 1;
		Application.LoadLevel(Application.loadedLevel);
		PlayerPrefs.SetInt("showpoints", 0);
		
		gameControls.SetActive(true);
		gameplay.SetActive(true);
		Application.LoadLevel(Application.loadedLevel);
	}
	
	public void resumed()
	{
		// Reverses paused by showing the points label again, unfreezing time and restoring the
		// controls.
		PlayerPrefs.SetInt("showpoints", 0);
		Time.timeScale = 1;
		gameControls.SetActive(true);
		gameplay.SetActive(true);
		pausepanel.SetActive(false);
	}
	
	public void paused()
	{
		// Requested on every pause, outside the isadshow guard.
		AdsManager.Instance.ShowUnityAdd();
		PlayerPrefs.SetInt("showpoints", 1);
		pausepanel.SetActive(true);
		gameControls.SetActive(false);
		gameplay.SetActive(false);
		Time.timeScale=0;
	}
}
