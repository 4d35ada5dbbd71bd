/*
 * Touch-driven steering wheel that follows one finger. A Began touch inside the square bottom-left
 * rect grabs the wheel and records parmakId. While held, Update tracks that finger's angle around
 * the center, clamps the total to ±maksimumDonusAcisi, and releases on Ended or Canceled;
 * otherwise the angle eases back to zero. EgimiAl hands callers a normalized value, and OnGUI
 * draws the texture rotated.
 */
using UnityEngine;
using System;
[Serializable]
public class DireksiyonAndroid : MonoBehaviour {
    public float maksimumDonusAcisi;
    public float direksiyonEbat;
    public Vector2 deltaPivot;
    public float direksiyonDuzelmeHizi;
    public Texture2D direksiyonTexture;
    float direksiyonEgim;
    bool direksiyonTutuluyor;
    Rect direksiyonKonum;
    Vector2 direksiyonMerkez;
    float direksiyonEskiEgim;
    int parmakId;
    public DireksiyonAndroid () {
        this.maksimumDonusAcisi = 500;
        this.deltaPivot = Vector2.zero;
        this.direksiyonDuzelmeHizi = 200;
        this.parmakId = -1; 
    }
    public virtual   void  Start (){
        // Wheel size follows screen height: 1080 px gives 432, anchored 10 px from the left at the
        // bottom edge.
        this.direksiyonEbat = Screen.height / 2.5f;
        this.direksiyonTutuluyor = false;
        this.direksiyonKonum = new Rect ( 10, Screen.height - this.direksiyonEbat, this.direksiyonEbat, this.direksiyonEbat );
        this.direksiyonMerkez = new Vector2 ( this.direksiyonKonum.x + this.direksiyonKonum.width * 0.5f, Screen.height - this.direksiyonKonum.y - this.direksiyonKonum.height * 0.5f );
        this.direksiyonEgim = 0;
    }
    public virtual   float  EgimiAl (){
        // Normalized and sign-flipped: with the default 500, an angle of -250 returns 0.5, which
        // CarControl's SteerAngle of 10 turns into 5 degrees.
        return -this.direksiyonEgim / this.maksimumDonusAcisi;
    }
    public virtual   void  Update (){
        print ( this.direksiyonEgim );
        Vector2 touchPos;
        float angle;
        float step;
        if (this.direksiyonTutuluyor) {
            touchPos = new Vector2();
            int i = 0;
            Touch[] touches = Input.touches;
            for (int count = touches.Length; i<count; i++) if (touches[i].fingerId == this.parmakId) {
                // If no touch carries parmakId this frame, touchPos stays the zero vector for the
                // angle below.
                touchPos = touches[i].position;
                // A lifting finger still contributes its last position before the wheel is
                // released.
                if (touches[i].phase == TouchPhase.Ended || touches[i].phase == TouchPhase.Canceled) this.direksiyonTutuluyor = false;
            }
            angle = Vector2.Angle ( Vector2.up, touchPos - this.direksiyonMerkez );
            // Within 20 px of the center, the angle change is ignored; clockwise drags lower
            // direksiyonEgim on either side.
            if (!(Vector2.Distance ( touchPos, this.direksiyonMerkez ) <= 20)) if (!(touchPos.x <= this.direksiyonMerkez.x)) this.direksiyonEgim -= angle - this.direksiyonEskiEgim; else this.direksiyonEgim += angle - this.direksiyonEskiEgim;
            if (!(this.direksiyonEgim <= this.maksimumDonusAcisi)) this.direksiyonEgim = this.maksimumDonusAcisi; else if (!(this.direksiyonEgim >= -this.maksimumDonusAcisi)) this.direksiyonEgim = -this.maksimumDonusAcisi;
            this.direksiyonEskiEgim = angle;
        } else {
            int j = 0;
            Touch[] newTouches = Input.touches;
            // If several new touches land inside the rect, the last one in the array becomes the
            // steering finger.
            for (int newCount = newTouches.Length; j<newCount; j++) if (newTouches[j].phase == TouchPhase.Began) if (this.direksiyonKonum.Contains ( new Vector2 ( newTouches[j].position.x, Screen.height - newTouches[j].position.y ) )) {
                this.direksiyonTutuluyor = true;
                this.direksiyonEskiEgim = Vector2.Angle ( Vector2.up, newTouches[j].position - this.direksiyonMerkez );
                this.parmakId = newTouches[j].fingerId;
            }
            if (!Mathf.Approximately ( 0, this.direksiyonEgim )) {
                // Eases back at direksiyonDuzelmeHizi degrees per second, snapping to zero once a
                // step would overshoot.
                step = this.direksiyonDuzelmeHizi * Time.deltaTime;
                if (!(Mathf.Abs ( step ) <= Mathf.Abs ( this.direksiyonEgim ))) this.direksiyonEgim = 0; else if (!(this.direksiyonEgim <= 0)) this.direksiyonEgim -= step; else this.direksiyonEgim += step;
            }
        }
    }
    public virtual   void  OnGUI (){
        Matrix4x4 oldMatrix = GUI.matrix;
        GUIUtility.RotateAroundPivot ( -this.direksiyonEgim, this.direksiyonKonum.center + this.deltaPivot );
        GUI.DrawTexture ( this.direksiyonKonum, this.direksiyonTexture );
        GUI.matrix = oldMatrix;
    }
}
