using UnityEngine;

/// <summary>
/// Same lookup as Home, but goes back to the main menu.
/// </summary>
public class home2 : MonoBehaviour {
	
	public GUITexture home;
	// Use this for initialization
	public virtual void  Start (){
	}
	public virtual void  Awake (){
	
		// Requires a scene object named "home" that carries a GUITexture.
		home = GameObject.Find("home").guiTexture;
		
	}
	// Update is called once per frame
	public virtual void  Update (){
		foreach (Touch touch in Input.touches)
	{
		// A still touch is required, so sliding over the button does nothing.
		if(touch.phase == TouchPhase.Stationary && home.HitTest(touch.position)){
	   Application.LoadLevel("mainmenu");
		}}
	}
		public virtual void  Main (){
	}
}
