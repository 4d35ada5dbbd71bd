/*
 * Mouse-driven on-screen steering wheel. Update turns drags into an angle clamped to
 * ±maksimumDonusAcisi and eases it back to zero after release. OnGUI draws the texture rotated by
 * that angle, and EgimiAl returns it unscaled in degrees.
 */
using UnityEngine;
using System;
[Serializable]
public class Direksiyon : MonoBehaviour {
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
    public Direksiyon () {
        this.maksimumDonusAcisi = 500;
        this.direksiyonEbat = 256;
        this.deltaPivot = Vector2.zero;
        this.direksiyonDuzelmeHizi = 200; 
    }
    public virtual   void  Start (){
        this.direksiyonTutuluyor = false;
        this.direksiyonKonum = new Rect ( Screen.width - this.direksiyonEbat - 525, Screen.height - this.direksiyonEbat - 75, this.direksiyonEbat, this.direksiyonEbat );
        // The center is kept in screen coordinates, with y pointing up, to match
        // Input.mousePosition; the rect stays in GUI coordinates, with y pointing down.
        this.direksiyonMerkez = new Vector2 ( this.direksiyonKonum.x + this.direksiyonKonum.width * 0.5f, Screen.height - this.direksiyonKonum.y - this.direksiyonKonum.height * 0.5f );
        this.direksiyonEgim = 0;
    }
    public virtual   float  EgimiAl (){
        return this.direksiyonEgim;
    }
    public virtual   void  Update (){
        print ( this.direksiyonEgim );
        if (this.direksiyonTutuluyor) {
            Vector2 mousePos = Input.mousePosition;
            float angle = Vector2.Angle ( Vector2.up, mousePos - this.direksiyonMerkez );
            // Vector2.Angle is unsigned (0 to 180), so the pointer's side of the center sets the
            // sign. A clockwise drag lowers direksiyonEgim on both sides, and movement within 20
            // px of the center is ignored.
            if (!(Vector2.Distance ( mousePos, this.direksiyonMerkez ) <= 20)) if (!(mousePos.x <= this.direksiyonMerkez.x)) this.direksiyonEgim -= angle - this.direksiyonEskiEgim; else this.direksiyonEgim += angle - this.direksiyonEskiEgim;
            if (!(this.direksiyonEgim <= this.maksimumDonusAcisi)) this.direksiyonEgim = this.maksimumDonusAcisi; else if (!(this.direksiyonEgim >= -this.maksimumDonusAcisi)) this.direksiyonEgim = -this.maksimumDonusAcisi;
            this.direksiyonEskiEgim = angle;
            if (Input.GetMouseButtonUp ( 0 )) this.direksiyonTutuluyor = false;
        } else {
            // The press test flips mouse y into GUI coordinates before checking the rect.
            if (Input.GetMouseButtonDown ( 0 )) if (this.direksiyonKonum.Contains ( new Vector2 ( Input.mousePosition.x, Screen.height - Input.mousePosition.y ) )) {
                this.direksiyonTutuluyor = true;
                this.direksiyonEskiEgim = Vector2.Angle ( Vector2.up, Input.mousePosition - (Vector3) this.direksiyonMerkez );
            }
            float step;
            if (!Mathf.Approximately ( 0, this.direksiyonEgim )) {
                // The angle returns at direksiyonDuzelmeHizi degrees per second: 200 × 0.02 s = 4
                // per frame, and an angle of 3 snaps straight to 0.
                step = this.direksiyonDuzelmeHizi * Time.deltaTime;
                if (!(Mathf.Abs ( step ) <= Mathf.Abs ( this.direksiyonEgim ))) this.direksiyonEgim = 0; else if (!(this.direksiyonEgim <= 0)) this.direksiyonEgim -= step; else this.direksiyonEgim += step;
            }
        }
    }
    public virtual   void  OnGUI (){
        Matrix4x4 oldMatrix = GUI.matrix;
        // The GUI matrix is rotated by the negated angle and restored after drawing, so GUI drawn
        // later is not rotated.
        GUIUtility.RotateAroundPivot ( -this.direksiyonEgim, this.direksiyonKonum.center + this.deltaPivot );
        GUI.DrawTexture ( this.direksiyonKonum, this.direksiyonTexture );
        GUI.matrix = oldMatrix;
    }
}
