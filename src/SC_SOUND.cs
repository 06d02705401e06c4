/*
 * Keeps one persistent sound object across scenes, loads every clip from the BGM and SE resource
 * folders into an AudioSource each, and switches music when the loaded scene changes. The arrays
 * are static, so the static play and stop methods work only after the first instance's Awake has
 * run SoundInit. BGM_NUM and SE_NUM values are used directly as indexes into those arrays, and
 * volumes are read from SC_SaveData each time a sound starts.
 */
using UnityEngine;

public class SC_SOUND : MonoBehaviour {
    static private SC_SOUND instance = null;

    static public float VolumeBgm = 1f;
    static public float VolumeSe = 1f;

    GameObject BgmObj;

    static AudioSource[] AudioSourceBGM;
    static AudioClip[] AudioClipBGM;
    static AudioSource[] AudioSourceSE;
    static AudioClip[] AudioClipSe;

    int LLevel;

    int OldScene;
    string OldSceneName;

    void Awake() {
        LLevel = 0;

        OldScene = -1;

        // Only the first instance builds the audio sources and survives scene loads; any later
        // copy destroys itself, so the sources are created once.
        if (instance == null) {
            instance = this;
            DontDestroyOnLoad(this.gameObject);
            SoundInit();
        } else {
            Destroy(this.gameObject);
        }
    }

    void Start() {
    }

    void Update() {
        // Music changes only on a frame where the level index differs from the previous frame's.
        // The title scene always restarts its track, while the option and game scenes keep the
        // current music when entered from a scene of the same name.
        if (Application.loadedLevel != OldScene) {
            if (Application.loadedLevelName == "SceneTitle") {
                BgmStop();
                BgmPlay(BGM_NUM.BGM_001_TITLE);
            }
            if (Application.loadedLevelName == "SceneOption") {
                if (OldSceneName != "SceneOption") {
                    BgmStop();
                    BgmPlay(BGM_NUM.BGM_002_OPTION);
                }
            }
            if (Application.loadedLevelName == "SceneGame") {
                if (OldSceneName != "SceneGame") {
                    BgmStop();
                    // Random.Range with integer bounds excludes the upper bound, so this picks one
                    // of the tracks numbered 2 to 6.
                    BgmPlay((BGM_NUM)(Random.Range(0, 5) + 2));
                }
            }
        }
        OldScene = Application.loadedLevel;
        OldSceneName = Application.loadedLevelName;
    }


    void SoundInit() {
        int i;

        BgmObj = new GameObject();
        BgmObj.name = "BgmObj";
        DontDestroyOnLoad(BgmObj);
        // Music and effect sources are both added to BgmObj, which is kept across loads. Indexes
        // follow the order that Resources.LoadAll returns, and an empty folder leaves that pair of
        // arrays unset.
        Object[] clips = Resources.LoadAll("BGM", typeof(AudioClip));
        if (clips.Length != 0) {
            AudioSourceBGM = new AudioSource[clips.Length];
            AudioClipBGM = new AudioClip[clips.Length];
            for (i = 0; i < clips.Length; i++) {
                AudioSourceBGM[i] = BgmObj.AddComponent<AudioSource>();
                AudioClipBGM[i] = (AudioClip)clips[i];
                AudioSourceBGM[i].clip = AudioClipBGM[i];
            }
        }

        Debug.Log("BgmObject.Length=" + clips.Length);

        clips = Resources.LoadAll("SE", typeof(AudioClip));
        if (clips.Length != 0) {
            AudioSourceSE = new AudioSource[clips.Length];
            AudioClipSe = new AudioClip[clips.Length];
            for (i = 0; i < clips.Length; i++) {
                AudioSourceSE[i] = BgmObj.AddComponent<AudioSource>();
                AudioClipSe[i] = (AudioClip)clips[i];
                AudioSourceSE[i].clip = AudioClipSe[i];
            }
        }

        Debug.Log("SeObject.Length=" + clips.Length);
    }


    public static void SePlay(SE_NUM num, float pitch = 1, bool isPlayCheck = false) {
        int sNum = (int)num;

        AudioSourceSE[sNum].volume = SC_SaveData.Vol_Se;

        // With isPlayCheck, an effect that is still playing is not restarted, although its volume
        // has already been updated above.
        if (isPlayCheck & AudioSourceSE[sNum].isPlaying == true) {
            return;
        }

        AudioSourceSE[sNum].pitch = pitch;
        AudioSourceSE[sNum].Play();
    }

    public static void SeStop(SE_NUM num) {
        int sNum = (int)num;
        AudioSourceSE[sNum].Stop();
    }

    public static void SeAllStop(SE_NUM num) {
        int i;
        // Stops every effect of SE_NUM whatever argument is passed, and needs a clip for each.
        for (i = 0; i < (int)SE_NUM.SE_NUM; i++) {
            AudioSourceSE[i].Stop();
        }
    }

    // stop_flg == 1 stops the current BGM before playing
    public static void BgmPlay(BGM_NUM num, int stop_flg = 1) {
        int bNum;

        if (stop_flg == 1) {
            BgmStop();
        }

        bNum = (int)num;

        // The volume comes from the saved setting, and looping makes the track repeat until
        // BgmStop.
        AudioSourceBGM[bNum].volume = SC_SaveData.Vol_Bgm;
        AudioSourceBGM[bNum].Play();
        AudioSourceBGM[bNum].loop = true;
    }

    public static void BgmStop() {
        int i;

        // Stops sources 0 to 6, so at least seven BGM clips must have been loaded.
        for (i = 0; i < 7; i++) {
            AudioSourceBGM[i].Stop();
        }
    }
}
