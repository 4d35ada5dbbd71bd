/*
 * Shows one texture on this object while a touch rests on the RATE texture and restores the other
 * when any touch ends.
 */
using UnityEngine;

public class opakrate : MonoBehaviour {
	
	public Texture2D rate;
	public GUITexture RATE;

	
	public Texture2D rateopak;
	
	// Use this for initialization
	public virtual void  Start (){
	guiTexture.texture=rateopak;
	}
	
	/// <summary>
	/// Awake runs before Start and Update, so RATE is found before the first hit test.
	/// </summary>
	public virtual void  Awake (){
		RATE = GameObject.Find("RATE").guiTexture;

	}

	// Update is called once per frame
	public virtual void  Update (){
	foreach (Touch touch in Input.touches)
	{
		if(touch.phase == TouchPhase.Stationary && RATE.HitTest(touch.position)){
	   guiTexture.texture=rate;
		}
		else if(touch.phase == TouchPhase.Ended && RATE != null)
		{
		guiTexture.texture=rateopak;
		}
	}
	}
	public virtual void  Main (){
	}
}
