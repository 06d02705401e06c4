/*
 * Checks what SC_SaveData loads, keeps and writes through PlayerPrefs, mostly by reading values
 * back after NextStart. The first SaveData loads defaults over any stale static values and
 * survives scene loads, while a later copy destroys itself without reloading. StageResult keeps
 * one best score per difficulty and counts every play. Volumes and the video count are written by
 * their own save calls. A rewarded ad adds a view only when it finishes.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class SaveDataTests : Fresh {
    [Fact]
    public void FirstSaveDataLoadsDefaultsAndIsKept_ALaterCopyDestroysItself() {
        // Set before loading so the test sees them overwritten: PlayCount must become 0 and Vol_Se
        // 1.
        SC_SaveData.PlayCount = 7;
        SC_SaveData.Vol_Se = 0;
        FirstScene();
        Assert.Equal((0, 0, 0, 0, 0, 1f, 1f), (SC_SaveData.PlayCount, SC_SaveData.DougaCount, SC_SaveData.BestScoreNormal,
            SC_SaveData.BestScoreHard, SC_SaveData.BestScoreHell, SC_SaveData.Vol_Bgm, SC_SaveData.Vol_Se));

        // Changed only in memory; if the later copy reloaded the prefs, this would drop back to 0.
        SC_SaveData.PlayCount = 5;
        Application.LoadLevel("SceneTitle");
        var copy = new GameObject("SaveData").AddComponent<SC_SaveData>();
        Engine.Frame();
        Assert.True(copy == null);
        Assert.Single(Engine.Scene, g => g.name == "SaveData");
        Assert.Equal(5, SC_SaveData.PlayCount);
    }

    [Fact]
    public void StageResultKeepsOnlyAStrictlyHigherBestAndCountsEveryPlay() {
        FirstScene();
        SC_Global.Difficulty = DIFFICULTY.Normal;
        // 10 beats the default best of 0 and returns true; an equal 10 and a lower 3 return false,
        // yet all three plays count, giving PlayCount 3.
        Assert.True(SC_SaveData.StageResult(10));
        Assert.False(SC_SaveData.StageResult(10));
        Assert.False(SC_SaveData.StageResult(3));
        NextStart();
        Assert.Equal((10, 3), (SC_SaveData.BestScoreNormal, SC_SaveData.PlayCount));
    }

    [Theory]
    [InlineData(DIFFICULTY.Hard)]
    [InlineData(DIFFICULTY.Hell)]
    public void StageResultSavesTheBestOfItsOwnDifficulty(DIFFICULTY difficulty) {
        FirstScene();
        SC_Global.Difficulty = difficulty;
        Assert.True(SC_SaveData.StageResult(42));
        NextStart();
        // The enum order Normal, Hard, Hell matches the array, so only the chosen difficulty's
        // best reads 42.
        Assert.Equal(Enum.GetValues<DIFFICULTY>().Select(d => d == difficulty ? 42 : 0),
            new[] { SC_SaveData.BestScoreNormal, SC_SaveData.BestScoreHard, SC_SaveData.BestScoreHell });
    }

    [Fact]
    public void OptionsAndVideoCountAreReadBackAtTheNextStart() {
        FirstScene();
        SC_SaveData.Vol_Bgm = 0.25f;
        SC_SaveData.Vol_Se = 0.5f;
        SC_SaveData.OptionSave();
        SC_SaveData.DougaCount = 3;
        SC_SaveData.DataSave();
        NextStart();
        Assert.Equal((0.25f, 0.5f, 3), (SC_SaveData.Vol_Bgm, SC_SaveData.Vol_Se, SC_SaveData.DougaCount));
    }

    [Fact]
    public void AFinishedRewardedVideoAddsOneViewAndSavesIt() {
        FirstScene();
        // viewerResult is static and survives Engine.Restart, so each ad test sets it itself.
        Advertisement.viewerResult = ShowResult.Finished;
        SC_UnityAds.ShowRewardedAd();
        NextStart();
        Assert.Equal(1, SC_SaveData.DougaCount);
    }

    [Theory]
    [InlineData(-5, ShowResult.Finished, 1)]
    [InlineData(2, ShowResult.Skipped, 2)]
    [InlineData(2, ShowResult.Failed, 2)]
    public void ANegativeCountStartsAgainFromZero_ASkippedOrFailedAdCountsNothing(int count, ShowResult result, int expected) {
        FirstScene();
        SC_SaveData.DougaCount = count;
        Advertisement.viewerResult = result;
        SC_UnityAds.ShowRewardedAd();
        // Read without NextStart: this checks the in-memory count.
        Assert.Equal(expected, SC_SaveData.DougaCount);
    }
}
