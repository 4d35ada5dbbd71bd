/*
 * Pulses a GUIText's transparency every frame and loads the "levelmenu" scene when a touch rests
 * motionless on that text.
 */
using UnityEngine;

[System.Serializable]
public class playmain : MonoBehaviour {


	public GUIText Playmain;

	public virtual void Start () {
	
	}
	
	public virtual void Update () {
		Color textColor = Playmain.color;
		// The sine of time times 5 repeats about every 1.26 seconds (2π/5).
		textColor.a = Mathf.Sin(Time.time * 5);
		Playmain.color = textColor;
		
		for (int index = 0; index < Input.touches.Length; index++) {
			Touch currentTouch = Input.touches[index];
			if (currentTouch.phase == TouchPhase.Stationary && Playmain.HitTest(currentTouch.position))
				Application.LoadLevel("levelmenu");
		}
	}
}
