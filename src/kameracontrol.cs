using System;
using UnityEngine;

/// <summary>
/// Cycles the three camera objects arka, on and top on each tap of the "kamera" button.
/// </summary>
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
		var flag = true;
		var num = 0;
		var touches = Input.touches;
		var num2 = touches.Length;
		while (num < num2)
		{
			// Began phase means one switch per tap.
			if (touches[num].phase == TouchPhase.Began && kamera.HitTest(touches[num].position))
			{
				// The else-if chain advances exactly one step per tap, since each branch makes the
				// next condition true.
				if (arka.gameObject.active == flag)
				{
					arka.gameObject.active = false;
					on.gameObject.active = true;
					top.gameObject.active = false;
				}
				else if (on.gameObject.active == flag)
				{
					on.gameObject.active = false;
					arka.gameObject.active = false;
					top.gameObject.active = true;
				}
				else if (top.gameObject.active == flag)
				{
					on.gameObject.active = false;
					arka.gameObject.active = true;
					top.gameObject.active = false;
				}
			}

			num++;
		}
	}
}
