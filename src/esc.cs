using UnityEngine;

/// <summary>
/// Escape, the Android back key, returns to the main menu.
/// </summary>
public class esc : MonoBehaviour {
	
	// Use this for initialization
	public virtual void  Start (){
	

	}
	
	// Update is called once per frame
	public virtual void  Update (){
	   // GetKeyDown fires once per press, not on every frame the key is held.
	   if (Input.GetKeyDown(KeyCode.Escape))
            Application.LoadLevel("mainmenu");
	}
	public virtual void  Main (){
	}
}
