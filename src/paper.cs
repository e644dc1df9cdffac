/*
 * On any trigger entry, adds one to the shared "paper" count, hides paperr and sets "hide" to 1.
 */
using UnityEngine;

public class paper : MonoBehaviour {
	public GameObject paperr;
	void OnTriggerEnter(Collider other) {

		PlayerPrefs.SetInt ("paper", PlayerPrefs.GetInt ("paper") + 1);
		paperr.SetActive (false);
		PlayerPrefs.SetInt ("hide", 1);
}
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
