// Stand-in for the Unity engine's host side, which the scripts never see: the example and the tests
// make scenes, run frames, move the mouse, press keys and report the contacts that physics would find.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public static class Engine {
    internal static readonly List<GameObject> objects = new List<GameObject>();
    internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
    internal static readonly List<MonoBehaviour> unawake = new List<MonoBehaviour>();
    internal static readonly List<GameObject> doomed = new List<GameObject>();
    static readonly List<Routine> routines = new List<Routine>();
    static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
    internal static string activeScene, sceneToLoad;
    internal static bool building;
    static double time;
    static int frame;
    static bool mouseHeld;
    static HashSet<KeyCode> keys = new HashSet<KeyCode>();

    class Routine {
        public MonoBehaviour owner;
        public IEnumerator steps;
        public double wake;
        public int frame;
    }

    public static IEnumerable<GameObject> Objects => objects;

    public static void AddScene(string name, Action build) => scenes[name] = build;

    // An asset outside every scene: it gets no messages, Find doesn't see it and a scene load keeps it.
    public static GameObject Prefab(string name) {
        GameObject prefab = new GameObject(name) { asset = true };
        objects.Remove(prefab);
        return prefab;
    }

    public static void Mouse(bool held, Vector3 screenPosition) {
        mouseHeld = held;
        Input.mousePosition = screenPosition;
    }

    public static void Key(KeyCode code) => keys.Add(code);

    // A contact that physics would report: a trigger where either collider is one, else a collision.
    public static void Touch(GameObject a, GameObject b) {
        Collider2D colliderA = a.GetComponent<Collider2D>(), colliderB = b.GetComponent<Collider2D>();
        bool trigger = colliderA.isTrigger || colliderB.isTrigger;
        foreach ((GameObject self, Collider2D other) in new[] { (a, colliderB), (b, colliderA) }) {
            foreach (MonoBehaviour script in self.components.OfType<MonoBehaviour>().ToArray()) {
                if (trigger) script.Send("OnTriggerEnter2D", other);
                else script.Send("OnCollisionStay2D", new Collision2D { collider = other });
            }
        }
        DestroyDoomed();
    }

    public static void Reset() {
        foreach (GameObject g in objects.ToArray()) Kill(g);
        unawake.Clear();
        doomed.Clear();
        routines.Clear();
        scenes.Clear();
        activeScene = sceneToLoad = null;
        time = 0;
        frame = 0;
        Time.deltaTime = 0;
        mouseHeld = Input.held = Input.wasHeld = false;
        keys.Clear();
        Input.keysDown.Clear();
    }

    public static void Frame(float deltaTime) {
        time += deltaTime;
        frame++;
        Time.deltaTime = deltaTime;
        Input.wasHeld = Input.held;
        Input.held = mouseHeld;
        Input.keysDown = keys;
        keys = new HashSet<KeyCode>();
        if (sceneToLoad != null) LoadScene();
        foreach (MonoBehaviour behaviour in behaviours.ToArray()) {
            if (!behaviour.gone && !behaviour.started) {
                behaviour.started = true;
                behaviour.Send("Start");
            }
        }
        SendAll("Update");
        foreach (Routine routine in routines.ToArray()) {
            if (routine.owner.gone) routines.Remove(routine);
            else if (routine.frame < frame && time >= routine.wake) Step(routine);
        }
        SendAll("LateUpdate");
        foreach (GameObject g in objects.ToArray()) g.GetComponent<Rigidbody2D>()?.Step(deltaTime);
        DestroyDoomed();
    }

    static void SendAll(string message) {
        foreach (MonoBehaviour behaviour in behaviours.ToArray()) {
            if (!behaviour.gone && behaviour.started) behaviour.Send(message);
        }
    }

    static void LoadScene() {
        foreach (GameObject g in objects.ToArray()) {
            if (!g.kept) Kill(g);
        }
        activeScene = sceneToLoad;
        sceneToLoad = null;
        building = true;
        if (scenes.TryGetValue(activeScene, out Action build)) build();
        building = false;
        AwakeAll();
    }

    internal static void AwakeAll() {
        MonoBehaviour[] due = unawake.ToArray();
        unawake.Clear();
        foreach (MonoBehaviour behaviour in due) {
            if (!behaviour.gone) behaviour.Send("Awake");
        }
    }

    static void DestroyDoomed() {
        foreach (GameObject g in doomed) Kill(g);
        doomed.Clear();
    }

    static void Kill(GameObject g) {
        g.gone = true;
        foreach (Component component in g.components) component.gone = true;
        objects.Remove(g);
        behaviours.RemoveAll(b => b.gone);
    }

    internal static void Run(MonoBehaviour owner, IEnumerator steps) {
        Routine routine = new Routine { owner = owner, steps = steps };
        routines.Add(routine);
        Step(routine);
    }

    // Runs a coroutine to its next yield: null resumes it next frame, WaitForSeconds once that much game time has passed.
    static void Step(Routine routine) {
        if (!routine.steps.MoveNext()) {
            routines.Remove(routine);
            return;
        }
        routine.frame = frame;
        routine.wake = time + (routine.steps.Current is WaitForSeconds wait ? wait.seconds : 0);
    }
}

public static class Time {
    public static float deltaTime { get; internal set; }
}

public static class Input {
    internal static bool held, wasHeld;
    internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
    public static Vector3 mousePosition { get; internal set; }
    public static bool GetMouseButtonDown(int button) => button == 0 && held && !wasHeld;
    public static bool GetMouseButton(int button) => button == 0 && held;
    public static bool GetMouseButtonUp(int button) => button == 0 && !held && wasHeld;
    public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
}

public enum KeyCode { Space, R }
