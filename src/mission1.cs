/*
 * Runs one mission scene. Start clears the per-run PlayerPrefs keys and enables the zombie group
 * for the level in selectionLevel.currentlvl; on level 7 it starts timed enemy and health-pack
 * spawning instead. It then moves the player to that level's start point. Update polls every
 * frame: it mirrors hit points into the slider, counts down the timer and shows the win panel once
 * every zombie listed for the level has been destroyed. Win, lose and pause freeze play through
 * Time.timeScale, and the public methods serve the resume, restart and exit buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class mission1 : MonoBehaviour
{
    /// <summary>
    /// Each array is read by fixed index in Update, so it must hold at least as many entries as its
    /// level checks: four for levels 1 and 2, six for 3, seven for 4 and 5, nine for 6 and 7.
    /// </summary>
    public GameObject[] level1zombie, level2zombie, level3zombie, level4zombie,level5zombie,level6zombie,level7zombie;
    /// <summary>
    /// zom1, zom2 and zom3 drive the follow-up activation in Update, zom9 appears on the "hide"
    /// key, and gameplay and gameControls are the in-play UI roots switched on every state change.
    /// </summary>
    public GameObject zom1, zom2, zom3, zom4, zom5, zom6, zom7, zom8, zom9, player, pausebutton, pausepanel, winpanel, levelselection,gameplay, gameControls; 
	public Rect stringToEditA;
    public GUIStyle lbladd;
    /// <summary>
    /// Reference resolution for OnGUI; stringToEditA is laid out in these units and scaled to the
    /// real screen.
    /// </summary>
    public float screenWidth = 1280f;
    public float screenHeight = 800f;
	public Slider healthslider;
    /// <summary>
    /// Indexed by level minus one, so entry 0 is level 1's start point.
    /// </summary>
    public GameObject[] playerposition;
    public GameObject[] zombies;

    public Transform[] spawnPoints;
    public GameObject enemy;
    public GameObject healthpack;
    /// <summary>
    /// Seconds before the first call and between later calls of Spawn and Spawn1; with 3 the calls
    /// land at 3, 6 and 9 seconds of scaled time.
    /// </summary>
    public float spawnTime=3f,health_packspawnTime=3f;
    public GameObject paper;
    public Text text;
    /// <summary>
    /// Countdown in seconds; it only falls while Time.timeScale is above zero, since deltaTime is
    /// zero when play is frozen.
    /// </summary>
    public float timer = 120;
    /// <summary>
    /// Set by the first win or lose path so later frames and calls in the same run show no second
    /// ad from those paths.
    /// </summary>
    bool isadshow;

    void Start()
    {
        isadshow = false;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        paper.SetActive(true);
        // PlayerPrefs keep values across scenes, so these keys are zeroed per run: points restarts
        // the score, zombie re-arms the zom3 step in Update, and hide drops any pending zom9
        // trigger.
        PlayerPrefs.SetInt("showpoints", 0);
        gameControls.SetActive(true);
        gameplay.SetActive(true);
        PlayerPrefs.SetInt("zombie", 0);
        PlayerPrefs.SetInt("paper", 0);
        PlayerPrefs.SetInt("hide", 0);
        PlayerPrefs.SetInt("points", 0);
        // Levels 1 to 6 each enable one pre-placed zombie group; the checks are separate ifs, so a
        // value outside 1 to 7 enables nothing here.
        if (selectionLevel.currentlvl == 1)
        {
            zombies[0].SetActive(true);
        }
        if (selectionLevel.currentlvl == 2)
        {
            zombies[1].SetActive(true);
        }
        if (selectionLevel.currentlvl == 3)
        {
            zombies[2].SetActive(true);
        }
        if (selectionLevel.currentlvl == 4)
        {
            zombies[3].SetActive(true);
        }
        if (selectionLevel.currentlvl == 5)
        {
            zombies[4].SetActive(true);
        }
        if (selectionLevel.currentlvl == 6)
        {
            zombies[5].SetActive(true);
        }
        if (selectionLevel.currentlvl == 7)
        {
            // Level 7 has no pre-placed group; enemies and health packs come from repeating
            // invokes, and the paper object is hidden.
            InvokeRepeating("Spawn", spawnTime, spawnTime);
            InvokeRepeating("Spawn1", health_packspawnTime, health_packspawnTime);
            paper.SetActive(false);
        }
        // currentlvl must lie between 1 and playerposition.Length, or this index is out of range.
        player.transform.position = playerposition[selectionLevel.currentlvl - 1].transform.position;
    }
    void Spawn()
    {
        // Once the player is at zero hit points the lose panel is shown and every repeating invoke
        // on this component stops, health packs included; no enemy is spawned on this last call.
        if (FPSPlayer.instance.hitPoints <= 0)
        {
            print("FAILADS");
            if (!isadshow)
            {
                AdsManager.Instance.ShowHeyzappadd();
                isadshow = true;
            }
            FPSPlayer.instance.losepanel.SetActive(true);
            CancelInvoke();
            return;
        }
        // Random.Range with ints excludes the upper bound, so any index from 0 to Length-1 can be
        // picked; spawnPoints needs at least one entry.
        int SpawnPointIndex = Random.Range(0, spawnPoints.Length);
        Instantiate(enemy, spawnPoints[SpawnPointIndex].position, spawnPoints[SpawnPointIndex].rotation);
    }
    void Spawn1()
    {
        
        
        // Runs only on level 7, where Start schedules it, and shares the enemy spawn points, so a
        // pack can appear where an enemy does.
        int SpawnPointIndex = Random.Range(0, spawnPoints.Length);
        Instantiate(healthpack, spawnPoints[SpawnPointIndex].position, spawnPoints[SpawnPointIndex].rotation);
    }
    void OnGUI()
    {
        // The score label is hidden while showpoints is 1, which paused sets and resumed, home and
        // nextt clear.
        if (PlayerPrefs.GetInt("showpoints") == 0)
        {
            // Scale factors from the 1280x800 reference: a 1920x1200 screen gives rx = ry = 1.5,
            // so the label rectangle is drawn one and a half times larger and further out.
            float rx = Screen.width / screenWidth;
            float ry = Screen.height / screenHeight;
            GUI.matrix = Matrix4x4.TRS(new Vector3(1, 1, 1), Quaternion.identity, new Vector3(rx, ry, 1));

            GUI.Label(stringToEditA, ":" + PlayerPrefs.GetInt("points"), lbladd);
        }
    }

    void Update()
    {

        // Health is read as a fraction of 80 hit points: 40 gives a slider value of 0.5.
        healthslider.value = FPSPlayer.instance.hitPoints/ 80f;
        // Unity reports destroyed objects as null, so once zom1 and zom2 are both gone zom3 is
        // enabled; setting zombie to 1 stops this repeating until Start clears it.
        if(zom1 == null && zom2 == null && PlayerPrefs.GetInt("zombie")==0)
        {
            zom3.SetActive(true);
            PlayerPrefs.SetInt("zombie", 1);
        }
        if (selectionLevel.currentlvl == 1)
        {
            // This test stays true every frame once all listed zombies are destroyed, so the win
            // steps repeat each frame while frozen; only the ad is guarded.
            if (level1zombie[0] == null && level1zombie[1] == null && level1zombie[2] == null && level1zombie[3] == null)
            {
                winpanel.SetActive(true);
                gameControls.SetActive(false);
                gameplay.SetActive(false);
                if (!isadshow)
                {
                    AdsManager.Instance.ShowAppLovin();
                    isadshow = true;
                }
                Time.timeScale = 0f;
            }
            // Checked apart from the win test, so the completion key follows the panel's state
            // rather than the zombie check.
            if (winpanel.activeSelf)
            {
                PlayerPrefs.SetInt("levelComplete1", 1);
            }
        }
        if (selectionLevel.currentlvl == 2)
        {
            // Same win flow as level 1 with this level's four zombies; each level writes its own
            // levelComplete key.
            if (level2zombie[0] == null && level2zombie[1] == null && level2zombie[2] == null && level2zombie[3] == null)
            {
                winpanel.SetActive(true);
                gameControls.SetActive(false);
                gameplay.SetActive(false);
                if (!isadshow)
                {
                    AdsManager.Instance.ShowAppLovin();
                    isadshow = true;
                }
                Time.timeScale = 0f;
            }
            if (winpanel.activeSelf)
            {
                PlayerPrefs.SetInt("levelComplete2", 1);
            }
        }
        if (selectionLevel.currentlvl == 3)
        {
            if (level3zombie[0] == null && level3zombie[1] == null && level3zombie[2] == null && level3zombie[3] == null && level3zombie[4] == null && level3zombie[5] == null)
            {
                winpanel.SetActive(true);
                gameControls.SetActive(false);
                gameplay.SetActive(false);
                if (!isadshow)
                {
                    AdsManager.Instance.ShowAppLovin();
                    isadshow = true;
                }
                Time.timeScale = 0f;
            }
            if (winpanel.activeSelf)
            {
                PlayerPrefs.SetInt("levelComplete3", 1);
            }
        }
        if (selectionLevel.currentlvl == 4)
        {
            if (level4zombie[0] == null && level4zombie[1] == null && level4zombie[2] == null && level4zombie[3] == null && level4zombie[4] == null && level4zombie[5] == null && level4zombie[6] == null)
            {
                winpanel.SetActive(true);
                gameControls.SetActive(false);
                gameplay.SetActive(false);
                if (!isadshow)
                {
                    AdsManager.Instance.ShowAppLovin();
                    isadshow = true;
                }
                Time.timeScale = 0f;
            }
            if (winpanel.activeSelf)
            {
                PlayerPrefs.SetInt("levelComplete4", 1);
            }
        }
        if (selectionLevel.currentlvl == 5)
        {
            if (level5zombie[0] == null && level5zombie[1] == null && level5zombie[2] == null && level5zombie[3] == null && level5zombie[4] == null && level5zombie[5] == null && level5zombie[6] == null )
            {
                winpanel.SetActive(true);
                gameControls.SetActive(false);
                gameplay.SetActive(false);
                if (!isadshow)
                {
                    AdsManager.Instance.ShowAppLovin();
                    isadshow = true;
                }
                Time.timeScale = 0f;
            }
            if (winpanel.activeSelf)
            {
                PlayerPrefs.SetInt("levelComplete5", 1);
            }
        }
        if (selectionLevel.currentlvl == 6)
        {
            if (level6zombie[0] == null && level6zombie[1] == null && level6zombie[2] == null && level6zombie[3] == null && level6zombie[4] == null && level6zombie[5] == null && level6zombie[6] == null && level6zombie[7] == null && level6zombie[8] == null)
            {
                winpanel.SetActive(true);
                gameControls.SetActive(false);
                gameplay.SetActive(false);
                if (!isadshow)
                {
                    AdsManager.Instance.ShowAppLovin();
                    isadshow = true;
                }
                Time.timeScale = 0f;
            }
            if (winpanel.activeSelf)
            {
                PlayerPrefs.SetInt("levelComplete6", 1);
            }
        }
        if (selectionLevel.currentlvl == 7)
        {
            if (level7zombie[0] == null && level7zombie[1] == null && level7zombie[2] == null && level7zombie[3] == null && level7zombie[4] == null && level7zombie[5] == null && level7zombie[6] == null && level7zombie[7] == null && level7zombie[8] == null)
            {
                winpanel.SetActive(true);
                gameControls.SetActive(false);
                gameplay.SetActive(false);
                if (!isadshow)
                {
                    AdsManager.Instance.ShowAppLovin();
                    isadshow = true;
                }
                Time.timeScale = 0f;
            }
            if (winpanel.activeSelf)
            {
                PlayerPrefs.SetInt("levelComplete7", 1);
            }
        }
        // A value of 1 in hide brings in zom9 and is reset at once, so each setting of the key
        // activates it only once.
        if (PlayerPrefs.GetInt("hide") == 1)
        {
            zom9.SetActive(true);
            PlayerPrefs.SetInt("hide", 0);

        }
        // On the frame timer first reaches zero or less, Failedads is scheduled 0.75 seconds of
        // scaled time later, and the countdown stops once timer is below zero.
        if (timer >= 0)
        {
            timer -= Time.deltaTime;
            // F0 rounds to whole seconds, so 119.6 shows as 120.
            text.text = timer.ToString("F0");
            if (timer <= 0)
            {
                Invoke("Failedads", .75f);
            }
        }
    }
    /// <summary>
    /// Lose path for running out of time: it hides the control panels held by FPSPlayer.instance,
    /// shows its lose panel and freezes time.
    /// </summary>
    public void Failedads()

    {
        if (!isadshow)
        {
            AdsManager.Instance.ShowHeyzappadd();
            isadshow = true;
        }
        FPSPlayer.instance.gameControls.SetActive(false);
        FPSPlayer.instance.gameplay.SetActive(false);
        FPSPlayer.instance.losepanel.SetActive(true);
        Time.timeScale = 0;
    }

    public void home()
    {
        PlayerPrefs.SetInt("showpoints", 0);
        // Banks this run's points into the saved total before the scene load drops this object.
        PlayerPrefs.SetInt("totalpoints", PlayerPrefs.GetInt("totalpoints") + PlayerPrefs.GetInt("points"));
        gameControls.SetActive(true);
        gameplay.SetActive(true);
        Application.LoadLevel("splash");
    }
    public void nextt()
    {
        PlayerPrefs.SetInt("showpoints", 0);
        PlayerPrefs.SetInt("totalpoints", PlayerPrefs.GetInt("totalpoints") + PlayerPrefs.GetInt("points"));
        gameControls.SetActive(true);
        gameplay.SetActive(true);
        Application.LoadLevel("zombieselection");
    }
    public void restart()
    {
        // Time.timeScale is global and survives a scene load, so it is reset to 1 first or the new
        // run would start frozen.
        Time.timeScale = 1f;
        Application.LoadLevel(Application.loadedLevel);
        PlayerPrefs.SetInt("showpoints", 0);
        gameControls.SetActive(true);
        gameplay.SetActive(true);
        Application.LoadLevel(Application.loadedLevel);
    }

    public void resumed()
    {
        PlayerPrefs.SetInt("showpoints", 0);
        // Undoes paused: time runs again, the in-play UI returns and the score label shows.
        Time.timeScale = 1f;
        gameControls.SetActive(true);
        gameplay.SetActive(true);
        pausepanel.SetActive(false);

    }

    public void paused()
    {
        
        
     
            // Shows an ad on every pause, outside the isadshow guard used by the win and lose
            // paths.
            AdsManager.Instance.ShowUnityAdd();
        // Hides the OnGUI score while the pause panel is up.
        PlayerPrefs.SetInt("showpoints", 1);
        pausepanel.SetActive(true);
        gameControls.SetActive(false);
        gameplay.SetActive(false);
        Time.timeScale = 0f;

    }

}
