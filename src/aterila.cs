using UnityEngine;

/// <summary>
/// Paints car1 black while a touch rests on the red button.
/// </summary>
public class aterila : MonoBehaviour {

	public GameObject car1;
	public GUITexture red;
	
	// Use this for initialization
	public virtual void  Start (){
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	foreach (Touch touch in Input.touches) {
        if (touch.phase == TouchPhase.Stationary && red.HitTest(touch.position)){
		// Reading renderer.material gives this renderer its own material, so only car1 changes
		// colour.
		car1.renderer.material.color = Color.black;
		}

		}
	}
		public virtual void  Main (){
	}
	}
