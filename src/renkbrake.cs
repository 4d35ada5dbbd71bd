/*
 * Swaps this object's texture to BrakePedal while a touch rests on the BrakePedal button and back
 * to BrakePedalopak when any touch ends. It works alongside Brakelight, which finds the same
 * button.
 */
using UnityEngine;

public class renkbrake : MonoBehaviour {

	public Texture2D BrakePedal;
	public GUITexture BrakeButton;
	
	
	public Texture2D BrakePedalopak;
	
	// Use this for initialization
	public virtual void  Start (){
	guiTexture.texture=BrakePedalopak;
	}
	
	/// <summary>
	/// Awake runs before Start and Update, so BrakeButton is set before the first hit test.
	/// </summary>
	public virtual void  Awake (){
		BrakeButton = GameObject.Find("BrakePedal").guiTexture;

	}

	// Update is called once per frame
	public virtual void  Update (){
	foreach (Touch touch in Input.touches)
	{
		if(touch.phase == TouchPhase.Stationary && BrakeButton.HitTest(touch.position)){
	   guiTexture.texture=BrakePedal;
	
		}
		else if(touch.phase == TouchPhase.Ended && BrakeButton != null)
		{
		guiTexture.texture=BrakePedalopak;

		}
	}
	}
	public virtual void  Main (){
	}
}
