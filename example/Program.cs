// The host's part: what Unity does when the scenes load, frames run and the physics reports a collision.
// The game itself is the scripts of src/.
using System;
using System.Linq;
using UnityEngine;

// The first scene.
new GameObject("SaveData").AddComponent<SC_SaveData>();
new GameObject("Sound").AddComponent<SC_SOUND>();
// Set before the first Frame, so the id is in place when that frame calls the component's Awake
// and Start.
new GameObject("UnityAds").AddComponent<SC_UnityAds>().GameIdAndroid = "0000000";
new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
// WorldToScreenPoint reads these: 1080 high over 10 units gives 108 pixels per unit.
Screen.width = 1920;
Screen.height = 1080;
// Wakes and starts the four objects, then runs one Update and one OnGUI pass.
Engine.Frame();
Console.WriteLine($"Save data: PlayCount {SC_SaveData.PlayCount}, DougaCount {SC_SaveData.DougaCount}, BestScoreNormal {SC_SaveData.BestScoreNormal}");

// Objects not kept are destroyed here; Playing later finds BgmObj, so the sound object outlives
// scene loads.
Application.LoadLevel("SceneTitle");
Engine.Frame();
Console.WriteLine("SceneTitle, playing: " + Playing());

Application.LoadLevel("SceneGame");
var game = new GameObject("Game").AddComponent<SC_Game>();
// Engine.Prefab takes each one out of the live set, so prefabs run no scripts and Named never
// counts them; their copies carry (Clone) names.
game.MPrefab = new[] { Ball(), new GameObject("Block"), new GameObject("BlockRed"), new GameObject("ParticleDelta"), new GameObject("ParticleDelta2") }
    .Select(Engine.Prefab).ToArray();
var block = Block("Block", -2);
var red = Block("BlockRed", 2);
var ball = Ball();
Engine.Frame();
// One Collision serves both blocks; its collider belongs to the live ball, which carries the Ball
// tag.
var hit = new Collision { collider = ball.GetComponent<Collider>() };
block.SendMessage("OnCollisionEnter", hit);
red.SendMessage("OnCollisionEnter", hit);
Engine.Frame();
Console.WriteLine($"SceneGame, score {SC_Game.Score}, balls {Named("Ball")}, particles {Named("Particle")}, playing: {Playing()}");
// Moved to y -11, under the -10 limit in the output line; each ball's Update in the next Frame is
// expected to remove it.
foreach (var g in Engine.Scene.Where(g => g.tag == "Ball")) g.transform.position = new Vector3(0, -11, 0);
Engine.Frame();
Console.WriteLine($"Balls below y = -10 are lost: balls {Named("Ball")}");

Application.LoadLevel("SceneDebug");
new GameObject("Debug").AddComponent<SC_SceneDebug>();
// OnGUI matches this label in the next Frame's GUILayout.Button, and Frame clears it afterwards.
Engine.click = "Normal 500";
Engine.Frame();
Engine.click = "Back to Title";
Engine.Frame();
Console.WriteLine($"Saved BestScoreNormal {PlayerPrefs.GetInt("BestScoreNormal", 0)}, scene now {Application.loadedLevelName}");

// Tagged Ball, with a Rigidbody for velocity, a Collider for hits and the ball script.
static GameObject Ball() {
    var g = new GameObject("Ball") { tag = "Ball" };
    g.AddComponent<Rigidbody>();
    g.AddComponent<Collider>();
    g.AddComponent<SC_Ball>();
    return g;
}

static GameObject Block(string name, float x) {
    var g = new GameObject(name);
    g.transform.position = new Vector3(x, 3, 0);
    g.AddComponent<SC_Block>();
    return g;
}

// The prefix matches copies too, so "Particle" catches both ParticleDelta(Clone) and
// ParticleDelta2(Clone).
static string Named(string prefix) => string.Join(" ", Engine.Scene.Where(g => g.name.StartsWith(prefix)).Select(g => g.name));

// Single throws unless exactly one BgmObj is live.
static string Playing() => string.Join(" ", Engine.Scene.Single(g => g.name == "BgmObj").GetComponents<AudioSource>()
    .Where(a => a.isPlaying).Select(a => a.clip.name + (a.loop ? " (loop)" : "")));
