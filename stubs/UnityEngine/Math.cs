// Stand-in for the Unity engine, which is not rebuilt here: Unity's vectors, rotations and colours,
// in its conventions (degrees; Euler turns about z, then x, then y), worked out by System.Numerics.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        internal Vector3(System.Numerics.Vector3 v) : this(v.X, v.Y, v.Z) { }
        internal System.Numerics.Vector3 N => new System.Numerics.Vector3(x, y, z);

        public static Vector3 up => new Vector3(0, 1, 0);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.N + b.N);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.N - b.N);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.N * d);

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            var way = target.N - current.N;
            float distance = way.Length();
            return distance <= maxDistanceDelta || distance == 0 ? target : new Vector3(current.N + way / distance * maxDistanceDelta);
        }
    }

    public struct Quaternion
    {
        const float Deg = MathF.PI / 180;
        public float x, y, z, w;

        internal Quaternion(System.Numerics.Quaternion q)
        {
            x = q.X;
            y = q.Y;
            z = q.Z;
            w = q.W;
        }

        internal System.Numerics.Quaternion N => new System.Numerics.Quaternion(x, y, z, w);

        public static Quaternion identity => new Quaternion(System.Numerics.Quaternion.Identity);

        // Yaw (y) after pitch (x) after roll (z): Unity's order.
        public static Quaternion Euler(Vector3 euler) =>
            new Quaternion(System.Numerics.Quaternion.CreateFromYawPitchRoll(euler.y * Deg, euler.x * Deg, euler.z * Deg));

        public Vector3 eulerAngles
        {
            get
            {
                float pitch = MathF.Asin(Math.Clamp(-2 * (y * z - w * x), -1, 1));
                float yaw = MathF.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
                float roll = MathF.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
                return new Vector3(Degrees(pitch), Degrees(yaw), Degrees(roll));
            }
        }

        static float Degrees(float radians) => (radians / Deg % 360 + 360) % 360;

        public static Quaternion Lerp(Quaternion a, Quaternion b, float t) =>
            new Quaternion(System.Numerics.Quaternion.Lerp(a.N, b.N, Math.Clamp(t, 0, 1)));

        // Turns the z axis toward `forward`, keeping the world's up; a zero vector gives identity.
        public static Quaternion LookRotation(Vector3 forward)
        {
            if (forward.N.LengthSquared() == 0) return identity;
            var f = System.Numerics.Vector3.Normalize(forward.N);
            var right = System.Numerics.Vector3.Normalize(System.Numerics.Vector3.Cross(Vector3.up.N, f));
            var up = System.Numerics.Vector3.Cross(f, right);
            return new Quaternion(System.Numerics.Quaternion.CreateFromRotationMatrix(new System.Numerics.Matrix4x4(
                right.X, right.Y, right.Z, 0, up.X, up.Y, up.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1)));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.N * b.N);
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b) : this(r, g, b, 1) { }

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color red => new Color(1, 0, 0);
        public static Color green => new Color(0, 1, 0);
    }

    public static class Mathf
    {
        public static int FloorToInt(float f) => (int)MathF.Floor(f);
    }

    public static class Random
    {
        /// <summary>
        /// Unseeded, with no InitState, so draws cannot be repeated; Unity's Random can be seeded.
        /// </summary>
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);
    }
}
