/*
 * Drives the game's single-player scripts through the engine's frame stepper and checks what they
 * do over time and on input. Each test builds a few GameObjects, attaches the scripts under test,
 * advances time with Run or Engine.Step, and then reads back positions, enabled flags, played
 * clips, GUI draw records, logs or destroyed objects. Deadlines are bracketed: one Run stops just
 * short of a deadline and asserts that nothing has happened yet, then a short Run past it asserts
 * the effect. The base constructor resets the engine, so each test starts from an empty scene.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class BehaviourTests : EngineTest
{
    [Fact]
    public void ChicaTurnsAndWalksTowardThePlayerAndDisableChicaPausesHerFor90Seconds()
    {
        // The player sits on +x, so turning toward it means facing Vector3.right.
        GameObject player = new GameObject("Player") { tag = "Player" };
        player.transform.position = new Vector3(10, 0, 0);
        GameObject chica = new GameObject("chica 1");
        AI ai = chica.AddComponent<AI>();
        EnemyScript walker = chica.AddComponent<EnemyScript>();
        Run(5);
        // A dot product above 0.99 allows about eight degrees of deviation from +x, because cos 8°
        // ≈ 0.990.
        Assert.True(Vector3.Dot(chica.transform.forward, Vector3.right) > 0.99f);
        // Only requires that she has moved some way toward x=10 in five seconds, not that she
        // moves at any particular speed.
        Assert.True(chica.transform.position.x > 2);

        new GameObject("Pauser").AddComponent<DisableChica>();
        // One step lets DisableChica act before the position is sampled, so the snapshot is taken
        // after the pause has begun.
        Engine.Step(0.1f);
        Vector3 stopped = chica.transform.position;
        // At 0.1 + 89 = 89.1 s both scripts are still off and she has not moved. The next Run
        // reaches 90.6 s, which is past the 90-second pause.
        Run(89);
        Assert.False(ai.enabled || walker.enabled);
        Assert.Equal(stopped, chica.transform.position);
        Run(1.5f);
        Assert.True(ai.enabled && walker.enabled);
    }

    [Fact]
    public void DisableRunsBonnysTeleportBehindThePlayerFor30Seconds()
    {
        GameObject player = new GameObject("Player") { tag = "Player" };
        player.transform.position = new Vector3(0, 0, 20);
        GameObject bonny = new GameObject("bonny 1");
        BasicSlenderTeleport tele = bonny.AddComponent<BasicSlenderTeleport>();
        // The teleport starts disabled, so only the disable script can turn it on.
        tele.enabled = false;
        new GameObject("Enabler").AddComponent<disable>();
        // At 4.9 s Bonny is still at the origin. By 5.3 s she stands at z=15, which is five units
        // short of the player's z=20.
        Run(4.9f);
        Assert.Equal(Vector3.zero, bonny.transform.position);
        Run(0.4f);
        Assert.Equal(new Vector3(0, 0, 15), bonny.transform.position);
        // By about 30.3 s the teleport is off again. Moving the player and running ten more
        // seconds shows that she stays at z=15.
        Run(25);
        Assert.False(tele.enabled);
        player.transform.position = Vector3.zero;
        Run(10);
        Assert.Equal(new Vector3(0, 0, 15), bonny.transform.position);
    }

    [Fact]
    public void TheTeleporterSwitchesOnAfterTwoSecondsAndMovesOnlyChica()
    {
        // A 2-unit trigger at the origin overlaps both boxes placed below. It starts inactive, so
        // only the switch can turn it on.
        GameObject pad = Box("tele0", Vector3.zero, Vector3.one * 2, trigger: true);
        pad.SetActive(false);
        teleport tp = pad.AddComponent<teleport>();
        tp.destination = new GameObject("Destination").transform;
        tp.destination.position = new Vector3(50, 0, 0);
        new GameObject("Switch").AddComponent<enableteleport>().CustomTeleporter = pad;
        GameObject guard = Box("Guard", Vector3.zero, Vector3.one, "Player");
        GameObject chica = Box("Chica", Vector3.zero, Vector3.one, "Chica");
        // 1.8 s and 2.2 s bracket the two-second switch-on delay.
        Run(1.8f);
        Assert.False(pad.activeSelf);
        Run(0.4f);
        Assert.True(pad.activeSelf);
        // Both boxes overlap the pad, but only the one tagged "Chica" is moved; the box tagged
        // "Player" stays where it is.
        Assert.Equal(new Vector3(50, 0, 0), chica.transform.position);
        Assert.Equal(Vector3.zero, guard.transform.position);
    }

    [Fact]
    public void AnimatronicAnimationsPlayAtTheirTimesAndInputs()
    {
        Animation foxy = new GameObject("Foxy").AddComponent<Animation>();
        foxy.gameObject.AddComponent<foxyanims>();
        Animation kreep = new GameObject("Fox").AddComponent<Animation>();
        kreep.gameObject.AddComponent<enablefox>();
        // foxyanims plays nothing by 9.9 s. By 16.4 s it has played three clips in this order, and
        // by 20.4 s enablefox has played "kreep" once.
        Run(9.9f);
        Assert.Empty(foxy.played);
        Run(6.5f);
        Assert.Equal(new[] { "run", "runn", "scare" }, foxy.played);
        Run(4);
        Assert.Equal(new[] { "kreep" }, kreep.played);

        walk walker = new GameObject("Walker").AddComponent<walk>();
        Animation legs = walker.gameObject.AddComponent<Animation>();
        // walk plays "walk" while isWalking is true, and playing becomes null once it is false.
        walker.isWalking = true;
        Engine.Step(0.1f);
        Assert.Equal("walk", legs.playing);
        walker.isWalking = false;
        Engine.Step(0.1f);
        Assert.Null(legs.playing);

        Animation arms = new GameObject("Arms").AddComponent<Animation>();
        arms.gameObject.AddComponent<BreathAnim>();
        Engine.Step(0.1f);
        Assert.Equal("DrawUnsil", arms.playing);
        // Holding Fire2 switches the arms from the draw clip to the idle clip.
        Input.SetButton("Fire2", true);
        Engine.Step(0.1f);
        Assert.Equal("IdleAnimAXE", arms.playing);
    }

    [Fact]
    public void AudioFaderFadesTheVolumeOut()
    {
        AudioSource source = new GameObject("Music").AddComponent<AudioSource>();
        source.gameObject.AddComponent<AudioFader>();
        Run(2);
        // A value in the middle of the range after 2 s, and exactly zero by 4.2 s, brackets a fade
        // that lasts about four seconds.
        Assert.InRange(source.volume, 0.4f, 0.6f);
        Run(2.2f);
        Assert.Equal(0, source.volume);
    }

    /// <summary>
    /// Each row gives the script type, the name of the public AudioClip field to fill by
    /// reflection, and the delay in seconds.
    /// </summary>
    [Theory]
    [InlineData(typeof(DelayedTriggerSound7), "Sound", 7)]
    [InlineData(typeof(DelayedTriggerSound15), "Sound", 15)]
    [InlineData(typeof(DelayedTriggerSound19), "Sound", 19)]
    [InlineData(typeof(music2), "asder", 2)]
    [InlineData(typeof(musicSRT), "Voice", 13)]
    public void DelayedSoundsPlayOnlyOnceTheirDelayIsReached(Type script, string clip, float delay)
    {
        // The player box overlaps this trigger from the start, so the player is inside before the
        // delay begins.
        GameObject speaker = Box("Speaker", Vector3.zero, Vector3.one, trigger: true);
        AudioSource source = speaker.AddComponent<AudioSource>();
        Set(speaker.AddComponent(script), clip, new AudioClip("clip"));
        Box("Player", Vector3.zero, Vector3.one, "Player");
        // With a delay of 7, Run(6.8) hears nothing, and Run(0.4) takes the time to 7.2 s, by
        // which point exactly one clip has played.
        Run(delay - 0.2f);
        Assert.Empty(source.played);
        Run(0.4f);
        Assert.Equal("clip", source.played.Single().name);
    }

    [Fact]
    public void SoundPlaysOnTheFirstEntryOnly()
    {
        GameObject speaker = Box("Speaker", Vector3.zero, Vector3.one, trigger: true);
        AudioSource source = speaker.AddComponent<AudioSource>();
        // The player goes in, out to x=5 (clear of both 1-unit boxes) and back in again, yet only
        // one play is expected.
        speaker.AddComponent<sound>().Sound = new AudioClip("clip");
        GameObject player = Box("Player", Vector3.zero, Vector3.one, "Player");
        Engine.Step(0.1f);
        player.transform.position = new Vector3(5, 0, 0);
        Engine.Step(0.1f);
        player.transform.position = Vector3.zero;
        Engine.Step(0.1f);
        Assert.Single(source.played);
    }

    [Fact]
    public void ThePlaylistPlaysTheNextClipOnMWhenTheLastHasEndedAndWraps()
    {
        MusicPlaylist playlist = new GameObject("Radio").AddComponent<MusicPlaylist>();
        // Every clip is two seconds long, which makes each end time predictable.
        playlist.soundClips = new[] { new AudioClip("a") { length = 2 }, new AudioClip("b") { length = 2 }, new AudioClip("c") { length = 2 } };
        // "m" stays held for the whole test, so every change of clip depends only on the previous
        // clip having ended.
        Input.SetButton("m", true);
        Run(1);
        Assert.Equal(new[] { "a" }, playlist.GetComponent<AudioSource>().played.Select(c => c.name));
        // By 7 s, "a" played over 0–2 s, "b" over 2–4 s and "c" over 4–6 s, and at 6 s the
        // playlist wraps back to "a".
        Run(6);
        Assert.Equal(new[] { "a", "b", "c", "a" }, playlist.GetComponent<AudioSource>().played.Select(c => c.name));
    }

    [Fact]
    public void RandomSoundPlaysOneOfItsClipsAndRemovesItsObject()
    {
        GameObject ricochet = new GameObject("Ricochet");
        AudioSource source = ricochet.AddComponent<AudioSource>();
        AudioClip[] clips = { new AudioClip("x"), new AudioClip("y") };
        ricochet.AddComponent<RandomSound>().bulletSounds = clips;
        // By 9.8 s one of the two clips has played and the object still exists. By 10.2 s the
        // object is destroyed, so its implicit bool is false.
        Run(9.8f);
        Assert.Contains(source.played.Single(), clips);
        Assert.True(ricochet);
        Run(0.4f);
        Assert.False(ricochet);
    }

    [Fact]
    public void PromoTogglesBetweenTheTileAndTheNotesAndOpensTheTrailer()
    {
        promo p = new GameObject("Promo").AddComponent<promo>();
        p.promo1 = new Texture("tile");
        Engine.Step(0.1f);
        Assert.Contains(Engine.drawn, d => d.texture == p.promo1);
        // ClickGui takes GUI coordinates with y pointing down. The same point toggles between the
        // tile and the notes, and a point further right opens the trailer address.
        ClickGui(10, 930);
        Assert.DoesNotContain(Engine.drawn, d => d.texture == p.promo1);
        Assert.Contains(Engine.drawn, d => d.text == "Things to note:");
        ClickGui(10, 930);
        Assert.Contains(Engine.drawn, d => d.texture == p.promo1);
        Assert.DoesNotContain(Engine.drawn, d => d.text == "Things to note:");
        ClickGui(300, 930);
        Assert.Equal("http://adf.ly/1G08SE", Application.openedURL);
    }

    [Fact]
    public void TheLoadingSpinnerTurnsOnlyWhileLoading()
    {
        LoadingSpinner spinner = new GameObject("Spinner").AddComponent<LoadingSpinner>();
        spinner.loadingTexture = new Texture("spinner");
        spinner.loading = true;
        Engine.Step(0.1f);
        // Each 0.1 s step adds 30 degrees, so the spinner turns at 300 degrees per second; the
        // assertion compares to two decimal places.
        float first = Engine.drawn.Single().angle;
        Engine.Step(0.1f);
        Assert.Equal(first + 30, Engine.drawn.Single().angle, 2);
        spinner.loading = false;
        Engine.Step(0.1f);
        Assert.Empty(Engine.drawn);
    }

    [Fact]
    public void GUIAppearShowsItsRiddleOnceThePlayerTouchesItAndGoesAfterItsTimeOut()
    {
        GUIAppear riddle = Box("Riddle", Vector3.zero, Vector3.one * 2, trigger: true).AddComponent<GUIAppear>();
        riddle.riddle = new Texture("riddle");
        // The box tagged "Enemy" overlaps the trigger from the start, and nothing is drawn during
        // the first second, so only the player's arrival counts.
        Box("Guard", Vector3.zero, Vector3.one, "Enemy");
        GameObject player = Box("Player", new Vector3(10, 0, 0), Vector3.one, "Player");
        Run(1);
        Assert.Empty(Engine.drawn);
        player.transform.position = Vector3.zero;
        Run(1);
        Assert.Equal(riddle.riddle, Engine.drawn.Single().texture);
        // About eight seconds after the riddle appears, its whole object is destroyed.
        Run(8.1f);
        Assert.False(riddle.gameObject);
    }

    [Fact]
    public void ScoreboardJumpAndFlashingRunTheirTimedAndClickedSteps()
    {
        GameObject board = new GameObject("Board");
        board.AddComponent<scoreboardenable>();
        // The board is still active at 0.05 s and has switched itself off by 0.15 s.
        Engine.Step(0.05f);
        Assert.True(board.activeSelf);
        Engine.Step(0.1f);
        Assert.False(board.activeSelf);

        simplejump jump = new GameObject("Jumper").AddComponent<simplejump>();
        // No Rigidbody is added here, so it comes with simplejump itself.
        Assert.NotNull(jump.GetComponent<Rigidbody>());
        // The button at GUI (1700, 1000) lifts the jumper to y=1, checked to four decimal places.
        ClickGui(1700, 1000);
        Assert.Equal(1, jump.transform.position.y, 4);

        Renderer lamp = new GameObject("Lamp").AddComponent<Renderer>();
        lamp.gameObject.AddComponent<myflashing>();
        Engine.Step(0.1f);
        // Each value is an extra Run in 0.05 s steps. The cumulative sample times are 1.1, 2.2,
        // 2.5, 5.1, 8.15 and 16.15 s, and the lamp is expected to be on, off, on, on, off and on
        // at those times.
        bool[] pattern = new[] { 1.0f, 1.1f, 0.3f, 2.6f, 3.05f, 8 }.Select(t => { Run(t, 0.05f); return lamp.enabled; }).ToArray();
        Assert.Equal(new[] { true, false, true, true, false, true }, pattern);
    }

    [Fact]
    public void MoversPushTheirRigidbodies()
    {
        Rigidbody back = new GameObject("Back").AddComponent<Rigidbody>();
        back.gameObject.AddComponent<BackwardMover>();
        Rigidbody runner = new GameObject("Runner").AddComponent<Rigidbody>();
        PlayerMovement move = runner.gameObject.AddComponent<PlayerMovement>();
        // Adding PlayerMovement freezes its body's rotation.
        Assert.True(runner.freezeRotation);
        Engine.Step(0.1f);
        // One 0.1 s step gives an equal push on x and z of 0.8 each.
        Assert.True(runner.velocity == new Vector3(0.8f, 0, 0.8f));
        Run(0.9f);
        // At 1.0 s in total, BackwardMover has carried its body to z ≈ -9, checked to one decimal
        // place.
        Assert.Equal(-9, back.transform.position.z, 1);
        Assert.True(runner.transform.position.z > 0 && runner.transform.position.x > 0);
        Run(20);
        // After 20 s the speed is held near maxSpeed. The upper bound allows one 0.1 s step of
        // force as overshoot, with 50% slack.
        Assert.InRange(runner.velocity.magnitude, move.maxSpeed, move.maxSpeed + move.force * 0.1f * 1.5f);
    }

    [Fact]
    public void ATouchDestroysOnlyAPartUnderIt()
    {
        // raycasthandler casts from the camera tagged MainCamera. A touch at this point produces a
        // ray that meets the box at (0, 0, 5).
        GameObject cam = new GameObject("Camera") { tag = "MainCamera" };
        cam.AddComponent<Camera>();
        cam.AddComponent<raycasthandler>();
        GameObject part = Box("Gear", new Vector3(0, 0, 5), Vector3.one, "Part");
        GameObject wall = Box("Wall", new Vector3(3, 0, 5), Vector3.one);
        Input.SetTouches(new Touch(new Vector2(960, 540), TouchPhase.Began));
        Engine.Step(0.1f);
        Assert.False(part);
        Assert.Contains(" You just hit Gear", Debug.logs);
        // The untagged wall now sits where the part was. A second touch leaves it in place, so
        // only objects tagged "Part" are destroyed.
        wall.transform.position = new Vector3(0, 0, 5);
        Engine.Step(0.1f);
        Assert.True(wall);

        // target keeps its own transform in myTransform.
        target t = new GameObject("Target").AddComponent<target>();
        Assert.Same(t.transform, t.myTransform);
    }
}
