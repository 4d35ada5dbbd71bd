/*
 * Shows one texture on this object while a touch rests on the PLAY texture and restores the other
 * when any touch ends.
 */
using UnityEngine;

public class opakplay : MonoBehaviour {
	
	public Texture2D play;
	public GUITexture PLAY;

	
	public Texture2D playopak;
	
	// Use this for initialization
	public virtual void  Start (){
	guiTexture.texture=playopak;
	}
	
	/// <summary>
	/// Awake runs before Start and Update, so PLAY is found before the first hit test.
	/// </summary>
	public virtual void  Awake (){
		PLAY = GameObject.Find("PLAY").guiTexture;

	}

	// Update is called once per frame
	public virtual void  Update (){
	foreach (Touch touch in Input.touches)
	{
		if(touch.phase == TouchPhase.Stationary && PLAY.HitTest(touch.position)){
	   guiTexture.texture=play;
		}
		else if(touch.phase == TouchPhase.Ended && PLAY != null)
		{
		guiTexture.texture=playopak;
		}
	}
	}
	public virtual void  Main (){
	}
}
