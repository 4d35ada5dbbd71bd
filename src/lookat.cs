/*
 * Turns this object each frame so its forward axis points at target.
 */
using System;
using UnityEngine;

[Serializable]
public class lookat : MonoBehaviour
{
	public Transform target;

	public virtual void Update()
	{
		transform.LookAt(target);
	}
}
