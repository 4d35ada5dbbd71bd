using UnityEngine;

/// <summary>
/// Escape, the Android back key, returns to the "giris" scene.
/// </summary>
public class exitmain : MonoBehaviour {

	// Use this for initialization
	public virtual void  Start (){
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	   if (Input.GetKeyDown(KeyCode.Escape))
            Application.LoadLevel("giris");
	}
	public virtual void  Main (){
	}
}
