// Stand-in of the Unity engine: Transform, MonoBehaviour and the plain components the scripts use.
// No physics, rendering, audio or animation: each keeps what it was given. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        readonly List<Transform> children = new List<Transform>();

        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
        public Vector3 forward => rotation * Vector3.forward;
        public Transform parent { get; private set; }
        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

        public void Translate(Vector3 translation) => position += rotation * translation;

        public void Rotate(float xAngle, float yAngle, float zAngle) => rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion turn = Quaternion.AngleAxis(angle, axis);
            position = point + turn * (position - point);
            rotation = turn * rotation;
        }
    }

    public class RectTransform : Transform { }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        public void StartCoroutine(IEnumerator routine) => PlayerLoop.Start(this, routine);

        public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Call(methodName));

        public void Invoke(string methodName, float time) => PlayerLoop.At(time, this, () => Call(methodName));

        public static void print(object message) => Debug.Log(message);

        // Unity finds the messages (Awake, Start, Update, OnTriggerEnter, ...) by name, private ones too.
        internal object Call(string methodName, params object[] args)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, args.Select(a => a.GetType()).ToArray(), null);
            try { return method?.Invoke(this, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }
    }

    public class Rigidbody : Component
    {
        // Stand-in only: no physics here, so the force is kept for whoever looks.
        public Vector3 appliedForce { get; private set; }

        public void AddForce(Vector3 force) => appliedForce += force;
    }

    public class Animation : Component
    {
        string clip;

        public void Play(string animation) => clip = animation;
        /// <summary>
        /// Switches at once here, where Unity blends from the current clip over a fade time.
        /// </summary>
        public void CrossFade(string animation) => clip = animation;
        /// <summary>
        /// The last clip passed to Play or CrossFade stays playing here; in Unity a clip that does
        /// not loop stops at its end.
        /// </summary>
        public bool IsPlaying(string name) => clip == name;
    }

    public class Collider : Component { }

    public class Collision
    {
        public Collision(GameObject gameObject) { this.gameObject = gameObject; }
        public GameObject gameObject { get; }
    }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        /// <summary>
        /// Plays nothing here; Unity creates a temporary object that plays the clip at that point
        /// and then destroys itself.
        /// </summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1;
    }
}
