/*
 * Runs a timed scare sequence from one coroutine that Start launches, then hands off to Fire for
 * the finale. Action raises VentError, ADError and WireError at set times and waits. If the flag
 * is still set when the wait ends, it activates objects chosen by the InRoom, InHallway and
 * InHallway2 flags. VentFix, ADFix and WireFix each clear their flag at once and restore the
 * visuals three seconds later. OnGUI turns each newly set flag into a single alarm, using runonce,
 * runonce2 and runonce3 so the sound and notification play once per error until a fix resets the
 * counter. OnGUI also draws overlay textures and a full-screen fade.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class Functionality3 : MonoBehaviour
{
    /// <summary>
    /// Sets defaults. Serialized public fields such as InRoom can be replaced by values saved with
    /// the scene, while the private fade fields keep these values. alpha 1 with fadeDir -1 makes
    /// the screen start covered by fadeOutTexture and fade to clear.
    /// </summary>
    public Functionality3()
    {
        this.InRoom = true;
        this.functionShouldBeCalled = 1;
        this.fadeSpeed = 2.5f;
        this.drawDepth = -1000;
        this.alpha = 1f;
        this.fadeDir = -1;
    }

    public virtual void Start()
    {
        // rend is the Renderer on gm. The alarms turn its material red and the fixes turn it
        // white.
        this.rend = ((Renderer) this.gm.GetComponent(typeof(Renderer)));
        // Action is started once here, so all its waits count from the first frame.
        this.StartCoroutine_Auto(this.Action());
    }

    public virtual void Update()
    {
        // Together these two checks keep phantomFoxyDistractor active only while VentError and
        // ADError are both set. If either is clear, it is deactivated on the next frame, so
        // activating it elsewhere lasts only while both flags hold.
        if (!this.VentError)
        {
            this.phantomFoxyDistractor.active = false;
        }
        if (!this.ADError)
        {
            this.phantomFoxyDistractor.active = false;
        }
    }

    public virtual IEnumerator Action()
    {
        // Timeline from start: bonscream at 10 s, walkedby check at 15 s, vent error raised at 20
        // s and checked at 27 s.
        yield return new WaitForSeconds(10f);
        ((AudioSource) this.audbox.GetComponent(typeof(AudioSource))).PlayOneShot(this.bonscream);
        yield return new WaitForSeconds(5f);
        // If walkedby is still false 15 s in, A and springtrapBot are activated.
        if (!this.walkedby)
        {
            this.A.active = true;
            this.springtrapBot.active = true;
        }
        yield return new WaitForSeconds(5f);
        // Raising the flag is all this line does. OnGUI then sees VentError with runonce not 1,
        // plays the alarm and shows ventnotif.
        this.VentError = true;
        this.scarry.active = true;
        yield return new WaitForSeconds(7f);
        // The 7 s wait above is the window for VentFix, which clears VentError at once. A fix
        // within that time skips this whole block.
        if (this.VentError)
        {
            // The three location checks are separate ifs, not else-ifs. If more than one location
            // flag is true, every matching branch runs in turn, and the waits in this InRoom
            // branch delay the others.
            if (this.InRoom)
            {
                // springtrap is shown with its AI enabled for 5.5 s, hidden for 2 s, shown again
                // to play SpringTrapCrawl for 2.2 s, then hidden. A and springtrapBot follow 11.7
                // s after this line (5.5 + 2 + 2.2 + 2).
                this.springtrap.active = true;
                ((AI) this.springtrap.GetComponent(typeof(AI))).enabled = true;
                yield return new WaitForSeconds(5.5f);
                this.springtrap.active = false;
                yield return new WaitForSeconds(2f);
                this.springtrap.active = true;
                ((Animation) this.springtrap.GetComponent(typeof(Animation))).Play("SpringTrapCrawl");
                yield return new WaitForSeconds(2.2f);
                this.springtrap.active = false;
                yield return new WaitForSeconds(2f);
                this.A.active = true;
                this.springtrapBot.active = true;
            }
            if (this.InHallway2)
            {
                this.A.active = true;
                this.phantomMarionetteDistractor.active = true;
            }
            if (this.InHallway)
            {
                this.A.active = true;
                this.phantomMarionetteDistractor.active = true;
            }
        }
        yield return new WaitForSeconds(5f);
        // ADError is raised and A and phantomMarionetteDistractor are activated straight away;
        // ADError is then checked 5 s later.
        this.ADError = true;
        this.A.active = true;
        this.phantomMarionetteDistractor.active = true;
        yield return new WaitForSeconds(5f);
        if (this.ADError)
        {
            if (this.InRoom)
            {
                this.scarry.active = true;
                yield return new WaitForSeconds(3f);
                this.springtrapBot.active = true;
            }
            if (this.InHallway)
            {
                this.scarry.active = true;
                ((AudioSource) this.audbox.GetComponent(typeof(AudioSource))).PlayOneShot(this.bonscream);
            }
            if (this.InHallway2)
            {
                this.scarry.active = true;
                ((AudioSource) this.audbox.GetComponent(typeof(AudioSource))).PlayOneShot(this.bonscream);
            }
        }
        else
        {
            // Runs only when ADError was cleared during those 5 s. It hides
            // phantomMarionetteDistractor, and in the hallway cases sets VentError again. OnGUI
            // shows a new vent alarm only if VentFix has reset runonce to 0.
            this.phantomMarionetteDistractor.active = false;
            if (this.InRoom)
            {
                this.foxtrigger.active = true;
                this.springtrap.active = true;
                yield return new WaitForSeconds(2f);
                this.springtrap.active = false;
            }
            if (this.InHallway)
            {
                this.VentError = true;
                this.foxtrigger.active = true;
            }
            if (this.InHallway2)
            {
                this.VentError = true;
                this.phantomMarionetteDistractor.active = true;
            }
        }
        // Both errors are set after 20 s, which also lets Update leave phantomFoxyDistractor
        // active.
        yield return new WaitForSeconds(20f);
        this.ADError = true;
        this.VentError = true;
        this.phantomFoxyDistractor.active = true;
        yield return new WaitForSeconds(9f);
        // walkedby is cleared here, so the walkedby check after the second wire error finds it set
        // only if something sets it again in between.
        this.walkedby = false;
        // If VentError is still set 9 s later, the InRoom branch shows phantomFreddy for 8.5 s
        // before springtrapBot. The else branch runs after a fix; with VentError clear, Update
        // deactivates phantomFoxyDistractor again on the next frame.
        if (this.VentError)
        {
            if (this.InRoom)
            {
                this.A.active = true;
                this.phantomFreddy.active = true;
                this.phantomFoxyDistractor.active = true;
                ((AudioSource) this.audbox.GetComponent(typeof(AudioSource))).PlayOneShot(this.bonscream);
                yield return new WaitForSeconds(8.5f);
                this.phantomFreddy.active = false;
                this.springtrapBot.active = true;
            }
            if (this.InHallway)
            {
                this.A.active = true;
                this.phantomFoxyDistractor.active = true;
                ((AudioSource) this.audbox.GetComponent(typeof(AudioSource))).PlayOneShot(this.laugh);
                this.springtrapBot.active = true;
            }
            if (this.InHallway2)
            {
                this.A.active = true;
                this.springtrapBot.active = true;
                ((AudioSource) this.audbox.GetComponent(typeof(AudioSource))).PlayOneShot(this.laugh);
            }
        }
        else
        {
            if (this.InRoom)
            {
                this.A.active = true;
                this.phantomFoxyDistractor.active = true;
            }
            if (this.InHallway)
            {
                this.A.active = true;
                this.phantomFoxyDistractor.active = true;
            }
            if (this.InHallway2)
            {
                this.A.active = true;
                this.phantomFoxyDistractor.active = true;
            }
        }
        yield return new WaitForSeconds(10f);
        // ADError is raised 10 s later, and only InRoom gets a 4 s check on it.
        this.ADError = true;
        if (this.InRoom)
        {
            yield return new WaitForSeconds(4f);
            if (this.ADError)
            {
                this.A.active = true;
                this.springtrapBot.active = true;
            }
        }
        yield return new WaitForSeconds(20f);
        this.ADError = true;
        // VentError is raised here only when InRoom is true. After 4 s, if it is still set,
        // phantomFreddy plays PhantomFreddyWalk, and A and springtrapBot follow 8 s later.
        if (this.InRoom)
        {
            this.VentError = true;
            yield return new WaitForSeconds(4f);
            if (this.VentError)
            {
                this.phantomFreddy.active = true;
                ((Animation) this.phantomFreddy.GetComponent(typeof(Animation))).Play("PhantomFreddyWalk");
                yield return new WaitForSeconds(8f);
                this.A.active = true;
                this.springtrapBot.active = true;
            }
            // Nested inside the InRoom block, so this 11 s ADError check runs only when InRoom and
            // InHallway are both true.
            if (this.InHallway)
            {
                yield return new WaitForSeconds(11f);
                if (this.ADError)
                {
                    this.A.active = true;
                    this.springtrapBot.active = true;
                }
            }
        }
        yield return new WaitForSeconds(20f);
        // VentError is raised for every location, but each waits a different time before checking
        // it: 4 s in the room, 10 s in the hallway, 15 s in hallway 2. The waits add up when
        // several location flags are true.
        this.VentError = true;
        if (this.InRoom)
        {
            yield return new WaitForSeconds(4f);
            if (this.VentError)
            {
                ((AudioSource) this.audbox.GetComponent(typeof(AudioSource))).PlayOneShot(this.laugh);
                this.A.active = true;
                this.springtrapBot.active = true;
            }
        }
        if (this.InHallway)
        {
            yield return new WaitForSeconds(10f);
            if (this.VentError)
            {
                this.A.active = true;
                this.phantomFoxyDistractor.active = true;
                yield return new WaitForSeconds(5f);
                this.springtrapBot.active = true;
            }
        }
        // This if/else pairs only with InHallway2. The else runs whenever InHallway2 is false,
        // whatever the state of VentError.
        if (this.InHallway2)
        {
            yield return new WaitForSeconds(15f);
            if (this.VentError)
            {
                this.phantomMarionetteDistractor.active = true;
                yield return new WaitForSeconds(4f);
                this.A.active = true;
                this.springtrapBot.active = true;
            }
        }
        else
        {
            if (this.InRoom)
            {
                this.A.active = true;
                this.phantomFoxyDistractor.active = true;
            }
            if (this.InHallway)
            {
                this.A.active = true;
                this.phantomMarionetteDistractor.active = true;
            }
            if (this.InHallway2)
            {
                this.A.active = true;
                this.phantomFoxyDistractor.active = true;
            }
        }
        // ADError was last set before the phantom Freddy check above and is not set again before
        // this check. Only a repair made since then avoids this outcome.
        if (this.ADError)
        {
            if (this.InRoom)
            {
                this.A.active = true;
                this.springtrapBot.active = true;
            }
            if (this.InHallway)
            {
                this.A.active = true;
                this.springtrapBot.active = true;
            }
            if (this.InHallway2)
            {
                this.A.active = true;
                this.springtrapBot.active = true;
            }
        }
        yield return new WaitForSeconds(20f);
        ((AudioSource) this.audbox.GetComponent(typeof(AudioSource))).PlayOneShot(this.laugh);
        yield return new WaitForSeconds(5f);
        // WireError is raised 25 s after the laugh. OnGUI shows WireErrorGO and wirenotif, and
        // WireFix clears it.
        this.WireError = true;
        yield return new WaitForSeconds(10f);
        // Counting the shared 10 s wait, the checks fall 27 s, 22 s and 20 s after WireError is
        // raised for the room, hallway and hallway 2, when only one location flag is true.
        if (this.InRoom)
        {
            yield return new WaitForSeconds(17f);
            if (this.WireError)
            {
                this.A.active = true;
                this.phantomFoxyDistractor.active = true;
                yield return new WaitForSeconds(4f);
                this.springtrapBot.active = true;
            }
        }
        if (this.InHallway)
        {
            yield return new WaitForSeconds(12f);
            if (this.WireError)
            {
                this.A.active = true;
                this.springtrapBot.active = true;
            }
        }
        if (this.InHallway2)
        {
            yield return new WaitForSeconds(10f);
            if (this.WireError)
            {
                this.A.active = true;
                this.springtrapBot.active = true;
            }
        }
        yield return new WaitForSeconds(10f);
        // WireError is raised again, but the only check that follows is walkedby, and only in the
        // room.
        this.WireError = true;
        if (this.InRoom)
        {
            yield return new WaitForSeconds(17f);
            if (!this.walkedby)
            {
                this.A.active = true;
                this.springtrapBot.active = true;
            }
        }
        yield return new WaitForSeconds(15f);
        ((AudioSource) this.audbox.GetComponent(typeof(AudioSource))).PlayOneShot(this.js);
        yield return new WaitForSeconds(5f);
        if (this.InRoom)
        {
            this.VentError = true;
            this.phantomFoxyDistractor.active = true;
            yield return new WaitForSeconds(7f);
            if (this.VentError)
            {
                this.A.active = true;
                this.springtrapBot.active = true;
            }
        }
        if (this.InHallway)
        {
            this.VentError = true;
            yield return new WaitForSeconds(7.5f);
            if (this.VentError)
            {
                this.A.active = true;
                this.springtrapBot.active = true;
            }
        }
        yield return new WaitForSeconds(25f);
        // Both errors are left set before Fire starts, so Update keeps phantomFoxyDistractor
        // active unless a fix clears one.
        this.VentError = true;
        this.ADError = true;
        // Fire runs as its own coroutine, and Action finishes right after the print.
        this.StartCoroutine_Auto(this.Fire());
        print("going to fire");
    }

    public virtual IEnumerator Fire()
    {
        this.finaltrigger.active = true;
        // The player Transform is moved to a fixed position and its CameraShake is enabled before
        // the finale objects appear.
        this.player.position = new Vector3(-2.308f, 1.134f, -0.349f);
        ((CameraShake) this.player.GetComponent(typeof(CameraShake))).enabled = true;
        // Toggling getoutalive at 1 s steps makes OnGUI draw getoutaliveTx twice, for about a
        // second each time.
        this.getoutalive = true;
        yield return new WaitForSeconds(1f);
        this.getoutalive = false;
        yield return new WaitForSeconds(1f);
        this.getoutalive = true;
        yield return new WaitForSeconds(1f);
        this.getoutalive = false;
        ((AudioSource) this.audbox.GetComponent(typeof(AudioSource))).PlayOneShot(this.alarm);
        ((AudioSource) this.audbox.GetComponent(typeof(AudioSource))).PlayOneShot(this.breathing);
        this.fireGO.active = true;
        this.scarybonnie.active = true;
        this.scaryfreddy.active = true;
        this.scarychica.active = true;
        this.scaryfoxy.active = true;
        this.scaryspringtrap.active = true;
        this.finalspringtrap.active = true;
        // After 10 s of the finale, A and finalspringtrapbot are activated.
        yield return new WaitForSeconds(10f);
        this.A.active = true;
        this.finalspringtrapbot.active = true;
    }

    public virtual IEnumerator VentFix()
    {
        // Returns without effect when there is no vent error, so a repeated call does not replay
        // the click or reset the visuals.
        if (!this.VentError)
        {
            yield break;
        }
        this.VentError = false;
        if (!this.VentError)
        {
            // Deactivating and reactivating audbox stops whatever its AudioSource is playing, such
            // as the alarm, before comclick plays.
            this.audbox.active = false;
            this.audbox.active = true;
            ((AudioSource) this.audbox.GetComponent(typeof(AudioSource))).PlayOneShot(this.comclick);
            this.waitbox.active = true;
            yield return new WaitForSeconds(3f);
            this.ventnotif.active = false;
            this.warnlights.active = false;
            this.waitbox.active = false;
            this.rend.material.color = Color.white;
            // Resetting runonce to 0 lets OnGUI raise the vent alarm again the next time VentError
            // is set.
            this.runonce = 0;
        }
    }

    public virtual IEnumerator ADFix()
    {
        // Same steps as VentFix, applied to ADError, ADnotif and runonce2. warnlights and rend's
        // colour are shared by all three errors, so this turns them off and white regardless of
        // the other two flags.
        if (!this.ADError)
        {
            yield break;
        }
        this.ADError = false;
        if (!this.ADError)
        {
            this.audbox.active = false;
            this.audbox.active = true;
            ((AudioSource) this.audbox.GetComponent(typeof(AudioSource))).PlayOneShot(this.comclick);
            this.waitbox.active = true;
            yield return new WaitForSeconds(3f);
            this.ADnotif.active = false;
            this.warnlights.active = false;
            this.waitbox.active = false;
            this.rend.material.color = Color.white;
            this.runonce2 = 0;
        }
    }

    public virtual IEnumerator WireFix()
    {
        if (!this.WireError)
        {
            yield break;
        }
        this.WireError = false;
        if (!this.WireError)
        {
            // WireFixit is hidden and WireFixed shown for the 3 s wait, then they swap back.
            // WireErrorGO is hidden and runonce3 reset, so the next WireError raises a new alarm.
            this.WireFixit.active = false;
            this.audbox.active = false;
            this.audbox.active = true;
            ((AudioSource) this.audbox.GetComponent(typeof(AudioSource))).PlayOneShot(this.comclick);
            this.WireFixed.active = true;
            yield return new WaitForSeconds(3f);
            this.warnlights.active = false;
            this.wirenotif.active = false;
            this.WireFixed.active = false;
            this.WireFixit.active = true;
            this.WireErrorGO.active = false;
            this.rend.material.color = Color.white;
            this.runonce3 = 0;
        }
    }

    public virtual void VentAlarm()
    {
        // Sets VentError and shows the vent alarm at once. It leaves runonce unchanged, so whether
        // OnGUI also raises the vent alarm depends on that counter.
        this.VentError = true;
        if (this.VentError)
        {
            this.warnlights.active = true;
            ((AudioSource) this.audbox.GetComponent(typeof(AudioSource))).PlayOneShot(this.alarm);
            this.ventnotif.active = true;
            this.rend.material.color = Color.red;
        }
    }

    /// <summary>
    /// Sets the fade direction (1 moves toward an opaque fadeOutTexture, -1 clears it) and returns
    /// fadeSpeed, which FadeNextScene uses as its wait in seconds.
    /// </summary>
    public virtual float BeginFade(int direction)
    {
        this.fadeDir = direction;
        return this.fadeSpeed;
    }

    public virtual IEnumerator FadeNextScene()
    {
        // GetComponent returns a Functionality3 on this GameObject; with one such component, that
        // is this instance. The coroutine waits fadeSpeed seconds (2.5 by default), then loads the
        // scene named 2End.
        float fadeTime = ((Functionality3) this.GetComponent(typeof(Functionality3))).BeginFade(1);
        yield return new WaitForSeconds(fadeTime);
        Application.LoadLevel("2End");
    }

    public virtual void OnGUI()
    {
        // pfjumpscare and sixam are only read here. The first draws its texture over the full
        // screen, the second over a half-size rectangle.
        if (this.pfjumpscare)
        {
            GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), this.pfreddy);
        }
        if (this.sixam)
        {
            GUI.DrawTexture(new Rect(Screen.width * 0.3f, Screen.width * 0.1f, Screen.width * 0.5f, Screen.height * 0.5f), this.sixamTx);
        }
        if (this.getoutalive)
        {
            GUI.DrawTexture(new Rect(Screen.width * 0.3f, Screen.width * 0.1f, Screen.width * 0.5f, Screen.height * 0.5f), this.getoutaliveTx);
        }
        // The three error checks run in order, and each is skipped once its alarm has been
        // raised (flag at 1), so the other checks and the fade overlay below still run.
        if (this.VentError && this.runonce != 1)
        {
            this.warnlights.active = true;
            ((AudioSource) this.audbox.GetComponent(typeof(AudioSource))).PlayOneShot(this.alarm);
            this.ventnotif.active = true;
            this.rend.material.color = Color.red;
            this.runonce = 1;
        }
        if (this.ADError && this.runonce2 != 1)
        {
            this.warnlights.active = true;
            ((AudioSource) this.audbox.GetComponent(typeof(AudioSource))).PlayOneShot(this.alarm);
            this.ADnotif.active = true;
            this.rend.material.color = Color.red;
            this.runonce2 = 1;
        }
        if (this.WireError && this.runonce3 != 1)
        {
            this.warnlights.active = true;
            this.WireErrorGO.active = true;
            ((AudioSource) this.audbox.GetComponent(typeof(AudioSource))).PlayOneShot(this.alarm);
            this.wirenotif.active = true;
            this.rend.material.color = Color.red;
            this.runonce3 = 1;
        }
        // Each OnGUI call moves alpha by fadeDir * fadeSpeed * deltaTime and clamps it to 0..1. At
        // 2.5, a full change takes 0.4 s of summed deltaTime. Unity can call OnGUI several times
        // per frame, so the fade can finish sooner on screen.
        this.alpha += this.fadeDir * this.fadeSpeed * Time.deltaTime;
        this.alpha = Mathf.Clamp01(this.alpha);
        GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, this.alpha);
        // A depth of -1000 is low, and Unity draws GUI with lower depth in front, so the fade
        // texture covers overlays from scripts with higher depth.
        GUI.depth = this.drawDepth;
        GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), this.fadeOutTexture);
    }

    /// <summary>
    /// Location flags that Action reads to pick branches. They are independent, so more than one
    /// can be true at once.
    /// </summary>
    public bool InRoom;
    public bool InHallway;
    public bool InHallway2;
    /// <summary>
    /// VentError, ADError and WireError are shared state: Action raises them, the fix coroutines
    /// clear them, and OnGUI and Update react to them.
    /// </summary>
    public bool VentError;
    public bool ADError;
    public bool pfjumpscare;
    public bool sixam;
    public bool getoutalive;
    public bool walkedby;
    public bool WireError;
    public GameObject ventnotif;
    public GameObject ADnotif;
    public GameObject wirenotif;
    public GameObject waitbox;
    public GameObject warnlights;
    public GameObject WireErrorGO;
    public GameObject WireFixit;
    public GameObject WireFixed;
    public GameObject audbox;
    public GameObject gm;
    public GameObject A;
    public GameObject scarry;
    public GameObject finaltrigger;
    public GameObject fireGO;
    public Transform player;
    public GameObject scarybonnie;
    public GameObject scaryfreddy;
    public GameObject scarychica;
    public GameObject scaryfoxy;
    public GameObject scaryspringtrap;
    public GameObject finalspringtrap;
    public GameObject finalspringtrapbot;
    public Renderer rend;
    public Texture pfreddy;
    public Texture sixamTx;
    public Texture getoutaliveTx;
    public GameObject foxtrigger;
    public GameObject springtrap;
    public GameObject springtrap2;
    public GameObject phantomFreddy;
    public GameObject phantomFoxyDistractor;
    public GameObject phantomMarionetteDistractor;
    public GameObject springtrapBot;
    public AudioClip alarm;
    public AudioClip js;
    public AudioClip comclick;
    public AudioClip breathing;
    public AudioClip mixbell;
    public AudioClip laugh;
    public AudioClip bonscream;
    /// <summary>
    /// runonce, runonce2 and runonce3 pair with VentError, ADError and WireError. OnGUI sets one to
    /// 1 after raising that alarm, and the matching fix sets it back to 0.
    /// </summary>
    public int runonce;
    public int runonce2;
    public int runonce3;
    public int functionShouldBeCalled;
    public Texture2D fadeOutTexture;
    public float fadeSpeed;
    private int drawDepth;
    /// <summary>
    /// Current opacity of fadeOutTexture, clamped to 0..1 in OnGUI.
    /// </summary>
    private float alpha;
    private int fadeDir;
}
