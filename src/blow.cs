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
		var i = 0;
		var touches = Input.touches;
		var count = touches.Length;
		while (i < count)
		{
			// Play restarts a playing clip, so it is called only once the clip has stopped.
			if (touches[i].phase == TouchPhase.Stationary)
			{
				if (GasButton.HitTest(touches[i].position) && !dg.isPlaying)
				{
					dg.Play();
				}
			}

			i++;
		}
	}
}
