/*
 * Plays the example game from xunit tests by feeding the same lines a player would type to
 * Program.Play, then checking the shared GlobalControl state, Engine's current scene and what
 * Unity's scene objects show. A line naming a button presses it, and a number advances the game
 * (thirty steps in Main move the year from 2019 to 2019.5). The constructor resets to a fresh
 * Start scene before every test, and the helpers read Text and Slider components from objects
 * found by name.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The game played through the example's scenes as a player types it.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Read fresh on each use so a test can check whether the instance survived scene changes.
    /// </summary>
    GlobalControl Game => GlobalControl.Instance;

    // Each test begins a new game in the Start scene.
    public GameTests()
    {
        Scenes.Begin();
    }

    static void Play(params string[] lines)
    {
        foreach (string line in lines)
        {
            // A false result means the line named no button that could be pressed, which fails the
            // test at once instead of leaving later asserts to fail.
            Assert.True(Program.Play(line), "no active button " + line);
        }
    }

    static string Shown(string name)
    {
        // Unity's Find returns only active objects, so this throws a null dereference if the named
        // object is hidden or not in the scene.
        return GameObject.Find(name).GetComponent<Text>().text;
    }

    static float Value(string name)
    {
        return GameObject.Find(name).GetComponent<Slider>().value;
    }

    [Fact]
    public void OneGameStateLivesThroughEveryScene()
    {
        GlobalControl first = Game;
        Play("StartButton", "30", "StoreButton", "MainButton", "ToStart", "1");
        Assert.Equal("Start", Engine.Scene);
        Assert.Same(first, Game);
        // Exactly one object carrying GlobalControl must exist after returning to Start, so
        // reloading a scene never adds a second copy.
        Assert.Single(Engine.Objects, o => o.GetComponent<GlobalControl>() != null);
        Assert.Equal(2019.5f, Game.year);
    }

    [Fact]
    public void StartButtonOpensMainAndTheGameRuns()
    {
        Play("StartButton", "30");
        Assert.Equal("Main", Engine.Scene);
        Assert.Equal(2019.5f, Game.year);
        Assert.Equal(10, Game.Gold);
    }

    [Fact]
    public void ATickMovesTheEarthOn()
    {
        Play("StartButton", "30");
        Assert.Equal(10, Game.Total_Gold);
        Assert.All(new[] { Game.Temp, Game.Air, Game.Water, Game.Land }, level => Assert.Equal(0.002f, level));
        Assert.InRange(Game.HP, 99.99f, 99.995f);
        // Thirty steps add 0.001 score per gold, giving 0.5 + 10 × 0.001 = 0.51.
        Assert.Equal(0.5f + 10 * 0.001f, Game.Score);
    }

    [Fact]
    public void NoTickWhileSceneLockIsSet()
    {
        // Without StartButton the game is still in Start, so the steps leave the year and gold
        // unchanged.
        Play("60");
        Assert.Equal(2019f, Game.year);
        Assert.Equal(0, Game.Gold);
    }

    [Fact]
    public void LevelsStopAtOne()
    {
        Play("StartButton");
        Game.Temp = 0.999f;
        Play("30");
        // From 0.999 a tick's 0.002 would reach 1.001, but the level is held at 1.
        Assert.Equal(1f, Game.Temp);
        Assert.Equal(0.002f, Game.Air);
    }

    [Fact]
    public void MainShowsTheEarthsState()
    {
        Play("StartButton");
        Game.Temp = 0.5f;
        Game.Air = 0.25f;
        Game.Water = 0.755f;
        Game.Land = 0.1f;
        Game.HP = 42.7f;
        Game.Gold = 123.9f;
        Play("1");
        // Percentages are truncated, so 0.755 shows as 75%, while the sliders below keep the exact
        // values.
        Assert.Equal(new[] { "Temperature: 50%", "Air: 25%", "Water: 75%", "Land: 10%" }, new[] { "Temp", "Air", "Water", "Land" }.Select(Shown));
        Assert.Equal(new[] { 0.5f, 0.25f, 0.755f, 0.1f }, new[] { "TempSlider", "AirSlider", "WaterSlider", "LandSlider" }.Select(Value));
        Assert.Equal("42%", Shown("HP"));
        Assert.Equal(42.7f, Value("HPSlider"));
        // 123.9 gold is shown without its fraction.
        Assert.Equal("Gold: 123", Shown("Gold"));
    }

    [Fact]
    public void TheEarthAndTheBallTurn()
    {
        Play("StartButton");
        float earth = GameObject.Find("Earth").transform.eulerAngles.y;
        float ball = GameObject.Find("Ball").transform.eulerAngles.y;
        Play("60");
        // Sixty steps turn the Earth by 10 degrees, compared to three decimal places, and the ball
        // by 60.
        Assert.Equal(earth + 10, GameObject.Find("Earth").transform.eulerAngles.y, 3);
        Assert.Equal(ball + 60, GameObject.Find("Ball").transform.eulerAngles.y);
    }

    [Fact]
    public void TreesHideAsHPFalls()
    {
        Play("StartButton");
        Game.HP = 60;
        Play("1");
        Assert.Null(GameObject.Find("Tree75"));
        Assert.NotNull(GameObject.Find("Tree50"));
        Game.HP = 80;
        Play("1");
        // Raising HP back to 80 does not bring Tree75 back.
        Assert.Null(GameObject.Find("Tree75"));
    }

    [Fact]
    public void TheStorePausesTheGameUntilBackInMain()
    {
        Play("StartButton", "StoreButton", "60");
        Assert.Equal("Store", Engine.Scene);
        Assert.Equal(2019f, Game.year);
        Play("MainButton", "30");
        Assert.Equal("Main", Engine.Scene);
        Assert.True(Game.year > 2019f);
    }

    [Fact]
    public void BuyingTakesTheCostAndRaisesTheCount()
    {
        Play("StartButton", "StoreButton");
        Game.Gold = 105;
        Play("Forest");
        // Forest costs 5, taking 105 gold to 100, and buying drives Total_Gold to -1.
        Assert.Equal(100, Game.Gold);
        Assert.Equal(1, Game.forest);
        Assert.Equal(1, GameObject.Find("Forest").GetComponent<ButtonRate>().level);
        Assert.Equal(-1, Game.Total_Gold);
        Play("Factory");
        Assert.Equal(0, Game.Gold);
        Assert.Equal(1, Game.factory);
        Play("MainButton", "30");
        // Thirty steps with these purchases give 15 gold, and the factory lifts the temperature
        // gain from 0.002 to 0.0024.
        Assert.Equal(15, Game.Gold);
        Assert.Equal(0.0024f, Game.Temp);
    }

    [Fact]
    public void NotEnoughGoldBuysNothingAndSaysSoFor20Seconds()
    {
        Play("StartButton", "StoreButton");
        Game.Gold = 499;
        Play("City", "10");
        Assert.Equal(499, Game.Gold);
        Assert.Equal(0, Game.city);
        Assert.Equal("Not enough gold", Shown("NoGold"));
        // The 10 and 1190 steps make 1200, which the test name counts as 20 seconds before the
        // message clears.
        Play("1190");
        Assert.Equal("", Shown("NoGold"));
    }

    [Fact]
    public void BackToStartFromMain()
    {
        Play("StartButton", "ToStart", "60");
        Assert.Equal("Start", Engine.Scene);
        Assert.NotNull(GameObject.Find("StartButton"));
        Assert.Equal(2019f, Game.year);
    }

    [Fact]
    public void ReadTheReadmeAndComeBack()
    {
        Play("RMEButton");
        Assert.Equal("README", Engine.Scene);
        Play("BackButton");
        Assert.Equal("Start", Engine.Scene);
    }

    [Fact]
    public void LosingTheEarthShowsTheFailScene()
    {
        Play("StartButton", "30");
        Game.HP = 0;
        Play("2");
        Assert.Equal("Fail", Engine.Scene);
        // The fail text reports the year and total gold reached, and ends with the score.
        Assert.Contains("at year 2019.5,\nmaking a total GDP of 10 trillion", Shown("FailText"));
        Assert.EndsWith("is:" + Game.Score, Shown("FailText"));
        Play("FailButton");
        Assert.Equal("Start", Engine.Scene);
        // A new game after failing starts again from year 2019.
        Play("StartButton", "30");
        Assert.Equal(2019.5f, Game.year);
        Game.HP = 0;
        Play("2");
        Assert.Equal("Fail", Engine.Scene);
    }

    [Fact]
    public void FailLoadsOnlyOnce()
    {
        Play("StartButton");
        Game.HP = -5;
        Play("2");
        GameObject shown = GameObject.Find("FailText");
        Play("60");
        // Further steps keep the same FailText object, so the Fail scene is not loaded again while
        // HP stays at or below zero.
        Assert.Same(shown, GameObject.Find("FailText"));
    }

    [Fact]
    public void QuitButtonEndsTheExample()
    {
        StringWriter output = new StringWriter();
        // Program.Run reads the lines from the reader, and the test checks that quitting leaves
        // the game in Start.
        Program.Run(new StringReader("QuitButton\nStartButton\n"), output);
        Assert.True(Engine.QuitCalled);
        Assert.Equal("Start", Engine.Scene);
    }
}
