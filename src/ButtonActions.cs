/*
 * Handles button presses on the menu, store, level-selection and level-complete screens. Most
 * scene changes go through a Loading scene: a handler writes the target scene name to the static
 * Loading.LevelName and then loads Loading. Level buttons gate entry on the PlayerPrefs value
 * TotalLevelsUnlocked and record the choice in CurrentLevel, while store buttons only start
 * Prime31 purchases whose results AndroidInApps turns into PlayerPrefs values. The level strip is
 * paged by tweening the Levels object in 1000-unit steps, with the current page read back from its
 * exact local x position.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Prime31;

public class ButtonActions : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    #region Menus
    public void MenuPlay()
    {
        // LevelSelection is also where LcNextBtn leads, so both routes pass through Loading.
        Loading.LevelName = "LevelSelection";
        // Every route through Loading works this way: LevelName is set first, then the Loading
        // scene is opened, and the target scene itself is not loaded here.
        SceneManager.LoadScene("Loading");
    }

    public void MoreBtn()
    {
        // GameConfigs.mee is a static reference; if nothing has set it, this line throws a
        // NullReferenceException and the log below is skipped.
        GameConfigs.mee.ShowMoreGames();
        Debug.Log("More games");
    }

    public void StoreBtn()
    {
        // Unlike the other menu buttons, the Store scene is loaded directly, without passing
        // through Loading.
        SceneManager.LoadScene("Store");
    }

    public void HomeBtn()
    {
        // GameObject.Find searches active objects by name, so an inactive SoundObj would not be
        // found here; the one found is destroyed before the switch to Menu.
        GameObject mysounds = GameObject.Find("SoundObj");
        Destroy(mysounds);
        Loading.LevelName = "Menu";
        SceneManager.LoadScene("Loading");
    }

    #endregion

    #region Store
    public void NoAds()
    {
       // This only starts the purchase; nothing here writes PlayerPrefs. On success
       // AndroidInApps.purchaseSucceededEvent sets NoAdsBuy to 1, and on failure it re-queries the
       // inventory.
       Prime31.GoogleIAB.purchaseProduct("com.modern.robot.fighting.noads");
       Debug.Log("No Ads");
    }

    public void UnlockAllLevels()
    {
       // On success AndroidInApps sets TotalLevelsUnlocked to 20, which opens every LevelN button
       // below.
       Prime31.GoogleIAB.purchaseProduct("com.modern.robot.fighting.unlocklevels");
       Debug.Log("Unlock Levels");
    }
    #endregion

    #region LevelSelection
    /// <summary>
    /// Pages the level strip one screen left: each branch matches an exact local x from 0 down to
    /// -18000 and tweens to x minus 1000 over 0.3 s after a 0.01 s delay. For example, at -3000 a
    /// press moves it to -4000. No branch matches -19000, so that page is the leftmost the strip
    /// can reach.
    /// </summary>
    public void LvlSelNext()
    {
        // Find returns null if no active object is named Levels, and the localPosition read below
        // would then throw.
        GameObject LevelSelection = GameObject.Find("Levels");
        // Exact float equality: while a tween is running x sits between two pages, no branch
        // matches and the press is ignored, so presses cannot stack up mid-slide.
        if (LevelSelection.transform.localPosition.x == 0)
        {
            // islocal true tweens localPosition, the same value the branches test, so targets and
            // tests share one coordinate space; linear easing keeps the speed constant over the
            // 0.3 s.
            iTween.MoveTo(LevelSelection, iTween.Hash("x", -1000, "time", 0.3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if (LevelSelection.transform.localPosition.x == -1000)
        {
            iTween.MoveTo(LevelSelection, iTween.Hash("x", -2000, "time", 0.3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if (LevelSelection.transform.localPosition.x == -2000)
        {
            iTween.MoveTo(LevelSelection, iTween.Hash("x", -3000, "time", 0.3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if (LevelSelection.transform.localPosition.x == -3000)
        {
            iTween.MoveTo(LevelSelection, iTween.Hash("x", -4000, "time", 0.3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if (LevelSelection.transform.localPosition.x == -4000)
        {
            iTween.MoveTo(LevelSelection, iTween.Hash("x", -5000, "time", 0.3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if (LevelSelection.transform.localPosition.x == -5000)
        {
            iTween.MoveTo(LevelSelection, iTween.Hash("x", -6000, "time", 0.3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if (LevelSelection.transform.localPosition.x == -6000)
        {
            iTween.MoveTo(LevelSelection, iTween.Hash("x", -7000, "time", 0.3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if (LevelSelection.transform.localPosition.x == -7000)
        {
            iTween.MoveTo(LevelSelection, iTween.Hash("x", -8000, "time", 0.3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if (LevelSelection.transform.localPosition.x == -8000)
        {
            iTween.MoveTo(LevelSelection, iTween.Hash("x", -9000, "time", 0.3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if (LevelSelection.transform.localPosition.x == -9000)
        {
            // Each step is the same 1000-unit page width, so the branch for -9000 targets -10000;
            // adding a page means adding one branch here and one in LvlSelPrev.
            iTween.MoveTo(LevelSelection, iTween.Hash("x", -10000, "time", 0.3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if (LevelSelection.transform.localPosition.x == -10000)
        {
            iTween.MoveTo(LevelSelection, iTween.Hash("x", -11000, "time", 0.3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if (LevelSelection.transform.localPosition.x == -11000)
        {
            iTween.MoveTo(LevelSelection, iTween.Hash("x", -12000, "time", 0.3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if (LevelSelection.transform.localPosition.x == -12000)
        {
            iTween.MoveTo(LevelSelection, iTween.Hash("x", -13000, "time", 0.3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if (LevelSelection.transform.localPosition.x == -13000)
        {
            iTween.MoveTo(LevelSelection, iTween.Hash("x", -14000, "time", 0.3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if (LevelSelection.transform.localPosition.x == -14000)
        {
            iTween.MoveTo(LevelSelection, iTween.Hash("x", -15000, "time", 0.3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if (LevelSelection.transform.localPosition.x == -15000)
        {
            iTween.MoveTo(LevelSelection, iTween.Hash("x", -16000, "time", 0.3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if (LevelSelection.transform.localPosition.x == -16000)
        {
            iTween.MoveTo(LevelSelection, iTween.Hash("x", -17000, "time", 0.3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if (LevelSelection.transform.localPosition.x == -17000)
        {
            iTween.MoveTo(LevelSelection, iTween.Hash("x", -18000, "time", 0.3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if (LevelSelection.transform.localPosition.x == -18000)
        {
            iTween.MoveTo(LevelSelection, iTween.Hash("x", -19000, "time", 0.3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
    }

    /// <summary>
    /// Mirror of LvlSelNext: from an exact x between -1000 and -19000 the strip tweens 1000 units
    /// right with the same timing, for example -4000 to -3000. At 0, or at any in-between x during
    /// a tween, no branch matches and nothing moves.
    /// </summary>
    public void LvlSelPrev()
    {
        GameObject LevelSelection = GameObject.Find("Levels");
        if (LevelSelection.transform.localPosition.x == -1000)
        {
            // iTween.Hash takes alternating key and value arguments, so each pair must stay
            // together; x 0 is the first page.
            iTween.MoveTo(LevelSelection, iTween.Hash("x", 0, "time", 0.3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if (LevelSelection.transform.localPosition.x == -2000)
        {
            iTween.MoveTo(LevelSelection, iTween.Hash("x", -1000, "time", 0.3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if (LevelSelection.transform.localPosition.x == -3000)
        {
            iTween.MoveTo(LevelSelection, iTween.Hash("x", -2000, "time", 0.3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if (LevelSelection.transform.localPosition.x == -4000)
        {
            iTween.MoveTo(LevelSelection, iTween.Hash("x", -3000, "time", 0.3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if (LevelSelection.transform.localPosition.x == -5000)
        {
            iTween.MoveTo(LevelSelection, iTween.Hash("x", -4000, "time", 0.3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if (LevelSelection.transform.localPosition.x == -6000)
        {
            iTween.MoveTo(LevelSelection, iTween.Hash("x", -5000, "time", 0.3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if (LevelSelection.transform.localPosition.x == -7000)
        {
            iTween.MoveTo(LevelSelection, iTween.Hash("x", -6000, "time", 0.3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if (LevelSelection.transform.localPosition.x == -8000)
        {
            iTween.MoveTo(LevelSelection, iTween.Hash("x", -7000, "time", 0.3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if (LevelSelection.transform.localPosition.x == -9000)
        {
            iTween.MoveTo(LevelSelection, iTween.Hash("x", -8000, "time", 0.3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if (LevelSelection.transform.localPosition.x == -10000)
        {
            iTween.MoveTo(LevelSelection, iTween.Hash("x", -9000, "time", 0.3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if (LevelSelection.transform.localPosition.x == -11000)
        {
            iTween.MoveTo(LevelSelection, iTween.Hash("x", -10000, "time", 0.3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if (LevelSelection.transform.localPosition.x == -12000)
        {
            iTween.MoveTo(LevelSelection, iTween.Hash("x", -11000, "time", 0.3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if (LevelSelection.transform.localPosition.x == -13000)
        {
            iTween.MoveTo(LevelSelection, iTween.Hash("x", -12000, "time", 0.3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if (LevelSelection.transform.localPosition.x == -14000)
        {
            iTween.MoveTo(LevelSelection, iTween.Hash("x", -13000, "time", 0.3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if (LevelSelection.transform.localPosition.x == -15000)
        {
            iTween.MoveTo(LevelSelection, iTween.Hash("x", -14000, "time", 0.3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if (LevelSelection.transform.localPosition.x == -16000)
        {
            iTween.MoveTo(LevelSelection, iTween.Hash("x", -15000, "time", 0.3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if (LevelSelection.transform.localPosition.x == -17000)
        {
            iTween.MoveTo(LevelSelection, iTween.Hash("x", -16000, "time", 0.3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if (LevelSelection.transform.localPosition.x == -18000)
        {
            iTween.MoveTo(LevelSelection, iTween.Hash("x", -17000, "time", 0.3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        else if (LevelSelection.transform.localPosition.x == -19000)
        {
            // -19000 is the last page this method can leave, matching the leftmost page LvlSelNext
            // reaches.
            iTween.MoveTo(LevelSelection, iTween.Hash("x", -18000, "time", 0.3f, "delay", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
    }
    #endregion

    #region Levels
    /// <summary>
    /// Level 1 has no unlock check, so it always opens; it stores CurrentLevel, then reaches
    /// Mainscene through Loading like the other levels.
    /// </summary>
    public void Level1()
    {
        PlayerPrefs.SetInt("CurrentLevel", 1);
        // Every level button targets the same Mainscene; the buttons differ only in the
        // CurrentLevel value stored first.
        Loading.LevelName = "Mainscene";
        SceneManager.LoadScene("Loading");
    }
    public void Level2()
    {
        // GetInt returns 0 when the key has never been written, so on a fresh install only Level1
        // passes. Example: with TotalLevelsUnlocked at 5, Level2 to Level5 load and Level6 does
        // nothing.
        if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 2)
        {
            // CurrentLevel is written only after the check passes, so a locked button leaves the
            // previously chosen level in place.
            PlayerPrefs.SetInt("CurrentLevel", 2);
            Loading.LevelName = "Mainscene";
            SceneManager.LoadScene("Loading");
        }
    }
    public void Level3()
    {
        // Each LevelN repeats the Level2 pattern with N as both the threshold and the stored
        // CurrentLevel; a change to one has to be copied to all nineteen gated methods.
        if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 3)
        {
            PlayerPrefs.SetInt("CurrentLevel", 3);
            Loading.LevelName = "Mainscene";
            SceneManager.LoadScene("Loading");
        }
    }
    public void Level4()
    {
        if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 4)
        {
            PlayerPrefs.SetInt("CurrentLevel", 4);
            Loading.LevelName = "Mainscene";
            SceneManager.LoadScene("Loading");
        }
    }
    public void Level5()
    {
        if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 5)
        {
            PlayerPrefs.SetInt("CurrentLevel", 5);
            Loading.LevelName = "Mainscene";
            SceneManager.LoadScene("Loading");
        }
    }
    public void Level6()
    {
        // Same as Level2 with threshold 6; a value of 5 leaves this button without effect.
        if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 6)
        {
            PlayerPrefs.SetInt("CurrentLevel", 6);
            Loading.LevelName = "Mainscene";
            SceneManager.LoadScene("Loading");
        }
    }
    public void Level7()
    {
        if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 7)
        {
            PlayerPrefs.SetInt("CurrentLevel", 7);
            Loading.LevelName = "Mainscene";
            SceneManager.LoadScene("Loading");
        }
    }
    public void Level8()
    {
        if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 8)
        {
            PlayerPrefs.SetInt("CurrentLevel", 8);
            Loading.LevelName = "Mainscene";
            SceneManager.LoadScene("Loading");
        }
    }
    public void Level9()
    {
        if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 9)
        {
            PlayerPrefs.SetInt("CurrentLevel", 9);
            Loading.LevelName = "Mainscene";
            SceneManager.LoadScene("Loading");
        }
    }
    public void Level10()
    {
        // Threshold 10: met by any stored value of 10 or more, including the 20 written by the
        // unlock purchase.
        if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 10)
        {
            PlayerPrefs.SetInt("CurrentLevel", 10);
            Loading.LevelName = "Mainscene";
            SceneManager.LoadScene("Loading");
        }
    }
    public void Level11()
    {
        if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 11)
        {
            PlayerPrefs.SetInt("CurrentLevel", 11);
            Loading.LevelName = "Mainscene";
            SceneManager.LoadScene("Loading");
        }
    }
    public void Level12()
    {
        if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 12)
        {
            PlayerPrefs.SetInt("CurrentLevel", 12);
            Loading.LevelName = "Mainscene";
            SceneManager.LoadScene("Loading");
        }
    }
    public void Level13()
    {
        if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 13)
        {
            PlayerPrefs.SetInt("CurrentLevel", 13);
            Loading.LevelName = "Mainscene";
            SceneManager.LoadScene("Loading");
        }
    }
    public void Level14()
    {
        // These methods only read TotalLevelsUnlocked and never raise it; AndroidInApps writes 20
        // to it on the unlock purchase.
        if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 14)
        {
            PlayerPrefs.SetInt("CurrentLevel", 14);
            Loading.LevelName = "Mainscene";
            SceneManager.LoadScene("Loading");
        }
    }
    public void Level15()
    {
        if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 15)
        {
            PlayerPrefs.SetInt("CurrentLevel", 15);
            Loading.LevelName = "Mainscene";
            SceneManager.LoadScene("Loading");
        }
    }
    public void Level16()
    {
        if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 16)
        {
            PlayerPrefs.SetInt("CurrentLevel", 16);
            Loading.LevelName = "Mainscene";
            SceneManager.LoadScene("Loading");
        }
    }
    public void Level17()
    {
        if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 17)
        {
            PlayerPrefs.SetInt("CurrentLevel", 17);
            Loading.LevelName = "Mainscene";
            SceneManager.LoadScene("Loading");
        }
    }
    public void Level18()
    {
        // Level18 to Level20 are still covered by a purchase-granted value of 20; a lower stored
        // value such as 17 leaves these buttons inert.
        if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 18)
        {
            PlayerPrefs.SetInt("CurrentLevel", 18);
            Loading.LevelName = "Mainscene";
            SceneManager.LoadScene("Loading");
        }
    }
    public void Level19()
    {
        if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 19)
        {
            PlayerPrefs.SetInt("CurrentLevel", 19);
            Loading.LevelName = "Mainscene";
            SceneManager.LoadScene("Loading");
        }
    }
    public void Level20()
    {
        // 20 is the highest threshold, equal to what the unlock purchase writes, so after buying
        // it this button opens too.
        if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 20)
        {
            PlayerPrefs.SetInt("CurrentLevel", 20);
            Loading.LevelName = "Mainscene";
            SceneManager.LoadScene("Loading");
        }
    }
    #endregion

    #region Level Completed Button Actions
    /// <summary>
    /// Returns to level selection rather than starting the next level; CurrentLevel is left
    /// unchanged here.
    /// </summary>
    public void LcNextBtn()
    {
        Loading.LevelName = "LevelSelection";
        SceneManager.LoadScene("Loading");
    }
    public void LcRetryBtn()
    {
        // Retry reloads Mainscene through Loading without touching CurrentLevel, so whatever level
        // was last stored is played again.
        Loading.LevelName = "Mainscene";
        SceneManager.LoadScene("Loading");
    }
    #endregion
}
