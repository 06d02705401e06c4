/*
 * Checks SC_Utility's small helpers against the stub engine, with no first scene. It covers
 * rounding toward zero, stripping every (Clone) suffix, mapping a world point to screen pixels
 * through the main camera, and shrinking the resolution while keeping 16:9. It also checks the
 * line that logs the scene name and a time.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class UtilityTests : Fresh {
    [Fact]
    public void UtilitiesRoundDownStripClonesMapToScreenResizeAndLogTheScene() {
        Application.LoadLevel("SceneTitle");
        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        Screen.width = 1920;
        Screen.height = 1080;
        Assert.Equal(1.23, SC_Utility.ToRoundDown(1.239, 2));
        Assert.Equal("Ball", SC_Utility.StringCloneDelete("Ball(Clone)(Clone)"));

        var obj = new GameObject();
        obj.transform.position = new Vector3(1, 2, 0);
        // Camera at the origin, 1080 high gives 108 pixels a unit: x is 960 + 108 = 1068, y is 540
        // + 2 × 108 = 756.
        var p = SC_Utility.WorldToScreenPos(obj, null);
        Assert.Equal((1068f, 756f), (p.x, p.y));

        // Height 540 keeps 16:9, giving width 960.
        SC_Utility.ResolutionChange(540);
        Assert.Equal((960, 540), (Screen.width, Screen.height));

        var output = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        SC_Utility.PrintSceneName();
        Console.SetOut(output);
        // The line carries the scene name and then a number, the time since startup.
        Assert.Matches(@"^<<<<< SceneTitle:[0-9.E-]+ >>>>>", log.ToString());
    }

    [Fact]
    public void ToRoundDownCutsANegativeTowardZero_ResolutionChangeNeverScalesUp() {
        // Cut toward zero: -1.239 becomes -1.23, not -1.24.
        Assert.Equal(-1.23, SC_Utility.ToRoundDown(-1.239, 2));
        Screen.width = 1920;
        Screen.height = 1080;
        // 2000 exceeds the current height of 1080, so the resolution stays as it is.
        SC_Utility.ResolutionChange(2000);
        Assert.Equal((1920, 1080), (Screen.width, Screen.height));
    }
}
