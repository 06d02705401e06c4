/*
 * Static helpers for rounding, logging the scene, lowering the screen resolution, converting world
 * positions to screen positions and stripping clone suffixes from names.
 */
using UnityEngine;

public class SC_Utility : MonoBehaviour {

    #region
    // --------------------------------------------------------------------
    public static double ToRoundDown(double dValue, int iDigits) {
        double dCoef = System.Math.Pow(10, iDigits);

        // Cuts off digits toward zero. For 3.14159 with 2 digits this gives floor(314.159)/100 =
        // 3.14, and for -3.14159 it gives ceiling(-314.159)/100 = -3.14.
        return dValue > 0 ? System.Math.Floor(dValue * dCoef) / dCoef :
                            System.Math.Ceiling(dValue * dCoef) / dCoef;
    }


    // --------------------------------------------------------------------
    public static void PrintSceneName() {
        Debug.Log("<<<<< " + Application.loadedLevelName + ":" + Time.realtimeSinceStartup + " >>>>>");
    }

    // --------------------------------------------------------------------
    public static void ResolutionChange(float cheight) {
        float Nrate;
        int Width, height;

        // The scale is capped at 1, so the resolution is only ever lowered. A 2048x1536 screen
        // with cheight 768 gives a scale of 0.5 and a fullscreen size of 1024x768.
        Nrate = cheight / Screen.height;
        if (Nrate > 1) {
            Nrate = 1;
        }

        Width = (int)(Screen.width * Nrate);
        height = (int)(Screen.height * Nrate);

        Debug.Log("ResolutionChange width=" + Width + " height=" + height);

        Screen.SetResolution(Width, height, true, 15);
    }

    #endregion

    public static Vector3 WorldToScreenPos(GameObject Obj, GameObject cameraObj) {
        if (cameraObj == null) {
            // A null camera falls back to the main camera, whose object must carry a Camera
            // component.
            cameraObj = Camera.main.gameObject;
        }

        return cameraObj.GetComponent<Camera>().WorldToScreenPoint(Obj.transform.position);
    }

    public static string StringCloneDelete(string str) {
        string del = "(Clone)";
        // Removes every "(Clone)" that Unity appends to instantiated object names, so
        // "BlockRed(Clone)" becomes "BlockRed".
        return str.Replace(del, "");
    }
}
