using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in keeps its state in statics: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the Unity player's part for the tests: an empty scene, objects wired as the editor would, frames, contacts.
static class Host
{
    public static void Fresh(string scene = "Test")
    {
        SceneManager.LoadScene(scene);
        // A scene load takes effect on a frame. This zero-length frame switches the scene without
        // moving game time.
        PlayerLoop.RunFrame(0);
        // Statics outlive a test, so the saved prefs and the time scale are reset for each test.
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
    }

    public static string Scene => SceneManager.GetActiveScene().name;

    // Frames of a quarter second, so that game time adds up exactly.
    public static void Run(float seconds)
    {
        // Runs whole frames only: Run(3.75f) runs 15 frames, and Run(0.1f) runs none.
        for (int frames = (int)Math.Round(seconds / 0.25f); frames > 0; frames--) PlayerLoop.RunFrame(0.25f);
    }

    public static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    public static dynamic Add(Type type, string name) =>
        typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(new GameObject(name), null);

    // Gives each unset public field an object of its own named after the field, as a scene wires it.
    public static void Wire(object behaviour, bool active = false)
    {
        foreach (FieldInfo field in behaviour.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            // Fields a test set before calling Wire keep their value.
            if (field.GetValue(behaviour) != null) continue;
            if (field.FieldType == typeof(GameObject))
            {
                var gameObject = new GameObject(field.Name);
                gameObject.SetActive(active);
                field.SetValue(behaviour, gameObject);
            }
            else if (field.FieldType == typeof(Transform)) field.SetValue(behaviour, new GameObject(field.Name).transform);
            else if (typeof(Component).IsAssignableFrom(field.FieldType)) field.SetValue(behaviour, Add(field.FieldType, field.Name));
        }
    }

    public static GameObject Tagged(string tag) => new GameObject(tag) { tag = tag };

    // Contacts as Unity's physics delivers them.
    public static void Trigger(Component target, GameObject other) =>
        target.gameObject.SendMessage("OnTriggerEnter", other.GetComponent<Collider>() ?? other.AddComponent<Collider>());

    public static void Collide(Component target, GameObject other) =>
        target.gameObject.SendMessage("OnCollisionEnter", new Collision(other));
}
