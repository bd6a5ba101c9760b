// Stand-in for the Unity engine: the frame loop, game time and the keyboard.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Steps one frame: Start once before a behaviour's first Update, then, for active objects only,
    /// FixedUpdate, trigger messages, Update, the coroutines and LateUpdate. Newer objects run first.
    /// </summary>
    public static class PlayerLoop
    {
        public static void Step()
        {
            var behaviours = GameObject.scene.AsEnumerable().Reverse().SelectMany(found => found.components).OfType<MonoBehaviour>().ToList();
            Run(behaviours, behaviour =>
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
            });
            Run(behaviours, behaviour => behaviour.Call("FixedUpdate"));
            Physics2D.SendTriggers();
            Run(behaviours, behaviour => behaviour.Call("Update"));
            Run(behaviours, behaviour => behaviour.RunCoroutines());
            Run(behaviours, behaviour => behaviour.Call("LateUpdate"));
            Time.time += Time.deltaTime;
            Input.down.Clear();
        }

        // Objects destroyed, deactivated or unloaded during the frame are passed over.
        static void Run(List<MonoBehaviour> behaviours, System.Action<MonoBehaviour> step)
        {
            foreach (var behaviour in behaviours)
            {
                if (behaviour.gameObject.live)
                {
                    step(behaviour);
                }
            }
        }
    }

    public static class Time
    {
        public static float deltaTime => 0.02f;

        public static float fixedDeltaTime => 0.02f;

        public static float time { get; internal set; }
    }

    public enum KeyCode
    {
        E,
        Q
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key);
        }

        public static float GetAxisRaw(string axisName)
        {
            return axes.GetValueOrDefault(axisName);
        }

        /// <summary>
        /// A key pressed now is down during the next frame.
        /// </summary>
        public static void Press(KeyCode key)
        {
            down.Add(key);
        }

        /// <summary>
        /// Holds an arrow on an axis: -1, 1, or 0 to let go.
        /// </summary>
        public static void Hold(string axisName, float value)
        {
            axes[axisName] = value;
        }
    }
}
