// Stand-in of the Unity engine: Object, GameObject and Component. Not Unity's code: only what the
// scripts, the example and the tests call, written from their calls. Positions are world positions;
// moving a parent does not move its children.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        // A copy of the original's object and its components with their field values, placed there.
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            // Only this object and its components are copied: unlike Unity, children are not
            // cloned, localScale is not carried over, and fields that point at the original's
            // components are not redirected to the copy's.
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag, active = source.active };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (Component component in source.components.Skip(1))
            {
                var clone = (Component)component.MemberwiseClone();
                if (clone is MonoBehaviour behaviour)
                    behaviour.awoken = behaviour.started = false;
                copy.Add(clone);
            }
            return original is GameObject ? copy as T : copy.components[source.components.IndexOf(original as Component)] as T;
        }

        public static void Destroy(Object obj, float t = 0f)
        {
            PlayerLoop.At(t, null, () => (obj as GameObject).Destroy());
        }
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, destroyed;

        public GameObject(string name)
        {
            this.name = name;
            all.Add(this);
            components.Add(new Transform { gameObject = this });
        }

        public string tag { get; set; } = "Untagged";
        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// No OnEnable or OnDisable is called here, as Unity does when the active state changes.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
            if (value) PlayerLoop.Awaken();
            else PlayerLoop.StopInactive();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            Add(component);
            return component;
        }

        internal void Add(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            if (component is UI.Image && !(transform is RectTransform))
            {
                // Unity turns the Transform of an object that gets a UI graphic into a RectTransform.
                Transform old = transform;
                var rect = new RectTransform { gameObject = this, position = old.position, rotation = old.rotation, localScale = old.localScale };
                rect.SetParent(old.parent);
                foreach (Transform child in old) child.SetParent(rect);
                old.SetParent(null);
                components[0] = rect;
            }
            PlayerLoop.Awaken();
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Inactive objects are searched too; Unity's GetComponentInChildren() skips components on
        /// inactive objects.
        /// </summary>
        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            foreach (Transform child in transform)
                if (found == null) found = child.gameObject.GetComponentInChildren<T>();
            return found;
        }

        public static GameObject Find(string name) => all.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

        // The host delivers physics contacts this way: SendMessage("OnTriggerEnter", collider).
        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
                behaviour.Call(methodName, value);
        }

        /// <summary>
        /// Calls no OnDestroy, unlike Unity.
        /// </summary>
        internal void Destroy()
        {
            if (destroyed) return;
            destroyed = true;
            all.Remove(this);
            PlayerLoop.Forget(this);
            foreach (Transform child in transform) child.gameObject.Destroy();
            transform.SetParent(null);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
    }
}
