/*
 * Runs the night sequence in Functionality3: timed vent, AD and wire errors with alarms and fixes,
 * location-dependent scares, and the closing fire and fade. Also covers the music box trigger, the
 * mask button, the flashlight and the room-hiding triggers. Night fills every GameObject field of
 * Functionality3 with an inactive object named after the field, and every AudioClip field with a
 * clip of that name, so Played counts plays by field name on audbox's source. Long runs advance in
 * half-second steps.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class NightTests : EngineTest
{
    static Functionality3 Night(out GameObject player)
    {
        player = Box("Player", Vector3.zero, Vector3.one, "Player");
        // CameraShake starts disabled so that the fire switching it on can be observed.
        player.AddComponent<CameraShake>().enabled = false;
        Functionality3 f = new GameObject("_MasterManagement").AddComponent<Functionality3>();
        foreach (FieldInfo field in typeof(Functionality3).GetFields())
            if (field.FieldType == typeof(GameObject)) field.SetValue(f, new GameObject(field.Name) { active = false });
            else if (field.FieldType == typeof(AudioClip)) field.SetValue(f, new AudioClip(field.Name));
        // Only the audbox and gm objects start active; every other field object starts inactive.
        f.audbox.active = f.gm.active = true;
        f.audbox.AddComponent<AudioSource>();
        f.gm.AddComponent<Renderer>();
        // Springtrap gets an AI and an Animation, and phantomFreddy an Animation, so the scares
        // have components to drive.
        f.springtrap.AddComponent<AI>();
        f.springtrap.AddComponent<Animation>();
        f.phantomFreddy.AddComponent<Animation>();
        f.player = player.transform;
        return f;
    }

    /// <summary>
    /// Counts how many times the clip named after an AudioClip field has played on audbox.
    /// </summary>
    static int Played(Functionality3 f, string clip) => f.audbox.GetComponent<AudioSource>().played.Count(c => c.name == clip);

    [Fact]
    public void AWholeNightEndsInFireAndFadesToTheEnd()
    {
        Functionality3 f = Night(out GameObject player);
        // 310 s in 0.5 s steps is 620 steps, long enough for the whole night to run.
        Run(310, 0.5f);
        Assert.True(Played(f, "bonscream") >= 1);
        // Vent, AD and wire errors each alarm though none is fixed, then the fire.
        Assert.Equal(4, Played(f, "alarm"));
        // The fire moves the player to this fixed point, within a tolerance of 0.2.
        Assert.True(Vector3.Distance(new Vector3(-2.308f, 1.134f, -0.349f), player.transform.position) <= 0.2f);
        Assert.True(player.GetComponent<CameraShake>().enabled);
        Assert.All(new[] { f.finaltrigger, f.fireGO, f.scarybonnie, f.scaryfreddy, f.scarychica, f.scaryfoxy, f.scaryspringtrap, f.finalspringtrap, f.A, f.finalspringtrapbot },
            g => Assert.True(g.activeSelf));
        Assert.Equal(1, Played(f, "breathing"));

        // After 2.4 s an opaque full-screen texture is drawn but no level has loaded yet; by 2.6 s
        // "2End" has loaded.
        f.SendMessage("FadeNextScene");
        Run(2.4f);
        Assert.Contains(Engine.drawn, d => d.kind == "Texture" && d.rect.width == Screen.width && d.color.a == 1);
        Assert.Equal("", Application.loadedLevelName);
        Run(0.2f);
        Assert.Equal("2End", Application.loadedLevelName);
    }

    [Fact]
    public void AVentErrorAlarmsOnceAndAFixInTimeClearsItAndAvertsTheScare()
    {
        Functionality3 f = Night(out _);
        // By 21 s the vent error has raised one alarm, lit the warning objects and turned rend
        // red.
        Run(21, 0.5f);
        Assert.Equal(1, Played(f, "alarm"));
        Assert.True(f.warnlights.activeSelf && f.ventnotif.activeSelf);
        Assert.Equal(Color.red, f.rend.material.color);
        // 3.5 s after VentFix, the notices and lights are off, the colour is white again and
        // runonce is back to 0.
        f.SendMessage("VentFix");
        Run(3.5f, 0.5f);
        Assert.False(f.ventnotif.activeSelf || f.warnlights.activeSelf);
        Assert.Equal(Color.white, f.rend.material.color);
        Assert.Equal(0, f.runonce);
        // At 28.5 s the springtrap has still not appeared, so the fix prevented the scare.
        Run(4, 0.5f);
        Assert.False(f.springtrap.activeSelf);
    }

    [Theory]
    [InlineData("InRoom")]
    [InlineData("InHallway")]
    [InlineData("InHallway2")]
    public void AnUnfixedVentErrorBringsTheLocationsScare(string location)
    {
        Functionality3 f = Night(out _);
        // InRoom is cleared first so that exactly one location flag is set.
        f.InRoom = false;
        typeof(Functionality3).GetField(location).SetValue(f, true);
        // After 28 s with the vent error unfixed, InRoom brings the springtrap, while either
        // hallway brings the distractor and A.
        Run(28, 0.5f);
        Assert.Equal(location == "InRoom", f.springtrap.activeSelf);
        Assert.Equal(location != "InRoom", f.phantomMarionetteDistractor.activeSelf && f.A.activeSelf);
    }

    [Fact]
    public void ADAndWireErrorsAlarmAndTheirFixesReArmThem()
    {
        Functionality3 f = Night(out _);
        Engine.Step(0.1f);
        // Setting the flag directly raises the error on the next step.
        f.WireError = true;
        Engine.Step(0.1f);
        Assert.True(f.WireErrorGO.activeSelf && f.wirenotif.activeSelf);
        // WireFix swaps the fix prompt for the fixed marker at once. Within 3.2 s everything
        // resets and the prompt returns.
        f.SendMessage("WireFix");
        Assert.True(f.WireFixed.activeSelf);
        Assert.False(f.WireFixit.activeSelf);
        Run(3.2f);
        Assert.False(f.WireFixed.activeSelf || f.WireErrorGO.activeSelf || f.wirenotif.activeSelf);
        Assert.True(f.WireFixit.activeSelf);

        f.ADError = true;
        Engine.Step(0.1f);
        Assert.True(f.ADnotif.activeSelf);
        f.SendMessage("ADFix");
        Run(3.2f);
        Assert.False(f.ADnotif.activeSelf);
        // Raising the AD error again after its fix sounds a fresh alarm, giving three in total:
        // wire, AD, and AD again.
        f.ADError = true;
        Engine.Step(0.1f);
        Assert.Equal(3, Played(f, "alarm"));
    }

    [Fact]
    public void TheMusicBoxRaisesTheVentErrorWhenThePlayerEnters()
    {
        Functionality3 f = Night(out GameObject player);
        // The zone sits at x=10. An untagged box already inside does not set it off; the player
        // walking in does.
        MusicBoxTrigger box = Box("MusicBoxZone", new Vector3(10, 0, 0), Vector3.one, trigger: true).AddComponent<MusicBoxTrigger>();
        box.musicbox = new GameObject("MusicBox");
        box.musicbox.AddComponent<AudioSource>();
        box.Sound = new AudioClip("box");
        Box("Guard", new Vector3(10, 0, 0), Vector3.one);
        Engine.Step(0.1f);
        player.transform.position = new Vector3(10, 0, 0);
        Engine.Step(0.1f);
        Assert.Equal("box", box.musicbox.GetComponent<AudioSource>().played.Single().name);
        // About 1.6 s after the music box plays, the vent error is raised.
        Run(1.6f);
        Assert.True(f.VentError);
    }

    [Fact]
    public void TheMaskButtonTogglesTheMaskUnlessBlocked()
    {
        // The mask's error sound is expected on the source of the object named "AudioBox".
        new GameObject("AudioBox").AddComponent<AudioSource>();
        FNAF2Mask mask = new GameObject("MaskButton").AddComponent<FNAF2Mask>();
        mask.mask = new GameObject("Mask") { active = false };
        mask.maskblocker = new GameObject("Blocker") { active = false };
        mask.error = new AudioClip("error");
        // The button at GUI (1700, 600) shows the mask. While the blocker is active, a click
        // leaves the mask as it is and plays the error clip.
        ClickGui(1700, 600);
        Assert.True(mask.mask.activeSelf);
        mask.maskblocker.active = true;
        ClickGui(1700, 600);
        Assert.True(mask.mask.activeSelf);
        Assert.Equal("error", GameObject.Find("AudioBox").GetComponent<AudioSource>().played.Single().name);
    }

    /// <summary>
    /// One step with the button held and one with it released, so the press edge happens exactly
    /// once.
    /// </summary>
    static void Press(string button)
    {
        Input.SetButton(button, true);
        Engine.Step(0.1f);
        Input.SetButton(button, false);
        Engine.Step(0.1f);
    }

    [Fact]
    public void TheFlashlightIsPickedUpDrainsFlickersRechargesAndDrops()
    {
        GameObject player = Box("Player", Vector3.zero, Vector3.one, "Player");
        AudioSource audio = player.AddComponent<AudioSource>();
        player.AddComponent<Flashlight_Pickuper>().PickupSound = new AudioClip("pickup");
        FlashLight flash = player.AddComponent<FlashLight>();
        flash.linkedLight = new GameObject("Torch").AddComponent<Light>();
        flash.linkedLight.enabled = false;
        flash.dropPosition = new GameObject("Hand");
        flash.flashModel = new GameObject("FlashModel").AddComponent<Rigidbody>();
        GameObject pickup = Box("Pickup", new Vector3(5, 0, 0), Vector3.one, "Flashlight", trigger: true);
        // Before the pickup, pressing Flash does not light the torch.
        Press("Flash");
        Assert.False(flash.linkedLight.enabled);

        // Stepping onto the trigger tagged "Flashlight" plays the pickup sound and destroys the
        // pickup.
        player.transform.position = new Vector3(5, 0, 0);
        Engine.Step(0.1f);
        Assert.Contains(audio.played, c => c?.name == "pickup");
        Assert.False(pickup);
        Press("Flash");
        Assert.True(flash.linkedLight.enabled);
        // The charge holds full intensity up to 14 s, flickers by 17 s and runs out by 21 s, which
        // also turns is_on off.
        Run(14);
        Assert.Equal(1, flash.linkedLight.intensity);
        Run(3);
        Assert.NotEqual(1, flash.linkedLight.intensity);
        Run(4);
        Assert.False(flash.linkedLight.enabled);
        Assert.False(flash.is_on);

        // Twelve seconds off recharges it, so the next press lights it again at full intensity.
        Run(12);
        Press("Flash");
        Run(1);
        Assert.True(flash.linkedLight.enabled);
        Assert.Equal(1, flash.linkedLight.intensity);

        // Dropping disables the light and launches a FlashModel copy at 8 units per second along
        // +z.
        Press("Drop_Flash");
        Assert.False(flash.abble || flash.linkedLight.enabled);
        Assert.Equal(new Vector3(0, 0, 8), Engine.Objects.Last(g => g.name == "FlashModel").GetComponent<Rigidbody>().velocity);

        // powerout's LightOff turns off the light it is linked to.
        powerout power = new GameObject("Power").AddComponent<powerout>();
        power.linkedLight = flash.linkedLight;
        flash.linkedLight.enabled = true;
        power.SendMessage("LightOff");
        Assert.False(flash.linkedLight.enabled);
    }

    /// <summary>
    /// The names of the objects that the room triggers toggle.
    /// </summary>
    const string props = "roomlight,tble,Bigtv,vcr,vcr2,ok,cirkle,stand,case,wings,spiderweb,spiderweb2,black,blkplane,redtv,invisi,roof,particle 1,back door,back door2," +
        "freddylight,chicalight,bunnylight,bearlight,Freddyfazbear,Building,doorplayground,HEAD,BODY,BOT,front,front_001,front_002,officefloor,nosefreddy," +
        "top1,top2,top3,top4,top5,top6,top7,top8,top9,top10,chica 1,bonny 1";

    [Theory]
    [InlineData(typeof(triggerevents), "roomlight", "back door2")]
    [InlineData(typeof(triggeroffice), "freddylight", "bonny 1")]
    public void ThePlayerEnteringHidesTheRoomAndLeavingShowsIt(Type script, string light, string collider)
    {
        // Each name gets a box collider, a Light and a renderer (a ParticleRenderer for "particle
        // 1"). The boxes are spaced 3 units apart from x=100, far from the room trigger.
        Behaviour[] parts = props.Split(',').SelectMany((name, i) =>
        {
            GameObject g = Box(name, new Vector3(100 + 3 * i, 0, 0), Vector3.one);
            return new Behaviour[] { g.GetComponent<BoxCollider>(), g.AddComponent<Light>(), name == "particle 1" ? g.AddComponent<ParticleRenderer>() : g.AddComponent<Renderer>() };
        }).ToArray();
        Box("Room", Vector3.zero, Vector3.one * 4, trigger: true).AddComponent(script);
        // The guard carries the "Player" tag but hides nothing, while the untagged box named
        // "Player" does, so the entering object is matched by its name.
        GameObject guard = Box("Guard", new Vector3(50, 0, 0), Vector3.one, "Player");
        GameObject player = Box("Player", new Vector3(60, 0, 0), Vector3.one);
        guard.transform.position = Vector3.zero;
        Run(0.2f);
        Assert.All(parts, p => Assert.True(p.enabled));

        player.transform.position = Vector3.zero;
        Engine.Step(0.1f);
        Assert.False(GameObject.Find(light).GetComponent<Light>().enabled);
        Assert.False(GameObject.Find(collider).GetComponent<Collider>().enabled);
        Assert.False(GameObject.Find("redtv").GetComponent<Renderer>().enabled);
        player.transform.position = new Vector3(60, 0, 0);
        Engine.Step(0.1f);
        // After the player leaves, every part is re-enabled, except that triggeroffice leaves the
        // redtv renderer off.
        Assert.Equal(script == typeof(triggeroffice) ? new[] { "redtv" } : new string[0], parts.Where(p => !p.enabled).Select(p => p.name));
    }
}
