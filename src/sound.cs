/*
 * Toggles the engine audio with a button whose current texture records whether sound is on. Start
 * shows the on texture and starts playback.
 */
using UnityEngine;

public class sound : MonoBehaviour {
	
	public Texture2D soundon;
	public GUITexture SOUND;
	public Texture2D soundoff;
	public AudioSource Engine;
	
	// Use this for initialization
	public virtual void  Start (){
		guiTexture.texture = soundon;
		Engine.Play();		
	}
	public virtual void  Awake (){
		SOUND = GameObject.Find("SOUND").guiTexture;
		
	}
	// Update is called once per frame
	public virtual void  Update (){
	foreach (Touch touch in Input.touches)
	{
		// Only a touch that has just begun toggles, so holding a finger down does not flip the
		// state every frame.
		if(touch.phase == TouchPhase.Began){
		if(SOUND.HitTest(touch.position)){
			// Any texture other than soundoff counts as on, so the tap switches to off and pauses
			// the audio.
			if(guiTexture.texture == soundoff)
			{
				guiTexture.texture=soundon;
				Engine.Play();
				
			}
			else
			{
				guiTexture.texture=soundoff;
				Engine.Pause();
					
			}
		}
		}
		}
	
	
	}
	public virtual void  Main (){
	}
}
