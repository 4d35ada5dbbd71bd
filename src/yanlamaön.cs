/*
 * Each frame, keeps this object at the wheel's contact point and sets the wheel's sideways
 * friction stiffness from how much it slips sideways. Slip at or above 0.85 gives the lower
 * stiffness.
 */
using UnityEngine;

public class yanlamaön : MonoBehaviour {
public WheelCollider CorrespondingCollider;
	// Use this for initialization
	public virtual void  Start (){
		
		

	}
	
	// Update is called once per frame
	public virtual void  Update (){

	RaycastHit hit = new RaycastHit();
		
		Vector3 p1 = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);
		// The ray length is suspension plus radius. On a hit, the object rests one radius above
		// the ground; otherwise it hangs at full suspension drop.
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
		

      // Exactly 0.85 takes this branch, so slip 0.9 or 0.85 gives 0.04 and 0.6 gives 0.05.
      if (Mathf.Abs(GroundHit.sidewaysSlip) >= 0.85f) {
      
      float sideways = 0.04f;
// The friction curve is read into a local, changed and assigned back, so the collider takes the
// new stiffness.
WheelFrictionCurve sidewaysFriction = CorrespondingCollider.sidewaysFriction;
sidewaysFriction.stiffness = sideways;
CorrespondingCollider.sidewaysFriction = sidewaysFriction;

      }
      else if (Mathf.Abs(GroundHit.sidewaysSlip) <= 0.85f)
      {
      float sideways = 0.05f;
WheelFrictionCurve sidewaysFriction = CorrespondingCollider.sidewaysFriction;
sidewaysFriction.stiffness = sideways;
CorrespondingCollider.sidewaysFriction = sidewaysFriction;
      }
	}


	public virtual void  Main (){
	}
}
