/*
 * Steps through seven car objects with two arrow buttons, keeping one active, and publishes the
 * choice through the static flags car1s to car7s, which staticaraba reads to show the matching
 * car. The counter say holds the selected index from 1 to 7 and wraps at both ends. The
 * right-arrow loop runs before the left-arrow loop, and the flags are rebuilt last from whichever
 * car object is active.
 */
using System;
using UnityEngine;

[Serializable]
public class sayac : MonoBehaviour
{
	public GameObject car1;

	public GameObject car2;

	public GameObject car3;

	public GameObject car4;

	public GameObject car5;

	public GameObject car6;

	public GameObject car7;

	public GUITexture ok;

	public GUITexture solok;

	/// <summary>
	/// say must agree with the car that Start activates, because the arrows change it relative to
	/// its current value.
	/// </summary>
	public int say = 1;

	/// <summary>
	/// These flags are static, so staticaraba reads them by class name without a reference to this
	/// component.
	/// </summary>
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

	[NonSerialized]
	public static bool car6s;

	[NonSerialized]
	public static bool car7s;

	/// <summary>
	/// car1 starts active, matching the starting value of say.
	/// </summary>
	public virtual void Start()
	{
		car1.gameObject.active = true;
		car2.gameObject.active = false;
		car3.gameObject.active = false;
		car4.gameObject.active = false;
		car5.gameObject.active = false;
		car6.gameObject.active = false;
		car7.gameObject.active = false;
	}

	/// <summary>
	/// Each frame applies right-arrow taps, then left-arrow taps, then rebuilds the flags;
	/// depending on script execution order, staticaraba may see this frame's flags or the previous
	/// frame's.
	/// </summary>
	public virtual void Update()
	{
		var i = 0;
		var touches = Input.touches;
		var count = touches.Length;
		while (i < count)
		{
			// Began comes once per tap, so each tap steps one car however long the finger rests.
			if (touches[i].phase == TouchPhase.Began && ok.HitTest(touches[i].position))
			{
				// The right arrow steps forward with wraparound: from 7, say becomes 8 and then
				// resets to 1.
				say++;
				if (say == 8)
				{
					say = 1;
				}

				// Each block shows only the car that matches say and hides the other six.
				if (say == 1)
				{
					car1.gameObject.active = true;
					car2.gameObject.active = false;
					car3.gameObject.active = false;
					car4.gameObject.active = false;
					car5.gameObject.active = false;
					car6.gameObject.active = false;
					car7.gameObject.active = false;
				}

				if (say == 2)
				{
					car1.gameObject.active = false;
					car2.gameObject.active = true;
					car3.gameObject.active = false;
					car4.gameObject.active = false;
					car5.gameObject.active = false;
					car6.gameObject.active = false;
					car7.gameObject.active = false;
				}

				if (say == 3)
				{
					car1.gameObject.active = false;
					car2.gameObject.active = false;
					car3.gameObject.active = true;
					car4.gameObject.active = false;
					car5.gameObject.active = false;
					car6.gameObject.active = false;
					car7.gameObject.active = false;
				}

				if (say == 4)
				{
					car1.gameObject.active = false;
					car2.gameObject.active = false;
					car3.gameObject.active = false;
					car4.gameObject.active = true;
					car5.gameObject.active = false;
					car6.gameObject.active = false;
					car7.gameObject.active = false;
				}

				if (say == 5)
				{
					car1.gameObject.active = false;
					car2.gameObject.active = false;
					car3.gameObject.active = false;
					car4.gameObject.active = false;
					car5.gameObject.active = true;
					car6.gameObject.active = false;
					car7.gameObject.active = false;
				}

				if (say == 6)
				{
					car1.gameObject.active = false;
					car2.gameObject.active = false;
					car3.gameObject.active = false;
					car4.gameObject.active = false;
					car5.gameObject.active = false;
					car6.gameObject.active = true;
					car7.gameObject.active = false;
				}

				if (say == 7)
				{
					car1.gameObject.active = false;
					car2.gameObject.active = false;
					car3.gameObject.active = false;
					car4.gameObject.active = false;
					car5.gameObject.active = false;
					car6.gameObject.active = false;
					car7.gameObject.active = true;
				}
			}

			i++;
		}

		// Input.touches is read again for the left arrow. Because this loop runs second, tapping
		// both arrows in one frame steps forward and then back, leaving the same car shown.
		var j = 0;
		var leftTouches = Input.touches;
		var leftCount = leftTouches.Length;
		while (j < leftCount)
		{
			// Left arrow uses the same Began rule and steps backwards.
			if (leftTouches[j].phase == TouchPhase.Began && solok.HitTest(leftTouches[j].position))
			{
				// The left arrow wraps the other way: from 1, say becomes 0 and then resets to 7.
				say--;
				if (say == 0)
				{
					say = 7;
				}

				// These are the same seven blocks as in the forward loop, setting the visible car
				// from the new say.
				if (say == 1)
				{
					car1.gameObject.active = true;
					car2.gameObject.active = false;
					car3.gameObject.active = false;
					car4.gameObject.active = false;
					car5.gameObject.active = false;
					car6.gameObject.active = false;
					car7.gameObject.active = false;
				}

				if (say == 2)
				{
					car1.gameObject.active = false;
					car2.gameObject.active = true;
					car3.gameObject.active = false;
					car4.gameObject.active = false;
					car5.gameObject.active = false;
					car6.gameObject.active = false;
					car7.gameObject.active = false;
				}

				if (say == 3)
				{
					car1.gameObject.active = false;
					car2.gameObject.active = false;
					car3.gameObject.active = true;
					car4.gameObject.active = false;
					car5.gameObject.active = false;
					car6.gameObject.active = false;
					car7.gameObject.active = false;
				}

				if (say == 4)
				{
					car1.gameObject.active = false;
					car2.gameObject.active = false;
					car3.gameObject.active = false;
					car4.gameObject.active = true;
					car5.gameObject.active = false;
					car6.gameObject.active = false;
					car7.gameObject.active = false;
				}

				if (say == 5)
				{
					car1.gameObject.active = false;
					car2.gameObject.active = false;
					car3.gameObject.active = false;
					car4.gameObject.active = false;
					car5.gameObject.active = true;
					car6.gameObject.active = false;
					car7.gameObject.active = false;
				}

				if (say == 6)
				{
					car1.gameObject.active = false;
					car2.gameObject.active = false;
					car3.gameObject.active = false;
					car4.gameObject.active = false;
					car5.gameObject.active = false;
					car6.gameObject.active = true;
					car7.gameObject.active = false;
				}

				if (say == 7)
				{
					car1.gameObject.active = false;
					car2.gameObject.active = false;
					car3.gameObject.active = false;
					car4.gameObject.active = false;
					car5.gameObject.active = false;
					car6.gameObject.active = false;
					car7.gameObject.active = true;
				}
			}

			j++;
		}

		// The flags come from which car object is active, not from say. If several cars are active
		// the highest-numbered one wins, and if none is active the flags keep last frame's values.
		if (car1.gameObject.active)
		{
			car1s = true;
			car2s = false;
			car3s = false;
			car4s = false;
			car5s = false;
			car6s = false;
			car7s = false;
		}

		if (car2.gameObject.active)
		{
			car1s = false;
			car2s = true;
			car3s = false;
			car4s = false;
			car5s = false;
			car6s = false;
			car7s = false;
		}

		if (car3.gameObject.active)
		{
			car1s = false;
			car2s = false;
			car3s = true;
			car4s = false;
			car5s = false;
			car6s = false;
			car7s = false;
		}

		if (car4.gameObject.active)
		{
			car1s = false;
			car2s = false;
			car3s = false;
			car4s = true;
			car5s = false;
			car6s = false;
			car7s = false;
		}

		if (car5.gameObject.active)
		{
			car1s = false;
			car2s = false;
			car3s = false;
			car4s = false;
			car5s = true;
			car6s = false;
			car7s = false;
		}

		if (car6.gameObject.active)
		{
			car1s = false;
			car2s = false;
			car3s = false;
			car4s = false;
			car5s = false;
			car6s = true;
			car7s = false;
		}

		// car7 uses an early return in place of a block, with the same result.
		if (!car7.gameObject.active)
		{
			return;
		}

		car1s = false;
		car2s = false;
		car3s = false;
		car4s = false;
		car5s = false;
		car6s = false;
		car7s = true;
	}
}
