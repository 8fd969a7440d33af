// Stand-in of the Unity engine, for running this game's scripts outside Unity: the world and its frame loop, for the host.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> doomed = new List<GameObject>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static bool quit;

        // Starts from an empty world at time 0.
        public static void Reset()
        {
            objects.Clear();
            doomed.Clear();
            routines.Clear();
            Physics2D.touching.Clear();
            Physics2D.ignored.Clear();
            SceneManager.scenes.Clear();
            Time.time = 0;
            quit = false;
            Application.targetFrameRate = -1;
            QualitySettings.vSyncCount = 0;
        }

        // Runs the frames that fit in the seconds, or fewer when the game quits; false once it has quit.
        public static bool Run(float seconds)
        {
            float end = Time.time + seconds - Time.deltaTime / 2;
            while (!quit && Time.time < end)
            {
                Step();
            }
            return !quit;
        }

        public static void Step()
        {
            // Behaviours added with AddComponent or new GameObject get Awake and OnEnable only
            // here, at the next frame, while Unity sends them at once.
            foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>())
            {
                if (!behaviour.awake)
                {
                    Wake(behaviour);
                }
            }
            // FixedUpdate runs exactly once a frame here, while Unity runs it zero or more times
            // per frame on its own fixed step.
            Phase("FixedUpdate");
            Physics2D.Step();
            Phase("Update");
            foreach (Routine routine in routines.ToArray())
            {
                if (routine.due <= Time.time && routines.Remove(routine))
                {
                    routine.Resume();
                }
            }
            foreach (GameObject gameObject in doomed)
            {
                Remove(gameObject);
            }
            doomed.Clear();
            Time.time += Time.deltaTime;
        }

        internal static void Wake(MonoBehaviour behaviour)
        {
            behaviour.awake = true;
            Send(behaviour, "Awake");
            Send(behaviour, "OnEnable");
        }

        // Start runs once, before the first FixedUpdate or Update.
        static void Phase(string message)
        {
            MonoBehaviour[] live = Object.FindObjectsOfType<MonoBehaviour>();
            foreach (MonoBehaviour behaviour in live)
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in live)
            {
                Send(behaviour, message);
            }
        }

        internal static void Remove(GameObject gameObject)
        {
            // No OnDisable or OnDestroy is sent, unlike Unity.
            objects.Remove(gameObject);
            routines.RemoveAll(r => r.owner.gameObject == gameObject);
        }

        // Messages are found by name, public or private.
        internal static void Send(MonoBehaviour behaviour, string message, params object[] args)
        {
            MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }
}
