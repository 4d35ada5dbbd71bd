using UnityEngine;

/// <summary>
/// A held touch on the "EXIT" texture quits the application.
/// </summary>
public class exit : MonoBehaviour {

	public GUITexture EXIT;

	// Use this for initialization
	public virtual void  Start (){
		
	}
	public virtual void  Awake (){
	
		// Requires a scene object named "EXIT" that carries a GUITexture.
		EXIT = GameObject.Find("EXIT").guiTexture;
		
	}
	// Update is called once per frame
	public virtual void  Update (){
		foreach (Touch touch in Input.touches)
	{
		// A still touch is required, so sliding over the button does not quit.
		if(touch.phase == TouchPhase.Stationary && EXIT.HitTest(touch.position)){
	   Application.Quit();
		}
		}
	}
		public virtual void  Main (){
	}
	}
