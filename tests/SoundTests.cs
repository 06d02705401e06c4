/*
 * Checks SC_SOUND: one kept BgmObj holds an AudioSource per clip, music that follows scene
 * changes, and the play and stop calls for effects and music. The first Sound loads every BGM clip
 * and then every effect, in enum order, and a later copy destroys itself. The title music loops
 * alone after a scene change. Option and game music start only when the scene actually changes,
 * not when it reloads. BgmPlay leaves one track playing, and a play check leaves a playing effect
 * as it was.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class SoundTests : Fresh {
    [Fact]
    public void FirstSoundLoadsEveryClipInEnumOrderOntoOneKeptObject_ALaterCopyDestroysItself() {
        FirstScene();
        Application.LoadLevel("SceneTitle");
        var copy = new GameObject("Sound").AddComponent<SC_SOUND>();
        Engine.Frame();
        Assert.True(copy == null);
        // The expected sources are every BGM_NUM name, then every SE_NUM name but the last.
        Assert.Equal(Enum.GetNames<BGM_NUM>().Concat(Enum.GetNames<SE_NUM>().SkipLast(1)),
            Engine.Scene.Single(g => g.name == "BgmObj").GetComponents<AudioSource>().Select(a => a.clip.name));
    }

    [Fact]
    public void TheTitleMusicLoopsAloneAfterASceneChange() {
        FirstScene();
        // BGM_000 plays beforehand, so the title track must replace it, not merely join it.
        SC_SOUND.BgmPlay(BGM_NUM.BGM_000);
        Scene("SceneTitle");
        Assert.Equal(new[] { "BGM_001_TITLE" }, Playing());
        Assert.True(Source("BGM_001_TITLE").loop);
    }

    [Fact]
    public void OptionAndGameMusicStartOnASceneChangeAndNotOnAReload() {
        FirstScene();
        Scene("SceneOption");
        Assert.Equal(new[] { "BGM_002_OPTION" }, Playing());
        SC_SOUND.BgmPlay(BGM_NUM.BGM_000);
        // Reloading the scene already loaded leaves BGM_000 playing, so music starts only on a
        // change.
        Scene("SceneOption");
        Assert.Equal(new[] { "BGM_000" }, Playing());

        Scene("SceneGame");
        // Any one track from index 2 of BGM_NUM onward is accepted, since the game picks among
        // them.
        Assert.Contains(Assert.Single(Playing()), Enum.GetNames<BGM_NUM>()[2..]);
        SC_SOUND.BgmPlay(BGM_NUM.BGM_000);
        Scene("SceneGame");
        Assert.Equal(new[] { "BGM_000" }, Playing());
    }

    [Fact]
    public void SoundCallsSetVolumeAndPitch_BgmPlayStopsTheRestAndLoops() {
        FirstScene();
        SC_SaveData.Vol_Se = 0.5f;
        SC_SaveData.Vol_Bgm = 0.25f;
        // The effect takes its volume from Vol_Se, 0.5, and its pitch from the argument, 1.5.
        SC_SOUND.SePlay(SE_NUM.SE_200_Tiun, 1.5f);
        var se = Source("SE_200_Tiun");
        Assert.Equal((0.5f, 1.5f, true), (se.volume, se.pitch, se.isPlaying));
        SC_SOUND.SeStop(SE_NUM.SE_200_Tiun);
        Assert.False(se.isPlaying);

        SC_SOUND.BgmPlay(BGM_NUM.BGM_003_GAME);
        // Starting a second track stops the first: only BGM_004_GAME is left playing, looping at
        // Vol_Bgm.
        SC_SOUND.BgmPlay(BGM_NUM.BGM_004_GAME);
        var bgm = Source("BGM_004_GAME");
        Assert.Equal((0.25f, true), (bgm.volume, bgm.loop));
        Assert.Equal(new[] { "BGM_004_GAME" }, Playing());
        SC_SOUND.BgmStop();
        Assert.Empty(Playing());
    }

    [Fact]
    public void APlayCheckLeavesAPlayingEffect_SeAllStopStopsEveryEffect() {
        FirstScene();
        SC_SOUND.SePlay(SE_NUM.SE_100_Block01, 1.5f);
        // With the third argument true, the already playing effect keeps its pitch of 1.5 instead
        // of taking 0.5.
        SC_SOUND.SePlay(SE_NUM.SE_100_Block01, 0.5f, true);
        Assert.Equal(1.5f, Source("SE_100_Block01").pitch);

        foreach (var se in Enum.GetValues<SE_NUM>().SkipLast(1)) SC_SOUND.SePlay(se);
        // After this call no source on BgmObj is playing, whichever effect is passed.
        SC_SOUND.SeAllStop(SE_NUM.SE_100_Block01);
        Assert.Empty(Playing());
    }
}
