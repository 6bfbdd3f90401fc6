/*
 * Pause-menu handlers for graphics quality, quit confirmation and leaving play. Quality buttons
 * pick level 0, 1 or 2, and Update shows the matching checkmark each frame, so the marks follow
 * QualitySettings even when it changes elsewhere. Sure and No swap the noback and main panels.
 * Yes, Continue and Reset restore Time.timeScale to 1 before leaving the pause state.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Menugraphicspause : MonoBehaviour
{
    private void OnEnable()
    {
    }

    public void Low()
    {
        // Passing true applies expensive changes, such as anti-aliasing, immediately instead of
        // deferring them.
        QualitySettings.SetQualityLevel(0, true);
    }

    public void Medium()
    {
        QualitySettings.SetQualityLevel(1, true);
    }
    public void High()
    {
        QualitySettings.SetQualityLevel(2, true);
    }

    public void Sure()
    {
        noback.SetActive(true);
        main.SetActive(false);
    }

    public void Yes()
    {
        // Time.timeScale is global and persists across scene loads, so it is restored before
        // switching. ExitMenu is raised and all mode flags are cleared before heading to
        // "Loading".
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("ExitMenu", 1);
        PlayerPrefs.SetInt("FREEMODE", 0);
        PlayerPrefs.SetInt("NonStopMode", 0);
        PlayerPrefs.SetInt("SurvivalMode", 0);
        SceneManager.LoadScene("Loading");
    }

    public void No()
    {
        noback.SetActive(false);
        main.SetActive(true);
    }

    public void Exit()
    {
        using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        using (AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
        {
            // Calls "U3DToAndroidExit" on the current activity, disposing both Java references
            // afterwards.
            androidJavaObject.Call("U3DToAndroidExit");
        }
    }
    public void NT()
    {
    }
    public void Privacy()
    {
        Application.OpenURL("https://privacy.example/");
    }

    public void Rate()
    {
        Application.OpenURL("market://details?id=com.example.granny");
    }

    public void More()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }

    public void Continue()
    {
        Time.timeScale = 1f;
        // Hiding this object closes the pause menu and resumes play at normal speed.
        gameObject.SetActive(false);
    }

    public void Reset()
    {
        Time.timeScale = 1f;
        // Reloads the active scene by name, restarting it from its initial state.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
    private void Update()
    {
        qualitylevel = QualitySettings.GetQualityLevel();
        // A quality level above 2 matches no branch and leaves the checkmarks as they were.
        if (qualitylevel == 0)
        {
            check1.SetActive(true);
            check2.SetActive(false);
            check3.SetActive(false);
        }
        if (qualitylevel == 1)
        {
            check1.SetActive(false);
            check2.SetActive(true);
            check3.SetActive(false);
        }
        if (qualitylevel == 2)
        {
            check1.SetActive(false);
            check2.SetActive(false);
            check3.SetActive(true);
        }
    }
    public int qualitylevel;
    public GameObject check1;
    public GameObject check2;
    public GameObject check3;
    public GameObject noback;
    public GameObject main;
    public GameObject admob;
}
