/*
 * Runs a mission scene in a second mode with the same flow as the first. Start resets the shared
 * PlayerPrefs keys, enables the zombie group for selectionLevel.currentlvl and places the player;
 * on level 7 it spawns enemies and health packs on a timer instead. Each frame Update refreshes
 * the health slider and the countdown. Once the level's listed zombies are destroyed, it shows the
 * win panel and stores a mode key for that level. Win and lose freeze play through Time.timeScale,
 * with isadshow allowing one ad across them, and the public methods serve the pause, resume,
 * restart and exit buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class mission2 : MonoBehaviour
{
    /// <summary>
    /// Read by fixed index in Update: level N needs N entries for levels 1 to 5, level 6 needs
    /// seven and level 7 eight.
    /// </summary>
    public GameObject[] level1zombie, level2zombie, level3zombie, level4zombie, level5zombie, level6zombie, level7zombie;
    public GameObject gameplay, gameControls;
    public GameObject[] zombies;
    public GameObject winpanel, pausebutton, pausepanel, player;
    /// <summary>
    /// Start reads entry currentlvl - 1, so currentlvl must be between 1 and this array's length.
    /// </summary>
    public GameObject[] playerposition;
    public Rect stringToEditA;
    public GUIStyle lbladd;
    public GameObject enemy;
    public Transform[] spawnPoints;
    public GameObject healthpack;
    /// <summary>
    /// OnGUI scales from this reference size to the real screen.
    /// </summary>
    public float screenWidth = 1280f;
    public float screenHeight = 800f;
    /// <summary>
    /// Delay before the first Spawn call and between later ones, used only on level 7.
    /// </summary>
    public float spawnTime = 3f;
    public float health_packspawnTime = 3f;
    public Slider healthslider;
    public GameObject paper;
    public GameObject door1,  door2;
    public Text text;
    /// <summary>
    /// Counts down only while time runs; at timeScale 0 deltaTime is zero and the value holds
    /// still.
    /// </summary>
    public float timer = 120;
    /// <summary>
    /// Guards the win and lose paths so a run shows at most one of those ads.
    /// </summary>
    bool isadshow;

    void Start()
    {
        isadshow = false;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        paper.SetActive(true);
        PlayerPrefs.SetInt("showpoints", 0);
        gameControls.SetActive(true);
        gameplay.SetActive(true);
        // Zeroed per run since PlayerPrefs persist across scenes; points is the score OnGUI shows
        // and home or nextt bank.
        PlayerPrefs.SetInt("zombie", 0);
        PlayerPrefs.SetInt("paper", 0);
        PlayerPrefs.SetInt("hide", 0);
        PlayerPrefs.SetInt("points", 0);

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
        // Level 7 uses timed spawning in place of a placed group and hides paper.
        if (selectionLevel.currentlvl == 7)
        {
            InvokeRepeating("Spawn", spawnTime, spawnTime);
            InvokeRepeating("Spawn1", health_packspawnTime, health_packspawnTime);
            paper.SetActive(false);
        }
        player.transform.position = playerposition[selectionLevel.currentlvl - 1].transform.position;
    }
    void Spawn()
    {
        // At zero hit points the lose panel is shown and CancelInvoke stops both this and Spawn1,
        // so nothing more spawns.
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
        // Random.Range over ints excludes the upper bound, picking 0 to Length-1; spawnPoints
        // needs at least one entry.
        int SpawnPointIndex = Random.Range(0, spawnPoints.Length);
        Instantiate(enemy, spawnPoints[SpawnPointIndex].position, spawnPoints[SpawnPointIndex].rotation);
    }
    void Spawn1()
    {


        // Health packs use the same spawn points as enemies.
        int SpawnPointIndex = Random.Range(0, spawnPoints.Length);
        Instantiate(healthpack, spawnPoints[SpawnPointIndex].position, spawnPoints[SpawnPointIndex].rotation);
    }
    void OnGUI()
    {
        if (PlayerPrefs.GetInt("showpoints") == 0)
        {
            // On a 2560x1600 screen rx and ry are both 2, doubling the label rectangle and its
            // position.
            float rx = Screen.width / screenWidth;
            float ry = Screen.height / screenHeight;
            GUI.matrix = Matrix4x4.TRS(new Vector3(1, 1, 1), Quaternion.identity, new Vector3(rx, ry, 1));

            GUI.Label(stringToEditA, ":" + PlayerPrefs.GetInt("points"), lbladd);
        }
    }

    void Update()
    {

        // 80 hit points fill the slider: 20 gives 0.25.
        healthslider.value = FPSPlayer.instance.hitPoints / 80f;
        if (selectionLevel.currentlvl == 1)
        {
            // Destroyed objects compare equal to null in Unity, so level 1 is won once its single
            // zombie is gone.
            if (level1zombie[0] == null )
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
                // The mode key is written inside the win test; destroyed zombies stay null, so it
                // is written again every frame after the win.
                if (winpanel.activeSelf)
                {
                    PlayerPrefs.SetInt("mode1", 1);
                }
            }
            
        }
        if (selectionLevel.currentlvl == 2)
        {
            if (level2zombie[0] == null && level2zombie[1] == null)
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
                if (winpanel.activeSelf)
                {
                    PlayerPrefs.SetInt("mode2", 1);
                }
            }
        }
        if (selectionLevel.currentlvl == 3)
        {
            if (level3zombie[0] == null && level3zombie[1] == null && level3zombie[2] == null)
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
                if (winpanel.activeSelf)
                {
                    PlayerPrefs.SetInt("mode3", 1);
                }
            }
        }
        if (selectionLevel.currentlvl == 4)
        {
            if (level4zombie[0] == null && level4zombie[1] == null && level4zombie[2] == null && level4zombie[3] == null)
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
                if (winpanel.activeSelf)
                {
                    PlayerPrefs.SetInt("mode4", 1);
                }
            }
        }
        if (selectionLevel.currentlvl == 5)
        {
            if (level5zombie[0] == null && level5zombie[1] == null && level5zombie[2] == null && level5zombie[3] == null && level5zombie[4] == null)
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
                if (winpanel.activeSelf)
                {
                    PlayerPrefs.SetInt("mode5", 1);
                }
            }
        }
        if (selectionLevel.currentlvl == 6)
        {
            if (level6zombie[0] == null && level6zombie[1] == null && level6zombie[2] == null && level6zombie[3] == null && level6zombie[4] == null && level6zombie[5] == null && level6zombie[6] == null)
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
                if (winpanel.activeSelf)
                {
                    PlayerPrefs.SetInt("mode6", 1);
                }
            }
        }
        if (selectionLevel.currentlvl == 7)
        {
            if (level7zombie[0] == null && level7zombie[1] == null && level7zombie[2] == null && level7zombie[3] == null && level7zombie[4] == null && level7zombie[5] == null && level7zombie[6] == null && level7zombie[7] == null )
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
                if (winpanel.activeSelf)
                {
                    PlayerPrefs.SetInt("mode7", 1);
                }
            }
            
        }
        // hide and hide2 are only cleared here, so a value of 1 set during play is reset on the
        // next Update.
        if (PlayerPrefs.GetInt("hide") == 1)
        {
            PlayerPrefs.SetInt("hide", 0);

        }
        if (PlayerPrefs.GetInt("hide2") == 1)
        {
            PlayerPrefs.SetInt("hide2", 0);
        }
        // Once timer first reaches zero or less, Failedads runs 0.75 seconds of scaled time later
        // and the countdown stops.
        if (timer >= 0)
        {
            timer -= Time.deltaTime;
            // Shown as whole seconds, so 0.4 displays as 0.
            text.text = timer.ToString("F0");
            if (timer <= 0)
            {
                Invoke("Failedads", .75f);
            }
        }
    }
    /// <summary>
    /// Uses the panels held by FPSPlayer.instance, not this object's own fields, to show the loss
    /// and freeze play.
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
        // Adds the run's points to the saved total before loading the menu scene.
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
        // Loading a scene does not reset Time.timeScale, so it goes back to 1 first.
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
        Time.timeScale = 1f;
        gameControls.SetActive(true);
        gameplay.SetActive(true);
        pausepanel.SetActive(false);
    }

    /// <summary>
    /// Shows an ad on every pause, outside the isadshow guard, then hides the score label and
    /// freezes time.
    /// </summary>
    public void paused()
    {
        AdsManager.Instance.ShowUnityAdd();
        PlayerPrefs.SetInt("showpoints", 1);
        pausepanel.SetActive(true);
        gameControls.SetActive(false);
        gameplay.SetActive(false);
        Time.timeScale = 0f;

    }
}
