// Plays Unity's part for the two menu scripts: creates their objects as the scene would, sends
// Start, each click named on the command line (Name or Name=value), then one Update frame, and
// prints the state that the clicks changed.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

GameObject menuObject = new GameObject("Menu");
Menu menu = menuObject.AddComponent<Menu>();
GameObject pauseObject = new GameObject("Pause");
Menugraphicspause pause = pauseObject.AddComponent<Menugraphicspause>();
pause.check1 = Panel("check1", false);
pause.check2 = Panel("check2", false);
pause.check3 = Panel("check3", false);
pause.noback = Panel("noback", false);
pause.main = Panel("main", true);

menuObject.SendMessage("Start");
foreach (string arg in args)
{
    // A count of 2 keeps any later '=' inside the value, and a bare name gives one part, so that
    // click is sent with null.
    string[] click = arg.Split('=', 2);
    // A click goes to the pause object only if Menugraphicspause declares a method of that name;
    // every other name, unknown ones included, goes to the menu object.
    bool onPause = typeof(Menugraphicspause).GetMethod(click[0],
        BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) != null;
    (onPause ? pauseObject : menuObject).SendMessage(click[0], click.Length > 1 ? click[1] : null);
}
// Only objects still active get the Update frame, so a click that hid the pause also skips its
// Update.
foreach (GameObject active in new[] { menuObject, pauseObject })
{
    if (active.activeSelf)
    {
        active.SendMessage("Update");
    }
}

// The first active check mark wins, and "none" means all three are off.
string check = pause.check1.activeSelf ? "check1" : pause.check2.activeSelf ? "check2" : pause.check3.activeSelf ? "check3" : "none";
Console.WriteLine($"scene={SceneManager.GetActiveScene().name} Map={menu.Map} Level={menu.Level} LevelUnlocked={menu.LevelUnlocked}"
    + $" EasyZombie={menu.EasyZombie} EasyRobot={menu.EasyRobot} EasyGranny={menu.EasyGranny} Num={Menu.Num}"
    + $" {Prefs("EndLevel", "ExitMenu", "FREEMODE", "NonStopMode", "SurvivalMode", "Easy1", "Robot1", "Granny1")}"
    + $" quality={QualitySettings.GetQualityLevel()} check={check} noback={pause.noback.activeSelf} main={pause.main.activeSelf}"
    + $" pause={pauseObject.activeSelf} timeScale={Time.timeScale}");

static GameObject Panel(string name, bool active)
{
    GameObject panel = new GameObject(name);
    panel.SetActive(active);
    return panel;
}

static string Prefs(params string[] keys)
{
    return string.Join(" ", Array.ConvertAll(keys, key => key + "=" + PlayerPrefs.GetInt(key)));
}
