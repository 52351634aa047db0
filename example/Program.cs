// The start: does the engine's part for the Main and GameOver scenes, runs nine seconds of game
// time and prints the game's state once a second.
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

Engine.AddScene("Main", Scenes.MainScene);
Engine.AddScene("GameOver", Scenes.GameOverScene);
SceneManager.LoadScene("Main");
bool spacePressed = false;
for (int frame = 1; frame <= 9 * 60; frame++) {
    // In the first second the mouse draws a line across the view and lets go.
    if (frame <= 8) Engine.Mouse(frame < 8, new Vector3(300 + 200 * frame, 600, 0));
    Engine.Frame(1 / 60f);
    // A report comes a quarter second into each second. Space is pressed two frames before one, so
    // that the report shows Main's first frame.
    if (!spacePressed && SceneManager.GetActiveScene().name == "GameOver" && frame % 60 == 13) {
        Engine.Key(KeyCode.Space);
        spacePressed = true;
    }
    if (frame % 60 == 15) Report(frame / 60f);
}

static void Report(float time) {
    GameObject ball = GameObject.FindWithTag("Player");
    string ballState = ball == null ? "none"
        : $"at {Show(ball.transform.position)} moving {Show(ball.GetComponent<Rigidbody2D>().velocity)}";
    string camera = GameObject.Find("Main Camera")?.transform.position.x.ToString("0.0") ?? "-";
    string distance = GameObject.Find("Distance")?.GetComponent<TextMeshPro>().text ?? "-";
    int items = Engine.Objects.Count(o => o.GetComponent<Spring>() != null || o.GetComponent<SpecialScene>() != null);
    int marks = Engine.Objects.Count(o => o.transform.parent != null);
    int lines = Engine.Objects.Count(o => o.GetComponent<LineRenderer>() != null);
    Console.WriteLine($"{time:0.00}s {SceneManager.GetActiveScene().name}: camera x {camera}, ball {ballState}, distance {distance}, " +
        $"items {items}, ruler marks {marks}, lines {lines}");
}

static string Show(Vector2 v) => $"({v.x:0.0}, {v.y:0.0})";

// The scenes' objects, made as the scripts expect to find them.
public static class Scenes {
    public static void MainScene() {
        GameObject ball = new GameObject("ball2") { tag = "Player" };
        ball.AddComponent<Rigidbody2D>();
        ball.AddComponent<Collider2D>();
        ball.AddComponent<BallController>();
        ball.AddComponent<BallCollisionHandler>();

        GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();
        CameraFollow follow = camera.AddComponent<CameraFollow>();
        follow.speed = 3;
        follow.initPostion = new Vector3(0.1f, 0.6f, 0);

        GameObject distance = new GameObject("Distance");
        distance.AddComponent<RectTransform>();
        distance.AddComponent<DistanceLocate>();
        distance.AddComponent<Distance>().distanceText = distance.AddComponent<TextMeshPro>();

        GameObject manager = new GameObject("GameManager");
        manager.AddComponent<PlayerStats>();
        ItemSpawner spawner = manager.AddComponent<ItemSpawner>();
        spawner.cam = follow;
        GameObject spring = Item<Spring>("Spring");
        spring.GetComponent<Spring>().forceVector = Vector2.up;
        spawner.items = new List<GameObject> { spring, Item<SpecialScene>("SpecialScene") };
        GameObject line = Engine.Prefab("Line");
        line.AddComponent<LineRenderer>();
        line.AddComponent<EdgeCollider2D>();
        line.AddComponent<Dissolve>();
        manager.AddComponent<DrawLine>().prefab = line;

        ScoreLine ruler = new GameObject("Ruler").AddComponent<ScoreLine>();
        ruler.line = new GameObject("Ruler Line").transform;
        ruler.scalePrefab = Engine.Prefab("Mark");
        ruler.scalePrefab.AddComponent<TextMeshPro>();

        GameObject background = new GameObject("Background");
        background.AddComponent<Renderer>();
        background.AddComponent<BackGroundScroller>();
    }

    static GameObject Item<T>(string name) where T : MonoBehaviour, new() {
        GameObject item = Engine.Prefab(name);
        item.AddComponent<Collider2D>().isTrigger = true;
        item.AddComponent<T>();
        return item;
    }

    public static void GameOverScene() => new GameObject("GameOver").AddComponent<GameOver>();
}
