/*
 * Controls one mission scene in the same way as mission5, but writes mission6lockN unlock keys.
 * Start zeroes the shared PlayerPrefs counters and activates the zombie group for
 * selectionLevel.currentlvl. On level 7 it instead starts timed enemy and health-pack spawning,
 * and it then positions the player. Update feeds the health bar and countdown and, once all of a
 * level's targets are destroyed, shows the win panel, freezes time and saves the unlock. The
 * button handlers bank points, pause, resume and change scenes, while isadshow keeps the win,
 * timeout and level-7 death paths to a single ad between them.
 */
using UnityEngine;

public class mission6 : MonoBehaviour {

	public GameObject[] level1zombie;
	public GameObject[] level2zombie;
	public GameObject[] level3zombie;
	public GameObject[] level4zombie;
	public GameObject[] level5zombie;
	public GameObject[] level6zombie;
	public GameObject[] level7zombie;
	/// <summary>
	/// Cleared in Start and set by whichever win, timeout or death path shows an ad first, so the
	/// others skip theirs.
	/// </summary>
	bool isadshow;
	public GameObject zom11;
	public GameObject zom12;
	public GameObject zom13;
	public GameObject zom14;
	public GameObject zom15;
	public GameObject zom16;
	public GameObject zom17;
	public GameObject winpanel;
	public GameObject pausebutton;
	public GameObject pausepanel;
	public GameObject paper;

	public Rect stringToEditA;
	public GUIStyle lbladd;
	public float screenWidth = 1280f;
	public float screenHeight = 800f;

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

	public UnityEngine.UI.Slider healthslider;

	public UnityEngine.UI.Text text;
	/// <summary>
	/// Seconds left in the countdown.
	/// </summary>
	public float timer = 160;



	// Use this for initialization
	void Start () {
		isadshow = false;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		paper.SetActive (true);
		PlayerPrefs.SetInt ("showpoints", 0);

		gameControls.SetActive (true);
		gameplay.SetActive (true);
		// Zeroes the run's shared keys: "paper", "hide" and "hide2" are raised again by the paper
		// and paper1 triggers, and "points" feeds the OnGUI label and the banked total.
		PlayerPrefs.SetInt ("zombie3", 0);
		PlayerPrefs.SetInt ("paper", 0);
		PlayerPrefs.SetInt ("hide", 0);
		PlayerPrefs.SetInt ("hide2", 0);
		PlayerPrefs.SetInt ("points", 0);
		// Exactly one group is activated for levels 1 to 6, at index currentlvl - 1, e.g. level 5
		// uses zombies[4].
		if (selectionLevel.currentlvl == 1) {
			print ("123");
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

			// Both calls first fire after their own delay and then repeat at that interval.
			InvokeRepeating ("Spawn", spawnTime, spawnTime);
			InvokeRepeating ("Spawn1", health_packspawnTime, health_packspawnTime);
			paper.SetActive (false);
		}
		// Level numbers are 1-based, so playerposition needs an entry for every level that can be
		// chosen.
		player.transform.position = playerposition [selectionLevel.currentlvl - 1].transform.position;

	}

	/// <summary>
	/// Runs only on level 7 and doubles as the death check. At zero or fewer hit points it shows
	/// the lose panel and cancels every repeating call on this component, Spawn1 included, instead
	/// of spawning.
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
			CancelInvoke ();
			return;
		}
		// The int overload of Random.Range never returns its upper bound, so any spawn point can
		// be picked, but the array must hold at least one.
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

		if(PlayerPrefs.GetInt("showpoints")==0){
			float widthMul = Screen.width / screenWidth;
			float heightMul = Screen.height / screenHeight;
			// Scales the GUI so that stringToEditA, given in 1280x800 units, keeps its place; on a
			// 640x400 screen both multipliers are 0.5.
			GUI.matrix = Matrix4x4.TRS (new Vector3 (1, 1, 1), Quaternion.identity, new Vector3 (widthMul, heightMul, 1));
			GUI.Label (stringToEditA, ":" + PlayerPrefs.GetInt ("points").ToString (), lbladd);
		}
	}


	void Update ()
	{

		// Hit points are divided by 80, e.g. 20 hit points gives 0.25.
		healthslider.value = FPSPlayer.instance.hitPoints / 80;

		// A destroyed GameObject equals null under Unity's ==, so the level is won once
		// level1zombie[0] is gone. From then on the block repeats every frame, with isadshow
		// holding the ad to one showing.
		if (selectionLevel.currentlvl == 1 && level1zombie [0] == null) {

			winpanel.SetActive (true);
			gameControls.SetActive (false);
			gameplay.SetActive (false);
			if (!isadshow) {
				AdsManager.Instance.ShowAppLovin ();
				isadshow = true;
			}
			// Zero timeScale makes Time.deltaTime 0, which halts the countdown below and keeps the
			// delayed Failedads from firing.
			Time.timeScale = 0.0f;
			if (winpanel.activeSelf) {
				PlayerPrefs.SetInt ("mission6lock1",1);
			}
		}
		// Each later level adds one target to the check, up to seven for level 7, and saves its
		// own mission6lockN key.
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
				PlayerPrefs.SetInt ("mission6lock2",1);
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
				PlayerPrefs.SetInt ("mission6lock3",1);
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
				PlayerPrefs.SetInt ("mission6lock4",1);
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
				PlayerPrefs.SetInt ("mission6lock5",1);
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
				PlayerPrefs.SetInt ("mission6lock6",1);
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
				PlayerPrefs.SetInt ("mission6lock7",1);
			}
		}
		// Once the timer passes below zero this block is skipped, so a normal crossing schedules
		// Failedads once; the text rounds to whole seconds.
		if (timer >= 0f) {
			timer -= Time.deltaTime;
			text.text = timer.ToString ("F0");
			if (timer <= 0f) {

				// Waits 0.75 seconds of scaled time before the loss screen.
				Invoke ("Failedads", 0.75f);

			}
		}

	}

	/// <summary>
	/// Timeout loss: turns off the gameplay and controls held by FPSPlayer.instance, shows its lose
	/// panel and stops time.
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

	public void home ()
	{
		PlayerPrefs.SetInt ("showpoints", 0);
		PlayerPrefs.SetInt ("totalpoints", PlayerPrefs.GetInt ("totalpoints") + PlayerPrefs.GetInt ("points"));
		gameControls.SetActive (true);
		gameplay.SetActive (true);
		Application.LoadLevel ("splash");
	}

	/// <summary>
	/// Banks the run's points into "totalpoints" and goes to the zombieselection scene; "points"
	/// itself is zeroed by the next Start.
	/// </summary>
	public void nextt ()
	{
		PlayerPrefs.SetInt ("showpoints", 0);
		PlayerPrefs.SetInt ("totalpoints", PlayerPrefs.GetInt ("totalpoints") + PlayerPrefs.GetInt ("points"));
		gameControls.SetActive (true);
		gameplay.SetActive (true);
		Application.LoadLevel ("zombieselection");
	}

	/// <summary>
	/// timeScale survives scene loads, so it is set back to 1 before the current scene is reloaded.
	/// </summary>
	public void restart ()
	{
		Time.timeScale = 1;	
		Application.LoadLevel (Application.loadedLevel);
		PlayerPrefs.SetInt ("showpoints", 0);
		gameControls.SetActive (true);
		gameplay.SetActive (true);
		Application.LoadLevel (Application.loadedLevel);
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
	/// Shows an ad on every pause regardless of isadshow, and sets "showpoints" to 1 so OnGUI drops
	/// the points label.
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
