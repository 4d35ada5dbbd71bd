/*
 * Any collider entering this trigger plays the kapi animation and destroys kapicollider.
 */
using System;
using UnityEngine;

[Serializable]
public class kapianim : MonoBehaviour
{
	public GameObject kapicollider;

	public Animation kapi;

	public virtual void Start()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		kapi.gameObject.animation.Play("kapi");
		Destroy(kapicollider);
	}
}
