/*
 * Runs a weapon store that pages through shotgun, AK-47, M4 and sniper panels, buys weapons with
 * the saved "totalpoints", and records ownership and selection in PlayerPrefs. next1 to next3 step
 * forward, back2 to back4 step back, and mainback1 to mainback4 close the store from each page.
 * Each page, when shown, hides its buy button if that weapon's key is already 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class storescreen : MonoBehaviour {

	public GameObject storescreened;
	public GameObject shotgun;
	public GameObject ak47;
	public GameObject m4;
	public GameObject sniper;
	public GameObject buyyshotgun;
	public GameObject buyak477;
	public GameObject buym44;
	public GameObject buysniperr;

	public Text totalScore;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// GetInt returns the stored "totalpoints" when the key exists. Only when the key is absent
		// does the second argument apply, and it then equals this run's "points".
		totalScore.text = ": " + PlayerPrefs.GetInt("totalpoints",PlayerPrefs.GetInt("totalpoints")+PlayerPrefs.GetInt("points")).ToString();
	
	}

	/// <summary>
	/// Opens the store on the shotgun page, the first one, with the other weapon pages hidden.
	/// </summary>
	public void storedd(){
		sniper.SetActive (false);
		m4.SetActive (false);
		ak47.SetActive (false);
		storescreened.SetActive (true);
		shotgun.SetActive (true);
		if(PlayerPrefs.GetInt("shotgun")==1){
			buyyshotgun.SetActive (false);
		}

	}
	/// <summary>
	/// Each next or back handler shows one neighbouring page and hides the current one, so one page
	/// is visible at a time when started from storedd.
	/// </summary>
	public void next1(){
		shotgun.SetActive (false);
		ak47.SetActive (true);
		if (PlayerPrefs.GetInt ("ak47") == 1) {
			buyak477.SetActive (false);
		}
	}
	public void next2(){
		ak47.SetActive (false);
		m4.SetActive (true);
		if (PlayerPrefs.GetInt ("m4") == 1) {
			buym44.SetActive (false);
		}
	}
	public void next3(){
		m4.SetActive (false);
		sniper.SetActive (true);
		if (PlayerPrefs.GetInt ("sniper") == 1) {
			buysniperr.SetActive (false);
		}
	}
	public void back2(){
		shotgun.SetActive (true);
		if(PlayerPrefs.GetInt("shotgun")==1){
			buyyshotgun.SetActive (false);
		}
		ak47.SetActive (false);
	}
	public void back3(){
		ak47.SetActive (true);
		if (PlayerPrefs.GetInt ("ak47") == 1) {
			buyak477.SetActive (false);
		}
		m4.SetActive (false);
	}
	public void back4(){
		m4.SetActive (true);
		if (PlayerPrefs.GetInt ("m4") == 1) {
			buym44.SetActive (false);
		}
		sniper.SetActive (false);
	}
	/// <summary>
	/// Each mainback handler hides its own page and the whole store.
	/// </summary>
	public void mainback1(){
		shotgun.SetActive (false);
		storescreened.SetActive (false);
	}
	public void mainback2(){
		ak47.SetActive (false);
		storescreened.SetActive (false);
	}
	public void mainback3(){
		m4.SetActive (false);
		storescreened.SetActive (false);
	}
	public void mainback4(){
		sniper.SetActive (false);
		storescreened.SetActive (false);
	}
	/// <summary>
	/// Buys only with enough points, e.g. 4000 leaves 500 after the 3500 shotgun; with 3000 nothing
	/// changes and the button stays visible. The other buy handlers work the same way at 2500, 1500
	/// and 500.
	/// </summary>
	public void buyshotgun(){
		if(PlayerPrefs.GetInt ("totalpoints")>=3500){
		buyyshotgun.SetActive (false);
		PlayerPrefs.SetInt ("shotgun", 1);
		PlayerPrefs.SetInt ("totalpoints", PlayerPrefs.GetInt ("totalpoints") - 3500);
		}
	}
	public void buyak47(){
		if(PlayerPrefs.GetInt ("totalpoints")>=2500){
		buyak477.SetActive (false);
		PlayerPrefs.SetInt ("ak47", 1);
		PlayerPrefs.SetInt ("totalpoints", PlayerPrefs.GetInt ("totalpoints") - 2500);
		}
	}
	public void buym4(){
		if(PlayerPrefs.GetInt ("totalpoints")>=1500){
		buym44.SetActive (false);
		PlayerPrefs.SetInt ("m4", 1);
		PlayerPrefs.SetInt ("totalpoints", PlayerPrefs.GetInt ("totalpoints") - 1500);
		}
	}
	public void buysniper(){
		if(PlayerPrefs.GetInt ("totalpoints")>=500){
		buysniperr.SetActive (false);
		PlayerPrefs.SetInt ("sniper", 1);
		PlayerPrefs.SetInt ("totalpoints", PlayerPrefs.GetInt ("totalpoints") - 500);
		}
	}
	/// <summary>
	/// Select handlers only set their GunN key to 1; nothing here clears the others.
	/// </summary>
	public void selectshotgun(){
		PlayerPrefs.SetInt ("Gun2", 1);
	}

	public void selectak47(){
		PlayerPrefs.SetInt ("Gun3", 1);
	}

	public void selectm4(){
		PlayerPrefs.SetInt ("Gun4", 1);
	}

	public void selectsniper(){
		
		PlayerPrefs.SetInt("Gun5", 1);
		
	}
}
