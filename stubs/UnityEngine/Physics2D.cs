// Stand-in for the Unity engine's 2D physics: bodies move and feel gravity and forces, but no
// collision is detected; the host reports contacts through Engine.Touch.
namespace UnityEngine;

public enum ForceMode2D { Force, Impulse }

public class Rigidbody2D : Component {
    public Vector2 velocity;
    public bool isKinematic;
    public float gravityScale = 1f;
    public float mass = 1f;
    Vector2 force;

    public Vector2 position {
        get => transform.position;
        set => transform.position = new Vector3(value.x, value.y, transform.position.z);
    }

    // A force acts over the next step; an impulse changes the velocity at once.
    public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force) {
        if (mode == ForceMode2D.Impulse) velocity += force * (1f / mass);
        else this.force += force;
    }

    internal void Step(float deltaTime) {
        if (!isKinematic) velocity += (force * (1f / mass) + new Vector2(0, -9.81f) * gravityScale) * deltaTime;
        force = new Vector2();
        position += velocity * deltaTime;
    }
}

public class Collider2D : Component {
    public bool isTrigger;
}

public class EdgeCollider2D : Collider2D {
    public Vector2[] points = new Vector2[0];
    public float edgeRadius;

    internal override Component Copy() {
        EdgeCollider2D copy = (EdgeCollider2D)base.Copy();
        copy.points = (Vector2[])points.Clone();
        return copy;
    }
}

public class Collision2D {
    public Collider2D collider { get; internal set; }
}
