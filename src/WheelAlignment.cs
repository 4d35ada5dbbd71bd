/*
 * Places a wheel mesh where its WheelCollider meets the ground, spins and steers it, and spawns
 * SlipPrefab at the contact point when sideways slip exceeds 10.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Vehicle/WheelAlignment")]
public class WheelAlignment : MonoBehaviour
{
	public WheelCollider CorrespondingCollider;

	public GameObject SlipPrefab;

	private float RotationValue;

	public virtual void Update()
	{
		RaycastHit hit;
		var wheelCenter = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);
		// The ray reaches suspension travel plus radius; a miss leaves the wheel at full
		// suspension drop.
		if (Physics.Raycast(wheelCenter, -CorrespondingCollider.transform.up, out hit, CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius))
		{
			transform.position = hit.point + (CorrespondingCollider.transform.up * CorrespondingCollider.radius);
		}
		else
		{
			transform.position = wheelCenter - (CorrespondingCollider.transform.up * CorrespondingCollider.suspensionDistance);
		}

		transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler(RotationValue, CorrespondingCollider.steerAngle, 0f);
		// rpm times 6 gives degrees per second, since one turn is 360 degrees and a minute is 60
		// seconds.
		RotationValue += ((CorrespondingCollider.rpm * 6f) * Time.deltaTime);
		WheelHit groundHit;
		CorrespondingCollider.GetGroundHit(out groundHit);
		if (Mathf.Abs(groundHit.sidewaysSlip) <= 10f)
		{
			return;
		}

		if (!SlipPrefab)
		{
			return;
		}

		UnityEngine.Object.Instantiate(SlipPrefab, groundHit.point, Quaternion.identity);
	}
}
