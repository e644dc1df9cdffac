/*
 * Drives a level-select menu. On Start it reads saved progress flags from PlayerPrefs and hides
 * the lock overlay of each level slot whose flag equals 1, over six groups of seven slots. Buttons
 * call mode1 to mode6 to open one mode's panel over the chooser. The levelpannel methods store the
 * picked level in the static currentlvl and load that mode's scene. back leaves for the main menu,
 * and the backmode methods reload this scene.
 */
using UnityEngine;

public class selectionLevel : MonoBehaviour {
	
	// Use this for initialization
	public static int currentlvl;
	public static int currentlvl2;
	/// <summary>
	/// Panels for each mode, indexed 0 to 5 by mode1 to mode6.
	/// </summary>
	public GameObject[] modes;
	/// <summary>
	/// The mode chooser panel, hidden whenever a mode panel opens.
	/// </summary>
	public GameObject mode;
	/// <summary>
	/// Lock overlays indexed 0 to 6; an index is touched only when its flag is 1, but any set flag
	/// needs a matching entry or Start throws.
	/// </summary>
	public GameObject[] mode1locks;
	public GameObject[] mode2locks;
	public GameObject[] mode3locks;
	public GameObject[] mode4locks;
	public GameObject[] mode5locks;
	public GameObject[] mode6locks;
	
	void Start () {
	// timeScale is global and survives scene loads, so this resumes normal speed if the previous
	// scene left it at 0.
	Time.timeScale = 1;

		// GetInt returns 0 for a missing key, so a slot stays locked until its key is saved as
		// exactly 1.
		if( PlayerPrefs.GetInt ("levelComplete1") == 1){
			mode1locks[0].SetActive(false);
		}
		if( PlayerPrefs.GetInt ("levelComplete2") == 1){
			mode1locks[1].SetActive(false);
		}
		if( PlayerPrefs.GetInt ("levelComplete3") == 1){
			mode1locks[2].SetActive(false);
		}
		if( PlayerPrefs.GetInt ("levelComplete4") == 1){
			mode1locks[3].SetActive(false);
		}
		if( PlayerPrefs.GetInt ("levelComplete5") == 1){
			mode1locks[4].SetActive(false);
		}
		if( PlayerPrefs.GetInt ("levelComplete6") == 1){
			mode1locks[5].SetActive(false);
		}
		if( PlayerPrefs.GetInt ("levelComplete7") == 1){
			mode1locks[6].SetActive(false);
		}
		/////    Mode 2
		if( PlayerPrefs.GetInt ("mode1") == 1){
			// This group is keyed mode1 to mode7, not levelComplete.
			mode2locks[0].SetActive(false);
		}
		if( PlayerPrefs.GetInt ("mode2") == 1){
			mode2locks[1].SetActive(false);
		}
		if( PlayerPrefs.GetInt ("mode3") == 1){
			mode2locks[2].SetActive(false);
		}
		if( PlayerPrefs.GetInt ("mode4") == 1){
			mode2locks[3].SetActive(false);
		}
		if( PlayerPrefs.GetInt ("mode5") == 1){
			mode2locks[4].SetActive(false);
		}
		if( PlayerPrefs.GetInt ("mode6") == 1){
			mode2locks[5].SetActive(false);
		}
		if( PlayerPrefs.GetInt ("mode7") == 1){
			mode2locks[6].SetActive(false);
		}
		// Group three is keyed mission3lock1 to mission3lock7.
		if( PlayerPrefs.GetInt ("mission3lock1") == 1){
			mode3locks[0].SetActive(false);
		}
		if( PlayerPrefs.GetInt ("mission3lock2") == 1){
			mode3locks[1].SetActive(false);
		}
		if( PlayerPrefs.GetInt ("mission3lock3") == 1){
			mode3locks[2].SetActive(false);
		}
		if( PlayerPrefs.GetInt ("mission3lock4") == 1){
			mode3locks[3].SetActive(false);
		}
		if( PlayerPrefs.GetInt ("mission3lock5") == 1){
			mode3locks[4].SetActive(false);
		}
		if( PlayerPrefs.GetInt ("mission3lock6") == 1){
			mode3locks[5].SetActive(false);
		}
		if( PlayerPrefs.GetInt ("mission3lock7") == 1){
			mode3locks[6].SetActive(false);
		}
		///// Mission 4
		if( PlayerPrefs.GetInt ("mission4lock1") == 1){
			// Group four is keyed mission4lock1 to mission4lock7.
			mode4locks[0].SetActive(false);
		}
		if( PlayerPrefs.GetInt ("mission4lock2") == 1){
			mode4locks[1].SetActive(false);
		}
		if( PlayerPrefs.GetInt ("mission4lock3") == 1){
			mode4locks[2].SetActive(false);
		}
		if( PlayerPrefs.GetInt ("mission4lock4") == 1){
			mode4locks[3].SetActive(false);
		}
		if( PlayerPrefs.GetInt ("mission4lock5") == 1){
			mode4locks[4].SetActive(false);
		}
		if( PlayerPrefs.GetInt ("mission4lock6") == 1){
			mode4locks[5].SetActive(false);
		}
		if( PlayerPrefs.GetInt ("mission4lock7") == 1){
			mode4locks[6].SetActive(false);
		}
		///// Mission 5
		
		
		if( PlayerPrefs.GetInt ("mission5lock1") == 1){
			// Group five is keyed mission5lock1 to mission5lock7.
			mode5locks[0].SetActive(false);
		}
		if( PlayerPrefs.GetInt ("mission5lock2") == 1){
			mode5locks[1].SetActive(false);
		}
		if( PlayerPrefs.GetInt ("mission5lock3") == 1){
			mode5locks[2].SetActive(false);
		}
		if( PlayerPrefs.GetInt ("mission5lock4") == 1){
			mode5locks[3].SetActive(false);
		}
		if( PlayerPrefs.GetInt ("mission5lock5") == 1){
			mode5locks[4].SetActive(false);
		}
		if( PlayerPrefs.GetInt ("mission5lock6") == 1){
			mode5locks[5].SetActive(false);
		}
		if( PlayerPrefs.GetInt ("mission5lock7") == 1){
			mode5locks[6].SetActive(false);
		}
		/////// Mission 6
		
		
		if( PlayerPrefs.GetInt ("mission6lock1") == 1){
			// Group six is keyed mission6lock1 to mission6lock7.
			mode6locks[0].SetActive(false);
		}
		if( PlayerPrefs.GetInt ("mission6lock2") == 1){
			mode6locks[1].SetActive(false);
		}
		if( PlayerPrefs.GetInt ("mission6lock3") == 1){
			mode6locks[2].SetActive(false);
		}
		if( PlayerPrefs.GetInt ("mission6lock4") == 1){
			mode6locks[3].SetActive(false);
		}
		if( PlayerPrefs.GetInt ("mission6lock5") == 1){
			mode6locks[4].SetActive(false);
		}
		if( PlayerPrefs.GetInt ("mission6lock6") == 1){
			mode6locks[5].SetActive(false);
		}
		if( PlayerPrefs.GetInt ("mission6lock7") == 1){
			mode6locks[6].SetActive(false);
		}
		
		
		
	}
	public void back(){
		
		// Loads by scene name, so "MainMenu" must be in the build's scene list.
		Application.LoadLevel("MainMenu");
		
		
	}
	public void backmode(){
		// Reloads the current scene by index, which resets every panel to its scene state and
		// reruns Start; backmode1 to backmode5 do the same.
		Application.LoadLevel(Application.loadedLevel);
		
	}
	public void backmode1(){
		Application.LoadLevel(Application.loadedLevel);
	
	}
	public void backmode2(){
		Application.LoadLevel(Application.loadedLevel);
		
	}
	public void backmode3(){
		Application.LoadLevel(Application.loadedLevel);
		
	}
	public void backmode4(){
		Application.LoadLevel(Application.loadedLevel);
		
	}
	public void backmode5(){
		Application.LoadLevel(Application.loadedLevel);
		
	}
	
	// Update is called once per frame
	void Update () {

	
	}
	
	public void mode1(){
		
		// Only this panel is shown and the chooser hidden; other panels are not touched, so a
		// reload through backmode is what returns to the chooser.
		modes[0].SetActive(true);
		mode.SetActive(false);
	}
	public void mode2(){
		
		modes[1].SetActive(true);
		mode.SetActive(false);
	}
	public void mode3(){
		
		modes[2].SetActive(true);
		mode.SetActive(false);
	}
	public void mode4(){
		
		modes[3].SetActive(true);
		mode.SetActive(false);
	}
	public void mode5(){
		
		modes[4].SetActive(true);
		mode.SetActive(false);
	}
	public void mode6(){
		
		modes[5].SetActive(true);
		mode.SetActive(false);
	}
	
	
	
	
	/// <summary>
	/// levels comes from the button, e.g. passing 3 sets currentlvl to 3 and then loads zombie1;
	/// the ad call runs before the load.
	/// </summary>
	public void levelpannel(int levels){
		
		currentlvl = levels;
		print(currentlvl);
		AdsManager.Instance.ShowInterstitial();	
		
		if( PlayerPrefs.GetInt ("removeads") == 0)
		{
		}
		
		Application.LoadLevel("zombie1");

	}
	
	/// <summary>
	/// Same flow as levelpannel but loads zombie2; levelpannel3 to levelpannel5 load zombie3 to
	/// zombie5.
	/// </summary>
	public void levelpannel2(int levels){
		
	
		
		currentlvl = levels;
		print(currentlvl);
		AdsManager.Instance.ShowInterstitial();	
		
		if( PlayerPrefs.GetInt ("removeads") == 0)
		{
		}
		
		Application.LoadLevel("zombie2");
	
	}
	
	public void levelpannel3(int levels){
		
		
		
		currentlvl = levels;
		print(currentlvl);
		AdsManager.Instance.ShowInterstitial();	
		
		if( PlayerPrefs.GetInt ("removeads") == 0)
		{
		}
		
		Application.LoadLevel("zombie3");
	
	}
	
	public void levelpannel4(int levels){
		
		
		
		currentlvl = levels;
		print(currentlvl);
		AdsManager.Instance.ShowInterstitial();	
		
		if( PlayerPrefs.GetInt ("removeads") == 0)
		{
		}
		
		Application.LoadLevel("zombie4");
	
	}
	
	public void levelpannel5(int levels){
		
	
		currentlvl = levels;
		print(currentlvl);
		AdsManager.Instance.ShowInterstitial();	
		
		if( PlayerPrefs.GetInt ("removeads") == 0)
		{
		}
		
		Application.LoadLevel("zombie5");
	
	}	
	
	/// <summary>
	/// Unlike the others it skips print and also saves the level under the PlayerPrefs key
	/// "urgent", overwriting any earlier value, before loading zombie6.
	/// </summary>
	public void levelpannel6(int levels){
		

		
		currentlvl = levels;
		
		AdsManager.Instance.ShowInterstitial();
	
	
		
		if (!PlayerPrefs.HasKey("urgent"))
		{
			PlayerPrefs.SetInt("urgent", currentlvl);
		}
		else
		{
			PlayerPrefs.SetInt("urgent", currentlvl);
		}
		
		
		Application.LoadLevel("zombie6");
	
	}
}
