// Stand-in of the Unity engine, for running this game's scripts outside Unity: scenes. The scene files are not in
// the project, so a loaded scene is an empty one by that name.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single,
        Additive
    }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        internal static readonly List<Scene> scenes = new List<Scene>();

        public static int sceneCount => scenes.Count;

        public static Scene GetSceneAt(int index)
        {
            return scenes[index];
        }

        // Single first unloads the other scenes and destroys every object not kept by DontDestroyOnLoad.
        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
            {
                scenes.Clear();
                foreach (GameObject gameObject in Engine.objects.ToArray())
                {
                    if (!gameObject.kept)
                    {
                        Engine.Remove(gameObject);
                    }
                }
            }
            scenes.Add(new Scene { name = sceneName });
            Debug.Log("Loaded scene " + sceneName);
        }
    }
}
