/*
 * Lets a tap on one of five GUITexture buttons make its matching car object the only active one.
 * It then copies that choice into the static flags car1s to car5s, so code with no reference to
 * this component can read it.
 */
using System;
using UnityEngine;

[Serializable]
public class arabamenu : MonoBehaviour
{
	[NonSerialized]
	public static bool car1s;

	[NonSerialized]
	public static bool car2s;

	[NonSerialized]
	public static bool car3s;

	[NonSerialized]
	public static bool car4s;

	[NonSerialized]
	public static bool car5s;

	public GameObject car1;

	public GameObject car2;

	public GameObject car3;

	public GameObject car4;

	public GameObject car5;

	public GUITexture car1gecis;

	public GUITexture car2gecis;

	public GUITexture car3gecis;

	public GUITexture car4gecis;

	public GUITexture car5gecis;

	/// <summary>
	/// car1 starts selected, so the first Update sets car1s.
	/// </summary>
	public virtual void Start()
	{
		car1.gameObject.active = true;
		car2.gameObject.active = false;
		car3.gameObject.active = false;
		car4.gameObject.active = false;
		car5.gameObject.active = false;
		car1gecis.guiTexture.active = true;
		car2gecis.guiTexture.active = true;
		car3gecis.guiTexture.active = true;
		car4gecis.guiTexture.active = true;
		car5gecis.guiTexture.active = true;
	}

	public virtual void Update()
	{
		var i = 0;
		var touches = Input.touches;
		var count = touches.Length;
		while (i < count)
		{
			// Only Began counts, so a held finger selects once; if several buttons are tapped in
			// one frame, the last matching check in this loop wins.
			if (touches[i].phase == TouchPhase.Began)
			{
				if (car1gecis.HitTest(touches[i].position))
				{
					car1.gameObject.active = true;
					car2.gameObject.active = false;
					car3.gameObject.active = false;
					car4.gameObject.active = false;
					car5.gameObject.active = false;
				}
			}

			if (touches[i].phase == TouchPhase.Began)
			{
				if (car2gecis.HitTest(touches[i].position))
				{
					car1.gameObject.active = false;
					car2.gameObject.active = true;
					car3.gameObject.active = false;
					car4.gameObject.active = false;
					car5.gameObject.active = false;
				}
			}

			if (touches[i].phase == TouchPhase.Began)
			{
				if (car3gecis.HitTest(touches[i].position))
				{
					car1.gameObject.active = false;
					car2.gameObject.active = false;
					car3.gameObject.active = true;
					car4.gameObject.active = false;
					car5.gameObject.active = false;
				}
			}

			if (touches[i].phase == TouchPhase.Began)
			{
				if (car4gecis.HitTest(touches[i].position))
				{
					car1.gameObject.active = false;
					car2.gameObject.active = false;
					car3.gameObject.active = false;
					car4.gameObject.active = true;
					car5.gameObject.active = false;
				}
			}

			if (touches[i].phase == TouchPhase.Began)
			{
				if (car5gecis.HitTest(touches[i].position))
				{
					car1.gameObject.active = false;
					car2.gameObject.active = false;
					car3.gameObject.active = false;
					car4.gameObject.active = false;
					car5.gameObject.active = true;
				}
			}

			i++;
		}

		// The flags are rebuilt from the objects' active state every frame. If more than one car
		// is active the highest-numbered one wins, and if none is active the flags keep their old
		// values.
		if (car1.gameObject.active)
		{
			car1s = true;
			car2s = false;
			car3s = false;
			car4s = false;
			car5s = false;
		}

		if (car2.gameObject.active)
		{
			car1s = false;
			car2s = true;
			car3s = false;
			car4s = false;
			car5s = false;
		}

		if (car3.gameObject.active)
		{
			car1s = false;
			car2s = false;
			car3s = true;
			car4s = false;
			car5s = false;
		}

		if (car4.gameObject.active)
		{
			car1s = false;
			car2s = false;
			car3s = false;
			car4s = true;
			car5s = false;
		}

		// car5 is handled by an early return instead of a block, with the same effect.
		if (!car5.gameObject.active)
		{
			return;
		}

		car1s = false;
		car2s = false;
		car3s = false;
		car4s = false;
		car5s = true;
	}
}
