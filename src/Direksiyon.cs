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
        // The rect is in GUI coordinates with a top-left origin. On 1280x720 at size 256 it starts
        // at x 499, y 389.
        this.direksiyonKonum = new Rect ( Screen.width - this.direksiyonEbat - 525, Screen.height - this.direksiyonEbat - 75, this.direksiyonEbat, this.direksiyonEbat );
        // The centre is in screen coordinates with a bottom-left origin, to match
        // Input.mousePosition. The same example gives y 720 - 389 - 128 = 203.
        this.direksiyonMerkez = new Vector2 ( this.direksiyonKonum.x + (float) this.direksiyonKonum.width * 0.5000000f, Screen.height - (float) this.direksiyonKonum.y - (float) this.direksiyonKonum.height * 0.5000000f );
        this.direksiyonEgim = 0;
    }
    public virtual   float  EgimiAl (){
        return this.direksiyonEgim;
    }
    public virtual   void  Update (){
        print ( this.direksiyonEgim );
        if (this.direksiyonTutuluyor) {
            Vector2 mousePos = new Vector2();
            mousePos = (Vector2) Input.mousePosition;
            // Vector2.Angle is unsigned (0..180), so the pointer's side of the centre picks the
            // sign on the next line.
            float angle = Vector2.Angle ( Vector2.up, mousePos - this.direksiyonMerkez );
            // Within 20 px of the centre the angle swings wildly with tiny moves, so those frames
            // add nothing.
            if (!((float) Vector2.Distance ( mousePos, (Vector2) this.direksiyonMerkez ) <= 20)) if (!((float) mousePos.x <= (float) this.direksiyonMerkez.x)) this.direksiyonEgim -= (float) angle - (float) this.direksiyonEskiEgim; else this.direksiyonEgim += (float) angle - (float) this.direksiyonEskiEgim;
            if (!((float) this.direksiyonEgim <= (float) this.maksimumDonusAcisi)) this.direksiyonEgim = this.maksimumDonusAcisi; else if (!((float) this.direksiyonEgim >= (float) -this.maksimumDonusAcisi)) this.direksiyonEgim = -this.maksimumDonusAcisi;
            // Storing this frame's angle means only the change since the last frame is applied.
            this.direksiyonEskiEgim = angle;
            if (Input.GetMouseButtonUp ( 0 )) this.direksiyonTutuluyor = false;
        } else {
            // The mouse y is flipped into GUI coordinates before testing the rect.
            if (Input.GetMouseButtonDown ( 0 )) if (this.direksiyonKonum.Contains ( new Vector2 ( Input.mousePosition.x, Screen.height - Input.mousePosition.y ) )) {
                this.direksiyonTutuluyor = true;
                this.direksiyonEskiEgim = Vector2.Angle ( Vector2.up, (Vector2) (Input.mousePosition - (Vector3) this.direksiyonMerkez) );
            }
            float step;
            // When released, the wheel returns to 0 at direksiyonDuzelmeHizi degrees per second.
            // 200 × 0.02 s = 4 degrees per frame. A step larger than the remaining angle snaps to
            // 0.
            if (!Mathf.Approximately ( 0, (float) this.direksiyonEgim )) {
                step = (float) this.direksiyonDuzelmeHizi * Time.deltaTime;
                if (!(Mathf.Abs ( step ) <= Mathf.Abs ( (float) this.direksiyonEgim ))) this.direksiyonEgim = 0; else if (!((float) this.direksiyonEgim <= 0)) this.direksiyonEgim -= (float) step; else this.direksiyonEgim += (float) step;
            }
        }
    }
    public virtual   void  OnGUI (){
        Matrix4x4 oldMatrix = GUI.matrix;
        // The rotation only affects drawing. The matrix is restored so later GUI calls are not
        // rotated.
        GUIUtility.RotateAroundPivot ( -(float) this.direksiyonEgim, (Vector2) this.direksiyonKonum.center + (Vector2) this.deltaPivot );
        GUI.DrawTexture ( this.direksiyonKonum, (Texture) this.direksiyonTexture );
        GUI.matrix = oldMatrix;
    }
}
