// Stand-in for Unity's scene loading (namespace UnityEngine.SceneManagement). The host builds the
// scene's objects through loader; a load takes effect after the frame that asks for it.
using System;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Host: builds the named scene's objects.
        public static Action<string> loader;
        internal static string pending;

        public static void LoadScene(string sceneName)
        {
            pending = sceneName;
        }

        // Every object not kept by DontDestroyOnLoad goes, and the scene is built again.
        internal static bool Apply()
        {
            if (pending == null)
            {
                return false;
            }
            string scene = pending;
            pending = null;
            Engine.objects.RemoveAll(o => !o.Kept);
            loader(scene);
            return true;
        }
    }
}
