using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The stand-in is one shared world: tests run one at a time, each from an empty world.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class World {
    protected const float Step = 0.25f;

    protected World() => Engine.Reset();

    protected static void Frames(int count) {
        for (int i = 0; i < count; i++) Engine.Frame(Step);
    }

    // Registers the scene, loads it and runs its first frame.
    protected static void Play(string scene, Action build) {
        Engine.AddScene(scene, build);
        SceneManager.LoadScene(scene);
        Engine.Frame(Step);
    }

    // A ball as the game makes it, after its first frame.
    protected static BallController Ball() {
        GameObject ball = new GameObject("ball2") { tag = "Player" };
        ball.AddComponent<Rigidbody2D>();
        ball.AddComponent<Collider2D>();
        BallController controller = ball.AddComponent<BallController>();
        ball.AddComponent<BallCollisionHandler>();
        Engine.Frame(Step);
        return controller;
    }

    // Stops the body and takes its gravity away, so that only the test moves it.
    protected static Rigidbody2D Still(Rigidbody2D body) {
        body.gravityScale = 0;
        body.velocity = new Vector2();
        return body;
    }

    // Something that touches, without a BallController and untagged.
    protected static GameObject Rock() {
        GameObject rock = new GameObject("Rock");
        rock.AddComponent<Rigidbody2D>();
        rock.AddComponent<Collider2D>();
        return rock;
    }

    protected static void AssertNear(Vector2 expected, Vector2 actual) {
        Assert.Equal(expected.x, actual.x, 3);
        Assert.Equal(expected.y, actual.y, 3);
    }
}
