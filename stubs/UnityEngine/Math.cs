// Stand-in for the Unity engine, not Unity: the value types and the math that the game's scripts use,
// with Unity's conventions (y up, angles in degrees, Euler turns applied z, then x, then y).
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero => new Vector2(0, 0);
        public static Vector2 up => new Vector2(0, 1);
        /// <summary>
        /// Internal in this stub, whereas Unity's Vector2.magnitude is public.
        /// </summary>
        internal float magnitude => MathF.Sqrt(x * x + y * y);
        public Vector2 normalized => magnitude > 0 ? this * (1 / magnitude) : zero;

        // Unsigned, 0 to 180 degrees.
        public static float Angle(Vector2 from, Vector2 to)
        {
            float lengths = from.magnitude * to.magnitude;
            if (lengths == 0) return 0;
            return MathF.Acos(Math.Clamp((from.x * to.x + from.y * to.y) / lengths, -1, 1)) * Mathf.Rad2Deg;
        }

        public static float Distance(Vector2 a, Vector2 b) => (a - b).magnitude;
        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        /// <summary>
        /// Prints bare comma-separated values, which the host's show writes out; Unity's vectors
        /// print in parentheses with rounded components.
        /// </summary>
        public override string ToString() => FormattableString.Invariant($"{x},{y}");
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => FormattableString.Invariant($"{x},{y},{z}");
    }

    public struct Quaternion
    {
        /// <summary>
        /// Internal in this stub, whereas Unity's Quaternion exposes x, y, z and w as public
        /// fields.
        /// </summary>
        internal float x, y, z, w;
        internal Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        public static Quaternion Euler(float x, float y, float z) =>
            AngleAxis(y, new Vector3(0, 1, 0)) * AngleAxis(x, new Vector3(1, 0, 0)) * AngleAxis(z, new Vector3(0, 0, 1));

        internal static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            float half = angle * Mathf.Deg2Rad / 2, length = axis.magnitude;
            if (length == 0) return identity;
            var a = axis * (MathF.Sin(half) / length);
            return new Quaternion(a.x, a.y, a.z, MathF.Cos(half));
        }

        internal Quaternion Inverse() => new Quaternion(-x, -y, -z, w);

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        // Turns the vector: q v q*.
        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var r = q * new Quaternion(v.x, v.y, v.z, 0) * q.Inverse();
            return new Vector3(r.x, r.y, r.z);
        }

        public override string ToString() => FormattableString.Invariant($"{x},{y},{z},{w}");
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public Vector2 center => new Vector2(x + width / 2, y + height / 2);
        public bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
        public override string ToString() => FormattableString.Invariant($"{x},{y},{width},{height}");
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color black => new Color(0, 0, 0, 1);
        public override string ToString() => FormattableString.Invariant($"{r},{g},{b},{a}");
    }

    // Only held and handed back: nothing is drawn, so nothing reads it.
    public struct Matrix4x4 { }

    public static class Mathf
    {
        internal const float Deg2Rad = MathF.PI / 180, Rad2Deg = 180 / MathF.PI;
        public static float Sin(float f) => MathF.Sin(f);
        public static float Abs(float f) => MathF.Abs(f);
        // Equal within a millionth of the larger size, or within a hundred-thousandth near zero.
        public static bool Approximately(float a, float b) =>
            MathF.Abs(a - b) <= MathF.Max(1e-6f * MathF.Max(MathF.Abs(a), MathF.Abs(b)), 1e-5f);
    }
}
