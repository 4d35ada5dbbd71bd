// Stand-in for the Unity engine, not Unity, and no physics engine: the world is a flat floor at y = 0.
// Rays and wheels find that floor; what a physics step would produce (wheel rpm, sideways slip, the
// body's velocity) are plain members that the host sets, and what the scripts write stays readable.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct RaycastHit
    {
        public Vector3 point;
    }

    public static class Physics
    {
        // Hits the floor where the ray reaches it from above within the distance.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
        {
            hitInfo = default;
            float down = -direction.y / direction.magnitude;
            if (origin.y < 0 || down <= 0 || origin.y / down > distance) return false;
            hitInfo.point = origin + direction * (origin.y / down / direction.magnitude);
            return true;
        }
    }

    public class Collider : Component { }

    public struct WheelHit
    {
        public Vector3 point;
        public float sidewaysSlip;
    }

    public struct WheelFrictionCurve
    {
        public float stiffness;
        public override string ToString() => stiffness.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    public class WheelCollider : Collider
    {
        public Vector3 center;
        public float radius, suspensionDistance, steerAngle, motorTorque, brakeTorque;
        public WheelFrictionCurve sidewaysFriction { get; set; }
        // Set by the host, as a physics step would.
        public float rpm, sidewaysSlip;

        // Grounded where the tyre reaches the floor within the suspension distance.
        public bool GetGroundHit(out WheelHit hit)
        {
            hit = default;
            if (!Physics.Raycast(transform.TransformPoint(center), -transform.up, out var ray, suspensionDistance + radius)) return false;
            hit.point = ray.point;
            hit.sidewaysSlip = sidewaysSlip;
            return true;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 centerOfMass, velocity;
        public float drag;
        // The forces added since the host's last physics step, with where they push.
        public readonly List<(Vector3 force, Vector3 position)> addedForces = new List<(Vector3, Vector3)>();
        public void AddForceAtPosition(Vector3 force, Vector3 position) => addedForces.Add((force, position));
    }
}
