/*
 * Each physics step, compares the suspension travel of two wheels and pushes the body up on one
 * side and down on the other, by the difference times AntiRoll, to resist roll.
 */
using UnityEngine;
using System;
[Serializable]
[AddComponentMenu("Vehicle/AntiRollBar")]
public class AntiRollBar : MonoBehaviour {
    public WheelCollider WheelL;
    public WheelCollider WheelR;
    public float AntiRoll;
    public AntiRollBar () {
        this.AntiRoll = 5000;
    }
    public virtual   void  FixedUpdate (){
        WheelHit hit;
        float travelL = 1;
        float travelR = 1;
        bool groundedL = this.WheelL.GetGroundHit ( out hit );
        // Travel runs from 0 at full compression to 1 at full extension; a wheel off the ground
        // counts as 1 and gets no force.
        if (groundedL) travelL = (- this.WheelL.transform.InverseTransformPoint ( hit.point ).y - this.WheelL.radius) / this.WheelL.suspensionDistance;
        bool groundedR = this.WheelR.GetGroundHit ( out hit );
        if (groundedR) travelR = (- this.WheelR.transform.InverseTransformPoint ( hit.point ).y - this.WheelR.radius) / this.WheelR.suspensionDistance;
        // Travel 0.2 left and 0.6 right with AntiRoll 5000 gives -2000, so the left side is pushed
        // up by 2000 and the right side down by 2000.
        float antiRollForce = (travelL - travelR) * this.AntiRoll;
        if (groundedL) this.rigidbody.AddForceAtPosition ( this.WheelL.transform.up * -antiRollForce, this.WheelL.transform.position );
        if (groundedR) this.rigidbody.AddForceAtPosition ( this.WheelR.transform.up * antiRollForce, this.WheelR.transform.position );
    }
}
