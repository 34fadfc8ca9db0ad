/*
 * Tests the touch buttons, menu buttons, a GUITexture resizer, the cutscene managers and the
 * camera cross-faders. Buttons get their layout fields set by name and are then driven with
 * touches that last one frame. Results are read from what a listener receives through
 * NotificationCenter, from the GUITexture's texture, or from the quit and level-load state. The
 * cutscene and cross-fade tests run long stretches of time and sample which objects and cameras
 * are active.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreenTests : EngineTest
{
    /// <summary>
    /// Records every notification it receives; its handlers are named after the notifications the
    /// three buttons post, so one listener serves each case.
    /// </summary>
    class Listener : MonoBehaviour
    {
        public List<Notification> heard = new List<Notification>();
        void Aiming(Notification n) => heard.Add(n);
        void CheckFireSemi(Notification n) => heard.Add(n);
        void Lights(Notification n) => heard.Add(n);
    }

    /// <summary>
    /// The touch exists for exactly one 0.1 s step and is then cleared, so later steps see no
    /// touches.
    /// </summary>
    static void Touch(float x, float y, TouchPhase phase)
    {
        Input.SetTouches(new Touch(new Vector2(x, y), phase));
        Engine.Step(0.1f);
        Input.SetTouches();
    }

    [Theory]
    [InlineData(typeof(AimingButton), "Aiming", "AimTexture", "AimNot", false)]
    [InlineData(typeof(FireButton), "CheckFireSemi", "FireTexture", "FireNot", true)]
    [InlineData(typeof(FlashlightButton), "Lights", "LightTexture", "LightNot", false)]
    public void TouchButtonsLayOutAndPostTheirNotificationOnATouch(Type button, string message, string on, string off, bool whileHeld)
    {
        Listener listener = new GameObject("Weapon").AddComponent<Listener>();
        NotificationCenter.DefaultCenter().AddObserver(listener, message);
        Component b = new GameObject("Button").AddComponent(button);
        // Every button gets the same layout values, which should give the inset (480, 270, 240,
        // 270): (500, 300) falls inside it and (100, 100) outside.
        foreach (var (field, value) in new[] { ("XDivisor", 2f), ("posy", 2f), ("WidthDivisor", 8f), ("heig", 4f) }) Set(b, field, value);
        Texture2D onTexture = new Texture2D(on), offTexture = new Texture2D(off);
        Set(b, on, onTexture);
        Set(b, off, offTexture);
        GUITexture gt = b.GetComponent<GUITexture>();
        // The texture starts as the off one, so the swap to on can be seen.
        gt.texture = offTexture;
        Engine.Step(0.1f);
        Assert.Equal(new Rect(480, 270, 240, 270), gt.pixelInset);

        Touch(100, 100, TouchPhase.Began);
        Assert.Empty(listener.heard);
        Assert.Equal(offTexture, gt.texture);
        Touch(500, 300, TouchPhase.Began);
        Assert.Equal(message, listener.heard.Single().name);
        Assert.Equal(b, listener.heard.Single().sender);
        Assert.Equal(onTexture, gt.texture);
        // A held, Stationary touch posts again only for the fire button, flagged whileHeld; aiming
        // and flashlight post only on Began.
        Touch(500, 300, TouchPhase.Stationary);
        Assert.Equal(whileHeld ? 2 : 1, listener.heard.Count);
    }

    [Theory]
    [InlineData(typeof(HomeScript), "posx", "wid", null)]
    [InlineData(typeof(QuitScript), "posx", "wid", "Menu 3D")]
    [InlineData(typeof(ToBackground), "XAnchor", "ReferenceWidth", "playgroundbackground")]
    public void MenuTouchButtonsQuitOrLoadTheirLevel(Type button, string x, string width, string level)
    {
        Component b = new GameObject("Button").AddComponent(button);
        // The menu buttons name their x and width fields differently but get the same values.
        foreach (var (field, value) in new[] { (x, 2f), ("posy", 2f), (width, 8f), ("heig", 4f) }) Set(b, field, value);
        // A Moved touch inside and a Began touch outside both do nothing; only a Began touch
        // inside acts, quitting for HomeScript (null level) or loading the listed level.
        Touch(500, 300, TouchPhase.Moved);
        Touch(100, 100, TouchPhase.Began);
        Assert.False(Application.quitRequested);
        Assert.Equal("", Application.loadedLevelName);
        Touch(500, 300, TouchPhase.Began);
        if (level == null) Assert.True(Application.quitRequested);
        else Assert.Equal(level, Application.loadedLevelName);
    }

    [Fact]
    public void GuiTextureResizerSizesItsTextureFromTheScreenWidth()
    {
        GuiTextureResizer resizer = new GameObject("Resizer").AddComponent<GuiTextureResizer>();
        resizer.GuiTexture = resizer.gameObject.AddComponent<GUITexture>();
        Engine.Step(0.1f);
        // Width and height both come out as 192, so the texture stays square.
        Assert.Equal(192, resizer.GuiTexture.pixelInset.width);
        Assert.Equal(192, resizer.GuiTexture.pixelInset.height);
    }

    [Fact]
    public void TheCutsceneManagersSwitchObjectsAndCamerasAtTheirTimes()
    {
        GameObject[] cams = Enumerable.Range(1, 4).Select(i => new GameObject("Cam" + i)).ToArray();
        GameObject m1 = new GameObject("M1"), m2 = new GameObject("M2"), m3 = new GameObject("M3") { active = false };
        GameObject group1 = new GameObject("Group1"), group2 = new GameObject("Group2");
        MANGER1 first = m1.AddComponent<MANGER1>();
        first.manger2 = m2;
        MANGER2 second = m2.AddComponent<MANGER2>();
        (second.manger3, second.manger, second.FirstCamera, second.SecondCamera, second.FourthCamera) = (m3, m1, cams[0], cams[1], cams[3]);
        MANGER3 third = m3.AddComponent<MANGER3>();
        (third.FirstGroup, third.SecondGroup, third.ThirdCamera, third.FourthCamera) = (group1, group2, cams[2], cams[3]);
        // Only the first camera object has a Camera, and it starts disabled, so ActivateCamera's
        // work shows as it being enabled after one step.
        Camera main = cams[0].AddComponent<Camera>();
        main.enabled = false;
        cams[0].AddComponent<ActivateCamera>();
        Engine.Step(0.1f);
        Assert.True(main.enabled);

        // Times count from the first 0.1 s step: M2 is still off at 13.4 s and on by 13.7 s, by
        // which point M1 and the first camera object are switched off.
        Run(13.3f);
        Assert.False(m2.activeSelf);
        Run(0.3f);
        Assert.True(m2.activeSelf);
        Assert.False(m1.activeSelf || cams[0].activeSelf);
        // By 14.7 s the second camera is off, M3 is still off and the fourth camera is on.
        Run(1);
        Assert.False(cams[1].activeSelf);
        Assert.False(m3.activeSelf);
        Assert.True(cams[3].activeSelf);
        // By 29 s, M2, the third and fourth cameras and both groups are off, and M3 is active.
        Run(14.3f);
        Assert.False(m2.activeSelf || cams[3].activeSelf || cams[2].activeSelf || group1.activeSelf || group2.activeSelf);
        Assert.True(m3.activeSelf);
    }

    /// <summary>
    /// Samples the enabled cameras after each 0.1 s step and records their comma-joined names only
    /// when exactly half are enabled and the set differs from the last one recorded, so frames with
    /// any other count, and repeats, are skipped.
    /// </summary>
    static List<string> CamerasOn(Camera[] cams, float seconds)
    {
        List<string> seen = new List<string>();
        for (float t = 0; t < seconds; t += 0.1f)
        {
            Engine.Step(0.1f);
            string on = string.Join(",", cams.Where(c => c.enabled).Select(c => c.name));
            if (cams.Count(c => c.enabled) * 2 == cams.Length && (seen.Count == 0 || seen.Last() != on)) seen.Add(on);
        }
        return seen;
    }

    [Fact]
    public void CrossFadesAlternateTheCamerasThroughScreenWipe()
    {
        new GameObject("Wipe").AddComponent<ScreenWipe>();
        Camera[] cams = Enumerable.Range(1, 4).Select(i => new GameObject("Cam" + i).AddComponent<Camera>()).ToArray();
        // Cameras 1 and 3 start on and 2 and 4 start off.
        cams[1].enabled = cams[3].enabled = false;
        CrossFadeExample four = new GameObject("Fader").AddComponent<CrossFadeExample>();
        (four.camera1, four.camera2, four.camera3, four.camera4) = (cams[0], cams[1], cams[2], cams[3]);
        // The starting pair Cam1,Cam3 is not recorded first: the first half-enabled set seen after
        // a step is already Cam2,Cam4, and the pairs then keep alternating.
        Assert.Equal(new[] { "Cam2,Cam4", "Cam1,Cam3", "Cam2,Cam4" }, CamerasOn(cams, 10).Take(3));

        // Reset clears the scene before the same check with the two-camera fakecrossfade, which
        // alternates single cameras.
        Engine.Reset();
        new GameObject("Wipe").AddComponent<ScreenWipe>();
        cams = Enumerable.Range(1, 2).Select(i => new GameObject("Cam" + i).AddComponent<Camera>()).ToArray();
        cams[1].enabled = false;
        fakecrossfade two = new GameObject("Fader").AddComponent<fakecrossfade>();
        (two.camera1, two.camera2) = (cams[0], cams[1]);
        Assert.Equal(new[] { "Cam2", "Cam1", "Cam2" }, CamerasOn(cams, 10).Take(3));
    }
}
