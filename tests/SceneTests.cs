/*
 * Tests the game's scene-changing components: the bonus exits back to Main, the scene-one
 * changers, the game-over screen and the PlayerStats singleton. Each test builds objects with
 * World's helpers, drives contacts with Engine.Touch and advances time with Engine.Frame. It then
 * checks the active scene name only after a further frame, because the switch shows up one frame
 * later. Distance.distance is static and shared, so tests set or reset it themselves.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SceneTests : World {
    static GameObject Trigger<T>() where T : MonoBehaviour, new() {
        GameObject trigger = new GameObject(typeof(T).Name);
        trigger.AddComponent<Collider2D>().isTrigger = true;
        trigger.AddComponent<T>();
        return trigger;
    }

    /// <summary>
    /// Null while no scene has been loaded, which the rock check below expects.
    /// </summary>
    static string Scene() => SceneManager.GetActiveScene().name;

    // Carries a ball at half gravity into a scene holding the exit, touches it and returns the distance it added.
    static float Exit<T>() where T : MonoBehaviour, new() {
        // Exit runs twice within one test, so it resets the world and the static distance itself
        // rather than relying on the constructor.
        Engine.Reset();
        Distance.distance = 0;
        Rigidbody2D body = Ball().GetComponent<Rigidbody2D>();
        body.gravityScale = 0.5f;
        GameObject exit = null;
        // The exit can only be caught inside the build callback, because Play creates the scene's
        // objects.
        Play("Special", () => exit = Trigger<T>());
        Engine.Touch(body.gameObject, exit);
        // The touch restores full gravity and destroys the ball before the scene changes.
        Assert.Equal(1f, body.gravityScale);
        Assert.True(body == null);
        Engine.Frame(Step);
        Assert.Equal("Main", Scene());
        return Distance.distance;
    }

    [Fact]
    public void BonusExitsReturnToMainAndOnlySpecialReturnAddsDistance() {
        // SpecialReturn adds exactly 100, while SpecialReturnF adds nothing.
        Assert.Equal(100f, Exit<SpecialReturn>());
        Assert.Equal(0f, Exit<SpecialReturnF>());
    }

    [Fact]
    public void SceneOneExitsLoadTheirScenes() {
        Rigidbody2D body = Ball().GetComponent<Rigidbody2D>();
        GameObject changer = Trigger<Scence1Changer>();
        // A rock has neither a BallController nor the Player tag, so no scene is loaded.
        Engine.Touch(Rock(), changer);
        Engine.Frame(Step);
        Assert.Null(Scene());
        body.velocity = new Vector2(30, 40);
        Engine.Touch(body.gameObject, changer);
        // Going in at (30, 40), the ball comes out at (10, 10).
        AssertNear(new Vector2(10, 10), body.velocity);
        Engine.Frame(Step);
        Assert.Equal("SpeedUp", Scene());

        GameObject manager = new GameObject("GameManager");
        manager.AddComponent<Change>().change();
        Engine.Frame(Step);
        Assert.Equal("test", Scene());

        manager = new GameObject("GameManager");
        manager.AddComponent<Change>();
        GameObject gate = Trigger<BallControlScene2>();
        // The gate's manager is assigned by hand here.
        gate.GetComponent<BallControlScene2>().gameManager = manager;
        Engine.Touch(body.gameObject, gate);
        Engine.Frame(Step);
        Assert.Equal("SpeedUp", Scene());

        GameObject back = Trigger<Return1Controller>();
        // Lets the new controller run its first frame before the ball touches it.
        Engine.Frame(Step);
        Engine.Touch(body.gameObject, back);
        Assert.True(body == null);
        Engine.Frame(Step);
        Assert.Equal("Main", Scene());
    }

    [Fact]
    public void GameOverPrintsAndSpaceStartsANewRunFromZero() {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try {
            Play("GameOver", Scenes.GameOverScene);
        } finally {
            Console.SetOut(console);
        }
        // The output ends with a newline, so Split yields a trailing empty string.
        Assert.Equal(new[] { "Gameover!", "Press 'button' to play again", "" }, output.ToString().Split(Environment.NewLine));
        Distance.distance = 20;
        Engine.Key(KeyCode.Space);
        Engine.Frame(Step);
        Assert.Equal(0f, Distance.distance);
        Engine.Frame(Step);
        Assert.Equal("Main", Scene());
    }

    [Fact]
    public void PlayerStatsKeepsOneInstanceAndRestartsTwoSecondsAfterGameOver() {
        Play("Main", Scenes.MainScene);
        PlayerStats stats = PlayerStats.Instance;
        Assert.Same(GameObject.Find("GameManager").GetComponent<PlayerStats>(), stats);
        Assert.Same(GameObject.Find("ball2"), stats.GetBall());
        Assert.Equal(PlayerStats.GameStateEnum.Running, stats.GameState);
        GameObject second = new GameObject("Second");
        second.AddComponent<PlayerStats>();
        Engine.Frame(Step);
        Assert.True(second == null);
        Assert.Same(stats, PlayerStats.Instance);

        stats.GameOver();
        Assert.Equal(PlayerStats.GameStateEnum.GameOver, stats.GameState);
        // At 0.25 per step, eight frames are two seconds, and the old stats are only gone on the
        // ninth.
        Frames(8);
        Assert.False(stats == null);
        Engine.Frame(Step);
        Assert.True(stats == null);
        Assert.False(PlayerStats.Instance == null);
        Assert.Equal(PlayerStats.GameStateEnum.Running, PlayerStats.Instance.GameState);
        Assert.Single(Engine.Objects, o => o.GetComponent<BallController>() != null);
    }
}
