/*
 * Builds the objects of each scene and starts a new game. Begin clears the engine and registers
 * one builder per scene name. Loading a scene only marks it as pending, so its builder runs inside
 * the next Engine.Step. That happens after the objects not kept are removed and before Start and
 * Update run for the new behaviours. Add and Clickable create an object and its behaviour, and
 * Awake runs at once, so fields set right after them reach Start but not Awake.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The five scenes as the engine would build them: the objects that the scripts sit on or look up
/// by name, with the fields that the inspector would set.
/// </summary>
public static class Scenes
{
    static readonly string[] Levels = { "Temp", "Air", "Water", "Land" };
    static readonly string[] Items = { "Forest", "Water", "Degrade", "Research", "Factory", "City" };

    // A new game: the engine's state cleared, the Start scene loaded and one frame run.
    public static void Begin()
    {
        Engine.Reset();
        // Engine.Reset leaves this static field alone, so it is cleared here.
        GlobalControl.Instance = null;
        Engine.Scenes["Start"] = StartScene;
        Engine.Scenes["Main"] = MainScene;
        Engine.Scenes["Store"] = StoreScene;
        Engine.Scenes["README"] = () => Clickable<RMToStart>("BackButton");
        Engine.Scenes["Fail"] = FailScene;
        // LoadScene only records Start as pending; the Step below builds it and runs Start and
        // Update once.
        SceneManager.LoadScene("Start");
        Engine.Step();
    }

    static void StartScene()
    {
        Add<GlobalControl>("GlobalControl");
        Clickable<StartButton>("StartButton");
        Clickable<StartToRM>("RMEButton");
        Clickable<QuitGame>("QuitButton");
    }

    static void MainScene()
    {
        Add<EarthSpinScript>("Earth");
        Add<BallRotate>("Ball");
        Add<TreeDestoy>("Tree75").Destroy_Value = 75;
        Add<TreeDestoy>("Tree50").Destroy_Value = 50;
        Add<TreeDestoy>("Tree25").Destroy_Value = 25;
        // mode 1 to 4 picks Levels[mode - 1]; mode 2 gives the Air text and the AirSlider slider,
        // both with mode 2.
        for (int mode = 1; mode <= 4; mode++)
        {
            Text label = Add<Text>(Levels[mode - 1]);
            TempText tempText = label.gameObject.AddComponent<TempText>();
            tempText.t = label;
            tempText.mode = mode;
            Add<Slider>(Levels[mode - 1] + "Slider").gameObject.AddComponent<SliderControl>().mode = mode;
        }
        Text hp = Add<Text>("HP");
        hp.gameObject.AddComponent<HPText>().HP = hp;
        Add<Slider>("HPSlider").gameObject.AddComponent<HPSlider>();
        Gold();
        Clickable<StoreButton>("StoreButton");
        Clickable<MainToStart>("ToStart");
    }

    static void StoreScene()
    {
        // mode 3 gives the Degrade button, with its RateChange and ButtonRate both set to 3.
        for (int mode = 1; mode <= 6; mode++)
        {
            RateChange item = Clickable<RateChange>(Items[mode - 1]);
            item.mode = mode;
            item.gameObject.AddComponent<ButtonRate>().mode = mode;
        }
        Text noGold = Add<Text>("NoGold");
        noGold.gameObject.AddComponent<NoGold>().t = noGold;
        Gold();
        Clickable<MainButton>("MainButton");
    }

    static void FailScene()
    {
        Text text = Add<Text>("FailText");
        text.gameObject.AddComponent<FailText>().HP = text;
        Clickable<FailButton>("FailButton");
    }

    static void Gold()
    {
        Text gold = Add<Text>("Gold");
        gold.gameObject.AddComponent<GoldText>().gold = gold;
    }

    static T Add<T>(string name) where T : MonoBehaviour, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    /// <summary>
    /// Engine.Click looks for a Button on the first active object of this name, so with two such
    /// objects only the first is clicked.
    /// </summary>
    static T Clickable<T>(string name) where T : MonoBehaviour, new()
    {
        GameObject button = new GameObject(name);
        button.AddComponent<Button>();
        return button.AddComponent<T>();
    }
}
