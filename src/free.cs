/*
 * Loads the scene named free when a finger lifts off the button found in Awake.
 */
using System;
using UnityEngine;

[Serializable]
public class free : MonoBehaviour
{
	public GUITexture dn;

	public virtual void Start()
	{
	}

	public virtual void Awake()
	{
		dn = GameObject.Find("free").guiTexture;
	}

	public virtual void Update()
	{
		var i = 0;
		var touches = Input.touches;
		var count = touches.Length;
		while (i < count)
		{
			// Ended fires on release, so the load waits until the finger lifts.
			if (touches[i].phase == TouchPhase.Ended)
			{
				if (dn.HitTest(touches[i].position))
				{
					Application.LoadLevel("free");
				}
			}

			i++;
		}
	}
}
