/*
 * Turns two brake-light renderers on while a touch rests on the BrakePedal GUI texture and off
 * when any touch ends. Awake finds the button, Start hides both lights, and Update checks every
 * touch each frame.
 */
using UnityEngine;

public class Brakelight : MonoBehaviour {
	public GameObject Lbrakelight;
	public GameObject RBrakelight;
	public GUITexture BrakeButton;
	// Use this for initialization
	public virtual void  Awake (){
		BrakeButton = GameObject.Find("BrakePedal").guiTexture;

	}
	public virtual void  Start (){
	Lbrakelight.renderer.enabled =false;
	RBrakelight.renderer.enabled =false;
		

	}
	
	// Update is called once per frame
	public virtual void  Update (){
		foreach (Touch touch in Input.touches)
	{
		// A moving touch matches neither branch, so the lights keep their last state.
		if(touch.phase == TouchPhase.Stationary && BrakeButton.HitTest(touch.position)){
	   Lbrakelight.renderer.enabled =true;
	   RBrakelight.renderer.enabled =true;
		}
		else if(touch.phase == TouchPhase.Ended && BrakeButton != null)
		{
		Lbrakelight.renderer.enabled =false;
		RBrakelight.renderer.enabled =false;

		}
	}}
	

	public virtual void  Main (){
	}
}
