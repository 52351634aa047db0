// Stand-in for the Unity engine's vectors, rotations, Mathf and Random.
using System;

namespace UnityEngine;

public struct Vector2 {
    public float x, y;
    public Vector2(float x, float y) {
        this.x = x;
        this.y = y;
    }
    public static Vector2 right => new Vector2(1, 0);
    public static Vector2 up => new Vector2(0, 1);
    public float magnitude => MathF.Sqrt(x * x + y * y);
    public Vector2 normalized => magnitude > 1E-05f ? this * (1f / magnitude) : new Vector2();
    public static float Distance(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y).magnitude;
    public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
    public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
    public static Vector2 operator *(float d, Vector2 a) => a * d;
    public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
}

public struct Vector3 {
    public float x, y, z;
    public Vector3(float x, float y, float z) {
        this.x = x;
        this.y = y;
        this.z = z;
    }
    public static Vector3 zero => new Vector3();
    public static Vector3 right => new Vector3(1, 0, 0);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
}

public struct Quaternion {
    public float x, y, z, w;
    public Quaternion(float x, float y, float z, float w) {
        this.x = x;
        this.y = y;
        this.z = z;
        this.w = w;
    }
    public static Quaternion identity => new Quaternion(0, 0, 0, 1);

    // Degrees, turned about z, then x, then y.
    public static Quaternion Euler(float x, float y, float z) {
        float half = MathF.PI / 360f;
        float cx = MathF.Cos(x * half), sx = MathF.Sin(x * half);
        float cy = MathF.Cos(y * half), sy = MathF.Sin(y * half);
        float cz = MathF.Cos(z * half), sz = MathF.Sin(z * half);
        return new Quaternion(cy * sx * cz + sy * cx * sz, sy * cx * cz - cy * sx * sz,
            cy * cx * sz - sy * sx * cz, cy * cx * cz + sy * sx * sz);
    }
}

public static class Mathf {
    public static float Min(float a, float b) => Math.Min(a, b);
    public static int Max(int a, int b) => Math.Max(a, b);
    public static int FloorToInt(float f) => (int)Math.Floor(f);
    public static int RoundToInt(float f) => (int)Math.Round(f);
    public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
}

public static class Random {
    static System.Random source = new System.Random();
    public static void InitState(int seed) => source = new System.Random(seed);
    public static float value => (float)source.NextDouble();
    public static int Range(int minInclusive, int maxExclusive) => source.Next(minInclusive, maxExclusive);
}
