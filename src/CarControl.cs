/*
 * Drives the rear wheels from touch pedals and steers the front wheels from DireksiyonAndroid.
 * Each frame, Update reads Speed from the body and derives EngineRPM from the front wheels and the
 * current gear. ShiftGears then adjusts CurrentGear from that fresh value. Update next sets engine
 * pitch and steering, then walks the touches to set gas, direction, torque and brakes.
 */
using UnityEngine;
using System;
[Serializable]
[AddComponentMenu("Vehicle/CarControl")]
public class CarControl : MonoBehaviour {
    public GUITexture GasButton;
    public GUITexture BrakeButton;
    /// <summary>
    /// Gas state set by touches: 1 forward, -1 reverse, 0 released. It scales the rear motor torque
    /// directly.
    /// </summary>
    public int motorInputTouch;
    public GUITexture vites;
    public GameObject Finished;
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
    public CarControl () {
        this.EngineTorque = 600;
        this.MaxEngineRPM = 3000;
        this.MinEngineRPM = 1000;
        this.SteerAngle = 10;
        this.maxSpeed = 150; 
    }
    public virtual   void  Awake (){
        this.vitesmi = false;
        this.GasButton = GameObject.Find ( "GasPedal" ).guiTexture;
        this.BrakeButton = GameObject.Find ( "BrakePedal" ).guiTexture;
    }
    public virtual   void  Start (){
        this.direksiyonAndroid = (DireksiyonAndroid) GameObject.Find ( "Direksiyon" ).GetComponent ( "DireksiyonAndroid" );
        this.rigidbody.centerOfMass = new Vector3 ( this.COM.localPosition.x * this.transform.localScale.x, this.COM.localPosition.y * this.transform.localScale.y, this.COM.localPosition.z * this.transform.localScale.z );
        this.motorInputTouch = 0;
        this.skidAudio.enabled = false;
    }
    public virtual   void  Update (){
        WheelHit hit;
        int i = 0;
        Touch[] touches = Input.touches;
        // Speed, gears, pitch, steering and the skid sound follow every frame. Gas, torque and brakes
        // run once per touch; with no touches they keep the previous frame's values.
        // m/s to km/h: 10 m/s reads 36.
        this.Speed = this.rigidbody.velocity.magnitude * 3.6f;
        this.rigidbody.drag = this.rigidbody.velocity.magnitude / 100;
        // Average front-wheel rpm times the gear ratio: 500 rpm in a gear of ratio 4 gives 2000.
        this.EngineRPM = (this.Wheel_FL.rpm + this.Wheel_FR.rpm) / 2 * this.GearRatio[this.CurrentGear];
        this.ShiftGears ();
        // 2000 of 3000 rpm gives 0.67 + 0.75, about 1.42; from 3750 rpm up the pitch is capped at
        // 2.
        this.audio.pitch = Mathf.Abs ( this.EngineRPM / this.MaxEngineRPM ) + 0.75f;
        if (!(this.audio.pitch <= 2)) this.audio.pitch = 2;
        this.Wheel_FL.steerAngle = this.SteerAngle * this.direksiyonAndroid.EgimiAl ();
        this.Wheel_FR.steerAngle = this.SteerAngle * this.direksiyonAndroid.EgimiAl ();
        this.Wheel_FR.GetGroundHit ( out hit );
        if (!(Mathf.Abs ( hit.sidewaysSlip ) <= 1.5f)) this.skidAudio.enabled = true; else this.skidAudio.enabled = false;
        for (int count = touches.Length; i<count; i++) {
            // A finger held still on the gas sets ±1 depending on vitesmi. A finger lifted
            // anywhere, on or off the pedal, releases the gas.
            if (touches[i].phase == TouchPhase.Stationary && this.GasButton.HitTest ( touches[i].position )) if (this.vitesmi) this.motorInputTouch = 1; else this.motorInputTouch = -1; else if (touches[i].phase == TouchPhase.Ended && this.GasButton != null) this.motorInputTouch = 0;
            // vites toggles only on a touch's first frame, so holding it does not flip direction
            // every frame.
            if (touches[i].phase == TouchPhase.Began && this.vites.HitTest ( touches[i].position )) if (this.vitesmi) this.vitesmi = false; else this.vitesmi = true;
            this.motorInput = this.motorInputTouch;
            if (!(this.Speed <= this.maxSpeed)) {
                this.Wheel_RL.motorTorque = 0;
                this.Wheel_RR.motorTorque = 0;
            } else {
                this.Wheel_RL.motorTorque = this.EngineTorque / this.GearRatio[this.CurrentGear] * this.motorInputTouch;
                this.Wheel_RR.motorTorque = this.EngineTorque / this.GearRatio[this.CurrentGear] * this.motorInputTouch;
            }
            // Front brakes hold 90 whenever the gas is not forward, including in reverse; forward
            // gas clears them.
            if (!(this.motorInput > 0)) {
                this.Wheel_FL.brakeTorque = 90;
                this.Wheel_FR.brakeTorque = 90;
            } else if (!(this.motorInput < 0)) {
                this.Wheel_FL.brakeTorque = 0;
                this.Wheel_FR.brakeTorque = 0;
            }
            // Holding the brake pedal sets 850 on the rear wheels; any lifted finger releases
            // them.
            if (touches[i].phase == TouchPhase.Stationary && this.BrakeButton.HitTest ( touches[i].position )) {
                this.Wheel_RL.brakeTorque = 850;
                this.Wheel_RR.brakeTorque = 850;
            } else if (touches[i].phase == TouchPhase.Ended && this.BrakeButton != null) {
                this.Wheel_RL.brakeTorque = 0;
                this.Wheel_RR.brakeTorque = 0;
            }
        }
        // Finished is shown whenever the car is at or below 1 km/h, including before it first
        // moves.
        if (!(this.Speed > 1)) this.Finished.gameObject.active = true; else this.Finished.gameObject.active = false;
    }
    public virtual   void  ShiftGears (){
        int gear;
        if (!(this.EngineRPM < this.MaxEngineRPM)) {
            gear = this.CurrentGear;
            // Upshift takes the lowest gear that keeps rear-left rpm × ratio below MaxEngineRPM.
            // With rpm 800, ratios 4, 3, 2 and a limit of 3000, the products are 3200 then 2400,
            // so index 1 is chosen. If no gear fits, the gear stays.
            for (int i = 0; i < this.GearRatio.Length; i++) if (!(this.Wheel_RL.rpm * this.GearRatio[i] >= this.MaxEngineRPM)) {
                gear = i;
                break;
            }
            this.CurrentGear = gear;
        }
        if (!(this.EngineRPM > this.MinEngineRPM)) {
            gear = this.CurrentGear;
            // Downshift scans from the top index for the first product above MinEngineRPM: rpm 300
            // gives 600, 900, then 1200, so index 0 is chosen.
            for (int j = this.GearRatio.Length - 1; j >= 0; j--) if (!(this.Wheel_RL.rpm * this.GearRatio[j] <= this.MinEngineRPM)) {
                gear = j;
                break;
            }
            this.CurrentGear = gear;
        }
    }
}
