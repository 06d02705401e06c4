/*
 * Gives every test a new working directory and an emptied engine, plus helpers that build scenes
 * and objects the way the example does. PlayerPrefs lives in a relative file, so the new directory
 * keeps each test's saved data apart. NextStart restarts the engine in that same directory to read
 * the data back. Engine.Restart leaves the scripts' static fields alone, so a test sets any it
 * depends on. Sound helpers find sources on the one BgmObj object by clip name.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share statics: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts anew, with a prefs file of its own, and makes the scenes as the example does.
/// </summary>
public abstract class Fresh {
    protected Fresh() {
        // PlayerPrefs.txt is a relative path, so reads and writes land in this directory; Restart
        // drops the prefs cache so the next read looks here.
        Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
        Engine.Restart();
    }

    /// <summary>
    /// The one Frame runs Awake and Start of all four new objects before the test goes on.
    /// </summary>
    protected static void FirstScene() {
        new GameObject("SaveData").AddComponent<SC_SaveData>();
        new GameObject("Sound").AddComponent<SC_SOUND>();
        new GameObject("UnityAds").AddComponent<SC_UnityAds>().GameIdAndroid = "0000000";
        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        Screen.width = 1920;
        Screen.height = 1080;
        Engine.Frame();
    }

    // The next run of the program reads back what this one saved.
    protected static void NextStart() {
        // Restart destroys every object and the prefs cache but leaves the file, so the new
        // SaveData loads what the last run saved.
        Engine.Restart();
        FirstScene();
    }

    /// <summary>
    /// One Frame after loading lets the kept objects run in the new scene.
    /// </summary>
    protected static void Scene(string name) {
        Application.LoadLevel(name);
        Engine.Frame();
    }

    /// <summary>
    /// GUILayout.Button returns true once, for the button whose label matches; Frame then clears
    /// the label.
    /// </summary>
    protected static void Click(string label) {
        Engine.click = label;
        Engine.Frame();
    }

    /// <summary>
    /// No Frame here: SC_Game's Awake, which sets Score to 0, runs at the test's next Frame.
    /// </summary>
    protected static void GameScene() {
        Application.LoadLevel("SceneGame");
        new GameObject("Game").AddComponent<SC_Game>().MPrefab = new[] {
            Ball(), new GameObject("Block"), new GameObject("BlockRed"), new GameObject("ParticleDelta"), new GameObject("ParticleDelta2"),
        }.Select(Engine.Prefab).ToArray();
    }

    protected static GameObject Ball() {
        var g = new GameObject("Ball") { tag = "Ball" };
        g.AddComponent<Rigidbody>();
        g.AddComponent<Collider>();
        g.AddComponent<SC_Ball>();
        return g;
    }

    /// <summary>
    /// Every test block stands at (2, 3, 0); the tests look for particles and bonus balls at that
    /// spot.
    /// </summary>
    protected static GameObject Block(string name) {
        var g = new GameObject(name);
        g.transform.position = new Vector3(2, 3, 0);
        g.AddComponent<SC_Block>();
        return g;
    }

    protected static Collision HitBy(GameObject g) => new Collision { collider = g.GetComponent<Collider>() };

    protected static string[] Named(string prefix) => Engine.Scene.Where(g => g.name.StartsWith(prefix)).Select(g => g.name).ToArray();

    /// <summary>
    /// Single throws unless exactly one BgmObj exists.
    /// </summary>
    static AudioSource[] Sources() => Engine.Scene.Single(g => g.name == "BgmObj").GetComponents<AudioSource>();

    protected static AudioSource Source(string clip) => Sources().Single(a => a.clip.name == clip);

    protected static string[] Playing() => Sources().Where(a => a.isPlaying).Select(a => a.clip.name).ToArray();
}
