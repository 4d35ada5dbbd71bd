/*
 * Cycles three camera objects, from arka to on to top and back to arka, one step per tap on the
 * kamera button.
 */
using System;
using UnityEngine;

[Serializable]
public class kameracontrol : MonoBehaviour
{
	public GameObject on;

	public GameObject arka;

	public GUITexture kamera;

	public GameObject top;

	public virtual void Awake()
	{
		kamera = GameObject.Find("kamera").guiTexture;
	}

	public virtual void Start()
	{
		on.gameObject.active = false;
		arka.gameObject.active = true;
		top.gameObject.active = false;
	}

	public virtual void Update()
	{
		var i = 0;
		var touches = Input.touches;
		var count = touches.Length;
		while (i < count)
		{
			if (touches[i].phase == TouchPhase.Began && kamera.HitTest(touches[i].position))
			{
				// The else-if chain moves exactly one step per tap; if none of the three is
				// active, taps do nothing.
				if (arka.gameObject.active)
				{
					arka.gameObject.active = false;
					on.gameObject.active = true;
					top.gameObject.active = false;
				}
				else if (on.gameObject.active)
				{
					on.gameObject.active = false;
					arka.gameObject.active = false;
					top.gameObject.active = true;
				}
				else if (top.gameObject.active)
				{
					on.gameObject.active = false;
					arka.gameObject.active = true;
					top.gameObject.active = false;
				}
			}

			i++;
		}
	}
}
