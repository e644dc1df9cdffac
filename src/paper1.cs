/*
 * On any trigger entry, adds one to the shared "paper" count, hides paperr and sets "hide2" to 1
 * rather than "hide".
 */
using UnityEngine;

public class paper1 : MonoBehaviour {
	public GameObject paperr;
	void OnTriggerEnter(Collider other) {
		
		PlayerPrefs.SetInt ("paper", PlayerPrefs.GetInt ("paper") + 1);
		paperr.SetActive (false);
		PlayerPrefs.SetInt ("hide2", 1);
	}

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
