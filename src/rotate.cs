using UnityEngine;

/// <summary>
/// Spins its object for pickup display.
/// </summary>
public class rotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns 90 degrees per second about its own up axis; a full turn takes 4 seconds.
		transform.RotateAround (transform.position, transform.up, Time.deltaTime * 90f);
	
	}
}
