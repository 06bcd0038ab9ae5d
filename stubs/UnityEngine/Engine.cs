// Stand-in of the Unity engine: the player loop (frames, coroutines, Invoke, delayed Destroy), Time,
// PlayerPrefs, Screen, Application and Debug. Not Unity's code. PlayerLoop.RunFrame is the host's
// call: Unity has no public one.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public Action action;
            public int frame;
            public double at;
            public AsyncOperation operation;
        }

        static readonly List<Routine> routines = new List<Routine>();
        static int frameCount;
        static double clock;

        // One frame of the given seconds: the Starts due, every Update, then the coroutines, Invoke
        // calls and Destroy calls that are due, then a scene load that was asked for.
        public static void RunFrame(float seconds)
        {
            frameCount++;
            // The step the host passes is used as is; Unity caps deltaTime at
            // Time.maximumDeltaTime.
            Time.deltaTime = seconds * Time.timeScale;
            clock += Time.deltaTime;
            foreach (MonoBehaviour behaviour in Behaviours())
                if (!behaviour.started && Live(behaviour))
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
            foreach (MonoBehaviour behaviour in Behaviours())
                if (behaviour.started && Live(behaviour)) behaviour.Call("Update");
            var due = routines.Where(r => r.frame <= frameCount && r.at <= clock && (r.operation == null || r.operation.isDone));
            foreach (Routine routine in due.OrderBy(r => r.at).ToList())
            {
                if (!routines.Contains(routine)) continue;
                if (routine.action != null)
                {
                    routines.Remove(routine);
                    routine.action();
                }
                else if (!Step(routine)) routines.Remove(routine);
            }
            SceneManager.LoadPending();
        }

        static List<MonoBehaviour> Behaviours() =>
            GameObject.all.ToList().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

        static bool Live(MonoBehaviour behaviour) => !behaviour.gameObject.destroyed && behaviour.gameObject.activeInHierarchy;

        internal static void Awaken()
        {
            foreach (MonoBehaviour behaviour in Behaviours())
                if (!behaviour.awoken && Live(behaviour))
                {
                    behaviour.awoken = true;
                    behaviour.Call("Awake");
                }
        }

        internal static void Start(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            if (!Step(routine)) routines.Remove(routine);
        }

        static bool Step(Routine routine)
        {
            if (!routine.body.MoveNext()) return false;
            routine.frame = frameCount + 1;
            routine.at = clock + ((routine.body.Current as WaitForSeconds)?.seconds ?? 0);
            routine.operation = routine.body.Current as AsyncOperation;
            return true;
        }

        internal static void At(float seconds, MonoBehaviour owner, Action action) =>
            routines.Add(new Routine { owner = owner, action = action, at = clock + seconds });

        internal static void StopInactive() => routines.RemoveAll(r => r.body != null && !r.owner.gameObject.activeInHierarchy);

        internal static void Forget(GameObject gameObject) => routines.RemoveAll(r => r.owner?.gameObject == gameObject);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    public static class Mathf
    {
        public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f);
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory for this run; Unity's PlayerPrefs writes them to storage so
        /// they survive a restart.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    public static class Screen
    {
        public static int sleepTimeout { get; set; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Application
    {
        public static event Action quitting;

        /// <summary>
        /// Only logs the address here; Unity opens it in the platform's browser or handler.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);

        /// <summary>
        /// Logs and raises quitting, but the process keeps running; a Unity player closes after
        /// quitting.
        /// </summary>
        public static void Quit()
        {
            Debug.Log("Application.Quit");
            quitting?.Invoke();
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}
