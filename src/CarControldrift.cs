/*
 * Drives all four wheels from touch pedals and steers the front pair from DireksiyonAndroid. Each
 * frame, Update reads Speed and derives EngineRPM from the front wheels and the current gear.
 * ShiftGears then adjusts CurrentGear and plays blow on an upshift. Update sets pitch, steering
 * and the skid sound, then applies gas, direction, torque and brakes once per touch; with no
 * touches, those keep their last values.
 */
using UnityEngine;
using System;
[Serializable]
[AddComponentMenu("Vehicle/CarControl")]
public class CarControldrift : MonoBehaviour {
    public GUITexture GasButton;
    public GUITexture BrakeButton;
    /// <summary>
    /// 1 forward, -1 reverse, 0 released. It scales all four motor torques.
    /// </summary>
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
    /// <summary>
    /// Sign of the gas. Awake starts it true, so the first press drives forward, and each tap on
    /// vites flips it.
    /// </summary>
    public bool vitesmi;
    public CarControldrift () {
        this.EngineTorque = 600;
        this.MaxEngineRPM = 3000;
        this.MinEngineRPM = 1000;
        this.SteerAngle = 10;
        this.maxSpeed = 150; 
    }
    public virtual   void  Awake (){
        this.vitesmi = true;
        this.GasButton = GameObject.Find ( "GasPedal" ).guiTexture;
        this.BrakeButton = GameObject.Find ( "BrakePedal" ).guiTexture;
    }
    public virtual   void  Start (){
        this.direksiyonAndroid = (DireksiyonAndroid) GameObject.Find ( "Direksiyon" ).GetComponent ( "DireksiyonAndroid" );
        // COM's local offset is scaled per axis by this object's local scale to set the
        // rigidbody's center of mass.
        this.rigidbody.centerOfMass = new Vector3 ( this.COM.localPosition.x * this.transform.localScale.x, this.COM.localPosition.y * this.transform.localScale.y, this.COM.localPosition.z * this.transform.localScale.z );
        this.motorInputTouch = 0;
        this.skidAudio.enabled = false;
    }
    public virtual   void  Update (){
        WheelHit hit;
        int i = 0;
        Touch[] touches = Input.touches;
        // Converts m/s to km/h. The drag set next grows with speed, with 20 m/s giving 0.2.
        this.Speed = this.rigidbody.velocity.magnitude * 3.6f;
        this.rigidbody.drag = this.rigidbody.velocity.magnitude / 100;
        this.EngineRPM = (this.Wheel_FL.rpm + this.Wheel_FR.rpm) / 2 * this.GearRatio[this.CurrentGear];
        this.ShiftGears ();
        // Pitch starts at 1 and reaches the cap of 2 at MaxEngineRPM: 1500 of 3000 rpm gives 1.5.
        this.audio.pitch = Mathf.Abs ( this.EngineRPM / this.MaxEngineRPM ) + 1;
        if (!(this.audio.pitch <= 2)) this.audio.pitch = 2;
        this.Wheel_FL.steerAngle = this.SteerAngle * this.direksiyonAndroid.EgimiAl ();
        this.Wheel_FR.steerAngle = this.SteerAngle * this.direksiyonAndroid.EgimiAl ();
        this.Wheel_FR.GetGroundHit ( out hit );
        // The skid sound plays once front-right sideways slip passes 3 in either direction.
        if (!(Mathf.Abs ( hit.sidewaysSlip ) <= 3)) this.skidAudio.enabled = true; else this.skidAudio.enabled = false;
        for (int count = touches.Length; i<count; i++) {
            // A finger held still on the gas sets ±1 depending on vitesmi; any finger lifted
            // anywhere releases it.
            if (touches[i].phase == TouchPhase.Stationary && this.GasButton.HitTest ( touches[i].position )) if (this.vitesmi) this.motorInputTouch = 1; else this.motorInputTouch = -1; else if (touches[i].phase == TouchPhase.Ended && this.GasButton != null) this.motorInputTouch = 0;
            if (touches[i].phase == TouchPhase.Began && this.vites.HitTest ( touches[i].position )) if (this.vitesmi) this.vitesmi = false; else this.vitesmi = true;
            this.motorInput = this.motorInputTouch;
            // Every wheel gets the same torque: 600 / ratio 4 = 150 each at full gas. Above
            // maxSpeed, the torque is zero.
            if (!(this.Speed <= this.maxSpeed)) {
                this.Wheel_RL.motorTorque = 0;
                this.Wheel_RR.motorTorque = 0;
                this.Wheel_FL.motorTorque = 0;
                this.Wheel_FR.motorTorque = 0;
            } else {
                this.Wheel_RL.motorTorque = this.EngineTorque / this.GearRatio[this.CurrentGear] * this.motorInputTouch;
                this.Wheel_RR.motorTorque = this.EngineTorque / this.GearRatio[this.CurrentGear] * this.motorInputTouch;
                this.Wheel_FL.motorTorque = this.EngineTorque / this.GearRatio[this.CurrentGear] * this.motorInputTouch;
                this.Wheel_FR.motorTorque = this.EngineTorque / this.GearRatio[this.CurrentGear] * this.motorInputTouch;
            }
            // All four wheels brake at 90 unless the gas is forward; forward gas clears them.
            if (!(this.motorInput > 0)) {
                this.Wheel_FL.brakeTorque = 90;
                this.Wheel_FR.brakeTorque = 90;
                this.Wheel_RL.brakeTorque = 90;
                this.Wheel_RR.brakeTorque = 90;
            } else if (!(this.motorInput < 0)) {
                this.Wheel_FL.brakeTorque = 0;
                this.Wheel_FR.brakeTorque = 0;
                this.Wheel_RL.brakeTorque = 0;
                this.Wheel_RR.brakeTorque = 0;
            }
            // Holding the brake pedal sets 1650 on the rear wheels only; any lifted finger clears
            // all four.
            if (touches[i].phase == TouchPhase.Stationary && this.BrakeButton.HitTest ( touches[i].position )) {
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
        if (!(this.EngineRPM < this.MaxEngineRPM)) {
            gear = this.CurrentGear;
            // Upshift picks the lowest gear that keeps rear-left rpm × ratio below MaxEngineRPM,
            // playing blow when one fits. If none fits, the gear stays and no sound plays.
            for (int i = 0; i < this.GearRatio.Length; i++) if (!(this.Wheel_RL.rpm * this.GearRatio[i] >= this.MaxEngineRPM)) {
                gear = i;
                this.blow.Play ();
                break;
            }
            this.CurrentGear = gear;
        }
        if (!(this.EngineRPM > this.MinEngineRPM)) {
            gear = this.CurrentGear;
            // Downshift scans from the top index for the first gear that lifts rear-left rpm ×
            // ratio above MinEngineRPM, without playing a sound.
            for (int j = this.GearRatio.Length - 1; j >= 0; j--) if (!(this.Wheel_RL.rpm * this.GearRatio[j] <= this.MinEngineRPM)) {
                gear = j;
                break;
            }
            this.CurrentGear = gear;
        }
    }
}
