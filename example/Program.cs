// Plays the Unity player's part: creates each scene's objects as the scene files would, and runs frames.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Buttons 2 to 10 are built closed, so any of them in the printed list was opened by
/// LevelSelectionManager.
/// </summary>
static class Program
{
    static MainMenu menu;
    static LevelSelectionManager levelSelection;

    static void Main()
    {
        // This stands in for the scene files. The stub calls it after it has destroyed the old
        // scene's objects, and only Menu and EpisodeSelection get objects here, so any other scene
        // loads empty.
        SceneManager.sceneLoaded += (scene, mode) =>
        {
            Console.WriteLine("Scene loaded: " + scene.name);
            if (scene.name == "Menu")
            {
                menu = new GameObject("MainMenu").AddComponent<MainMenu>();
                new GameObject("Fade").AddComponent<fadeing>();
            }
            else if (scene.name == "EpisodeSelection")
            {
                levelSelection = new GameObject("LevelSelection").AddComponent<LevelSelectionManager>();
                for (int i = 1; i <= 10; i++)
                {
                    var button = new GameObject("level" + i);
                    button.AddComponent<Button>().interactable = i == 1;
                    // Sets the public field named level1 to level10 by reflection. A missing field
                    // gives null from GetField and a NullReferenceException here.
                    typeof(LevelSelectionManager).GetField("level" + i).SetValue(levelSelection, button);
                }
                new GameObject("Fade").AddComponent<fadeing>();
            }
        };

        // The splash scene.
        new GameObject("AdmobAddsCalling").AddComponent<AdmobAddsCalling>();
        new GameObject("SplashManager").AddComponent<SplashManager>();
        // Runs five 0.1 s frames. menu is only set once Menu has loaded, so Play below needs that
        // load to happen within these frames.
        Run(0.5f);
        Console.WriteLine("Banner loaded: " + AdmobAddsCalling.bannerView.Loaded + ", shown: " + AdmobAddsCalling.bannerView.Shown);

        Console.WriteLine("Pressing Play");
        menu.Play();
        Run(3.5f);
        Console.WriteLine("Open level buttons: " + string.Join(", ", Enumerable.Range(1, 10)
            .Where(i => GameObject.Find("level" + i).GetComponent<Button>().interactable)));

        Console.WriteLine("Pressing level 1");
        levelSelection.level_start(1);
        Run(5);
    }

    static void Run(float seconds)
    {
        for (float time = 0; time < seconds; time += 0.1f) PlayerLoop.RunFrame(0.1f);
    }
}
