/*
 * Mirrors the selection published by sayac onto a second set of seven car objects. Each frame it
 * reads sayac.car1s to car7s and leaves only the matching car active.
 */
using System;
using UnityEngine;

[Serializable]
public class staticaraba : MonoBehaviour
{
	public GameObject car1;

	public GameObject car2;

	public GameObject car3;

	public GameObject car4;

	public GameObject car5;

	public GameObject car6;

	public GameObject car7;

	/// <summary>
	/// car1 starts active whatever sayac holds, and is replaced once a true flag is seen.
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
	/// The flags are checked in order with no else, so if several were true the highest-numbered
	/// one would win; when none is true nothing changes.
	/// </summary>
	public virtual void Update()
	{
		// Reading the static flags needs no reference to a sayac instance.
		if (sayac.car1s)
		{
			car1.gameObject.active = true;
			car2.gameObject.active = false;
			car3.gameObject.active = false;
			car4.gameObject.active = false;
			car5.gameObject.active = false;
			car6.gameObject.active = false;
			car7.gameObject.active = false;
		}

		if (sayac.car2s)
		{
			car1.gameObject.active = false;
			car2.gameObject.active = true;
			car3.gameObject.active = false;
			car4.gameObject.active = false;
			car5.gameObject.active = false;
			car6.gameObject.active = false;
			car7.gameObject.active = false;
		}

		if (sayac.car3s)
		{
			car1.gameObject.active = false;
			car2.gameObject.active = false;
			car3.gameObject.active = true;
			car4.gameObject.active = false;
			car5.gameObject.active = false;
			car6.gameObject.active = false;
			car7.gameObject.active = false;
		}

		if (sayac.car4s)
		{
			car1.gameObject.active = false;
			car2.gameObject.active = false;
			car3.gameObject.active = false;
			car4.gameObject.active = true;
			car5.gameObject.active = false;
			car6.gameObject.active = false;
			car7.gameObject.active = false;
		}

		if (sayac.car5s)
		{
			car1.gameObject.active = false;
			car2.gameObject.active = false;
			car3.gameObject.active = false;
			car4.gameObject.active = false;
			car5.gameObject.active = true;
			car6.gameObject.active = false;
			car7.gameObject.active = false;
		}

		if (sayac.car6s)
		{
			car1.gameObject.active = false;
			car2.gameObject.active = false;
			car3.gameObject.active = false;
			car4.gameObject.active = false;
			car5.gameObject.active = false;
			car6.gameObject.active = true;
			car7.gameObject.active = false;
		}

		// car7 is handled by an early return, with the same effect as a block.
		if (!sayac.car7s)
		{
			return;
		}

		car1.gameObject.active = false;
		car2.gameObject.active = false;
		car3.gameObject.active = false;
		car4.gameObject.active = false;
		car5.gameObject.active = false;
		car6.gameObject.active = false;
		car7.gameObject.active = true;
	}
}
