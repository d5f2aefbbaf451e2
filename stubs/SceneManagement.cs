// Stands in for the Unity engine's scene manager.
namespace UnityEngine.SceneManagement;

public record struct Scene(string name, int buildIndex);

public static class SceneManager
{
    // The host sets the build's scene list.
    public static string[] scenesInBuild = { };
    private static Scene active;

    public static Scene GetActiveScene() => active;
    public static void LoadScene(string sceneName) => LoadScene(Array.IndexOf(scenesInBuild, sceneName));

    public static void LoadScene(int sceneBuildIndex)
    {
        active = new Scene(scenesInBuild[sceneBuildIndex], sceneBuildIndex);
        // Unloads the last scene.
        Engine.objects.Clear();
    }
}
