// Stand-in for the Unity engine's camera and renderers: they keep what the scripts set and draw nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine;

// Orthographic, size 5 (the view is 10 units high), aspect 16:9, 1920x1080 pixels.
public class Camera : Component {
    public float nearClipPlane = 0.3f;

    public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();

    public Vector3 ViewportToWorldPoint(Vector3 position) {
        Vector3 at = transform.position;
        return new Vector3(at.x + (position.x - 0.5f) * 10f * 16f / 9f, at.y + (position.y - 0.5f) * 10f, at.z + position.z);
    }

    public Vector3 ScreenToWorldPoint(Vector3 position) =>
        ViewportToWorldPoint(new Vector3(position.x / 1920f, position.y / 1080f, position.z));
}

public class Renderer : Component {
    Material own;
    public Material material => own ??= new Material();
}

public class Material {
    readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
    public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;
    public Vector2 GetTextureOffset(string name) => offsets.GetValueOrDefault(name);
}

public class LineRenderer : Renderer {
    Vector3[] positions = new Vector3[0];
    public Gradient colorGradient;

    // Setting it keeps the positions that stay.
    public int positionCount {
        get => positions.Length;
        set => Array.Resize(ref positions, value);
    }

    public void SetPosition(int index, Vector3 position) => positions[index] = position;
    public Vector3 GetPosition(int index) => positions[index];

    internal override Component Copy() {
        LineRenderer copy = (LineRenderer)base.Copy();
        copy.positions = (Vector3[])positions.Clone();
        return copy;
    }
}

public class Gradient {
    public GradientAlphaKey[] alphaKeys { get; private set; }
    public void SetKeys(GradientColorKey[] colorKeys, GradientAlphaKey[] alphaKeys) => this.alphaKeys = alphaKeys;
}

public struct GradientColorKey {
    public Color color;
    public float time;
    public GradientColorKey(Color col, float time) {
        color = col;
        this.time = time;
    }
}

public struct GradientAlphaKey {
    public float alpha;
    public float time;
    public GradientAlphaKey(float alpha, float time) {
        this.alpha = alpha;
        this.time = time;
    }
}

public struct Color { }
