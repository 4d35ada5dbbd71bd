/*
 * Loads the scene named mainmenu as soon as any finger rests without moving on the menu
 * GUITexture; touches that move or only begin do not trigger it.
 */
using UnityEngine;
using System;
[Serializable]
public class NewBehaviourScript : MonoBehaviour {
    public GUITexture menu;
    public NewBehaviourScript () {
    }
    public virtual   void  Start (){
    }
    public virtual   void  Update (){
        int i = 0;
        Touch[] touches = Input.touches;
        for (int count = touches.Length; i<count; i++) if (touches[i].phase == TouchPhase.Stationary && this.menu.HitTest ( touches[i].position )) Application.LoadLevel ( "mainmenu" );
    }
}
