using UnityEngine;

/// <summary>
/// Shows the loading image and then opens the level menu on a held touch.
/// </summary>
public class menü : MonoBehaviour {

public GUITexture menu;
public GUITexture loading;
// Use this for initialization
	public virtual void  Start (){
		// Hidden at start so it appears only once loading begins.
		loading.enabled = false;

}

	
	// Update is called once per frame
	public virtual void  Update (){
	foreach (Touch touch in Input.touches)
	{
		if(touch.phase == TouchPhase.Stationary && menu.HitTest(touch.position)){
	   // Enabled in the same frame as LoadLevel, so it shows only if that frame is drawn.
	   loading.enabled = true;
	   Application.LoadLevel("levelmenu");
		
	}
	}
	}
			public virtual void  Main (){
	}
}
