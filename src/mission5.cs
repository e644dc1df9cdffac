/*
 * Runs one mission scene. Start reads the level in selectionLevel.currentlvl, resets per-run
 * PlayerPrefs keys, activates that level's zombie group and moves the player to its start point.
 * On level 7 it instead spawns enemies and health packs on repeating timers. Each frame, Update
 * drives the health bar and the countdown; once every target of the current level is destroyed, it
 * shows the win panel, freezes time and stores that level's unlock key. The isadshow flag is
 * shared by the win, timeout and level-7 death paths, so only the first of them shows an ad. The
 * public methods are button handlers that bank points, pause, resume or load scenes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class mission5 : MonoBehaviour
{

	public float screenWidth = 1280f;
	public float screenHeight = 800f;

	/// <summary>
	/// Level N is won once entries 0 to N-1 of levelNzombie are all destroyed, so each array needs
	/// at least N entries.
	/// </summary>
	public GameObject[] level1zombie;
	public GameObject[] level2zombie;
	public GameObject[] level3zombie;
	public GameObject[] level4zombie;
	public GameObject[] level5zombie;
	public GameObject[] level6zombie;
	public GameObject[] level7zombie;

	public GameObject zom11;
	public GameObject zom12;
	public GameObject zom13;
	public GameObject zom14;
	public GameObject zom15;
	public GameObject zom16;
	public GameObject zom17;

	/// <summary>
	/// Set by the first ad shown from a win, a timeout or a level-7 death, so later paths in the
	/// same scene skip their ad; Start clears it.
	/// </summary>
	bool isadshow;
	public GameObject winpanel;
	public GameObject pausebutton;
	public GameObject pausepanel;

	public GameObject paper;

	public Rect stringToEditA;
	public GUIStyle lbladd;

	public GameObject gameplay;
	public GameObject gameControls;	
	public GameObject[] zombies;
	public GameObject[] playerposition;
	public GameObject player;

	public Transform[] spawnPoints;
	public GameObject enemy;
	public GameObject healthpack;

	public float spawnTime = 3f;
	public float health_packspawnTime = 3f;
	/// <summary>
	/// Countdown in seconds shown in text; reaching zero schedules Failedads.
	/// </summary>
	public float timer = 160;

	public Slider healthslider;
	public Text text;



	void Start ()
	{
		isadshow = false;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		paper.SetActive (true);
		// These keys are shared with other scripts: paper and paper1 raise "paper" and set "hide"
		// and "hide2", and OnGUI displays "points".
		PlayerPrefs.SetInt ("showpoints", 0);

		gameControls.SetActive (true);
		gameplay.SetActive (true);
		PlayerPrefs.SetInt ("zombie3", 0);
		PlayerPrefs.SetInt ("paper", 0);
		PlayerPrefs.SetInt ("hide", 0);
		PlayerPrefs.SetInt ("hide2", 0);
		PlayerPrefs.SetInt ("points", 0);
		// Levels 1 to 6 activate one prebuilt group, zombies[currentlvl - 1], so zombies needs six
		// entries.
		if (selectionLevel.currentlvl == 1) {
			
			zombies [0].SetActive (true);
			
		}
		if (selectionLevel.currentlvl == 2) {
			
			zombies [1].SetActive (true);
		}
		if (selectionLevel.currentlvl == 3) {
			zombies [2].SetActive (true);
		}
		if (selectionLevel.currentlvl == 4) {
			zombies [3].SetActive (true);
		}
		if (selectionLevel.currentlvl == 5) {
			zombies [4].SetActive (true);
		}
		if (selectionLevel.currentlvl == 6) {
			zombies [5].SetActive (true);
		}
		if (selectionLevel.currentlvl == 7) {			
			// Level 7 has no prebuilt group: enemies and health packs appear every few seconds,
			// and the paper object is hidden.
			InvokeRepeating ("Spawn", spawnTime, spawnTime);
			InvokeRepeating ("Spawn1", health_packspawnTime, health_packspawnTime);
			paper.SetActive (false);
		}
		// currentlvl is a 1-based index, e.g. level 3 places the player at playerposition[2].
		player.transform.position = playerposition [selectionLevel.currentlvl - 1].transform.position;

	}

	/// <summary>
	/// Besides spawning, this is the level-7 death check, because it is the only repeating call;
	/// hit points are tested before any enemy is created.
	/// </summary>
	void Spawn ()
	{
		if (FPSPlayer.instance.hitPoints <= 0f) {
			print ("FAILADS");
			if (!isadshow) {
				AdsManager.Instance.ShowHeyzappadd ();
				isadshow = true;
			}
			FPSPlayer.instance.losepanel.SetActive (true);
			// Stops both Spawn and Spawn1; no enemy is created on this last call.
			CancelInvoke ();
			return;
		}
		// The int overload of Random.Range excludes its upper bound, so the index falls in 0 to
		// Length-1; spawnPoints must not be empty.
		int spawnPointIndex = Random.Range (0, spawnPoints.Length);
		Instantiate (enemy, spawnPoints [spawnPointIndex].position, spawnPoints [spawnPointIndex].rotation);
	}

	void Spawn1 ()
	{
		int spawnPointIndex = Random.Range (0, spawnPoints.Length);
		Instantiate (healthpack, spawnPoints [spawnPointIndex].position, spawnPoints [spawnPointIndex].rotation);
	}

	void OnGUI ()
	{

		// "showpoints" is 1 only while paused, which hides the points label.
		if(PlayerPrefs.GetInt("showpoints")==0){
		// Int screen sizes are divided by floats, so a 1920x1200 screen gives multipliers of 1.5
		// and 1.5 against the 1280x800 reference that stringToEditA uses.
		float widthMul = Screen.width / screenWidth;
		float heightMul = Screen.height / screenHeight;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (1, 1, 1), Quaternion.identity, new Vector3 (widthMul, heightMul, 1));
		GUI.Label (stringToEditA, ":" + PlayerPrefs.GetInt ("points").ToString (), lbladd);
		}
	}


	void Update ()
	{

		// Hit points are divided by 80, e.g. 40 hit points gives 0.5.
		healthslider.value = FPSPlayer.instance.hitPoints / 80;


		// Unity's == reports a destroyed GameObject as null, so this holds once the only target is
		// gone, and it keeps holding on every later frame.
		if (selectionLevel.currentlvl == 1 && level1zombie [0] == null) {

			winpanel.SetActive (true);
			gameControls.SetActive (false);
			gameplay.SetActive (false);
			if (!isadshow) {
				AdsManager.Instance.ShowAppLovin ();
				isadshow = true;
			}
			// With timeScale at 0, Time.deltaTime is 0, so the countdown below stops and a pending
			// Failedads cannot fire.
			Time.timeScale = 0.0f;
			// activeSelf reflects the SetActive just made, so the unlock key is written on each
			// frame the win holds.
			if (winpanel.activeSelf) {
				PlayerPrefs.SetInt ("mission5lock1",1);
			}
		}
		// Levels 2 to 7 each add one more required target, e.g. level 4 checks level4zombie[0]
		// through [3], and each writes its own mission5lockN key.
		if (selectionLevel.currentlvl == 2 && level2zombie [0] == null && level2zombie [1] == null) {
			winpanel.SetActive (true);
			gameControls.SetActive (false);
			gameplay.SetActive (false);
			if (!isadshow) {
				AdsManager.Instance.ShowAppLovin ();
				isadshow = true;
			}
			Time.timeScale = 0.0f;
			if (winpanel.activeSelf) {
				PlayerPrefs.SetInt ("mission5lock2",1);
			}
		}
		if (selectionLevel.currentlvl == 3 && level3zombie [0] == null && level3zombie [1] == null && level3zombie [2] == null) {

			winpanel.SetActive (true);
			gameControls.SetActive (false);
			gameplay.SetActive (false);
			if (!isadshow) {
				AdsManager.Instance.ShowAppLovin ();
				isadshow = true;
			}
			Time.timeScale = 0.0f;
			if (winpanel.activeSelf) {
				PlayerPrefs.SetInt ("mission5lock3",1);
			}
		}
		if (selectionLevel.currentlvl == 4 && level4zombie [0] == null && level4zombie [1] == null && level4zombie [2] == null && level4zombie [3] == null) {
			winpanel.SetActive (true);
			gameControls.SetActive (false);
			gameplay.SetActive (false);
			if (!isadshow) {
				AdsManager.Instance.ShowAppLovin ();
				isadshow = true;
			}
			Time.timeScale = 0.0f;
			if (winpanel.activeSelf) {
				PlayerPrefs.SetInt ("mission5lock4",1);
			}
		}
		if (selectionLevel.currentlvl == 5 && level5zombie [0] == null && level5zombie [1] == null && level5zombie [2] == null && level5zombie [3] == null && level5zombie [4] == null) {
			winpanel.SetActive (true);
			gameControls.SetActive (false);
			gameplay.SetActive (false);
			if (!isadshow) {
				AdsManager.Instance.ShowAppLovin ();
				isadshow = true;
			}
			Time.timeScale = 0.0f;
			if (winpanel.activeSelf) {
				PlayerPrefs.SetInt ("mission5lock5",1);
			}
		}
		if (selectionLevel.currentlvl == 6 && level6zombie [0] == null && level6zombie [1] == null && level6zombie [2] == null && level6zombie [3] == null && level6zombie [4] == null && level6zombie [5] == null) {

			winpanel.SetActive (true);
			gameControls.SetActive (false);
			gameplay.SetActive (false);
			if (!isadshow) {
				AdsManager.Instance.ShowAppLovin ();
				isadshow = true;
			}
			Time.timeScale = 0.0f;
			if (winpanel.activeSelf) {
				PlayerPrefs.SetInt ("mission5lock6",1);
			}
		}
		if (selectionLevel.currentlvl == 7 && level7zombie [0] == null && level7zombie [1] == null && level7zombie [2] == null && level7zombie [3] == null && level7zombie [4] == null && level7zombie [5] == null && level7zombie [6] == null) {
			winpanel.SetActive (true);
			gameControls.SetActive (false);
			gameplay.SetActive (false);
			if (!isadshow) {
				AdsManager.Instance.ShowAppLovin ();
				isadshow = true;
			}
			Time.timeScale = 0.0f;
			if (winpanel.activeSelf) {
				PlayerPrefs.SetInt ("mission5lock7",1);
			}
		}
		// Once the timer goes below zero this block is skipped. For example, 0.01 minus a 0.02
		// frame gives -0.01, which schedules one Failedads. The display rounds to whole seconds,
		// so 159.6 shows as 160.
		if (timer >= 0f) {
			timer -= Time.deltaTime;
			text.text = timer.ToString ("F0");
			if (timer <= 0f) {

				// The 0.75 second delay runs on scaled time.
				Invoke ("Failedads", 0.75f);

			}
		}
	}

	/// <summary>
	/// Timeout loss: hides the gameplay and controls held by FPSPlayer.instance rather than this
	/// component's own, shows that object's lose panel and freezes time.
	/// </summary>
	public void Failedads ()
	{
		if (!isadshow) {
			AdsManager.Instance.ShowHeyzappadd ();
			isadshow = true;
		}
		FPSPlayer.instance.gameControls.SetActive (false);
		FPSPlayer.instance.gameplay.SetActive (false);
		FPSPlayer.instance.losepanel.SetActive (true);
		Time.timeScale = 0.0f;
	}

	/// <summary>
	/// Banks this run's "points" into "totalpoints" before leaving, e.g. a total of 300 plus 120
	/// points saves 420.
	/// </summary>
	public void home ()
	{
		PlayerPrefs.SetInt ("showpoints", 0);
		PlayerPrefs.SetInt ("totalpoints", PlayerPrefs.GetInt ("totalpoints") + PlayerPrefs.GetInt ("points"));
		gameControls.SetActive (true);
		gameplay.SetActive (true);
		Application.LoadLevel ("splash");
	}

	public void nextt ()
	{
		PlayerPrefs.SetInt ("showpoints", 0);
		PlayerPrefs.SetInt ("totalpoints", PlayerPrefs.GetInt ("totalpoints") + PlayerPrefs.GetInt ("points"));
		gameControls.SetActive (true);
		gameplay.SetActive (true);
		Application.LoadLevel ("zombieselection");
	}

	/// <summary>
	/// timeScale survives scene loads, and the pause and end panels leave it at 0, so it is
	/// restored first.
	/// </summary>
	public void restart ()
	{
		Time.timeScale = 1;	
		Application.LoadLevel (Application.loadedLevel);
		PlayerPrefs.SetInt ("showpoints", 0);
		gameControls.SetActive (true);
		gameplay.SetActive (true);
	}

	public void resumed ()
	{
		PlayerPrefs.SetInt ("showpoints", 0);
		Time.timeScale = 1;
		gameControls.SetActive (true);
		gameplay.SetActive (true);	
		pausepanel.SetActive (false);
	}

	/// <summary>
	/// Shows an ad on every pause, independent of isadshow, and sets "showpoints" so OnGUI hides
	/// the label.
	/// </summary>
	public void paused ()
	{
		AdsManager.Instance.ShowUnityAdd ();
		PlayerPrefs.SetInt ("showpoints", 1);
		pausepanel.SetActive (true);
		gameControls.SetActive (false);
		gameplay.SetActive (false);
		Time.timeScale = 0.0f;
	}
}
