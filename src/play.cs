using UnityEngine;

/// <summary>
/// A held touch on "PLAY" loads the level menu.
/// </summary>
public class play : MonoBehaviour {
	
	public GUITexture PLAY;
	
	// Use this for initialization
	public virtual void  Start (){
	
	}
	
	public virtual void  Awake (){
		// Requires a scene object named "PLAY" that carries a GUITexture.
		PLAY = GameObject.Find("PLAY").guiTexture;

	}

	// Update is called once per frame
	public virtual void  Update (){
	foreach (Touch touch in Input.touches)
	{
		// A still touch is required, so sliding over the button does nothing.
		if(touch.phase == TouchPhase.Stationary && PLAY.HitTest(touch.position)){
	   Application.LoadLevel("levelmenu");
		}}
	}
	public virtual void  Main (){
	}
}
