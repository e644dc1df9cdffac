using UnityEngine;

/// <summary>
/// The player: hit points, 80 being full, and the panels that the missions switch on a loss.
/// </summary>
public class FPSPlayer : MonoBehaviour {

	public static FPSPlayer instance;
	public float hitPoints = 80;
	public GameObject losepanel;
	public GameObject gameControls;
	public GameObject gameplay;

	void Awake () {
		instance = this;
	}
}
