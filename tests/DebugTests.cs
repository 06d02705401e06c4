/*
 * Drives the debug scene's GUI buttons through Click and checks what each press changes. The
 * presses set best scores that a NextStart reads back, and reset play counts, video counts and
 * best scores while a saved volume survives. They also cycle SC_Global.ForceLang through 0, 1, 2
 * and back to 0, with SC_Lang.Country following. Each test builds the first scene, then the debug
 * scene, whose controller first wakes in the frame of the first Click.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class DebugTests : Fresh {
    /// <summary>
    /// Loading destroys every object not kept, so only the kept first-scene objects and the new
    /// controller remain; no Frame runs here, so the controller's Awake and Start come with the
    /// next Click.
    /// </summary>
    static void DebugScene() {
        Application.LoadLevel("SceneDebug");
        new GameObject("Debug").AddComponent<SC_SceneDebug>();
    }

    [Fact]
    public void DebugButtonsSetBestScoresAndGoBackToTitle() {
        FirstScene();
        DebugScene();
        Click("Normal 500");
        Click("Hard 500");
        Click("Back to Title");
        Assert.Equal("SceneTitle", Application.loadedLevelName);
        NextStart();
        // The values are read after NextStart, so they must have reached the prefs file, not only
        // memory.
        Assert.Equal((500, 500, 0), (SC_SaveData.BestScoreNormal, SC_SaveData.BestScoreHard, SC_SaveData.BestScoreHell));
    }

    [Fact]
    public void SaveDataResetClearsCountsAndBestScoresButKeepsVolumes() {
        FirstScene();
        SC_Global.Difficulty = DIFFICULTY.Hell;
        SC_SaveData.StageResult(100);
        SC_SaveData.DougaCount = 4;
        SC_SaveData.DougaSave();
        SC_SaveData.Vol_Bgm = 0.5f;
        SC_SaveData.OptionSave();
        DebugScene();
        Click("SaveDataReset");
        // Checked before any restart: the reset clears the in-memory count at once.
        Assert.Equal(0, SC_SaveData.DougaCount);
        NextStart();
        Assert.Equal((0, 0, 0, 0.5f), (SC_SaveData.PlayCount, SC_SaveData.DougaCount, SC_SaveData.BestScoreHell, SC_SaveData.Vol_Bgm));
    }

    [Fact]
    public void TheForceLangButtonCyclesAndPicksTheLanguage() {
        // ja-JP makes Application.systemLanguage Japanese, so ForceLang 0 is expected to give
        // Japan.
        CultureInfo.CurrentUICulture = new CultureInfo("ja-JP");
        SC_Global.ForceLang = 0;
        FirstScene();
        DebugScene();
        Click("ForceLang 0");
        Assert.Equal((1, WordCountry.Foreign), (SC_Global.ForceLang, SC_Lang.Country));
        Click("ForceLang 1");
        Assert.Equal((2, WordCountry.Japan), (SC_Global.ForceLang, SC_Lang.Country));
        // Country is set to Foreign first, so a Japan after the next press must come from the
        // language being chosen again, not from a leftover value.
        SC_Lang.Country = WordCountry.Foreign;
        Click("ForceLang 2");
        Assert.Equal((0, WordCountry.Japan), (SC_Global.ForceLang, SC_Lang.Country));
    }

    [Fact]
    public void ForceLangZeroGivesForeignForAnyOtherSystemLanguage() {
        CultureInfo.CurrentUICulture = new CultureInfo("fr-FR");
        SC_Global.ForceLang = 2;
        FirstScene();
        DebugScene();
        // fr gives SystemLanguage.Unknown, which counts as not Japanese; presetting Japan proves
        // the press changes it to Foreign.
        SC_Lang.Country = WordCountry.Japan;
        Click("ForceLang 2");
        Assert.Equal(WordCountry.Foreign, SC_Lang.Country);
    }
}
