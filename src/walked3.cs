/*
 * Walks a character back and forth on a short x segment with its "walk" animation and snaps its
 * yaw when z reaches 253 or 227; waked stops the walk.
 */
using UnityEngine;

public class walked3 : MonoBehaviour {
private Vector3 pos1 = new Vector3(127, 93, -20);
private Vector3 pos2 = new Vector3(-560, 93, -20);
public Animation anim;

public float speed = 0.05f;
public bool walking = true;
private bool rotate;
private bool rotated;
public void waked(){
	walking = false;
	rotate = false;
}
// Use this for initialization
void Start () {
		 anim = GetComponent<Animation>();
		
	}
public void trans(){         
		transform.localEulerAngles = new Vector3(0, 100, 0);
		Invoke ("ResetRot", .3f); 
}
public void trnsd(){
transform.localEulerAngles = new Vector3(0, 277, 0);
		Invoke ("ResetRot", .3f); 
}


/// <summary>
/// Clears both flags 0.3 s after a turn, so a z still past its threshold fires the turn again.
/// </summary>
void ResetRot(){
		rotate = false;
	rotated = false;
	}	
	// Update is called once per frame
	void Update () {
	
		if (walking == true)
		{
		// t runs 0 to 0.025, so x spans 127 down to 109.825; at 0.25 s t is 0.0125 and x is
		// 118.4125.
		transform.position = Vector3.Lerp(pos1, pos2, Mathf.PingPong(Time.time * speed, 0.025f));
		anim.CrossFade("walk");
		}
		if (transform.position.z >=253 && rotate == false){
			trans();
			rotate = true;
		}
		if (transform.position.z <= 227 && rotated == false){
			trnsd();
			rotated = true;
			
		}
		
		
	}
}
