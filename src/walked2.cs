/*
 * Walks a character back and forth on a short x segment with its "walk" animation and snaps its
 * yaw when z reaches 253 or 227; waked stops the walk.
 */
using UnityEngine;

public class walked2 : MonoBehaviour {
private Vector3 pos1 = new Vector3(94, 93, -14);
private Vector3 pos2 = new Vector3(1000, 93, -14);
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
		transform.localEulerAngles = new Vector3(0, 270, 0);
		Invoke ("ResetRot", .3f); 
}
public void trnsd(){
transform.localEulerAngles = new Vector3(0,102, 0);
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
		// PingPong keeps t from 0 to 0.025, one leg per 0.5 s at speed 0.05, so x spans 94 to
		// 116.65; at 0.25 s t is 0.0125 and x is 105.325.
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
