/*
 * Flips this object's texture between ilerivites and gerivites each time a touch begins on it.
 * Start sets ilerivites first.
 */
using UnityEngine;

public class vites : MonoBehaviour {
	
	public Texture2D ilerivites;
	public GUITexture lc;
	public Texture2D gerivites;
	
	// Use this for initialization
	public virtual void  Start (){
		guiTexture.texture = ilerivites;	
		

		
		
		
	}
	public virtual void  Awake (){
		lc = GameObject.Find("vites").guiTexture;
		
	}
	// Update is called once per frame
	public virtual void  Update (){
		foreach (Touch touch in Input.touches) {
        // The hit test uses this object's own texture, not lc.
        if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
		{
			// Any texture other than gerivites, including the starting one, switches to gerivites.
			if(guiTexture.texture == gerivites)
			{
				guiTexture.texture=ilerivites;
			}
			else
			{
				guiTexture.texture=gerivites;
				
			}
		}
		
	}
	}
	public virtual void  Main (){
	}
}
