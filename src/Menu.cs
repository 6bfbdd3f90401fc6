/*
 * Main-menu button handlers that pass choices to later scenes through PlayerPrefs keys, not object
 * references. Start clears per-session mode flags and seeds first-run progress. Map buttons store
 * a Map index from 0 to 4 and load that map's level-select scene. Level buttons store Level and
 * load "Loading", while the NonStop and survival buttons pick a random map and skip level
 * selection. BackLevels turns the stored Map back into the same scene names, so the two mappings
 * must stay in step. Update copies a set of keys into public fields every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Menu : MonoBehaviour
{
    /// <summary>
    /// Stores the passed string in the static Num, which is shared by all Menu instances and starts
    /// as "2" until this runs.
    /// </summary>
    public void GetNum_CallBack(string str)
    {
        Num = str;
    }

    private void Start()
    {
        // Mode and difficulty flags are cleared on every start, so a mode chosen earlier in the
        // session does not carry into the next run. The tenth-level buttons, NonStop and
        // aSurvivalMode set them again.
        PlayerPrefs.SetInt("EndLevel", 0);
        PlayerPrefs.SetInt("FREEMODE", 0);
        PlayerPrefs.SetInt("NonStopMode", 0);
        PlayerPrefs.SetInt("SurvivalMode", 0);
        PlayerPrefs.SetInt("Grannynumber", 0);
        PlayerPrefs.SetInt("Easy1", 0);
        PlayerPrefs.SetInt("Robot1", 0);
        PlayerPrefs.SetInt("Granny1", 0);
        // HasKey gates this block, so LevelUnlock and Easy are written only while no FirstRun key
        // exists. Because FirstRun is written at the end, later starts skip the block and keep
        // whatever progress was saved, even though FirstRun's value is never read here.
        if (!PlayerPrefs.HasKey("FirstRun"))
        {
            Debug.Log("FirstRun");
            PlayerPrefs.SetInt("LevelUnlock", 1);
            PlayerPrefs.SetInt("FirstRun", 1);
            PlayerPrefs.SetInt("Easy", 0);
        }
    }

    public void House()
    {
        PlayerPrefs.SetInt("EndLevel", 0);
        PlayerPrefs.SetInt("ExitMenu", 0);
        PlayerPrefs.SetInt("Map", 0);
        // LoadScene completes on the next frame, so the Java call below still runs inside this
        // method. Map 0 pairs with "Levels", as in BackLevels.
        SceneManager.LoadScene("Levels");
        // Fetches the static currentActivity from UnityPlayer and calls its "ShowCpAD" method. The
        // using blocks dispose both Java references once the call returns.
        using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        using (AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
        {
            androidJavaObject.Call("ShowCpAD");
        }
    }

    public void Office()
    {
        PlayerPrefs.SetInt("EndLevel", 0);
        PlayerPrefs.SetInt("ExitMenu", 0);
        // Map 1 pairs with "Level2" here and in BackLevels.
        PlayerPrefs.SetInt("Map", 1);
        SceneManager.LoadScene("Level2");
        using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        using (AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
        {
            androidJavaObject.Call("ShowCpAD");
        }
    }
    public void Supermarket()
    {
        PlayerPrefs.SetInt("EndLevel", 0);
        PlayerPrefs.SetInt("ExitMenu", 0);
        // Map 2 pairs with "Level3" here and in BackLevels.
        PlayerPrefs.SetInt("Map", 2);
        SceneManager.LoadScene("Level3");
        using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        using (AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
        {
            androidJavaObject.Call("ShowCpAD");
        }
    }

    public void PizzaHouse()
    {
        PlayerPrefs.SetInt("EndLevel", 0);
        PlayerPrefs.SetInt("ExitMenu", 0);
        // Map 3 pairs with "Level4" here and in BackLevels.
        PlayerPrefs.SetInt("Map", 3);
        SceneManager.LoadScene("Level4");
        using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        using (AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
        {
            androidJavaObject.Call("ShowCpAD");
        }
    }

    public void aMuseum()
    {
        PlayerPrefs.SetInt("EndLevel", 0);
        PlayerPrefs.SetInt("ExitMenu", 0);
        // Map 4 pairs with "Level5", the highest index BackLevels handles.
        PlayerPrefs.SetInt("Map", 4);
        SceneManager.LoadScene("Level5");
        using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        using (AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
        {
            androidJavaObject.Call("ShowCpAD");
        }
    }

    public void Menu1()
    {
        // Unlike the map buttons, this changes no PlayerPrefs before switching scenes.
        SceneManager.LoadScene("Menu");
        using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        using (AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
        {
            androidJavaObject.Call("ShowCpAD");
        }
    }

    public void NonStop()
    {
        // Level is fixed at 1 and the map is chosen at random, going straight to "Loading" without
        // a level-select scene.
        PlayerPrefs.SetInt("Level", 1);
        PlayerPrefs.SetInt("ExitMenu", 0);
        PlayerPrefs.SetInt("EndLevel", 0);
        PlayerPrefs.SetInt("NonStopMode", 1);
        // The integer overload of Random.Range excludes its upper bound, so Map ends up between 0
        // and 4, every value BackLevels knows.
        PlayerPrefs.SetInt("Map", UnityEngine.Random.Range(0, 5));
        SceneManager.LoadScene("Loading");
    }

    public void aSurvivalMode()
    {
        PlayerPrefs.SetInt("Level", 1);
        PlayerPrefs.SetInt("ExitMenu", 0);
        PlayerPrefs.SetInt("EndLevel", 0);
        PlayerPrefs.SetInt("SurvivalMode", 1);
        // Survival also raises Easy1, Robot1 and Granny1, which Start sets back to 0 on the next
        // menu start.
        PlayerPrefs.SetInt("Easy1", 1);
        PlayerPrefs.SetInt("Robot1", 1);
        PlayerPrefs.SetInt("Granny1", 1);
        PlayerPrefs.SetInt("Map", UnityEngine.Random.Range(0, 5));
        SceneManager.LoadScene("Loading");
    }

    public void EasyMode()
    {
        // Flips between 0 and 1: Easy=1 becomes 0, and any other stored value becomes 1. That
        // includes a missing key, which GetInt reads as 0.
        if (PlayerPrefs.GetInt("Easy") == 1)
        {
            PlayerPrefs.SetInt("Easy", 0);
        }
        else
        {
            PlayerPrefs.SetInt("Easy", 1);
        }
    }

    public void aGrannyMode()
    {
        // Same toggle on "Granny". Start clears "Granny1" and "Grannynumber" but not this key, so
        // the choice persists across menu starts.
        if (PlayerPrefs.GetInt("Granny") == 1)
        {
            PlayerPrefs.SetInt("Granny", 0);
        }
        else
        {
            PlayerPrefs.SetInt("Granny", 1);
        }
    }

    public void aRobotMode()
    {
        if (PlayerPrefs.GetInt("Robot") == 1)
        {
            PlayerPrefs.SetInt("Robot", 0);
        }
        else
        {
            PlayerPrefs.SetInt("Robot", 1);
        }
    }

    /// <summary>
    /// Level buttons write only Level. EndLevel, ExitMenu and Map keep whatever a map button or
    /// earlier run stored, so reaching one without picking a map reuses the last stored Map.
    /// </summary>
    public void Level01()
    {
        PlayerPrefs.SetInt("Level", 1);
        SceneManager.LoadScene("Loading");
    }
    public void Level02()
    {
        PlayerPrefs.SetInt("Level", 2);
        SceneManager.LoadScene("Loading");
    }

    public void Level03()
    {
        PlayerPrefs.SetInt("Level", 3);
        SceneManager.LoadScene("Loading");
    }

    public void Level04()
    {
        PlayerPrefs.SetInt("Level", 4);
        SceneManager.LoadScene("Loading");
    }

    public void Level05()
    {
        PlayerPrefs.SetInt("Level", 5);
        SceneManager.LoadScene("Loading");
    }

    public void Level06()
    {
        PlayerPrefs.SetInt("Level", 6);
        SceneManager.LoadScene("Loading");
    }
    public void Level07()
    {
        PlayerPrefs.SetInt("Level", 7);
        SceneManager.LoadScene("Loading");
    }

    public void Level08()
    {
        PlayerPrefs.SetInt("Level", 8);
        SceneManager.LoadScene("Loading");
    }

    public void Level09()
    {
        PlayerPrefs.SetInt("Level", 9);
        SceneManager.LoadScene("Loading");
    }

    /// <summary>
    /// Each tenth level (10, 20, 30, 40, 50) also sets FREEMODE to 1. The other level buttons leave
    /// it as Start or the pause menu last set it.
    /// </summary>
    public void Level10()
    {
        PlayerPrefs.SetInt("Level", 10);
        PlayerPrefs.SetInt("FREEMODE", 1);
        SceneManager.LoadScene("Loading");
    }

    public void Level11()
    {
        PlayerPrefs.SetInt("Level", 11);
        SceneManager.LoadScene("Loading");
    }
    public void Level12()
    {
        PlayerPrefs.SetInt("Level", 12);
        SceneManager.LoadScene("Loading");
    }

    public void Level13()
    {
        PlayerPrefs.SetInt("Level", 13);
        SceneManager.LoadScene("Loading");
    }

    public void Level14()
    {
        PlayerPrefs.SetInt("Level", 14);
        SceneManager.LoadScene("Loading");
    }

    public void Level15()
    {
        PlayerPrefs.SetInt("Level", 15);
        SceneManager.LoadScene("Loading");
    }

    public void Level16()
    {
        PlayerPrefs.SetInt("Level", 16);
        SceneManager.LoadScene("Loading");
    }
    public void Level17()
    {
        PlayerPrefs.SetInt("Level", 17);
        SceneManager.LoadScene("Loading");
    }

    public void Level18()
    {
        PlayerPrefs.SetInt("Level", 18);
        SceneManager.LoadScene("Loading");
    }

    public void Level19()
    {
        PlayerPrefs.SetInt("Level", 19);
        SceneManager.LoadScene("Loading");
    }

    public void Level20()
    {
        PlayerPrefs.SetInt("Level", 20);
        PlayerPrefs.SetInt("FREEMODE", 1);
        SceneManager.LoadScene("Loading");
    }

    public void Level21()
    {
        PlayerPrefs.SetInt("Level", 21);
        SceneManager.LoadScene("Loading");
    }
    public void Level22()
    {
        PlayerPrefs.SetInt("Level", 22);
        SceneManager.LoadScene("Loading");
    }

    public void Level23()
    {
        PlayerPrefs.SetInt("Level", 23);
        SceneManager.LoadScene("Loading");
    }

    public void Level24()
    {
        PlayerPrefs.SetInt("Level", 24);
        SceneManager.LoadScene("Loading");
    }

    public void Level25()
    {
        PlayerPrefs.SetInt("Level", 25);
        SceneManager.LoadScene("Loading");
    }

    public void Level26()
    {
        PlayerPrefs.SetInt("Level", 26);
        SceneManager.LoadScene("Loading");
    }
    public void Level27()
    {
        PlayerPrefs.SetInt("Level", 27);
        SceneManager.LoadScene("Loading");
    }

    public void Level28()
    {
        PlayerPrefs.SetInt("Level", 28);
        SceneManager.LoadScene("Loading");
    }

    public void Level29()
    {
        PlayerPrefs.SetInt("Level", 29);
        SceneManager.LoadScene("Loading");
    }

    public void Level30()
    {
        PlayerPrefs.SetInt("Level", 30);
        PlayerPrefs.SetInt("FREEMODE", 1);
        SceneManager.LoadScene("Loading");
    }

    public void Level31()
    {
        PlayerPrefs.SetInt("Level", 31);
        SceneManager.LoadScene("Loading");
    }
    public void Level32()
    {
        PlayerPrefs.SetInt("Level", 32);
        SceneManager.LoadScene("Loading");
    }

    public void Level33()
    {
        PlayerPrefs.SetInt("Level", 33);
        SceneManager.LoadScene("Loading");
    }

    public void Level34()
    {
        PlayerPrefs.SetInt("Level", 34);
        SceneManager.LoadScene("Loading");
    }

    public void Level35()
    {
        PlayerPrefs.SetInt("Level", 35);
        SceneManager.LoadScene("Loading");
    }

    public void Level36()
    {
        PlayerPrefs.SetInt("Level", 36);
        SceneManager.LoadScene("Loading");
    }
    public void Level37()
    {
        PlayerPrefs.SetInt("Level", 37);
        SceneManager.LoadScene("Loading");
    }

    public void Level38()
    {
        PlayerPrefs.SetInt("Level", 38);
        SceneManager.LoadScene("Loading");
    }

    public void Level39()
    {
        PlayerPrefs.SetInt("Level", 39);
        SceneManager.LoadScene("Loading");
    }

    public void Level40()
    {
        PlayerPrefs.SetInt("Level", 40);
        PlayerPrefs.SetInt("FREEMODE", 1);
        SceneManager.LoadScene("Loading");
    }

    public void Level41()
    {
        PlayerPrefs.SetInt("Level", 41);
        SceneManager.LoadScene("Loading");
    }
    public void Level42()
    {
        PlayerPrefs.SetInt("Level", 42);
        SceneManager.LoadScene("Loading");
    }

    public void Level43()
    {
        PlayerPrefs.SetInt("Level", 43);
        SceneManager.LoadScene("Loading");
    }

    public void Level44()
    {
        PlayerPrefs.SetInt("Level", 44);
        SceneManager.LoadScene("Loading");
    }

    public void Level45()
    {
        PlayerPrefs.SetInt("Level", 45);
        SceneManager.LoadScene("Loading");
    }

    public void Level46()
    {
        PlayerPrefs.SetInt("Level", 46);
        SceneManager.LoadScene("Loading");
    }
    public void Level47()
    {
        PlayerPrefs.SetInt("Level", 47);
        SceneManager.LoadScene("Loading");
    }

    public void Level48()
    {
        PlayerPrefs.SetInt("Level", 48);
        SceneManager.LoadScene("Loading");
    }

    public void Level49()
    {
        PlayerPrefs.SetInt("Level", 49);
        SceneManager.LoadScene("Loading");
    }

    public void Level50()
    {
        PlayerPrefs.SetInt("Level", 50);
        PlayerPrefs.SetInt("FREEMODE", 1);
        SceneManager.LoadScene("Loading");
    }

    public void BackMap()
    {
        // Goes to "Menu", while BackMain below goes to "Main".
        SceneManager.LoadScene("Menu");
    }

    public void BackMain()
    {
        SceneManager.LoadScene("Main");
    }

    public void BackLevels()
    {
        // Maps the stored index back to its level-select scene with separate ifs, of which at most
        // one can match. A Map outside 0 to 4 matches none, so the button loads nothing.
        if (PlayerPrefs.GetInt("Map") == 0)
        {
            SceneManager.LoadScene("Levels");
        }
        if (PlayerPrefs.GetInt("Map") == 1)
        {
            SceneManager.LoadScene("Level2");
        }
        if (PlayerPrefs.GetInt("Map") == 2)
        {
            SceneManager.LoadScene("Level3");
        }
        if (PlayerPrefs.GetInt("Map") == 3)
        {
            SceneManager.LoadScene("Level4");
        }
        if (PlayerPrefs.GetInt("Map") == 4)
        {
            SceneManager.LoadScene("Level5");
        }
    }

    private void Update()
    {
        // Re-reads these keys every frame into the public fields, so a value written anywhere
        // appears here within a frame. The fields are only copies, and assigning them does not
        // change PlayerPrefs.
        Map = PlayerPrefs.GetInt("Map");
        Level = PlayerPrefs.GetInt("Level");
        LevelUnlocked = PlayerPrefs.GetInt("LevelUnlock");
        Weapon = PlayerPrefs.GetInt("Weapon");
        Weapon2 = PlayerPrefs.GetInt("Weapon2");
        Gold = PlayerPrefs.GetInt("Gold");
        EasyZombie = PlayerPrefs.GetInt("Easy");
        EasyRobot = PlayerPrefs.GetInt("Robot");
        EasyGranny = PlayerPrefs.GetInt("Granny");
        Grannyinit = PlayerPrefs.GetInt("Grannyinitwave");
    }

    public static GameObject menu;

    public static Menu Instance;

    public int Map;

    public int Level;

    public int LevelUnlocked;

    public int Weapon;

    public int Weapon2;

    public int Gold;

    public int EasyZombie;

    public int EasyRobot;

    public int EasyGranny;

    public int Grannyinit;

    /// <summary>
    /// Static, so its value survives scene loads and is the same for every Menu.
    /// </summary>
    public static string Num = "2";
}
