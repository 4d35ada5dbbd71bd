/*
 * Pulses the text's alpha as giris does and opens a web page when a touch ends over the text.
 */
using UnityEngine;

public class url : MonoBehaviour {

	public GUIText more;

	// Use this for initialization
	public virtual void  Start (){
	
		
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	float alpha = Mathf.Sin (Time.time * 5);
	Color moreColor = more.color;
	moreColor.a = alpha;
	more.color = moreColor;
	foreach (Touch touch in Input.touches) {
    // Checking the Ended phase means the page opens when the finger is lifted over the text.
    if (touch.phase == TouchPhase.Ended && more.HitTest(touch.position))
		{
  Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
		}
	
	}
	
	}
	public virtual void  Main (){
	}
}
