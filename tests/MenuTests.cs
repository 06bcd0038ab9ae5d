/*
 * Drives the menu, selection and end-screen scripts through Host and checks which scene each
 * button loads and when. Helpers build a started script for a test: Press builds a main menu with
 * a fade, Sound builds a sound setting with two children, and Selection builds a level selection
 * with ten closed buttons. A load destroys every object, so a step after a load adds new ones.
 * Each load is checked one frame before it, with the scene unchanged, and at its frame.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    [Fact]
    public void Splash_keeps_the_screen_awake_shows_the_banner_and_loads_Menu()
    {
        // Starts in Splash, so finding Menu active shows the splash loaded it within one frame.
        Host.Fresh("Splash");
        Host.Add<AdmobAddsCalling>("AdmobAddsCalling");
        Host.Add<SplashManager>("SplashManager");
        Host.Run(0.25f);
        Assert.True(AdmobAddsCalling.bannerView.Loaded);
        Assert.True(AdmobAddsCalling.bannerView.Shown);
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        Assert.Equal("Menu", Host.Scene);
    }

    // Presses a button of a new main menu; the scene loads after the given seconds. Returns the fade's alpha.
    static float Press(Action<MainMenu> button, float seconds, string scene)
    {
        MainMenu menu = Host.Add<MainMenu>("MainMenu");
        fadeing fade = Host.Add<fadeing>("Fade");
        // Runs one frame first, so both scripts have started before the press.
        Host.Run(0.25f);
        button(menu);
        Host.Run(seconds - 0.25f);
        Assert.NotEqual(scene, Host.Scene);
        Host.Run(0.25f);
        Assert.Equal(scene, Host.Scene);
        // The fade's object is gone after the load, but its component stays readable. For example,
        // Press with 3 s checks the old scene at 2.75 s and the new one at 3 s.
        return fade.alpha;
    }

    [Fact]
    public void Main_menu_unpauses_and_its_buttons_fade_and_load_their_scenes()
    {
        Host.Fresh();
        Time.timeScale = 0;
        PlayerPrefs.SetInt("pausemenu", 1);
        // Play fades to alpha 1 over 3 s and also unpauses and clears pausemenu. Setting_Button
        // loads in the first frame with the fade still at 0.
        Assert.Equal(1, Press(menu => menu.Play(), 3, "EpisodeSelection"));
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0, PlayerPrefs.GetInt("pausemenu"));
        Assert.Equal(0, Press(menu => menu.Setting_Button(), 0.25f, "SoundSetting"));
        Press(menu => menu.BackfromSetting(), 0.25f, "Menu");
        Assert.Equal(1, Press(menu => menu.SelectSoilder(), 3, "PlayerSelection"));
        Assert.Equal(1, Press(menu => menu.Back(), 3, "Menu"));

        // The last Back loaded Menu and destroyed the earlier menu, so a new one is added. The
        // console is redirected to catch what More_Games_Button writes, then restored before the
        // checks.
        MainMenu last = Host.Add<MainMenu>("MainMenu");
        TextWriter console = Console.Out;
        var output = new StringWriter();
        bool quit = false;
        Application.quitting += () => quit = true;
        Console.SetOut(output);
        last.More_Games_Button();
        last.Game_Quit();
        Console.SetOut(console);
        Assert.Contains("http://games.example/", output.ToString());
        Assert.True(quit);
    }

    // A sound setting with its two children hidden, started.
    static (SoundController, GameObject, GameObject) Sound()
    {
        SoundController sound = Host.Add<SoundController>("Sound");
        GameObject on = new GameObject("On"), off = new GameObject("Off");
        foreach (GameObject child in new[] { on, off })
        {
            child.transform.SetParent(sound.transform);
            child.SetActive(false);
        }
        Host.Run(0.25f);
        return (sound, on, off);
    }

    [Fact]
    public void Sound_setting_follows_the_saved_choice_and_the_buttons()
    {
        Host.Fresh();
        // With no saved vol, the volume is 1 and On shows.
        var (sound, on, off) = Sound();
        Assert.Equal(1, AudioListener.volume);
        Assert.Equal((true, false), (on.activeSelf, off.activeSelf));

        // vol is saved as 1 when muted and 0 when on, and the shown child follows it.
        sound.OffButton();
        Assert.Equal((0, 1), (AudioListener.volume, PlayerPrefs.GetInt("vol")));
        Assert.Equal((false, true), (on.activeSelf, off.activeSelf));
        sound.OnButton();
        Assert.Equal((1, 0), (AudioListener.volume, PlayerPrefs.GetInt("vol")));
        Assert.Equal((true, false), (on.activeSelf, off.activeSelf));

        // A later sound setting reads the saved 1 at start, giving volume 0 with Off shown.
        PlayerPrefs.SetInt("vol", 1);
        var (_, first, second) = Sound();
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal((false, true), (first.activeSelf, second.activeSelf));
    }

    [Theory]
    [InlineData("GunSelection", "GunSelection")]
    [InlineData("SoilderSelection", "PlayerSelection")]
    [InlineData("BacktoSoilderSelection", "PlayerSelection")]
    [InlineData("Back", "Menu")]
    [InlineData("LevelSelect", "EpisodeSelection")]
    public void Loading_screen_hides_the_model_and_loads_after_4_s(string button, string scene)
    {
        Host.Fresh();
        DisactiveModel model = Host.Add<DisactiveModel>("DisactiveModel");
        Host.Wire(model, active: true);
        model.loading.SetActive(false);
        Host.Run(0.25f);
        Assert.True(model.playerorgunmodel.activeSelf);
        // Type.EmptyTypes picks each button's overload without parameters.
        typeof(DisactiveModel).GetMethod(button, Type.EmptyTypes).Invoke(model, null);
        // At 3.75 s after the press, the loading screen is up, the model is hidden and the scene
        // is unchanged. The load comes at 4 s.
        Host.Run(3.75f);
        Assert.True(model.loading.activeSelf);
        Assert.False(model.playerorgunmodel.activeSelf);
        Assert.Equal("Test", Host.Scene);
        Host.Run(0.25f);
        Assert.Equal(scene, Host.Scene);
    }

    [Theory]
    [InlineData("next", "LevelSelection")]
    [InlineData("back", "MainMenu")]
    public void Player_selection_shows_loading_then_loads_and_hides_it(string button, string scene)
    {
        Host.Fresh();
        Player player = Host.Add<Player>("Player");
        Host.Wire(player, active: true);
        player.loading.SetActive(false);
        Host.Run(0.25f);
        // The models hide at the press. Loading shows by 5.75 s, and the scene loads at 6 s.
        typeof(Player).GetMethod(button).Invoke(player, null);
        Assert.False(player.models.activeSelf);
        Host.Run(5.75f);
        Assert.True(player.loading.activeSelf);
        Assert.Equal("Test", Host.Scene);
        Host.Run(0.25f);
        Assert.False(player.loading.activeSelf);
        Assert.Equal(scene, Host.Scene);
    }

    // A level selection whose ten level buttons start closed, started.
    static (LevelSelectionManager, Button[], fadeing) Selection()
    {
        LevelSelectionManager manager = Host.Add<LevelSelectionManager>("LevelSelection");
        Host.Wire(manager, active: true);
        // Assumes every public field holds a level button object. Each button is closed below, so
        // Start alone decides which ones open.
        Button[] buttons = typeof(LevelSelectionManager).GetFields().Select(f => ((GameObject)f.GetValue(manager)).AddComponent<Button>()).ToArray();
        foreach (Button button in buttons) button.interactable = false;
        fadeing fade = Host.Add<fadeing>("Fade");
        Host.Run(0.25f);
        return (manager, buttons, fade);
    }

    [Fact]
    public void Level_selection_opens_unlocked_levels_and_starts_the_chosen_one()
    {
        Host.Fresh();
        Time.timeScale = 0;
        PlayerPrefs.SetInt("Level3", 1);
        PlayerPrefs.SetInt("Level5", 1);
        var (manager, buttons, fade) = Selection();
        Assert.Equal(1, Time.timeScale);
        // Level 1 opens without a saved pref, while 3 and 5 open from theirs. timeScale is back at
        // 1 after Start.
        Assert.Equal(new[] { 1, 3, 5 }, Enumerable.Range(1, 10).Where(i => buttons[i - 1].interactable));

        // Levelnumber is saved at once. The fade is full at 3.75 s, and AnimationScene loads at 4
        // s.
        manager.level_start(4);
        Assert.Equal(4, PlayerPrefs.GetInt("Levelnumber"));
        Host.Run(3.75f);
        Assert.Equal(("Test", 1f), (Host.Scene, fade.alpha));
        Host.Run(0.25f);
        Assert.Equal("AnimationScene", Host.Scene);

        // A new selection is built because the load destroyed the first. Back loads Menu 4 s
        // later.
        Selection().Item1.Back();
        Host.Run(3.75f);
        Assert.Equal("AnimationScene", Host.Scene);
        Host.Run(0.25f);
        Assert.Equal("Menu", Host.Scene);
    }

    [Fact]
    public void Level_pages_turn_and_the_arrows_follow_the_page_shown()
    {
        Host.Fresh();
        ChangeLevel change = Host.Add<ChangeLevel>("ChangeLevel");
        Host.Wire(change);
        // The checks below assume 11 pages, with indexes 0 to 10.
        GameObject[] pages = typeof(ChangeLevel).GetFields().Where(f => f.FieldType == typeof(GameObject)).Select(f => (GameObject)f.GetValue(change)).ToArray();
        for (int page = 0; page < pages.Length; page++)
        {
            // Shows one page at a time with both arrows closed. After a frame, Next is open on
            // every page but the last and Back on every page but the first.
            foreach (GameObject other in pages) other.SetActive(other == pages[page]);
            change.btnarrowNext.interactable = change.btnarrowBack.interactable = false;
            Host.Run(0.25f);
            Assert.Equal((page < 10, page > 0), (change.btnarrowNext.interactable, change.btnarrowBack.interactable));
        }

        foreach (GameObject other in pages) other.SetActive(other == pages[0]);
        // Eleven presses from page 0 step to page 10 and stay there on the last press. Eleven Back
        // presses then return to 0 and stay there.
        for (int page = 1; page <= 11; page++)
        {
            change.ArrowBackNext();
            Assert.Equal(Math.Min(page, 10), Array.FindIndex(pages, p => p.activeSelf));
            Assert.Single(pages, p => p.activeSelf);
        }
        for (int page = 9; page >= -1; page--)
        {
            change.ArrowButtonBack();
            Assert.Equal(Math.Max(page, 0), Array.FindIndex(pages, p => p.activeSelf));
        }
    }

    [Fact]
    public void In_game_level_shows_only_the_saved_level()
    {
        Host.Fresh();
        PlayerPrefs.SetInt("Levelnumber", 2);
        Ingamelevel ingame = Host.Add<Ingamelevel>("Ingamelevel");
        ingame.levels = Enumerable.Range(0, 4).Select(i => new GameObject("level" + i)).ToArray();
        Host.Run(0.25f);
        // Levelnumber 2 is used as an index from 0, so level2, the third object, is the only one
        // shown.
        Assert.Equal(new[] { false, false, true, false }, ingame.levels.Select(level => level.activeSelf));
    }

    [Theory]
    [InlineData(typeof(CompleteScreen), "_Restart", false, "Level")]
    [InlineData(typeof(CompleteScreen), "Menu", false, "Menu")]
    [InlineData(typeof(CompleteScreen), "SelectLevel", false, "EpisodeSelection")]
    [InlineData(typeof(GameOver), "_Restart", true, "Level")]
    [InlineData(typeof(PauseScreen), "_Restart", true, "Level")]
    [InlineData(typeof(PauseScreen), "SelectLevel", true, "EpisodeSelection")]
    public void End_and_pause_screens_fade_and_load_after_3_s(Type screen, string button, bool paused, string scene)
    {
        // Starts in Level, so a _Restart load can't be told from the scene name. Screen being
        // missing afterward shows a load happened.
        Host.Fresh("Level");
        // The paused cases must still fade fully by 2.75 s and load at 3 s.
        Time.timeScale = paused ? 0 : 1;
        var script = Host.Add(screen, "Screen");
        Host.Wire(script);
        fadeing fade = Host.Add<fadeing>("Fade");
        Host.Run(0.25f);
        screen.GetMethod(button).Invoke(script, null);
        Host.Run(2.75f);
        Assert.Equal(1, fade.alpha);
        Assert.NotNull(GameObject.Find("Screen"));
        Host.Run(0.25f);
        Assert.Equal(scene, Host.Scene);
        Assert.Null(GameObject.Find("Screen"));
    }

    [Fact]
    public void Pause_screen_continue_unpauses_and_hides_it()
    {
        Host.Fresh();
        Time.timeScale = 0;
        PlayerPrefs.SetInt("pausemenu", 1);
        PauseScreen pause = Host.Add<PauseScreen>("PauseScreen");
        // active: true, so a hidden pause screen shows it was turned off.
        Host.Wire(pause, active: true);
        pause._Continue();
        Assert.Equal((1f, 0), (Time.timeScale, PlayerPrefs.GetInt("pausemenu")));
        Assert.False(pause._Pause_Screen.activeSelf);
    }
}
