/*
 * Sets a static flag from two GUI buttons; staticdirekson reads it each frame to show or hide its
 * object.
 */
using UnityEngine;

public class direkiyonac : MonoBehaviour {
public static bool  direksiyon ;

public GUITexture direksiyonon;
public GUITexture direksiyonoff;
	
	// Use this for initialization
	public virtual void  Start (){

	}
	
	// Update is called once per frame
	public virtual void  Update (){
		foreach (Touch t in Input.touches) {
			// Only touches that have just begun count. If both buttons are hit, the off check runs
			// last and wins.
			if(t.phase == TouchPhase.Began) {
				if (direksiyonon.HitTest(t.position)) {
		
										direksiyon = true; 
							}
				if (direksiyonoff.HitTest(t.position)) {
		
										direksiyon = false; 
							}
			}
	}}
	public virtual void  Main (){
	}
}
