// Stand-in for Unity's value types and maths (UnityEngine): vectors, a rotation about z, colours,
// Mathf.Clamp and Random.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 up => new Vector3(0, 1, 0);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    /// <summary>
    /// A turn about z, in degrees.
    /// </summary>
    public struct Quaternion
    {
        float grados;

        public static Quaternion identity => new Quaternion();

        public static Quaternion Euler(float x, float y, float z)
        {
            // The x and y angles are dropped, unlike Unity, which builds a full three-axis
            // rotation.
            return new Quaternion { grados = z };
        }

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            double radianes = q.grados * Math.PI / 180;
            float cos = (float)Math.Cos(radianes);
            float sin = (float)Math.Sin(radianes);
            return new Vector3(v.x * cos - v.y * sin, v.x * sin + v.y * cos, v.z);
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        /// <summary>
        /// Channels must match exactly; Unity's == on colours tolerates tiny differences.
        /// </summary>
        public static bool operator ==(Color x, Color y) => x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a;
        public static bool operator !=(Color x, Color y) => !(x == y);
        public override bool Equals(object o) => o is Color c && this == c;
        public override int GetHashCode() => HashCode.Combine(r, g, b, a);
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max)
        {
            return value < min ? min : value > max ? max : value;
        }
    }

    public static class Random
    {
        static System.Random azar = new System.Random();

        public static void InitState(int seed)
        {
            azar = new System.Random(seed);
        }

        /// <summary>
        /// Both ends can come out.
        /// </summary>
        public static float Range(float min, float max)
        {
            return min + (max - min) * (azar.Next(0, (1 << 24) + 1) / (float)(1 << 24));
        }

        /// <summary>
        /// The top is left out.
        /// </summary>
        public static int Range(int min, int max)
        {
            return azar.Next(min, max);
        }
    }
}
