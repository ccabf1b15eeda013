// Stands in for the Unity engine's math types: only the members that src/ and example/ call.
using System.Globalization;
using N = System.Numerics;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
        public override string ToString() { return "(" + Mathf.F(x) + ", " + Mathf.F(y) + ")"; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 up { get { return new Vector3(0, 1, 0); } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
        public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
        /// <summary>
        /// A zero vector gets NaN parts here, unlike Unity, where Normalize turns a vector of
        /// near-zero length into zero.
        /// </summary>
        public void Normalize() { this = this / (float)System.Math.Sqrt(Dot(this, this)); }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
        /// <summary>
        /// Prints up to four decimals without trailing zeros, and -0 as 0, unlike Unity, which
        /// prints a fixed number of decimals.
        /// </summary>
        public override string ToString() { return "(" + Mathf.F(x) + ", " + Mathf.F(y) + ", " + Mathf.F(z) + ")"; }
    }

    public struct Vector4
    {
        public float x, y, z, w;
        public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Vector4 operator *(Vector4 a, float d) { return new Vector4(a.x * d, a.y * d, a.z * d, a.w * d); }
        public static float Dot(Vector4 a, Vector4 b) { return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w; }
        public static implicit operator Vector4(Vector3 v) { return new Vector4(v.x, v.y, v.z, 0); }
    }

    /// <summary>A rotation; the math is System.Numerics', whose yaw-pitch-roll turns about z, then x, then y.</summary>
    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }
        static Quaternion From(N.Quaternion q) { return new Quaternion(q.X, q.Y, q.Z, q.W); }
        N.Quaternion ToN() { return new N.Quaternion(x, y, z, w); }
        public static Quaternion Euler(Vector3 e)
        {
            float r = Mathf.PI / 180;
            return From(N.Quaternion.CreateFromYawPitchRoll(e.y * r, e.x * r, e.z * r));
        }
        public static Quaternion operator *(Quaternion a, Quaternion b) { return From(N.Quaternion.Concatenate(b.ToN(), a.ToN())); }
        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            N.Vector3 r = N.Vector3.Transform(new N.Vector3(v.x, v.y, v.z), q.ToN());
            return new Vector3(r.X, r.Y, r.Z);
        }
        public override string ToString() { return "(" + Mathf.F(x) + ", " + Mathf.F(y) + ", " + Mathf.F(z) + ", " + Mathf.F(w) + ")"; }
    }

    /// <summary>A 4x4 matrix held by rows in m; the int index runs down the columns.</summary>
    public struct Matrix4x4
    {
        N.Matrix4x4 m;
        public float this[int row, int column] { get { return m[row, column]; } set { m[row, column] = value; } }
        public float this[int index] { get { return m[index % 4, index / 4]; } set { m[index % 4, index / 4] = value; } }
        public Matrix4x4 inverse
        {
            get { Matrix4x4 r = new Matrix4x4(); N.Matrix4x4.Invert(m, out r.m); return r; }
        }
        public static Vector4 operator *(Matrix4x4 a, Vector4 v)
        {
            float[] r = new float[4];
            for (int i = 0; i < 4; i++) r[i] = a[i, 0] * v.x + a[i, 1] * v.y + a[i, 2] * v.z + a[i, 3] * v.w;
            return new Vector4(r[0], r[1], r[2], r[3]);
        }
        public Vector3 MultiplyPoint(Vector3 p)
        {
            Vector4 r = this * new Vector4(p.x, p.y, p.z, 1);
            return new Vector3(r.x, r.y, r.z) / r.w;
        }
        public Vector3 MultiplyVector(Vector3 v)
        {
            Vector4 r = this * (Vector4)v;
            return new Vector3(r.x, r.y, r.z);
        }
        public override string ToString()
        {
            string s = "";
            for (int i = 0; i < 16; i++) s += Mathf.F(this[i / 4, i % 4]) + (i % 4 == 3 ? (i < 15 ? " | " : "") : " ");
            return s;
        }
    }

    public static class Mathf
    {
        public const float PI = (float)System.Math.PI;
        public static float Sign(float f) { return f >= 0 ? 1 : -1; }
        internal static string F(float f) { return (f == 0 ? 0 : f).ToString("0.####", CultureInfo.InvariantCulture); }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color clear { get { return new Color(0, 0, 0, 0); } }
        public static Color Lerp(Color x, Color y, float t)
        {
            t = System.Math.Clamp(t, 0, 1);
            return new Color(x.r + (y.r - x.r) * t, x.g + (y.g - x.g) * t, x.b + (y.b - x.b) * t, x.a + (y.a - x.a) * t);
        }
        public override string ToString() { return "RGBA(" + Mathf.F(r) + ", " + Mathf.F(g) + ", " + Mathf.F(b) + ", " + Mathf.F(a) + ")"; }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public struct Bounds
    {
        public Vector3 extents;
        /// <summary>
        /// Prints only the extents, unlike Unity, whose Bounds string gives the center and the
        /// extents.
        /// </summary>
        public override string ToString() { return "extents " + extents; }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) { return random.Next(min, max); }
    }
}
