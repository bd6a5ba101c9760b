// Stand-in for the Unity engine's scene loading: a build list of scenes, each built by the start's code.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
        public string name;
    }

    public static class SceneManager
    {
        static (string name, Action build)[] buildList = { };
        static int active;

        /// <summary>
        /// The scenes in build order, each with the code that lays out its objects.
        /// </summary>
        public static void SetBuildList(params (string name, Action build)[] scenes)
        {
            buildList = scenes;
        }

        public static Scene GetActiveScene()
        {
            return new Scene { buildIndex = active, name = buildList[active].name };
        }

        public static void LoadScene(string sceneName)
        {
            LoadScene(Array.FindIndex(buildList, scene => scene.name == sceneName));
        }

        /// <summary>
        /// Removes the loaded scene's objects and builds the new scene.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            GameObject.scene.Clear();
            active = sceneBuildIndex;
            buildList[sceneBuildIndex].build();
        }
    }
}
