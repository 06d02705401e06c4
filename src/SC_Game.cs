using UnityEngine;

/// <summary>
/// Game scene controller: holds the prefabs, the ball speed and the score.
/// </summary>
public class SC_Game : MonoBehaviour {
    static public SC_Game GSC_GAME;

    // Filled by the scene in MPREFAB order.
    public GameObject[] MPrefab;

    static public float bPow = 10f;
    static public int Score;

    void Awake() {
        GSC_GAME = this;
        Score = 0;
    }
}
