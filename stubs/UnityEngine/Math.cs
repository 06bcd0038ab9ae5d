// Stand-in of the Unity engine: Vector3 and Quaternion, handing the maths on to System.Numerics.
// Not Unity's code.
using System;
using N = System.Numerics;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 up => new Vector3(0, 1, 0);

        internal N.Vector3 numerics => new N.Vector3(x, y, z);
        internal static Vector3 From(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => From(a.numerics + b.numerics);
        public static Vector3 operator -(Vector3 a, Vector3 b) => From(a.numerics - b.numerics);
        public static Vector3 operator *(Vector3 a, float d) => From(a.numerics * d);

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            N.Vector3 toTarget = target.numerics - current.numerics;
            float distance = toTarget.Length();
            if (distance <= maxDistanceDelta || distance == 0) return target;
            return From(current.numerics + toTarget / distance * maxDistanceDelta);
        }

        // Turns current toward target by at most maxRadiansDelta, its length by at most maxMagnitudeDelta.
        public static Vector3 RotateTowards(Vector3 current, Vector3 target, float maxRadiansDelta, float maxMagnitudeDelta)
        {
            float from = current.numerics.Length(), to = target.numerics.Length();
            if (from == 0 || to == 0) return MoveTowards(current, target, maxMagnitudeDelta);
            N.Vector3 a = current.numerics / from, b = target.numerics / to;
            float angle = MathF.Acos(Math.Clamp(N.Vector3.Dot(a, b), -1f, 1f));
            N.Vector3 axis = N.Vector3.Cross(a, b);
            if (axis.Length() < 1e-6f) axis = N.Vector3.Cross(a, MathF.Abs(a.X) < 0.9f ? N.Vector3.UnitX : N.Vector3.UnitY);
            N.Vector3 direction = N.Vector3.Transform(a, N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(axis), Math.Min(angle, maxRadiansDelta)));
            float length = from + Math.Clamp(to - from, -maxMagnitudeDelta, maxMagnitudeDelta);
            return From(direction * length);
        }
    }

    public struct Quaternion
    {
        N.Quaternion value;

        const float Radians = MathF.PI / 180f;

        public static Quaternion identity => new Quaternion { value = N.Quaternion.Identity };

        /// <summary>
        /// A zero forward gives NaN components here, because Normalize divides by a zero length,
        /// unlike Unity, which returns identity.
        /// </summary>
        public static Quaternion LookRotation(Vector3 forward)
        {
            N.Vector3 f = N.Vector3.Normalize(forward.numerics);
            N.Vector3 right = N.Vector3.Normalize(N.Vector3.Cross(N.Vector3.UnitY, f));
            N.Vector3 up = N.Vector3.Cross(f, right);
            var rows = new N.Matrix4x4(right.X, right.Y, right.Z, 0, up.X, up.Y, up.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1);
            return new Quaternion { value = N.Quaternion.CreateFromRotationMatrix(rows) };
        }

        // Unity's order: z, then x, then y.
        public static Quaternion Euler(float x, float y, float z) =>
            new Quaternion { value = N.Quaternion.CreateFromYawPitchRoll(y * Radians, x * Radians, z * Radians) };

        public static Quaternion AngleAxis(float angle, Vector3 axis) =>
            new Quaternion { value = N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(axis.numerics), angle * Radians) };

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion { value = a.value * b.value };
        public static Vector3 operator *(Quaternion rotation, Vector3 point) => Vector3.From(N.Vector3.Transform(point.numerics, rotation.value));
    }
}
