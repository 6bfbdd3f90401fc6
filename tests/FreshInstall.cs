using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in's PlayerPrefs, scene, quality and time scale are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh install, with the menu and pause scripts on their objects as the
/// scene holds them, and reads what is printed from the console.
/// </summary>
public abstract class FreshInstall
{
    protected readonly StringWriter output = new StringWriter();
    protected readonly GameObject menuObject = new GameObject("Menu");
    protected readonly GameObject pauseObject = new GameObject("Pause");
    protected readonly Menu menu;
    protected readonly Menugraphicspause pause;

    protected FreshInstall()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1f;
        QualitySettings.SetQualityLevel(0, true);
        Console.SetOut(output);
        menu = menuObject.AddComponent<Menu>();
        pause = pauseObject.AddComponent<Menugraphicspause>();
        pause.check1 = new GameObject("check1");
        pause.check2 = new GameObject("check2");
        pause.check3 = new GameObject("check3");
        pause.noback = new GameObject("noback");
        pause.main = new GameObject("main");
    }

    /// <summary>What was printed since the last call.</summary>
    protected string Printed()
    {
        string text = output.ToString();
        output.GetStringBuilder().Clear();
        return text;
    }
}
