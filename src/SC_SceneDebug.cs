/*
 * Draws a full-screen column of immediate-mode buttons for test actions: resetting save data,
 * forcing best scores, cycling the forced language and returning to the title scene.
 */
using UnityEngine;

public class SC_SceneDebug : MonoBehaviour {
    int unitWidth, unitHeight;

    // Use this for initialization
    void Start() {
        // Integer division makes each unit a hundredth of the screen size, rounded down.
        unitWidth = Screen.width / 100;
        unitHeight = Screen.height / 100;
    }

    // Update is called once per frame
    void Update() {
    }




    void OnGUI() {
        // Sizes scale with screen height: at 1080 pixels, each button is at least 72 high with
        // 36-pixel gaps.
        int buttonHeight = Screen.height / 15;
        int gap = Screen.height / 30;

        GUILayout.BeginArea(new Rect(0, 0, Screen.width, Screen.height));

        GUILayout.Space(gap);
        if (GUILayout.Button("SaveDataReset", GUILayout.MinHeight(buttonHeight))) {
            SC_SaveData.DebugReset();
        }

        GUILayout.Space(gap);
        if (GUILayout.Button("Normal 500", GUILayout.MinHeight(buttonHeight))) {
            SC_SaveData.DebugSetScore(DIFFICULTY.Normal, 500);
        }

        GUILayout.Space(gap);
        if (GUILayout.Button("Hard 500", GUILayout.MinHeight(buttonHeight))) {
            SC_SaveData.DebugSetScore(DIFFICULTY.Hard, 500);
        }

        GUILayout.Space(gap);
        if (GUILayout.Button("ForceLang " + SC_Global.ForceLang, GUILayout.MinHeight(buttonHeight))) {
            // Cycles through 0, 1 and 2 and back to 0, then LangChange applies the new value.
            SC_Global.ForceLang++;
            SC_Global.ForceLang %= 3;
            SC_Lang.LangChange();
        }

        if (GUILayout.Button("Back to Title", GUILayout.MinHeight(buttonHeight))) {
            Application.LoadLevel("SceneTitle");
        }

        GUILayout.EndArea();
    }
}
