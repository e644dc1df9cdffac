using UnityEngine;

public class testsplash : MonoBehaviour {

	// Use this for initialization
	void Start () {
	Time.timeScale = 1;
		// The main menu loads after 5 seconds; timeScale is reset first because Invoke runs on
		// scaled time.
		Invoke("levelload",5);
		
	}
	public void levelload(){
		Application.LoadLevel("MainMenu");
		
	}
	
	
	// Update is called once per frame
	void Update () {
	
	}
}
