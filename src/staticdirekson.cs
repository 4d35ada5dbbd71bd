using UnityEngine;

/// <summary>
/// Each frame shows or hides the steering wheel object to match direkiyonac.direksiyon.
/// </summary>
public class staticdirekson : MonoBehaviour {
	public GameObject Direksiyon;
	// Use this for initialization
	public virtual void  Start (){
	
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	// Polls every frame, so a change made in another scene takes effect on the first frame here.
	if( direkiyonac.direksiyon == false)
	this.Direksiyon.gameObject.active = false;
	if( direkiyonac.direksiyon == true)
	this.Direksiyon.gameObject.active = true;
	}
	public virtual void  Main (){
	}
}
