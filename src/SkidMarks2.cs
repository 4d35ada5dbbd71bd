/*
 * Each frame, keeps this object at the wheel's contact point and shows the skid-mark object while
 * the wheel slips sideways. Update first positions the object, then reads the ground hit and
 * toggles the marks.
 */
using UnityEngine;

public class SkidMarks2 : MonoBehaviour {

	public WheelCollider CorrespondingCollider;
	public GameObject skidMarkPrefab;


	// Use this for initialization
	public virtual void  Start (){
skidMarkPrefab.gameObject.active =false;
	}
	
	
	// Update is called once per frame
	public virtual void  Update (){
		RaycastHit hit = new RaycastHit();
		
		Vector3 p1 = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);
		// The ray goes down from the wheel centre for suspension travel plus radius; with radius
		// 0.4 and suspension 0.2 it reaches 0.6.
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
		// Above 0.8 shows the marks and 0.75 or below hides them; at 0.78 neither branch runs and
		// the last state stays.
		if (Mathf.Abs(GroundHit.sidewaysSlip) > 0.8f) {
		skidMarkPrefab.gameObject.active =true;
		}
		else if (Mathf.Abs(GroundHit.sidewaysSlip) <= 0.75f) {
		skidMarkPrefab.gameObject.active =false;
		}
	}
	public virtual void  Main (){
	}
}
