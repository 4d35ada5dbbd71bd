using System;
using UnityEngine;

/// <summary>
/// Plays the sound on dg while a finger rests on the gas button.
/// </summary>
[Serializable]
public class blow : MonoBehaviour
{
	public AudioSource dg;

	public GUITexture GasButton;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		var num = 0;
		var touches = Input.touches;
		var num2 = touches.Length;
		while (num < num2)
		{
			// Play restarts a playing clip, so it is called only once the clip has stopped.
			if (touches[num].phase == TouchPhase.Stationary)
			{
				if (GasButton.HitTest(touches[num].position) && !dg.isPlaying)
				{
					dg.Play();
				}
			}

			num++;
		}
	}
}
