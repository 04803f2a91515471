// Stand-in for the Unity engine: vectors, rotations, colours, Mathf and Random, computed as Unity computes them.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }

        public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }

        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }

        public static float Distance(Vector2 a, Vector2 b) { return (a - b).magnitude; }

        // Unity 2017: the angle between the normalized vectors (a vector shorter than 1e-5 counts as zero).
        public static float Angle(Vector2 from, Vector2 to)
        {
            float fm = from.magnitude, tm = to.magnitude;
            float dot = (fm > 1E-05f ? 1 / fm : 0) * (tm > 1E-05f ? 1 / tm : 0) * (from.x * to.x + from.y * to.y);
            return (float)Math.Acos(Mathf.Clamp(dot, -1, 1)) * Mathf.Rad2Deg;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 one { get { return new Vector3(1, 1, 1); } }
        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
        public static Vector3 up { get { return new Vector3(0, 1, 0); } }
        public static Vector3 right { get { return new Vector3(1, 0, 0); } }

        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

        public static Vector3 Cross(Vector3 a, Vector3 b)
        {
            return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
        }

        public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

        public static Quaternion operator *(Quaternion l, Quaternion r)
        {
            return new Quaternion(
                l.w * r.x + l.x * r.w + l.y * r.z - l.z * r.y,
                l.w * r.y + l.y * r.w + l.z * r.x - l.x * r.z,
                l.w * r.z + l.z * r.w + l.x * r.y - l.y * r.x,
                l.w * r.w - l.x * r.x - l.y * r.y - l.z * r.z);
        }

        public static Vector3 operator *(Quaternion q, Vector3 p)
        {
            float x2 = q.x * 2, y2 = q.y * 2, z2 = q.z * 2;
            float xx = q.x * x2, yy = q.y * y2, zz = q.z * z2, xy = q.x * y2, xz = q.x * z2, yz = q.y * z2;
            float wx = q.w * x2, wy = q.w * y2, wz = q.w * z2;
            return new Vector3(
                (1 - (yy + zz)) * p.x + (xy - wz) * p.y + (xz + wy) * p.z,
                (xy + wz) * p.x + (1 - (xx + zz)) * p.y + (yz - wx) * p.z,
                (xz - wy) * p.x + (yz + wx) * p.y + (1 - (xx + yy)) * p.z);
        }

        // Unity treats rotations as unit quaternions: the inverse is the conjugate.
        public static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

        // Unity's order: z first, then x, then y (each about the world axis).
        public static Quaternion Euler(Vector3 e)
        {
            return Axis(0, 1, 0, e.y) * Axis(1, 0, 0, e.x) * Axis(0, 0, 1, e.z);
        }

        static Quaternion Axis(float ax, float ay, float az, float degrees)
        {
            double half = degrees * Mathf.Deg2Rad * 0.5;
            float s = (float)Math.Sin(half);
            return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
        }

        public Vector3 eulerAngles
        {
            get
            {
                // Unity's MatrixToEuler for R = Ry * Rx * Rz; near +-90 degrees about x, z is folded into y.
                float m12 = 2 * (y * z - w * x), m00 = 1 - 2 * (y * y + z * z), m01 = 2 * (x * y - w * z);
                if (m12 <= -0.999f) return new Vector3(90, Positive(Math.Atan2(m01, m00)), 0);
                if (m12 >= 0.999f) return new Vector3(270, Positive(Math.Atan2(-m01, m00)), 0);
                return new Vector3(Positive(Math.Asin(-m12)),
                    Positive(Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y))),
                    Positive(Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z))));
            }
        }

        // Unity's range is 0..360, with a tiny negative tolerance left as it is.
        static float Positive(double radians)
        {
            float d = (float)radians * Mathf.Rad2Deg;
            const float flip = -0.0001f * Mathf.Rad2Deg;
            if (d < flip) d += 360;
            else if (d > 360 + flip) d -= 360;
            return d;
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        /// <summary>
        /// Components compare exactly here. Unity counts two colours as equal when the squared
        /// distance between them, as four-component vectors, is below 1e-10, so colours that differ
        /// only by rounding are equal there but not here.
        /// </summary>
        public static bool operator ==(Color lhs, Color rhs) { return lhs.r == rhs.r && lhs.g == rhs.g && lhs.b == rhs.b && lhs.a == rhs.a; }
        public static bool operator !=(Color lhs, Color rhs) { return !(lhs == rhs); }
        public override string ToString() { return string.Format(System.Globalization.CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }

        public static Color black { get { return new Color(0, 0, 0, 1); } }
        public static Color blue { get { return new Color(0, 0, 1, 1); } }
        public static Color clear { get { return new Color(0, 0, 0, 0); } }
        public static Color red { get { return new Color(1, 0, 0, 1); } }
        public static Color white { get { return new Color(1, 1, 1, 1); } }
    }

    public struct Rect
    {
        public Rect(float x, float y, float width, float height)
        {
            this.x = x; this.y = y; this.width = width; this.height = height;
        }

        public float x { get; set; }
        public float y { get; set; }
        public float width { get; set; }
        public float height { get; set; }
    }

    public static class Mathf
    {
        public const float PI = (float)Math.PI;
        public const float Deg2Rad = PI / 180f;
        public const float Rad2Deg = 57.29578f;

        public static float Abs(float f) { return Math.Abs(f); }

        public static float Floor(float f) { return (float)Math.Floor(f); }

        public static float Atan2(float y, float x) { return (float)Math.Atan2(y, x); }

        public static int Min(int a, int b) { return a < b ? a : b; }

        public static int Max(int a, int b) { return a > b ? a : b; }

        public static float Clamp(float value, float min, float max)
        {
            if (value < min) value = min;
            else if (value > max) value = max;
            return value;
        }

        // Math.Round rounds halves to even, as Unity's RoundToInt does.
        public static int RoundToInt(float f) { return (int)Math.Round(f); }

        public static float DeltaAngle(float current, float target)
        {
            float t = target - current;
            float delta = Clamp(t - Floor(t / 360f) * 360f, 0, 360);
            if (delta > 180) delta -= 360;
            return delta;
        }
    }

    /// <summary>
    /// Both overloads draw from System.Random.Shared, so their values do not follow Unity's
    /// generator or its seed.
    /// </summary>
    public static class Random
    {
        // Integers: max is excluded (with max below min the range runs down from min).
        public static int Range(int min, int max)
        {
            if (min < max) return System.Random.Shared.Next(min, max);
            if (min > max) return min - System.Random.Shared.Next(min - max);
            return min;
        }

        // Floats: both ends included.
        public static float Range(float min, float max)
        {
            float t = System.Random.Shared.Next(0x1000001) / (float)0x1000000;
            return min + (max - min) * t;
        }
    }
}
