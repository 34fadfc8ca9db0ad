/*
 * Drives the office and survival scripts through a scripted engine and checks their visible
 * effects: the power drain, clicks and held presses on doors, timed level changes, health and
 * damage displays, a shielded player that regenerates, and objective triggers. Each test builds
 * its scene from bare GameObjects and Box colliders. It sets public fields directly, or by
 * reflection for the numbered ones. It then advances time with Engine.Step for one frame or Run
 * for longer spans. Assertions read component state, the GUI output collected in Engine.drawn,
 * played audio clips and Application's loaded level or quit request.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class OfficeTests : EngineTest
{
    /// <summary>
    /// Builds the coffeexam component that these tests treat as the power source, with
    /// coffeeTemperature as the remaining level; the default of 90 is used where the level itself
    /// is not under test.
    /// </summary>
    static coffeexam Power(float level = 90)
    {
        coffeexam power = new GameObject("dc").AddComponent<coffeexam>();
        power.coffeeTemperature = level;
        return power;
    }

    /// <summary>
    /// Tagged MainCamera so lookups of the main camera find this one; it sits at the origin with
    /// its default orientation, which is why the door boxes are placed at z = 5.
    /// </summary>
    static void Camera()
    {
        GameObject cam = new GameObject("Camera") { tag = "MainCamera" };
        cam.AddComponent<UnityEngine.Camera>();
    }

    /// <summary>
    /// One full click: a press at the point aimed at the door, one 0.1 s step, a release at the
    /// same position and another step, so each call advances 0.2 s and callers' timings include
    /// that.
    /// </summary>
    static void Click()
    {
        Input.SetMouse(true, new Vector3(960, 540, 0));
        Engine.Step(0.1f);
        Input.SetMouse(false, Input.mousePosition);
        Engine.Step(0.1f);
    }

    [Fact]
    public void PowerDrainsPausesOnADoorClickAndBlacksOut()
    {
        coffeexam power = Power(4);
        Camera();
        Box("Door", new Vector3(0, 0, 5), Vector3.one).AddComponent<Door>();
        // Starting from 4, one second of drain leaves 2, roughly 2 per second; the two-decimal
        // tolerance absorbs step rounding.
        Run(1);
        Assert.Equal(2, power.coffeeTemperature, 2);
        // Clicking the door stops the drain, so three more seconds leave the level at 2.
        Click();
        Run(3);
        Assert.Equal(2, power.coffeeTemperature, 2);
        // A second click resumes draining; with 2 left at about 2 per second it empties after
        // about a second, so there is no blackout at 0.5 s but the blackout level is loaded by 1.5
        // s.
        Click();
        Run(0.5f);
        Assert.Equal("", Application.loadedLevelName);
        Run(1);
        Assert.Equal("blackout", Application.loadedLevelName);
    }

    [Theory]
    [InlineData(typeof(Door2))]
    [InlineData(typeof(Door4))]
    [InlineData(typeof(Door5))]
    [InlineData(typeof(LinkedLightToggle))]
    public void EachClickableTogglesTheDrain(Type clickable)
    {
        coffeexam power = Power();
        Component c = new GameObject("Switch").AddComponent(clickable);
        // LinkedLightToggle also needs its two lights: L1 is left as created and L2 is switched
        // off, so a swap between them can be seen.
        if (c is LinkedLightToggle toggle)
        {
            toggle.linkedLight1 = new GameObject("L1").AddComponent<Light>();
            toggle.linkedLight2 = new GameObject("L2").AddComponent<Light>();
            toggle.linkedLight2.enabled = false;
        }
        // OnMouseDown is sent directly, with no camera or raycast involved, and each send flips
        // the power component's enabled state.
        c.SendMessage("OnMouseDown");
        Assert.False(power.enabled);
        c.SendMessage("OnMouseDown");
        Assert.True(power.enabled);
        if (c is LinkedLightToggle t)
        {
            // After a third press, an odd total, each linked light is the opposite of how it
            // started.
            t.SendMessage("OnMouseDown");
            Assert.False(t.linkedLight1.enabled);
            Assert.True(t.linkedLight2.enabled);
        }
    }

    [Theory]
    [InlineData(typeof(InputHandler), typeof(Door), "DoorOpen", "DoorClose")]
    [InlineData(typeof(InputHandler2), typeof(Door2), "DoorOpenn", "DoorClosee")]
    [InlineData(typeof(InputHandler3), typeof(Door3), "DoorOpennn", "DoorCloseee")]
    [InlineData(typeof(InputHandler4), typeof(Door4), "DoorOpennnn", "DoorCloseeee")]
    [InlineData(typeof(InputHandler5), typeof(Door5), "DoorOpennnnn", "DoorCloseeeee")]
    public void HoldingTheMouseOnADoorOpensItAndTheNextPressClosesIt(Type handler, Type door, string open, string close)
    {
        Power();
        Camera();
        // The input handler variant rides on the camera and is paired with its matching door
        // variant and the animation names that variant plays, which differ only in repeated
        // letters.
        GameObject.Find("Camera").AddComponent(handler);
        GameObject d = Box("Door", new Vector3(0, 0, 5), Vector3.one);
        d.AddComponent(door);
        Animation anim = d.AddComponent<Animation>();
        // The press is held for 0.5 s and then released; after the release step the Animation's
        // played list holds the open clip exactly once.
        Input.SetMouse(true, new Vector3(960, 540, 0));
        Run(0.5f);
        Input.SetMouse(false, Input.mousePosition);
        Engine.Step(0.1f);
        Assert.Equal(new[] { open }, anim.played);
        // With the door open, a later short click appends the close clip, so the next press closes
        // rather than reopens.
        Run(0.5f);
        Click();
        Assert.Equal(new[] { open, close }, anim.played);
    }

    [Theory]
    [InlineData(typeof(switchdead), "dead", 5)]
    [InlineData(typeof(switchscene), "night change", 5)]
    [InlineData(typeof(switchscene2), "night change3", 5)]
    [InlineData(typeof(switchto2night), "night2", 5)]
    [InlineData(typeof(switchto3info), "night3info", 5)]
    [InlineData(typeof(switchto4info), "night4info", 5)]
    [InlineData(typeof(switchtoMenu), "Menu 3D", 5)]
    [InlineData(typeof(switchtoend), "lose", 5)]
    [InlineData(typeof(switchtoending), "night2info", 5)]
    [InlineData(typeof(switchtoending2), "night change3", 5)]
    [InlineData(typeof(switchtoending3), "night change4", 5)]
    [InlineData(typeof(switchtofinalchange), "night change final", 5)]
    [InlineData(typeof(switchtonext), "chapter", 5.5f)]
    [InlineData(typeof(switchtonight3), "night3", 5)]
    [InlineData(typeof(switchtonight4), "night4", 5)]
    [InlineData(typeof(toLoad), "Load", 1)]
    [InlineData(typeof(guii), "Menu 3D", 4)]
    [InlineData(typeof(Wait), "online", 3)]
    [InlineData(typeof(ExitPortal), "MobileDemoJoystick", 0)]
    [InlineData(typeof(dk), "playground", 5)]
    [InlineData(typeof(backtolevel), "MobileDemoJoystick", 3)]
    [InlineData(typeof(goldfredlose), null, 5)]
    [InlineData(typeof(stoppintime), "lose", 10)]
    public void TimedScriptsChangeLevelWhenTheirTimeRunsOut(Type script, string level, float wait)
    {
        // The player box carries a switchtoend kept disabled, so its own timer (which loads lose
        // after 5 s per the data above) cannot change the level while another script is being
        // timed.
        GameObject player = Box("Player", Vector3.zero, Vector3.one, "Player");
        player.AddComponent<switchtoend>().enabled = false;
        // The trigger zone is twice the player's size and overlaps it at the origin, so the player
        // is inside it from the first step.
        Box("Zone", Vector3.zero, Vector3.one * 2, trigger: true).AddComponent(script);
        Engine.Step(0.02f);
        Input.SetMouse(true, Vector3.zero);
        // Each script is checked a quarter second either side of its delay, counted after the
        // first 0.02 s step: for a wait of 5, nothing is loaded or quit at 4.75 s and the level is
        // in place at 5.25 s; ExitPortal, with a wait of 0, skips the early check.
        if (wait > 0)
        {
            Run(wait - 0.25f);
            Assert.Equal("", Application.loadedLevelName);
            Assert.False(Application.quitRequested);
            // guii must also have drawn its Loading... label before the switch.
            if (script == typeof(guii)) Assert.Contains(Engine.drawn, d => d.text == "Loading...");
        }
        Run(0.5f);
        // goldfredlose, listed with a null level, is expected to request a quit instead of loading
        // a level.
        if (level == null) Assert.True(Application.quitRequested);
        else Assert.Equal(level, Application.loadedLevelName);
    }

    [Fact]
    public void DamageTakesHealthOnEachEntryAndAfterhealthTakesOverAtZero()
    {
        Health health = new GameObject("HUD").AddComponent<Health>();
        health.healthPoints = 25;
        health.redWindow = new Texture("red");
        // The afterhealth handler starts disabled and holds three objects; the test expects Damage
        // to hand over to it once health reaches zero.
        GameObject after = new GameObject("DAMAGE");
        afterhealth over = after.AddComponent<afterhealth>();
        over.enabled = false;
        over.Overlay = new GameObject("Overlay");
        over.power = new GameObject("power");
        over.switchscene = new GameObject("switchscene");
        GameObject trap = Box("Trap", Vector3.zero, Vector3.one * 2, trigger: true);
        AudioSource audio = trap.AddComponent<AudioSource>();
        Damage damage = trap.AddComponent<Damage>();
        damage.healthScript = health;
        damage.pain = new AudioClip("pain");
        damage.redWindow = new Texture("flash");
        // The player starts at x = 5, outside the 2-unit trigger centred on the origin.
        GameObject player = Box("Player", new Vector3(5, 0, 0), Vector3.one, "Player");

        // Moving in and then out between steps gives a fresh trigger entry each time, three in
        // all; the first entry takes 10 (from 25 to the drawn 15), and after the third the value
        // is exactly 0.
        for (int i = 0; i < 3; i++)
        {
            player.transform.position = Vector3.zero;
            Engine.Step(0.1f);
            if (i == 0) Assert.Contains(Engine.drawn, d => d.texture?.name == "flash");
            if (i == 0) Assert.Contains(Engine.drawn, d => d.text == "15");
            player.transform.position = new Vector3(5, 0, 0);
            Engine.Step(0.1f);
        }
        // Each entry played the pain clip once on the trap's AudioSource.
        Assert.Equal(3, audio.played.Count(c => c?.name == "pain"));
        Assert.Equal(0, health.healthPoints);
        // Shortly after health reaches zero, afterhealth is enabled and the Damage component is
        // destroyed, since a destroyed Unity object compares as false; the overlay, power and
        // switchscene objects are all deactivated.
        Run(0.2f);
        Assert.True(over.enabled);
        Assert.False(damage);
        Assert.False(over.Overlay.activeSelf || over.power.activeSelf || over.switchscene.activeSelf);
        // A GUI click at the screen centre then loads the level named 0.
        ClickGui(960, 540);
        Assert.Equal("0", Application.loadedLevelName);
    }

    [Fact]
    public void HealthIsShownRoundedAndClampedToTheRange()
    {
        Health health = new GameObject("HUD").AddComponent<Health>();
        FNAF2Health health2 = new GameObject("HUD2").AddComponent<FNAF2Health>();
        // Health and FNAF2Health receive the same values, so every expected draw appears twice:
        // 42.6 is shown as 43, 150 is capped to 100 and -20 is shown as 0.
        health.healthPoints = health2.healthPoints = 42.6f;
        Engine.Step(0.1f);
        Assert.Equal(2, Engine.drawn.Count(d => d.text == "43"));
        health.healthPoints = health2.healthPoints = 150;
        Engine.Step(0.1f);
        Assert.Equal(2, Engine.drawn.Count(d => d.text == "100"));
        health.healthPoints = health2.healthPoints = -20;
        // With health below zero and a redWindow set, each display also draws that texture, and
        // nothing may be logged along the way.
        health.redWindow = health2.redWindow = new Texture("red");
        Engine.Step(0.1f);
        Assert.Equal(2, Engine.drawn.Count(d => d.text == "0"));
        Assert.Equal(2, Engine.drawn.Count(d => d.texture?.name == "red"));
        Assert.Empty(Debug.logs);
    }

    [Fact]
    public void FNAF2DamageShowsAfterDeathOnce()
    {
        FNAF2Health health = new GameObject("HUD").AddComponent<FNAF2Health>();
        health.healthPoints = 10;
        GameObject trap = Box("Trap", Vector3.zero, Vector3.one * 2, trigger: true);
        AudioSource audio = trap.AddComponent<AudioSource>();
        FNAF2Damage damage = trap.AddComponent<FNAF2Damage>();
        damage.healthScript = health;
        // AfterDeath starts inactive; with 10 health and the player inside the trap from the
        // start, death is expected within half a second.
        damage.AfterDeath = new GameObject("AfterDeath") { active = false };
        damage.deathSound = new AudioClip("death");
        Box("Player", Vector3.zero, Vector3.one, "Player");
        Run(0.5f);
        Assert.True(damage.AfterDeath.activeSelf);
        // Death plays its sound once and destroys the damage component.
        Assert.Single(audio.played, c => c?.name == "death");
        Assert.False(damage);
    }

    [Fact]
    public void PlayerDamage3ShieldsRegeneratesAndDiesOnce()
    {
        GameObject player = new GameObject("Player");
        AudioSource audio = player.AddComponent<AudioSource>();
        Renderer body = player.AddComponent<Renderer>();
        // Another behaviour and a renderer share the player object so that the death path can be
        // seen disabling them as well.
        NoOpBehaviour other = player.AddComponent<NoOpBehaviour>();
        PlayerDamage3 hp = player.AddComponent<PlayerDamage3>();
        // A shieldSkill of 3 reduces a 13 hit to 10 (100 to 90) and absorbs a 3 hit entirely,
        // leaving 90.
        hp.shieldSkill = 3;
        hp.regenerationSkill = 2;
        hp.painSound = new AudioClip("pain");
        hp.die = new AudioClip("die");
        hp.deadReplacement = new GameObject("Corpse").transform;
        hp.mySkin = new GUISkin { customStyles = new[] { new GUIStyle() } };
        Engine.Step(0.1f);

        player.SendMessage("PlayerDamage", 13);
        Assert.Equal(90, hp.hitPoints, 1);
        player.SendMessage("PlayerDamage", 3);
        Assert.Equal(90, hp.hitPoints, 1);
        // A regenerationSkill of 2 restores about 2 per second: 90 becomes 94 after 2 s, and the
        // label and value are drawn; five more seconds reach the cap of 100.
        Run(2);
        Assert.Equal(94, hp.hitPoints, 0);
        Assert.Contains(Engine.drawn, d => d.text == " Health: ");
        Assert.Contains(Engine.drawn, d => d.text == "94");
        Run(5);
        Assert.Equal(100, hp.hitPoints);

        // Two lethal hits plus an explicit Die still give one death: one sound played at a point
        // and one spawned corpse, which together with the Corpse object made above makes two by
        // that name.
        player.SendMessage("PlayerDamage", 200);
        player.SendMessage("PlayerDamage", 200);
        hp.StartCoroutine(hp.Die());
        Engine.Step(0.1f);
        // Dying disables this component, the other behaviour and the renderer.
        Assert.False(hp.enabled || other.enabled || body.enabled);
        Assert.Equal(2, Engine.Objects.Count(g => g.name == "Corpse"));
        Assert.Single(AudioSource.playedAtPoint);
    }

    [Theory]
    [InlineData(typeof(Objective1), 1, 3)]
    [InlineData(typeof(Objective2), 2, 6)]
    [InlineData(typeof(Objective3), 3, 9)]
    [InlineData(typeof(Objective4Trigger), 4, 2)]
    [InlineData(typeof(Objective5), 5, 2)]
    public void EnteringAnObjectiveSetsThatFlagAloneAndItClearsLater(Type objective, int number, float delay)
    {
        GameObject player = Box("Player", Vector3.zero, Vector3.one, "Player");
        ObjectiveManager manager = player.AddComponent<ObjectiveManager>();
        // The five objectiveN flags and textureN fields are reached by reflection on their public
        // names, so one theory covers all five objectives.
        FieldInfo[] flags = Enumerable.Range(1, 5).Select(i => typeof(ObjectiveManager).GetField("objective" + i)).ToArray();
        foreach (int i in Enumerable.Range(1, 5))
            typeof(ObjectiveManager).GetField("texture" + i).SetValue(manager, new Texture("objective" + i));
        // The zone sits 10 units away, so nothing triggers until the player is moved onto it.
        GameObject zone = Box("Objective", new Vector3(10, 0, 0), Vector3.one, trigger: true);
        Component trigger = zone.AddComponent(objective);
        GameObject audio = new GameObject("AudioD") { active = false };
        if (trigger is Objective5 o5) o5.AudioD = audio;
        Engine.Step(0.1f);

        // Every flag is set beforehand, so the check after entry shows that the objective clears
        // the other four and keeps only its own.
        foreach (FieldInfo f in flags) f.SetValue(manager, true);
        player.transform.position = zone.transform.position;
        Engine.Step(0.1f);
        Assert.Equal(Enumerable.Range(1, 5).Select(i => i == number), flags.Select(f => (bool)f.GetValue(manager)));
        // Only the entered objective's texture is drawn, the zone is destroyed, and AudioD becomes
        // active only for Objective5.
        Assert.Equal(new[] { "objective" + number }, Engine.drawn.Select(d => d.texture.name));
        Assert.False(zone);
        Assert.Equal(number == 5, audio.activeSelf);
        // The flag is cleared after that objective's delay; the extra 0.1 s covers step timing.
        Run(delay + 0.1f);
        Assert.False((bool)flags[number - 1].GetValue(manager));
    }
}
