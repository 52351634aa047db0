// Stand-in for the Unity engine's scene manager; Engine.AddScene gives each scene name what it holds.
namespace UnityEngine.SceneManagement;

public struct Scene {
    public string name { get; internal set; }
}

public static class SceneManager {
    // Takes effect at the start of the next frame.
    public static void LoadScene(string sceneName) => Engine.sceneToLoad = sceneName;
    public static Scene GetActiveScene() => new Scene { name = Engine.activeScene };
}
