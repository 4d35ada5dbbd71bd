using UnityEngine;
using System;
[Serializable]
[AddComponentMenu("Vehicle/CarControl")]
public class CarControldrift : MonoBehaviour {
    public GUITexture GasButton;
    public GUITexture BrakeButton;
    public int motorInputTouch;
    public GUITexture vites;
    public AudioSource blow;
    public AudioSource skidAudio;
    public WheelCollider Wheel_FL;
    public WheelCollider Wheel_FR;
    public WheelCollider Wheel_RL;
    public WheelCollider Wheel_RR;
    private float EngineRPM;
    public float[] GearRatio;
    public int CurrentGear;
    public float EngineTorque;
    public float MaxEngineRPM;
    public float MinEngineRPM;
    public float SteerAngle;
    private float motorInput;
    private DireksiyonAndroid direksiyonAndroid;
    public Transform COM;
    public float Speed;
    public float maxSpeed;
    public bool vitesmi;
    public CarControldrift () {
        this.EngineTorque = 600;
        this.MaxEngineRPM = 3000;
        this.MinEngineRPM = 1000;
        this.SteerAngle = 10;
        this.maxSpeed = 150; 
    }
    public virtual   void  Awake (){
        // Starts true, so gas drives forward until vites is tapped.
        this.vitesmi = true;
        this.GasButton = GameObject.Find ( "GasPedal" ).guiTexture;
        this.BrakeButton = GameObject.Find ( "BrakePedal" ).guiTexture;
    }
    public virtual   void  Start (){
        this.direksiyonAndroid = (DireksiyonAndroid) GameObject.Find ( "Direksiyon" ).GetComponent ( "DireksiyonAndroid" );
        ( this.rigidbody ).centerOfMass = new Vector3 ( (float) this.COM.localPosition.x * this.transform.localScale.x, (float) this.COM.localPosition.y * this.transform.localScale.y, (float) this.COM.localPosition.z * this.transform.localScale.z );
        this.motorInputTouch = 0;
        this.skidAudio.enabled = false;
    }
    public virtual   void  Update (){
        WheelHit hit;
        int i = 0;
        Touch[] touches = Input.touches;
        this.Speed = ( this.rigidbody ).velocity.magnitude * 3.6f;
        ( this.rigidbody ).drag = ( this.rigidbody ).velocity.magnitude / 100;
        this.EngineRPM = (this.Wheel_FL.rpm + this.Wheel_FR.rpm) / 2 * (float) this.GearRatio[(int) this.CurrentGear];
        this.ShiftGears ();
        ( this.audio ).pitch = Mathf.Abs ( (float) this.EngineRPM / (float) this.MaxEngineRPM ) + 1;
        if (!((float) ( this.audio ).pitch <= 2)) ( this.audio ).pitch = 2;
        this.Wheel_FL.steerAngle = (float) this.SteerAngle * (float) this.direksiyonAndroid.EgimiAl ();
        this.Wheel_FR.steerAngle = (float) this.SteerAngle * (float) this.direksiyonAndroid.EgimiAl ();
        hit = new WheelHit();
        this.Wheel_FR.GetGroundHit ( out hit );
        // The skid threshold is 3 here, double the 1.5 used in CarControl.
        if (!(Mathf.Abs ( hit.sidewaysSlip ) <= 3)) this.skidAudio.enabled = true; else this.skidAudio.enabled = false;
        for (int count = ((System.Array)(touches)).Length; i<count; i++) {
            // Lifting any finger anywhere sets gas back to zero, since this branch does no hit
            // test.
            if (touches[i].phase == TouchPhase.Stationary && ( this.GasButton ).HitTest ( touches[i].position )) if (this.vitesmi) this.motorInputTouch = 1; else this.motorInputTouch = -1; else if (touches[i].phase == TouchPhase.Ended && this.GasButton != null) this.motorInputTouch = 0;
            if (touches[i].phase == TouchPhase.Began && ( this.vites ).HitTest ( touches[i].position )) if (this.vitesmi) this.vitesmi = false; else this.vitesmi = true;
            this.motorInput = this.motorInputTouch;
            // Above maxSpeed km/h, all four wheels lose drive torque.
            if (!((float) this.Speed <= (float) this.maxSpeed)) {
                this.Wheel_RL.motorTorque = 0;
                this.Wheel_RR.motorTorque = 0;
                this.Wheel_FL.motorTorque = 0;
                this.Wheel_FR.motorTorque = 0;
            } else {
                // The same torque goes to every wheel: 600 / 4 = 150 on each, so the car gets four
                // times the total of CarControl at equal ratio.
                this.Wheel_RL.motorTorque = (float) this.EngineTorque / (float) this.GearRatio[(int) this.CurrentGear] * (float) this.motorInputTouch;
                this.Wheel_RR.motorTorque = (float) this.EngineTorque / (float) this.GearRatio[(int) this.CurrentGear] * (float) this.motorInputTouch;
                this.Wheel_FL.motorTorque = (float) this.EngineTorque / (float) this.GearRatio[(int) this.CurrentGear] * (float) this.motorInputTouch;
                this.Wheel_FR.motorTorque = (float) this.EngineTorque / (float) this.GearRatio[(int) this.CurrentGear] * (float) this.motorInputTouch;
            }
            // All four wheels hold 90 when idle or in reverse, and are released only while gas is
            // forward.
            if (!((float) this.motorInput > 0)) {
                this.Wheel_FL.brakeTorque = 90;
                this.Wheel_FR.brakeTorque = 90;
                this.Wheel_RL.brakeTorque = 90;
                this.Wheel_RR.brakeTorque = 90;
            } else if (!((float) this.motorInput < 0)) {
                this.Wheel_FL.brakeTorque = 0;
                this.Wheel_FR.brakeTorque = 0;
                this.Wheel_RL.brakeTorque = 0;
                this.Wheel_RR.brakeTorque = 0;
            }
            // The brake pedal adds 1650 on the rear only. Releasing clears all four wheels, which
            // the idle 90 can set again on the next pass.
            if (touches[i].phase == TouchPhase.Stationary && ( this.BrakeButton ).HitTest ( touches[i].position )) {
                this.Wheel_RL.brakeTorque = 1650;
                this.Wheel_RR.brakeTorque = 1650;
            } else if (touches[i].phase == TouchPhase.Ended && this.BrakeButton != null) {
                this.Wheel_RL.brakeTorque = 0;
                this.Wheel_RR.brakeTorque = 0;
                this.Wheel_FL.brakeTorque = 0;
                this.Wheel_FR.brakeTorque = 0;
            }
        }
    }
    public virtual   void  ShiftGears (){
        int gear;
        if (!((float) this.EngineRPM < (float) this.MaxEngineRPM)) {
            gear = (int) this.CurrentGear;
            // blow plays whenever a gear is found, even when it equals CurrentGear.
            for (int i = 0; i < this.GearRatio.Length; i++) if (!((float) this.Wheel_RL.rpm * (float) this.GearRatio[i] >= (float) this.MaxEngineRPM)) {
                gear = i;
                this.blow.Play ();
                break;
            }
            this.CurrentGear = gear;
        }
        // The downshift search is the same as CarControl's and plays no sound.
        if (!((float) this.EngineRPM > (float) this.MinEngineRPM)) {
            gear = (int) this.CurrentGear;
            for (int j = this.GearRatio.Length - 1; j >= 0; j--) if (!((float) this.Wheel_RL.rpm * (float) this.GearRatio[j] <= (float) this.MinEngineRPM)) {
                gear = j;
                break;
            }
            this.CurrentGear = gear;
        }
    }
}
