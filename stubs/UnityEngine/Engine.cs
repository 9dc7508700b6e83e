// Stand-in for Unity's UnityEngine: game time, random numbers and the frame loop. Engine is not a
// Unity type: it is the loop that the host calls, with the scenes that the host builds in code.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        // From min up to max - 1.
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class Engine
    {
        // Builds each scene's objects by its name, as its scene file does in Unity.
        public static Dictionary<string, Func<GameObject[]>> scenes = new Dictionary<string, Func<GameObject[]>>();
        public static string sceneName { get; private set; }
        internal static List<GameObject> scene = new List<GameObject>();
        internal static string pendingScene;
        internal static List<(GameObject gameObject, float time)> destroying = new List<(GameObject, float)>();
        static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

        public static IReadOnlyList<GameObject> objects
        {
            get { return scene; }
        }

        // One frame: a scene asked for is loaded, then Start runs once for each new behaviour,
        // then Update for each, then the objects whose time is up are destroyed.
        public static void Frame(float deltaTime)
        {
            if (pendingScene != null)
            {
                scene = new List<GameObject>(scenes[pendingScene]());
                sceneName = pendingScene;
                pendingScene = null;
                destroying.Clear();
                started.Clear();
            }
            Time.deltaTime = deltaTime;
            List<MonoBehaviour> behaviours = scene.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (started.Add(behaviour))
                {
                    behaviour.Call("Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                behaviour.Call("Update");
            }
            destroying = destroying.Select(d => (d.gameObject, d.time - deltaTime)).ToList();
            foreach ((GameObject gameObject, float time) in destroying.Where(d => d.time <= 0))
            {
                gameObject.transform.SetParent(null);
                scene.Remove(gameObject);
            }
            destroying.RemoveAll(d => d.time <= 0);
        }
    }
}
