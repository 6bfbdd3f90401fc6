/*
 * Exercises the Menu script by sending its button and callback names through SendMessage, as the
 * scene's buttons would, each test starting from the cleared prefs and fresh objects of the base
 * class. It then checks the saved PlayerPrefs, the active scene name and the printed output. A
 * shown ad is recognised by the ShowCpAD text of the printed Android call, and a scene load by its
 * LoadScene line or by the active scene's name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests : FreshInstall
{
    /// <summary>
    /// Every one of these keys is set to 1 before Start and must read 0 after it. LevelUnlock and
    /// Easy are left out because Start gives them first-run values instead.
    /// </summary>
    private static readonly string[] runFlags =
        { "EndLevel", "FREEMODE", "NonStopMode", "SurvivalMode", "Grannynumber", "Easy1", "Robot1", "Granny1" };

    [Fact]
    public void StartClearsRunFlagsAndSetsUpFirstRunOnce()
    {
        foreach (string key in runFlags)
        {
            PlayerPrefs.SetInt(key, 1);
        }
        menuObject.SendMessage("Start");
        foreach (string key in runFlags)
        {
            Assert.Equal(0, PlayerPrefs.GetInt(key));
        }
        Assert.Equal(1, PlayerPrefs.GetInt("LevelUnlock"));
        Assert.True(PlayerPrefs.HasKey("Easy"));

        // EasyMode sets Easy to 1, so the second Start must leave it at 1, showing the first-run
        // setup does not run again once the key exists.
        menuObject.SendMessage("EasyMode");
        menuObject.SendMessage("Start");
        Assert.Equal(1, PlayerPrefs.GetInt("Easy"));
    }

    [Theory]
    [InlineData("House", 0, "Levels")]
    [InlineData("Office", 1, "Level2")]
    [InlineData("Supermarket", 2, "Level3")]
    [InlineData("PizzaHouse", 3, "Level4")]
    [InlineData("aMuseum", 4, "Level5")]
    public void MapChoiceStoresMapLoadsItsSceneAndShowsAnAd(string click, int map, string scene)
    {
        // Both flags are raised first so that the map click can be seen to clear them.
        PlayerPrefs.SetInt("EndLevel", 1);
        PlayerPrefs.SetInt("ExitMenu", 1);
        menuObject.SendMessage(click);
        Assert.Equal(map, PlayerPrefs.GetInt("Map"));
        Assert.Equal(0, PlayerPrefs.GetInt("EndLevel"));
        Assert.Equal(0, PlayerPrefs.GetInt("ExitMenu"));
        Assert.Equal(scene, SceneManager.GetActiveScene().name);
        Assert.Contains("ShowCpAD", Printed());
    }

    [Fact]
    public void LevelSelectStoresLevelAndSetsFreeModeOnEveryTenth()
    {
        // DeleteAll each round removes the FREEMODE left by an earlier tenth level. Names are
        // zero-padded, so 7 sends Level07, and only 10, 20, 30, 40 and 50 expect FREEMODE 1,
        // because level % 10 is 0 for them.
        for (int level = 1; level <= 50; level++)
        {
            PlayerPrefs.DeleteAll();
            menuObject.SendMessage("Level" + level.ToString("00"));
            Assert.Equal(level, PlayerPrefs.GetInt("Level"));
            Assert.Equal(level % 10 == 0 ? 1 : 0, PlayerPrefs.GetInt("FREEMODE"));
            Assert.Equal("Loading", SceneManager.GetActiveScene().name);
        }
    }

    [Fact]
    public void NonStopStartsLevelOneOnARandomMapWithoutEasyEnemies()
    {
        menuObject.SendMessage("Start");
        menuObject.SendMessage("NonStop");
        Assert.Equal(1, PlayerPrefs.GetInt("Level"));
        Assert.Equal(1, PlayerPrefs.GetInt("NonStopMode"));
        // The map is chosen at random, so only its range 0 to 4 is checked.
        Assert.InRange(PlayerPrefs.GetInt("Map"), 0, 4);
        Assert.Equal("Loading", SceneManager.GetActiveScene().name);
        // The sum is 0 only when all three easy flags are 0.
        Assert.Equal(0, PlayerPrefs.GetInt("Easy1") + PlayerPrefs.GetInt("Robot1") + PlayerPrefs.GetInt("Granny1"));
    }

    [Fact]
    public void SurvivalStartsWithAllEasyEnemiesOnARandomMap()
    {
        menuObject.SendMessage("Start");
        menuObject.SendMessage("aSurvivalMode");
        Assert.Equal(1, PlayerPrefs.GetInt("SurvivalMode"));
        Assert.Equal(1, PlayerPrefs.GetInt("Easy1"));
        Assert.Equal(1, PlayerPrefs.GetInt("Robot1"));
        Assert.Equal(1, PlayerPrefs.GetInt("Granny1"));
        Assert.InRange(PlayerPrefs.GetInt("Map"), 0, 4);
        Assert.Equal("Loading", SceneManager.GetActiveScene().name);
    }

    [Theory]
    [InlineData("EasyMode", "Easy")]
    [InlineData("aGrannyMode", "Granny")]
    [InlineData("aRobotMode", "Robot")]
    public void EnemyToggleTurnsAMissingKeyOnAndOneOff(string click, string key)
    {
        // On a fresh install the key is missing, so the first click must give 1 and the second
        // click must give 0.
        menuObject.SendMessage(click);
        Assert.Equal(1, PlayerPrefs.GetInt(key));
        menuObject.SendMessage(click);
        Assert.Equal(0, PlayerPrefs.GetInt(key));
    }

    [Fact]
    public void BackToMenusShowsAnAdOnlyFromMenu1()
    {
        menuObject.SendMessage("Menu1");
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
        // Printed empties the buffer, so the later check sees only what BackMain and BackMap
        // print.
        Assert.Contains("ShowCpAD", Printed());
        menuObject.SendMessage("BackMain");
        Assert.Equal("Main", SceneManager.GetActiveScene().name);
        menuObject.SendMessage("BackMap");
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
        Assert.DoesNotContain("ShowCpAD", Printed());
    }

    [Fact]
    public void BackLevelsLoadsTheStoredMapsSceneAndNothingOutsideThem()
    {
        // The index is the stored map number, for example Map 2 must load Level3.
        string[] scenes = { "Levels", "Level2", "Level3", "Level4", "Level5" };
        for (int map = 0; map < scenes.Length; map++)
        {
            PlayerPrefs.SetInt("Map", map);
            menuObject.SendMessage("BackLevels");
            // Trim drops the newline of Console.WriteLine, so the click must print exactly this
            // one line and nothing else.
            Assert.Equal("LoadScene " + scenes[map], Printed().Trim());
        }
        // Map 5 lies past the five scenes, and then nothing at all may be printed.
        PlayerPrefs.SetInt("Map", 5);
        menuObject.SendMessage("BackLevels");
        Assert.Equal("", Printed());
    }

    [Fact]
    public void UpdateMirrorsSavedValuesIntoFields()
    {
        string[] keys = { "Map", "Level", "LevelUnlock", "Weapon", "Weapon2", "Gold", "Easy", "Robot", "Granny", "Grannyinitwave" };
        for (int i = 0; i < keys.Length; i++)
        {
            // Key i holds i + 1, so each field must equal its key's place in the list, for example
            // Gold, sixth, must read 6. The distinct values catch a field read from the wrong key.
            PlayerPrefs.SetInt(keys[i], i + 1);
        }
        menuObject.SendMessage("Update");
        Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 }, new[] { menu.Map, menu.Level, menu.LevelUnlocked,
            menu.Weapon, menu.Weapon2, menu.Gold, menu.EasyZombie, menu.EasyRobot, menu.EasyGranny, menu.Grannyinit });
    }

    [Fact]
    public void AndroidCallbackStoresItsNumber()
    {
        // The string reaches the callback as its only argument. Num is static, so its value
        // outlives this test.
        menuObject.SendMessage("GetNum_CallBack", "7");
        Assert.Equal("7", Menu.Num);
    }
}
