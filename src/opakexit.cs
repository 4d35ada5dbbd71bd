/*
 * Shows one texture on this object while a touch rests on the EXIT texture and restores the other
 * when any touch ends.
 */
using UnityEngine;

public class opakexit : MonoBehaviour {
	
	public Texture2D exit;
	public GUITexture EXIT;

	
	public Texture2D exitopak;
	
	// Use this for initialization
	public virtual void  Start (){
	guiTexture.texture=exitopak;
	}
	
	/// <summary>
	/// Awake runs before Start and Update, so EXIT is found before the first hit test.
	/// </summary>
	public virtual void  Awake (){
		EXIT = GameObject.Find("EXIT").guiTexture;

	}

	// Update is called once per frame
	public virtual void  Update (){
	foreach (Touch touch in Input.touches)
	{
		if(touch.phase == TouchPhase.Stationary && EXIT.HitTest(touch.position)){
	   guiTexture.texture=exit;
		}
		else if(touch.phase == TouchPhase.Ended && EXIT != null)
		{
		guiTexture.texture=exitopak;
		}
	}
	}
	public virtual void  Main (){
	}
}
