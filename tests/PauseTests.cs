/*
 * Exercises the pause script's buttons through SendMessage and checks the quality level, which
 * panels are shown, the time scale, the saved prefs and what is printed for scene loads, Android
 * calls and links.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class PauseTests : FreshInstall
{
    [Fact]
    public void QualityChoiceMovesTheCheckMarkOnTheNextUpdate()
    {
        string[] clicks = { "Low", "Medium", "High" };
        GameObject[] checks = { pause.check1, pause.check2, pause.check3 };
        // Counting down clicks High, Medium, then Low, so each step must move the mark away from
        // the one shown before. The index gives the expected level: High 2, Medium 1, Low 0, with
        // check1 standing for level 0.
        for (int level = 2; level >= 0; level--)
        {
            pauseObject.SendMessage(clicks[level]);
            Assert.Equal(level, QualitySettings.GetQualityLevel());
            // The marks are only checked after Update, which is sent after each click.
            pauseObject.SendMessage("Update");
            for (int i = 0; i < checks.Length; i++)
            {
                Assert.Equal(i == level, checks[i].activeSelf);
            }
        }
        // Level 3 has no mark of its own, and here check1 must be shown with the other two hidden.
        QualitySettings.SetQualityLevel(3, true);
        pauseObject.SendMessage("Update");
        Assert.Equal(new[] { true, false, false }, new[] { pause.check1.activeSelf, pause.check2.activeSelf, pause.check3.activeSelf });
    }

    [Fact]
    public void QuitConfirmationSwapsPanelsAndYesLeavesForTheMenu()
    {
        pauseObject.SendMessage("Sure");
        Assert.True(pause.noback.activeSelf);
        Assert.False(pause.main.activeSelf);
        pauseObject.SendMessage("No");
        Assert.False(pause.noback.activeSelf);
        Assert.True(pause.main.activeSelf);

        // The time scale and the three mode flags are set first so that Yes can be seen to restore
        // 1 and clear them.
        Time.timeScale = 0f;
        PlayerPrefs.SetInt("FREEMODE", 1);
        PlayerPrefs.SetInt("NonStopMode", 1);
        PlayerPrefs.SetInt("SurvivalMode", 1);
        pauseObject.SendMessage("Yes");
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(1, PlayerPrefs.GetInt("ExitMenu"));
        Assert.Equal(0, PlayerPrefs.GetInt("FREEMODE") + PlayerPrefs.GetInt("NonStopMode") + PlayerPrefs.GetInt("SurvivalMode"));
        Assert.Equal("Loading", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void ContinueHidesThePauseAndResetReloadsTheLevel()
    {
        Time.timeScale = 0f;
        pauseObject.SendMessage("Continue");
        Assert.Equal(1f, Time.timeScale);
        // Continue must hide the whole pause object, not only a panel.
        Assert.False(pauseObject.activeSelf);

        // Office stores Map 1, so Reset must load Level2. Printed first discards the Office
        // click's own output.
        menuObject.SendMessage("Office");
        Printed();
        Time.timeScale = 0f;
        pauseObject.SendMessage("Reset");
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal("LoadScene Level2", Printed().Trim());
    }

    [Fact]
    public void ExitQuitsThroughTheActivity()
    {
        pauseObject.SendMessage("Exit");
        // Only the printed Android method name is checked, not its class or arguments.
        Assert.Contains("U3DToAndroidExit", Printed());
    }

    [Fact]
    public void LinksOpenTheirAddresses()
    {
        pauseObject.SendMessage("Privacy");
        pauseObject.SendMessage("Rate");
        pauseObject.SendMessage("More");
        // All three clicks are read in one buffer, so each address only has to appear somewhere in
        // it.
        string printed = Printed();
        Assert.Contains("OpenURL https://privacy.example/", printed);
        Assert.Contains("OpenURL market://details?id=com.example.granny", printed);
        Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Example+Studio", printed);
    }
}
