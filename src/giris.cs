/*
 * Pulses the Play text's alpha over time and loads the mainmenu level while a touch rests on it.
 */
using UnityEngine;

public class giris : MonoBehaviour {

	public GUIText Play;

	// Use this for initialization
	public virtual void  Start (){
	
		
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	// sin(time·5) swings from -1 to 1 about every 1.26 seconds; at 0.314 s it is 1, which gives
	// full opacity.
	float alpha = Mathf.Sin (Time.time * 5);
	Color playColor = Play.color;
	playColor.a = alpha;
	Play.color = playColor;
	foreach (Touch touch in Input.touches) {
        if (touch.phase == TouchPhase.Stationary && Play.HitTest(touch.position))
		{
			Application.LoadLevel("mainmenu");

		}
	
	}
	
	}
	public virtual void  Main (){
	}
}
