using System;
using UnityEngine;

/// <summary>
/// Menu button that loads the scene named "free" when tapped.
/// </summary>
[Serializable]
public class free : MonoBehaviour
{
	public GUITexture dn;

	public virtual void Start()
	{
	}

	public virtual void Awake()
	{
		// Needs an object named "free" with a GUITexture in the scene.
		dn = GameObject.Find("free").guiTexture;
	}

	public virtual void Update()
	{
		var num = 0;
		var touches = Input.touches;
		var num2 = touches.Length;
		while (num < num2)
		{
			// Ended triggers on finger release over the button.
			if (touches[num].phase == TouchPhase.Ended)
			{
				if (dn.HitTest(touches[num].position))
				{
					Application.LoadLevel("free");
				}
			}

			num++;
		}
	}
}
