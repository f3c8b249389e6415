// Stand-in for the Unity engine's scenes.
namespace UnityEngine.SceneManagement;

public record struct Scene(string name);

public static class SceneManager
{
    // Set by the start.
    public static Action sceneBuilder;

    static Scene active;

    public static Scene GetActiveScene() => active;

    public static void LoadScene(string name)
    {
        active = new(name);
        Component.sceneObjects.Clear();
        MonoBehaviour.calls.Clear();
        sceneBuilder();
    }
}
