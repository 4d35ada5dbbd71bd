/*
 * Keeps this rig on the object named Tractor and turns it from the joystick's sonuc: x yaws the
 * rig and y orbits the main camera around the rig's right axis, each at up to 80 degrees per
 * second.
 */
using System;
using UnityEngine;

[Serializable]
public class KameraHareket : MonoBehaviour
{
	private Transform Tractor;

	private Transform kameraObjesi;

	private Joystick joystick;

	public virtual void Start()
	{
		Tractor = GameObject.Find("Tractor").transform;
		kameraObjesi = Camera.main.transform;
		joystick = (Joystick)GetComponent(typeof(Joystick));
	}

	public virtual void Update()
	{
		transform.position = Tractor.position;
		var sonuc = joystick.sonuc;
		transform.Rotate(0f, -sonuc.x * 80f * Time.deltaTime, 0f);
		kameraObjesi.RotateAround(transform.position, transform.right, sonuc.y * 80f * Time.deltaTime);
	}
}
