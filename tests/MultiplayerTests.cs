/*
 * Exercises the networked scripts: character select and respawn, room joining, the per-character
 * enablers, attack buttons and fire handlers, the health RPCs, the scoreboard, the light switch
 * and body hiding. Each character class names its fields differently, so the helpers set fields by
 * reflection and skip any name that a class lacks, while Get reads the fields every class must
 * have. Fire handlers are triggered with SendMessage and damage with PhotonView.RPC, and each
 * Theory row names the health field to read back. ScoreScene adds the ScoreManager, whose counters
 * the health classes raise when a character dies.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class MultiplayerTests : EngineTest
{
    /// <summary>
    /// GetField returns null for a missing name, so this throws if the field is absent. It is used
    /// only for fields every tested class must have.
    /// </summary>
    static object Get(object o, string field) => o.GetType().GetField(field).GetValue(o);
    /// <summary>Sets the field where this handler or health class has one.</summary>
    static void SetIfPresent(object o, string field, object value) => o.GetType().GetField(field)?.SetValue(o, value);

    /// <summary>
    /// The plain object named Canvas is created before the ScoreManager is added, so it already
    /// exists when the ScoreManager's setup runs.
    /// </summary>
    static ScoreManager ScoreScene()
    {
        new GameObject("Canvas");
        return new GameObject("Score").AddComponent<ScoreManager>();
    }

    /// <summary>A networked character: tag, PhotonView, its health class and a box to be hit.</summary>
    static Component Character(string tag, Type health, Vector3 position)
    {
        // The tag doubles as the name prefix, so a Freddy character is called "FreddyBody", which
        // lets a test look it up later.
        GameObject g = Box(tag + "Body", position, Vector3.one, tag);
        g.AddComponent<PhotonView>();
        g.AddComponent<AudioSource>();
        Component h = g.AddComponent(health);
        // All five spawn-spot names are tried because each health class uses a different one. Each
        // spot it has receives a new transform at the origin.
        foreach (string spot in new[] { "mySpawnSpot", "chicaspot", "FoxSpot", "FreddySpot", "Spot" })
            SetIfPresent(h, spot, new GameObject("Spot").transform);
        SetIfPresent(h, "redWindow", new Texture("red"));
        return h;
    }

    /// <summary>A shooter at the origin facing +z, with its weapon animation and hitmarker.</summary>
    static Component Shooter(string tag, Type handler)
    {
        // A half-unit box at the origin. In the fire tests the target at z=1.5 is ahead and in
        // range, and z=-3 is behind.
        GameObject g = Box("Shooter", Vector3.zero, Vector3.one * 0.5f, tag);
        g.AddComponent<PhotonView>();
        g.AddComponent<AudioSource>();
        Component c = g.AddComponent(handler);
        // weaponAnim is then read with Get, which throws if it is missing, so every handler passed
        // here must have that field.
        SetIfPresent(c, "weaponAnim", new GameObject("Weapon"));
        ((GameObject)Get(c, "weaponAnim")).AddComponent<Animation>();
        // The hitmarker starts hidden so that a hit which shows it can be detected.
        SetIfPresent(c, "hitm", new GameObject("Hitmarker") { active = false });
        SetIfPresent(c, "soundFire", new AudioClip("fire"));
        SetIfPresent(c, "part", new GameObject("Spark"));
        // The barrel end is the shooter's own transform, so shots start from the origin.
        SetIfPresent(c, "barrelend", g.transform);
        return c;
    }

    static Animation Weapon(Component shooter) => ((GameObject)Get(shooter, "weaponAnim")).GetComponent<Animation>();

    [Fact]
    public void CharacterSelectSpawnsTheChosenCharacterAndComesBackAfterDeath()
    {
        AnimatronicSpawner spawner = new GameObject("Spawner").AddComponent<AnimatronicSpawner>();
        spawner.cam = new GameObject("LobbyCam").AddComponent<Camera>();
        spawner.playerPrefab = new GameObject("Guard");
        spawner.fredPrefab = new GameObject("Freddy");
        spawner.pos = new[] { new GameObject("SpawnPoint").transform };
        spawner.pos[0].position = new Vector3(3, 0, 3);
        // The first step keeps the lobby camera on and draws five character buttons.
        Engine.Step(0.02f);
        Assert.True(spawner.cam.enabled);
        Assert.Equal(5, Engine.drawn.Count(d => d.kind == "Button"));

        // GUI (969, 550) picks the guard, who appears at the single spawn point (3, 0, 3). The
        // lobby camera turns off and the buttons disappear.
        ClickGui(969, 550);
        GameObject guard = Engine.Objects.Last(g => g.name == "Guard");
        Assert.Equal(new Vector3(3, 0, 3), guard.transform.position);
        Assert.False(spawner.cam.enabled);
        Assert.DoesNotContain(Engine.drawn, d => d.kind == "Button");

        // Once the guard is destroyed, two 0.02 s steps bring the five buttons back.
        UnityEngine.Object.Destroy(guard);
        Run(0.04f, 0.02f);
        Assert.Equal(5, Engine.drawn.Count(d => d.kind == "Button"));
        // y = 0.212 × 1080 + 100 ≈ 329. This pick places Freddy at the fixed point (0.5, 0, -4)
        // rather than at the spawn point.
        ClickGui(969, 0.212f * 1080 + 100);
        Assert.Equal(new Vector3(0.5f, 0, -4), Engine.Objects.Last(g => g.name == "Freddy").transform.position);

        // The spawner still exists after a level load.
        Application.LoadLevel("online");
        Engine.Step(0.02f);
        Assert.True(spawner);
    }

    [Fact]
    public void PlayerLeftRemovesWhatThatPlayerInstantiated()
    {
        AnimatronicSpawner spawner = new GameObject("Spawner").AddComponent<AnimatronicSpawner>();
        spawner.cam = new GameObject("LobbyCam").AddComponent<Camera>();
        spawner.fredPrefab = new GameObject("Freddy");
        // SpawnFreddy adds one copy beside the prefab object. A disconnect of player 1 leaves
        // both, while the local player's disconnect logs the clean-up and removes the copy.
        spawner.SpawnFreddy();
        spawner.SendMessage("OnPlayerDisconnected", new NetworkPlayer(1));
        Engine.Step(0.02f);
        Assert.Equal(2, Engine.Objects.Count(g => g.name == "Freddy"));

        spawner.SendMessage("OnPlayerDisconnected", Network.player);
        Engine.Step(0.02f);
        Assert.Contains("Clean up after player 0", Debug.logs);
        Assert.Single(Engine.Objects, g => g.name == "Freddy");
    }

    [Fact]
    public void TheRoomSpawnsThePlayerWhenConnectedAndReturnsToLevelZero()
    {
        // Without a connection, the first step loads level "0".
        new GameObject("NotConnected").AddComponent<workeringame>();
        Engine.Step(0.02f);
        Assert.Equal("0", Application.loadedLevelName);

        Engine.Reset();
        PhotonNetwork.connected = true;
        // The room starts inactive so the prefab can be assigned first. Activating it spawns the
        // player at the room's position, with a PhotonView.
        GameObject room = new GameObject("Room") { active = false };
        room.transform.position = new Vector3(1, 2, 3);
        room.AddComponent<workeringame>().playerPrefab = new GameObject("FirstPersonPlayer").transform;
        room.SetActive(true);
        Assert.Equal(new Vector3(1, 2, 3), Engine.Objects.Last(g => g.name == "FirstPersonPlayer").transform.position);
        Assert.NotNull(Engine.Objects.Last(g => g.name == "FirstPersonPlayer").GetComponent<PhotonView>());
        Engine.Step(0.02f);
        // While connected, no level is loaded until the GUI click at (10, 10), which returns to
        // "0".
        Assert.Equal("", Application.loadedLevelName);
        ClickGui(10, 10);
        Assert.Equal("0", Application.loadedLevelName);

        Engine.Reset();
        PhotonNetwork.connected = true;
        room = new GameObject("Room") { active = false };
        room.AddComponent<workeringame>().playerPrefab = new GameObject("P").transform;
        room.SetActive(true);
        // Losing the Photon connection also returns to level "0".
        room.SendMessage("OnDisconnectedFromPhoton");
        Engine.Step(0.02f);
        Assert.Equal("0", Application.loadedLevelName);
    }

    /// <summary>
    /// Each row pairs an enabler with the shoot and health scripts it must switch on.
    /// </summary>
    [Theory]
    [InlineData(typeof(OnPlayer), typeof(Shoot), typeof(OnlineHealth))]
    [InlineData(typeof(OnBonnie), typeof(Bonnieshoot), typeof(BonnyHealth))]
    [InlineData(typeof(OnChica), typeof(Chicashoot), typeof(ChicaHealth))]
    [InlineData(typeof(OnFoxy), typeof(FoxyShoot), typeof(FoxyHealth))]
    [InlineData(typeof(FreddyScriptsEnabler), typeof(Freddyshoot), typeof(FreddyHealth))]
    [InlineData(typeof(FreddyGFScriptsEnabler), typeof(Freddyshoot), typeof(GFHealth))]
    public void EnablersTurnOnTheirCharactersScriptsInAParentAndThrowWhenOneIsMissing(Type enabler, Type shoot, Type health)
    {
        ScoreScene();
        GameObject body = new GameObject("Character");
        body.AddComponent<Rigidbody>();
        body.AddComponent<PhotonView>();
        // All three scripts start disabled on the body. The enabler sits on a child, so it has to
        // reach its parent's components.
        Behaviour[] parts = { body.AddComponent<PlayerMovement>(), (Behaviour)body.AddComponent(shoot), (Behaviour)body.AddComponent(health) };
        foreach (Behaviour b in parts) b.enabled = false;
        GameObject child = new GameObject("Camera");
        child.transform.parent = body.transform;
        child.AddComponent(enabler);
        Engine.Step(0.02f);
        Assert.All(parts, b => Assert.True(b.enabled));

        // On an object with no parent the enabler finds none of its scripts, and the engine
        // records the resulting exception as an error log.
        UnityEngine.Object.Destroy(parts[2]);
        Engine.Step(0.02f);
        new GameObject("Lone").AddComponent(enabler);
        Engine.Step(0.02f);
        Assert.Contains(Debug.logs, l => l.StartsWith("Error: NullReferenceException"));
    }

    /// <summary>
    /// Each row gives the button, the fire handler it drives, the shared tag, the expected weapon
    /// clip and the cooldown in seconds.
    /// </summary>
    [Theory]
    [InlineData(typeof(Shoot), typeof(ApplyDamage), "Player", "shot", 0.7f)]
    [InlineData(typeof(Freddyshoot), typeof(FreddyApply), "Freddy", "HitAnim", 0.75f)]
    [InlineData(typeof(Bonnieshoot), typeof(BonnieFire), "Bonnie", "HitAnim", 0.7f)]
    [InlineData(typeof(Chicashoot), typeof(ChicaApply), "Chica", "HitAnim", 0.7f)]
    [InlineData(typeof(FoxyShoot), typeof(FoxApply), "Foxy", "HitAnim", 0.3f)]
    public void AttackButtonsFireOnceAndThenWaitForTheirCooldown(Type button, Type handler, string tag, string clip, float cooldown)
    {
        Component shooter = Shooter(tag, handler);
        // The button lives on a child that carries the shooter's tag.
        GameObject hand = new GameObject("Hand") { tag = tag };
        hand.transform.parent = shooter.transform;
        hand.AddComponent(button);
        Engine.Step(0.02f);

        // Two clicks take only 0.08 s, well inside any cooldown, so one clip plays. After
        // Run(cooldown), for example 0.3 s for Foxy, a third click plays a second clip.
        ClickGui(1700, 400);
        ClickGui(1700, 400);
        Assert.Equal(new[] { clip }, Weapon(shooter).played);
        Run(cooldown);
        ClickGui(1700, 400);
        Assert.Equal(2, Weapon(shooter).played.Count);
    }

    [Theory]
    [InlineData(typeof(Chicashoot))]
    [InlineData(typeof(FoxyShoot))]
    public void ChicaAndFoxyButtonsWorkOnlyOnTheirTag(Type button)
    {
        // The shooter is tagged "Player" here, so these buttons neither draw nor fire.
        Component shooter = Shooter("Player", button == typeof(Chicashoot) ? typeof(ChicaApply) : typeof(FoxApply));
        shooter.gameObject.AddComponent(button);
        Engine.Step(0.02f);
        Assert.DoesNotContain(Engine.drawn, d => d.kind == "Button");
        ClickGui(1700, 400);
        Assert.Empty(Weapon(shooter).played);
    }

    /// <summary>
    /// Each row gives the handler, its fire message, the shooter's tag, the target's tag and health
    /// class, the health field, the expected weapon clip, and an optional swing RPC with its clip
    /// name.
    /// </summary>
    [Theory]
    [InlineData(typeof(ApplyDamage), "Fire", "Player", "Freddy", typeof(FreddyHealth), "freddyhealth", "shot", null, null)]
    [InlineData(typeof(FreddyApply), "FreddyFire", "Freddy", "Chica", typeof(ChicaHealth), "chicahealth", "HitAnim", "playNetworkAnim4", "freddyswing")]
    [InlineData(typeof(BonnieFire), "BonnyFire", "Bonnie", "Player", typeof(OnlineHealth), "health", "HitAnim", "playNetworkAnim2", "bonswing")]
    [InlineData(typeof(ChicaApply), "ChicaFire", "Chica", "Bonnie", typeof(BonnyHealth), "bonnyhealth", "HitAnim", "playNetworkAnim", "chicaswing")]
    [InlineData(typeof(FoxApply), "FoxyFire", "Foxy", "Freddy", typeof(GFHealth), "gfhealth", "HitAnim", "playNetworkAnim3", "foxswing")]
    public void FireHitsATaggedCharacterInRangeWithTheDamageRpc(Type handler, string fire, string tag, string targetTag, Type health, string field, string clip, string rpc, string swingName)
    {
        ScoreScene();
        Component shooter = Shooter(tag, handler);
        // The target stands 1.5 units straight ahead of the shooter.
        Component target = Character(targetTag, health, new Vector3(0, 0, 1.5f));
        Engine.Step(0.02f);

        // One fire leaves the target's health field at 50, shows the hitmarker, plays the fire
        // sound and plays the weapon clip.
        shooter.SendMessage(fire);
        Assert.Equal(50, Get(target, field));
        GameObject hitm = (GameObject)Get(shooter, "hitm");
        Assert.True(hitm.active);
        Assert.Equal("fire", shooter.GetComponent<AudioSource>().played.Single().name);
        Assert.Equal(clip, Weapon(shooter).playing);
        // The hitmarker is hidden again within 0.3 s.
        Run(0.3f);
        Assert.False(hitm.active);

        // With the target behind the shooter at z=-3, health stays at 50, so only hits in front
        // count.
        target.transform.position = new Vector3(0, 0, -3);
        shooter.SendMessage(fire);
        Assert.Equal(50, Get(target, field));

        if (rpc == null) return;
        // The other clients' copy of the shooter plays the swing.
        GameObject swing = new GameObject("NetModel");
        swing.AddComponent<Animation>();
        SetIfPresent(shooter, "netAnim", swing);
        shooter.SendMessage(rpc);
        Assert.Equal(swingName, swing.GetComponent<Animation>().playing);
    }

    /// <summary>
    /// Each row gives the health class, its damage RPC, the tag, the health field, the shooter id
    /// passed to the RPC, the score credited, the corpse object's name and an optional death
    /// counter.
    /// </summary>
    [Theory]
    [InlineData(typeof(OnlineHealth), "ApplyDamage", "Player", "health", 2, "ChicaScore", "DEAD", null)]
    [InlineData(typeof(FreddyHealth), "ApplyFreddyDamage", "Freddy", "freddyhealth", 5, "BonnieScore", "FREDDYDEAD", "FreddyDeath")]
    [InlineData(typeof(GFHealth), "ApplyFreddyDamage", "Freddy", "gfhealth", 3, "FoxyScore", "GFDEAD", "FreddyDeath")]
    [InlineData(typeof(BonnyHealth), "ApplyBonnieDamage", "Bonnie", "bonnyhealth", 4, "PlayerScore", "DEADBON", "BonnieDeath")]
    [InlineData(typeof(ChicaHealth), "ApplyChicaDamage", "Chica", "chicahealth", 1, "FreddyScore", "CHICADEAD", "ChicaDeath")]
    [InlineData(typeof(FoxyHealth), "ApplyFoxyDamage", "Foxy", "foxhealth", 5, "BonnieScore", "FOXYDEAD", "FoxyDeath")]
    public void TheDamageRpcLowersHealthAndTheOwnersCopyDiesAtZero(Type health, string rpc, string tag, string field, int shooter, string score, string corpse, string death)
    {
        ScoreManager scores = ScoreScene();
        Component mine = Character(tag, health, Vector3.zero);
        Component other = Character(tag, health, new Vector3(5, 0, 0));
        // Both copies start with isMine true; the second is marked as another client's copy.
        other.GetComponent<PhotonView>().isMine = false;
        Engine.Step(0.02f);

        // A hit of 40 lowers the field to 60.
        mine.GetComponent<PhotonView>().RPC(rpc, PhotonTargets.AllBuffered, 40, shooter);
        Assert.Equal(60, Get(mine, field));
        // Only the owning copy draws the red overlay, and it is gone 1.1 s later.
        Engine.Step(0.02f);
        // Only the hit player's own screen turns red.
        Assert.Single(Engine.drawn, d => d.texture != null && d.texture.name == "red");
        Run(1.1f);
        Assert.DoesNotContain(Engine.drawn, d => d.texture != null && d.texture.name == "red");

        // A second hit before the destroy takes effect scores nothing more.
        foreach (Component c in new[] { mine, mine, other }) c.GetComponent<PhotonView>().RPC(rpc, PhotonTargets.All, 100, shooter);
        // The three 100-damage RPCs leave the credited score at 2, destroy the owning copy, keep
        // the other copy and create exactly one corpse.
        Engine.Step(0.02f);
        // Field names are derived from the row: "ChicaScore" becomes "chicaScore", and
        // "FreddyDeath" becomes "freddyDeaths".
        Assert.Equal(2, Get(scores, score.Substring(0, 1).ToLower() + score.Substring(1)));
        Assert.False(mine);
        Assert.True(other);
        Assert.Single(Engine.Objects, g => g.name == corpse);
        if (death != null) Assert.Equal(1, Get(scores, death.Substring(0, 1).ToLower() + death.Substring(1).Replace("Death", "Deaths")));
    }

    [Fact]
    public void GiveHealthAddsAndTheGuardsShootSwitchesOffAndOn()
    {
        ScoreScene();
        // Both characters are read back after one RPC each: 25 raises Chica to 125 and 5 raises
        // Freddy to 105, so each amount is added to 100.
        Component chica = Character("Chica", typeof(ChicaHealth), Vector3.zero);
        Component freddy = Character("Freddy", typeof(FreddyHealth), Vector3.one * 3);
        chica.GetComponent<PhotonView>().RPC("GiveChicaHealth", PhotonTargets.All, 25);
        freddy.GetComponent<PhotonView>().RPC("GiveFreddyHealth", PhotonTargets.All, 5);
        Assert.Equal(125, ((ChicaHealth)chica).chicahealth);
        Assert.Equal(105, ((FreddyHealth)freddy).freddyhealth);

        OnlineHealth guard = (OnlineHealth)Character("Player", typeof(OnlineHealth), Vector3.one * 6);
        // Turnoffshoot and Turnonshoot switch the Shoot component assigned to guard.shoot.
        guard.shoot = guard.gameObject.AddComponent<Shoot>();
        guard.SendMessage("Turnoffshoot");
        Assert.False(guard.shoot.enabled);
        guard.SendMessage("Turnonshoot");
        Assert.True(guard.shoot.enabled);
    }

    [Fact]
    public void AKillFromTheButtonReachesTheScoreboard()
    {
        // Freddy stands 4 units ahead of Chica's button-driven shooter.
        ScoreManager scores = ScoreScene();
        Component chica = Shooter("Chica", typeof(ChicaApply));
        chica.gameObject.AddComponent<Chicashoot>();
        Character("Freddy", typeof(FreddyHealth), new Vector3(0, 0, 4));
        Engine.Step(0.02f);

        // The clicks are a second apart, past Chica's 0.7 s cooldown, so two hits of 50 land and
        // the second one kills.
        ClickGui(1700, 400);
        Run(1);
        ClickGui(1700, 400);
        Engine.Step(0.02f);

        Assert.Equal(1, scores.chicaScore);
        Assert.Equal(1, scores.freddyDeaths);
        Assert.Null(GameObject.Find("FreddyBody"));
        // The scoreboard label shows both the kill and the death.
        Assert.Contains(Engine.drawn, d => d.kind == "Label" && d.text.Contains("Chica: 1") && d.text.Contains("Deaths - Freddy: 1"));
    }

    /// <summary>Keeps the states that the switch's view sends to other clients.</summary>
    class SwitchRecorder : MonoBehaviour
    {
        /// <summary>
        /// Records every state sent to TurnLightOn, in arrival order.
        /// </summary>
        public readonly System.Collections.Generic.List<string> received = new System.Collections.Generic.List<string>();
        [RPC] public void TurnLightOn(string state) => received.Add(state);
    }

    [Fact]
    public void TheLightSwitchTogglesAndSendsBothStates()
    {
        GameObject cam = new GameObject("Camera") { tag = "MainCamera" };
        cam.AddComponent<Camera>();
        // The switch box sits 3 units ahead of the camera, so a click at screen point (960, 540)
        // reaches it.
        GameObject wall = Box("Switch", new Vector3(0, 0, 3), Vector3.one);
        wall.AddComponent<PhotonView>();
        lightswitch sw = wall.AddComponent<lightswitch>();
        SwitchRecorder others = wall.AddComponent<SwitchRecorder>();
        sw.Light1 = new GameObject("Light1") { active = false };
        Engine.Step(0.02f);

        // Each click flips the light and sends its new state, first "true" and then "false".
        ClickGui(960, 540);
        Assert.True(sw.Light1.active);
        ClickGui(960, 540);
        Assert.False(sw.Light1.active);
        Assert.Equal(new[] { "true", "false" }, others.received);

        sw.TurnLightOn("true");
        // An unrecognised state such as "maybe" leaves the light as it was.
        sw.TurnLightOn("maybe");
        Assert.True(sw.Light1.active);
        sw.TurnLightOn("false");
        Assert.False(sw.Light1.active);
    }

    [Fact]
    public void TheOwnersOwnBodyIsHiddenAndOthersAreShown()
    {
        // A PhotonView is owned by default, so this body hides itself, while the body marked as
        // not owned stays shown.
        GameObject own = new GameObject("OwnBody");
        own.AddComponent<PhotonView>();
        own.AddComponent<Dontshowothers>();
        GameObject others = new GameObject("OtherBody");
        others.AddComponent<PhotonView>().isMine = false;
        others.AddComponent<Dontshowothers>();
        Engine.Step(0.02f);
        Assert.False(own.activeSelf);
        Assert.True(others.activeSelf);
    }
}
