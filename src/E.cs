using UnityEngine;

/// <summary>
/// Quits the application while a touch rests on the Exit text.
/// </summary>
public class E : MonoBehaviour {

	public GUIText Exit;

	// Use this for initialization
	public virtual void  Start (){
		
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	foreach (Touch touch in Input.touches) {
        // Needs a still touch, so a swipe across the text does not quit.
        if (touch.phase == TouchPhase.Stationary && Exit.HitTest(touch.position))
		{
		Application.Quit();
		}
		}

	}
	public virtual void  Main (){
	}
}
