/*
 * Places smoke below this object once. Then each frame it follows the wheel's contact point and
 * shows smoke and skid marks while the wheel slips sideways.
 */
using UnityEngine;

public class duman : MonoBehaviour {
	public WheelCollider CorrespondingCollider;
	public GameObject skidMarkPrefab;
	public GameObject skidSmoke;
	public float smokeDepth = 0.4f;
	// Use this for initialization
	public virtual void  Start (){
	skidMarkPrefab.gameObject.active =false;
	// The smoke is first moved here and then lowered by smokeDepth; at y 1.0 with depth 0.4 it
	// ends at 0.6.
	skidSmoke.transform.position = transform.position;
   float smokeHeight = skidSmoke.transform.position.y - smokeDepth;
   skidSmoke.transform.position = new Vector3(skidSmoke.transform.position.x, smokeHeight, skidSmoke.transform.position.z);
		

	}
	
	// Update is called once per frame
	public virtual void  Update (){
	RaycastHit hit = new RaycastHit();
		
		Vector3 p1 = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);
		// On a hit, the object sits one radius above the ground point; otherwise it hangs a full
		// suspension length below the wheel centre.
		if (Physics.Raycast(p1, -CorrespondingCollider.transform.up, out hit, CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius))
		{
			transform.position = hit.point + (CorrespondingCollider.transform.up * CorrespondingCollider.radius);
		}
		else
		{
			transform.position = p1 - (CorrespondingCollider.transform.up * CorrespondingCollider.suspensionDistance);
		}
		WheelHit GroundHit = new WheelHit();
		CorrespondingCollider.GetGroundHit(out GroundHit);
		// The first test is checked first, so a slip of 0.7 turns both on. They go off only at 0.6
		// or below.
		if (Mathf.Abs(GroundHit.sidewaysSlip) > 0.6f) {
		skidSmoke.gameObject.active =true;
		skidMarkPrefab.gameObject.active =true;
		}
		else if (Mathf.Abs(GroundHit.sidewaysSlip) <= 0.75f) {
		skidSmoke.gameObject.active =false;
		skidMarkPrefab.gameObject.active =false;
		}


}

	public virtual void  Main (){
	}
}
