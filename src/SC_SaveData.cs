/*
 * Holds saved progress and settings in static fields so any scene can read them, and loads them
 * from PlayerPrefs once, in the first instance's Awake. Writes go back to PlayerPrefs under keys
 * named like the fields, and each public save path ends with PlayerPrefs.Save so changes are
 * committed at once. Best scores are kept per difficulty, and the debug helpers overwrite or clear
 * them.
 */
using UnityEngine;

public class SC_SaveData : MonoBehaviour {
    static private SC_SaveData instance;

    static public float Vol_Bgm;
    static public float Vol_Se;

    static public int PlayCount;
    static public int AdCount;
    static public int DougaCount;
    static public int BestScoreNormal;
    static public int BestScoreHard;
    static public int BestScoreHell;

    static public int DispFps;
    static public int DispMem;

    static private int i, j, k;
    static private int tnum;
    static private string str;

    // Use this for initialization
    void Awake() {
        // Only the first instance loads data and persists; later copies destroy themselves, so the
        // statics are not reloaded on scene changes.
        if (instance == null) {
            instance = this;
            DontDestroyOnLoad(this.gameObject);
            Load_SaveData();
        } else {
            Destroy(this.gameObject);
        }
    }

    // Use this for initialization
    void Start() {
    }

    // Update is called once per frame
    void Update() {
    }

    static public void DataSave() {
        DougaSave();
    }

    static public void Load_SaveData() {
        // Missing keys default to 0 for counts and scores, and to 1.0 (full volume) for both
        // volumes.
        PlayCount = PlayerPrefs.GetInt("PlayCount", 0);
        DougaCount = PlayerPrefs.GetInt("DougaCount", 0);
        BestScoreNormal = PlayerPrefs.GetInt("BestScoreNormal", 0);
        BestScoreHard = PlayerPrefs.GetInt("BestScoreHard", 0);
        BestScoreHell = PlayerPrefs.GetInt("BestScoreHell", 0);

        Vol_Bgm = PlayerPrefs.GetFloat("Vol_Bgm", 1.0f);
        Vol_Se = PlayerPrefs.GetFloat("Vol_Se", 1.0f);
    }

    static public void DougaSave() {
        PlayerPrefs.SetInt("DougaCount", DougaCount);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Returns true only when the score strictly beats the best for the current difficulty. With a
    /// best of 300, a score of 300 returns false, while 301 is stored and returns true. Any
    /// difficulty other than Normal or Hard is treated as Hell.
    /// </summary>
    static public bool StageResult(int score) {
        bool isBest = false;
        if (SC_Global.Difficulty == DIFFICULTY.Normal) {
            if (score > BestScoreNormal) {
                BestScoreNormal = score;
                PlayerPrefs.SetInt("BestScoreNormal", BestScoreNormal);
                isBest = true;
            }
        } else if (SC_Global.Difficulty == DIFFICULTY.Hard) {
            if (score > BestScoreHard) {
                BestScoreHard = score;
                PlayerPrefs.SetInt("BestScoreHard", BestScoreHard);
                isBest = true;
            }
        } else {
            if (score > BestScoreHell) {
                BestScoreHell = score;
                PlayerPrefs.SetInt("BestScoreHell", BestScoreHell);
                isBest = true;
            }
        }

        // Every finished stage counts as a play, whether or not it set a record.
        PlayCount++;
        PlayerPrefs.SetInt("PlayCount", PlayCount);
        PlayerPrefs.SetInt("DougaCount", DougaCount);

        PlayerPrefs.Save();

        return isBest;
    }

    /// <summary>
    /// Overwrites the best score even when the new value is lower.
    /// </summary>
    static public void DebugSetScore(DIFFICULTY diff, int score) {
        if (diff == DIFFICULTY.Normal) {
            BestScoreNormal = score;
            PlayerPrefs.SetInt("BestScoreNormal", BestScoreNormal);
        } else if (diff == DIFFICULTY.Hard) {
            BestScoreHard = score;
            PlayerPrefs.SetInt("BestScoreHard", BestScoreHard);
        } else {
            BestScoreHell = score;
            PlayerPrefs.SetInt("BestScoreHell", BestScoreHell);
        }

        PlayerPrefs.Save();
    }

    static public void DebugReset() {
        PlayCount = 0;
        BestScoreNormal = 0;
        BestScoreHard = 0;
        BestScoreHell = 0;

        PlayerPrefs.SetInt("DougaCount", 0);
        PlayerPrefs.SetInt("PlayCount", 0);
        PlayerPrefs.SetInt("BestScoreNormal", BestScoreNormal);
        PlayerPrefs.SetInt("BestScoreHard", BestScoreHard);
        PlayerPrefs.SetInt("BestScoreHell", BestScoreHell);
        PlayerPrefs.Save();

        // Reloading afterwards also sets the in-memory DougaCount back to 0 from the key written
        // above, while the volumes keep their saved values.
        Load_SaveData();
    }

    static public void OptionSave() {
        PlayerPrefs.SetFloat("Vol_Bgm", Vol_Bgm);
        PlayerPrefs.SetFloat("Vol_Se", Vol_Se);
        PlayerPrefs.Save();
    }
}
