// Stand-in for Unity's scene management and player loop: scenes are names in a build list that the
// start sets, and the start builds each scene's objects. The real engine can't run here.
using System;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        // Stand-in only: the scene names in build order.
        public static string[] buildList = new string[0];

        internal static Scene active;
        internal static Scene? next;

        public static Scene GetActiveScene()
        {
            return active;
        }

        public static void LoadScene(string sceneName)
        {
            int index = Array.IndexOf(buildList, sceneName);
            if (index < 0)
            {
                Debug.LogError("scene " + sceneName + " is not in the build list");
                return;
            }
            LoadScene(index);
        }

        // As in Unity, the scene is loaded once the current frame ends.
        public static void LoadScene(int sceneBuildIndex)
        {
            if (sceneBuildIndex < 0 || sceneBuildIndex >= buildList.Length)
            {
                Debug.LogError("no scene at build index " + sceneBuildIndex);
                return;
            }
            next = new Scene { name = buildList[sceneBuildIndex], buildIndex = sceneBuildIndex };
        }
    }
}

namespace UnityEngine
{
    using UnityEngine.SceneManagement;

    // Stand-in only: the player loop.
    public static class PlayerLoop
    {
        // Runs one frame: Awake, then Start, once for each component whose object is first active,
        // then Update on every active object. When a scene was loaded meanwhile, it becomes the
        // active one, the old objects are dropped, and the frame returns true: the caller builds it.
        public static bool Frame()
        {
            GameObject[] objects = GameObject.all.ToArray();
            foreach (string message in new[] { "Awake", "Start", "Update" })
            {
                foreach (GameObject go in objects)
                {
                    foreach (MonoBehaviour behaviour in go.components.OfType<MonoBehaviour>().ToArray())
                    {
                        bool once = message != "Update";
                        if (go.activeInHierarchy && (once ? behaviour.called.Add(message) : behaviour.called.Contains("Start")))
                        {
                            behaviour.Receive(message, null);
                        }
                    }
                }
            }
            Input.down = null;
            if (SceneManager.next == null)
            {
                return false;
            }
            SceneManager.active = SceneManager.next.Value;
            SceneManager.next = null;
            GameObject.all.Clear();
            return true;
        }
    }
}
