/*
 * Builds legacy animation clips at runtime from curves and keyframes that other components hand
 * in, and plays them on a set of per-part Animation components in time with a looping click track.
 * The Assign methods store incoming data, each alternating between a first-beat slot and a
 * second-beat slot so that two beats can be held at once when CombineBeats.isCombine is set.
 * AnimInfoReceived turns the stored curves into clips named "1_full": all in one call for a single
 * beat, or one beat per call when combining, after which combBeats.NextBeat is called. StartPlay
 * chooses a click clip from speedNew and clickType, starts SSNEw and every part animator, and
 * starts a coroutine that stops playback after a fixed wait unless looping is on. Static fields
 * such as isPlay, isLoop, speedNew, stepMax and msgId are shared with other classes, and
 * PlayerPrefs keys "Click", "Loop" and "NotificationID" carry settings between sessions.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class AnimationControl : MonoBehaviour
{
    /// <summary>
    /// Selected/unselected sprite pairs for the three speed buttons; ChangeSpeed gives the chosen
    /// speed its SE sprite and the other two their UN sprite, and Start selects the slow one.
    /// </summary>
    public Sprite fullUN;
    public Sprite fullSE;
    public Sprite midUN;
    public Sprite midSE;
    public Sprite slowUN;
    public Sprite slowSE;

    /// <summary>
    /// Receives "CancelAll" when the app regains focus and "ScheduleNormal" when it loses focus,
    /// both through SendMessage, so the target must have methods with those names.
    /// </summary>
    public Transform notificationsMain;
    /// <summary>
    /// Only receives ClickChange, for click ids of 6 and above, which StartPlay itself has no clip
    /// for.
    /// </summary>
    public SlowSpeed slowSpeed;

    /// <summary>
    /// Created on the first combine pass as an event at time 0 that calls "CycleCo" on the kick
    /// object each time its looping clip starts over; it is attached to the first-beat kick clip
    /// only.
    /// </summary>
    public AnimationEvent evK_1;


    /// <summary>
    /// Seconds CheckLooping waits before it stops a non-looping run: fullWait for speed 1,
    /// thirdWait for speed 2, halfWait for speed 3. They are static, so any class can change them.
    /// </summary>
    public static float fullWait = 1.5f;
    public static float thirdWait = 2;
    public static float halfWait = 3;

    /// <summary>
    /// StartPlay maps only ids 1 to 5 to a clip; a higher id leaves sound.clip as it was and is
    /// passed to slowSpeed instead.
    /// </summary>
    private int clickType = 1; // 1 - Click, 2 - High, 3 - High2, 4 - Click + High, 5 - High + Click

    /// <summary>
    /// StopPlay calls StopAll on it whenever a running playback is stopped.
    /// </summary>
    public HideWhenCombining hideScript;

    /// <summary>
    /// Green marks the play and loop buttons while active; white (offCol) is the inactive colour
    /// for every button here; stepCol marks the metronome and step buttons when on.
    /// </summary>
    private Color onCol = new Color(60f / 255f, 221f / 255f, 68f / 255f);
    private Color offCol = new Color(255f / 255f, 255f / 255f, 255f / 255f);
    private Color stepCol = new Color(92f / 255f, 154f / 255f, 255f / 255f);

    //Solo Animation Curves
    AnimationCurve kick = new AnimationCurve();
    /// <summary>
    /// Each instrument has two solo curves: the first drives the GUITexture colour alpha and the
    /// second drives both localScale.x and localScale.y. The Assign methods replace these objects
    /// when the first beat's data arrives.
    /// </summary>
    AnimationCurve kick2 = new AnimationCurve();

    AnimationCurve snare = new AnimationCurve();
    AnimationCurve snare2 = new AnimationCurve();

    AnimationCurve hihat = new AnimationCurve();
    AnimationCurve hihat2 = new AnimationCurve();

    AnimationCurve tom1 = new AnimationCurve();
    AnimationCurve tom12 = new AnimationCurve();

    AnimationCurve tom2 = new AnimationCurve();
    AnimationCurve tom22 = new AnimationCurve();

    AnimationCurve floor = new AnimationCurve();
    AnimationCurve floor2 = new AnimationCurve();

    AnimationCurve bell = new AnimationCurve();
    AnimationCurve bell2 = new AnimationCurve();

    //Combined Animation Curves
    AnimationCurve kick3 = new AnimationCurve();
    /// <summary>
    /// Second-beat counterparts of the solo curves, written when an Assign method's slot toggle is
    /// 1 and used only on the second combine pass.
    /// </summary>
    AnimationCurve kick4 = new AnimationCurve();

    AnimationCurve snare3 = new AnimationCurve();
    AnimationCurve snare4 = new AnimationCurve();

    AnimationCurve hihat3 = new AnimationCurve();
    AnimationCurve hihat4 = new AnimationCurve();

    AnimationCurve tom13 = new AnimationCurve();
    AnimationCurve tom14 = new AnimationCurve();

    AnimationCurve tom23 = new AnimationCurve();
    AnimationCurve tom24 = new AnimationCurve();

    AnimationCurve floor3 = new AnimationCurve();
    AnimationCurve floor4 = new AnimationCurve();

    AnimationCurve bell3 = new AnimationCurve();
    AnimationCurve bell4 = new AnimationCurve();

    //Left Stick
    AnimationCurve posX = new AnimationCurve();
    /// <summary>
    /// Left stick localPosition curves; these are added to the clip only while isLeftStickMoving is
    /// true. The P2 versions belong to the second beat.
    /// </summary>
    AnimationCurve posY = new AnimationCurve();
    AnimationCurve posZ = new AnimationCurve();
    AnimationCurve posXP2 = new AnimationCurve();
    AnimationCurve posYP2 = new AnimationCurve();
    AnimationCurve posZP2 = new AnimationCurve();

    /// <summary>
    /// Left stick localRotation quaternion components x, y, z and w; AssignLStickP1 fills x and y,
    /// and AssignLStickP2 fills z and w.
    /// </summary>
    AnimationCurve rotX = new AnimationCurve();
    AnimationCurve rotY = new AnimationCurve();
    AnimationCurve rotZ = new AnimationCurve();
    AnimationCurve rotW = new AnimationCurve();
    AnimationCurve rotXP2 = new AnimationCurve();
    AnimationCurve rotYP2 = new AnimationCurve();
    AnimationCurve rotZP2 = new AnimationCurve();
    AnimationCurve rotWP2 = new AnimationCurve();
    //Right Stick
    AnimationCurve posX1 = new AnimationCurve();
    /// <summary>
    /// Right stick position curves, used only while isRightStickMoving is true; the P2 versions are
    /// for the second beat.
    /// </summary>
    AnimationCurve posY1 = new AnimationCurve();
    AnimationCurve posZ1 = new AnimationCurve();
    AnimationCurve posX1P2 = new AnimationCurve();
    AnimationCurve posY1P2 = new AnimationCurve();
    AnimationCurve posZ1P2 = new AnimationCurve();

    /// <summary>
    /// Right stick rotation quaternion components, filled in pairs by AssignRStickP1 (x, y) and
    /// AssignRStickP2 (z, w).
    /// </summary>
    AnimationCurve rotX1 = new AnimationCurve();
    AnimationCurve rotY1 = new AnimationCurve();
    AnimationCurve rotZ1 = new AnimationCurve();
    AnimationCurve rotW1 = new AnimationCurve();
    AnimationCurve rotX1P2 = new AnimationCurve();
    AnimationCurve rotY1P2 = new AnimationCurve();
    AnimationCurve rotZ1P2 = new AnimationCurve();
    AnimationCurve rotW1P2 = new AnimationCurve();
    //Kick Right - Pedal
    AnimationCurve rotX2 = new AnimationCurve();
    /// <summary>
    /// Right kick pedal rotation components, filled by AssignKickRP1 and AssignKickRP2 and built
    /// into clipKPR or clipKPR2.
    /// </summary>
    AnimationCurve rotY2 = new AnimationCurve();
    AnimationCurve rotZ2 = new AnimationCurve();
    AnimationCurve rotW2 = new AnimationCurve();
    AnimationCurve rotX2P2 = new AnimationCurve();
    AnimationCurve rotY2P2 = new AnimationCurve();
    AnimationCurve rotZ2P2 = new AnimationCurve();
    AnimationCurve rotW2P2 = new AnimationCurve();
    //Kick Right - Beater
    AnimationCurve rotX3 = new AnimationCurve();
    /// <summary>
    /// Right kick beater rotation components from AssignKickRB1 and AssignKickRB2, built into
    /// clipKBR or clipKBR2.
    /// </summary>
    AnimationCurve rotY3 = new AnimationCurve();
    AnimationCurve rotZ3 = new AnimationCurve();
    AnimationCurve rotW3 = new AnimationCurve();
    AnimationCurve rotX3P2 = new AnimationCurve();
    AnimationCurve rotY3P2 = new AnimationCurve();
    AnimationCurve rotZ3P2 = new AnimationCurve();
    AnimationCurve rotW3P2 = new AnimationCurve();
    //Kick Left Pedal
    AnimationCurve rotX4 = new AnimationCurve();
    /// <summary>
    /// Left kick pedal rotation components from AssignKickLP1 and AssignKickLP2, built into clipKPL
    /// or clipKPL2.
    /// </summary>
    AnimationCurve rotY4 = new AnimationCurve();
    AnimationCurve rotZ4 = new AnimationCurve();
    AnimationCurve rotW4 = new AnimationCurve();
    AnimationCurve rotX4P2 = new AnimationCurve();
    AnimationCurve rotY4P2 = new AnimationCurve();
    AnimationCurve rotZ4P2 = new AnimationCurve();
    AnimationCurve rotW4P2 = new AnimationCurve();
    //Kick Left - Beater
    AnimationCurve rotX5 = new AnimationCurve();
    /// <summary>
    /// Left kick beater rotation components from AssignKickLB1 and AssignKickLB2, built into
    /// clipKBL or clipKBL2.
    /// </summary>
    AnimationCurve rotY5 = new AnimationCurve();
    AnimationCurve rotZ5 = new AnimationCurve();
    AnimationCurve rotW5 = new AnimationCurve();
    AnimationCurve rotX5P2 = new AnimationCurve();
    AnimationCurve rotY5P2 = new AnimationCurve();
    AnimationCurve rotZ5P2 = new AnimationCurve();
    AnimationCurve rotW5P2 = new AnimationCurve();

    //Solo Clips
    AnimationClip clipk;
    /// <summary>
    /// Clips are allocated and marked legacy in Start, because the legacy Animation component can
    /// only play legacy clips; each non-2 clip serves the first beat and each "2" clip serves the
    /// second.
    /// </summary>
    AnimationClip clipk2;
    AnimationClip clips;
    AnimationClip clips2;
    AnimationClip cliph;
    AnimationClip cliph2;
    AnimationClip clipt1;
    AnimationClip clipt12;
    AnimationClip clipt2;
    AnimationClip clipt22;
    AnimationClip clipf;
    AnimationClip clipf2;
    AnimationClip clipb;
    AnimationClip clipb2;
    AnimationClip clipLS;
    AnimationClip clipLS2;
    AnimationClip clipRS;
    AnimationClip clipRS2;
    AnimationClip clipKPR;
    AnimationClip clipKPR2;
    AnimationClip clipKBR;
    AnimationClip clipKBR2;
    AnimationClip clipKPL;
    AnimationClip clipKPL2;
    AnimationClip clipKBL;
    AnimationClip clipKBL2;
    AnimationClip clip4;
    AnimationClip clip3;
    AnimationClip clip5;
    AnimationClip clip6;
    AnimationClip clip7;
    AnimationClip clip8;

    /// <summary>
    /// Counts AnimInfoReceived calls in combine mode: on a value of 1 the first-beat clips are
    /// built, and on 2 the second-beat clips.
    /// </summary>
    int animReceivedIndex;
    /// <summary>
    /// Number of Assign calls each optional instrument has had. A value of 1 means only one beat
    /// uses it, so it plays on the first object; 2 means both beats do, which activates the second
    /// object and builds its own clip.
    /// </summary>
    int hihatused;
    int tom1used;
    int tom2used;
    int floorused;
    int rideBellused;
    /// <summary>
    /// Told NextBeat after each combine pass and AudioFinished through AudioCreated.
    /// </summary>
    public CombineBeats combBeats;

    /// <summary>
    /// For each instrument: the first-beat Animation, the second-beat Transform that
    /// AnimInfoReceived activates, and the second-beat Animation.
    /// </summary>
    public Animation kAnim;
    public Transform k2;
    public Animation k2Anim;
    public Animation sAnim;
    public Transform s2;
    public Animation s2Anim;
    public Animation hAnim;
    public Transform h2;
    public Animation h2Anim;
    public Animation t1Anim;
    public Transform t12;
    public Animation t12Anim;
    public Animation t2Anim;
    public Transform t22;
    public Animation t22Anim;
    public Animation fAnim;
    public Transform f2;
    public Animation f2Anim;
    public Animation bAnim;
    public Transform b2;
    public Animation b2Anim;

    public Animation lsAnim;
    /// <summary>
    /// The left stick Transform that StopPlay, StopAnimOnly, ChangeStep and StampedeSpecial place
    /// directly when the stampede object is active.
    /// </summary>
    public Transform ls;
    public Transform ls2;
    public Animation ls2Anim;
    public Animation rsAnim;
    public Transform rs2;
    public Animation rs2Anim;
    public Animation kpRAnim;
    public Transform kpR2;
    public Animation kpR2Anim;
    public Animation kbRAnim;
    public Transform kbR2;
    public Animation kbR2Anim;
    public Animation kpLAnim;
    public Transform kpL2;
    public Animation kpL2Anim;
    public Transform kbL2;
    public Animation kbLAnim;
    public Animation kbL2Anim;

    /// <summary>
    /// Set outside this class; ChangeStep keeps stepIndex within 1 to stepMax - 1.
    /// </summary>
    public static int stepMax;
    /// <summary>
    /// True while step mode is on; InitStep flips it.
    /// </summary>
    bool isStepInit = false;
    /// <summary>
    /// Remembers the step that was active when step mode was left, so that re-entering resumes
    /// there.
    /// </summary>
    int prevStepIndex = 0;
    /// <summary>
    /// 0 means the full pattern (step mode off); 1 and above select a step. It is passed to every
    /// animator's ChangeAnim and to SSNEw.StartPlaying.
    /// </summary>
    int stepIndex = 0;
    public Text stepsText;

    /// <summary>
    /// Per-part slot toggles. Each Assign method writes the first-beat slot when its toggle is 0
    /// and the second-beat slot when it is 1, then flips between 0 and 1.
    /// </summary>
    int idk, ids, idh, idt1, idt2, idf, idb;
    int idLs1, idLs2, idLsPOS1, idLsPOS2, idRs1, idRs2, idRPOS1, idRPOS2, idKpr1, idKpr2, idKbr1, idKbr2, idKpl1, idKpl2, idKbl1, idKbl2;
    /// <summary>
    /// Set by ChangeSpeed before it updates speedNew, so that a press on the speed already chosen
    /// does not restart playback.
    /// </summary>
    bool speedChanged = false;
    public SSNEw SSNEw;
    public ManagerN managerN;
    public static float fullWaitS;
    public static float thirdWaitS;
    public static float halfWaitS;
    /// <summary>
    /// Speed code 1, 2 or 3, which StartPlay maps to the 160, 120 and 80 BPM click clips; Start
    /// resets it to 3.
    /// </summary>
    public static int speedNew = 3;
    /// <summary>
    /// Static play flag, also cleared by CheckLooping when a non-looping run ends.
    /// </summary>
    public static bool isPlay = false;
    /// <summary>
    /// Static loop flag, read by CheckLooping when its wait ends to decide whether to stop.
    /// </summary>
    public static bool isLoop = false;
    public KickAnim kickAnim;
    /// <summary>
    /// Each part has a first-beat script and a second-beat script; the "2" scripts are started and
    /// stopped only in combine mode.
    /// </summary>
    public KickAnim kickAnim2;
    public SnareAnim snareAnim;
    public SnareAnim snareAnim2;
    public HihatAnim hihatAnim;
    public HihatAnim hihatAnim2;
    public Tom1Anim tom1Anim;
    public Tom1Anim tom1Anim2;
    public Tom2Anim tom2Anim;
    public Tom2Anim tom2Anim2;
    public FloorTomAnim floorAnim;
    public FloorTomAnim floorAnim2;
    public CrashAnim crashAnim;
    public RideAnim rideAnim;
    public RideBellAnim rideBellAnim;
    public RideBellAnim rideBellAnim2;
    public LeftStickAnimationScript leftStick;
    public LeftStickAnimationScript leftStick2;
    public RightStickAnimationScript rightStick;
    public RightStickAnimationScript rightStick2;
    public KickThreeDAnimL kickThreeDL;
    public KickThreeDAnimL kickThreeDL2;
    public KickThreeDAnimR kickThreeDR;
    public KickThreeDAnimR kickThreeDR2;
    /// <summary>
    /// Second-beat kick scripts, used only in combine mode alongside kickThreeDL, kickThreeDL2,
    /// kickThreeDR and kickThreeDR2.
    /// </summary>
    public KickThreeDAnimR kickThreeDR1P2;
    public KickThreeDAnimR kickThreeDR2P2;
    public KickThreeDAnimL kickThreeDL1P2;
    public KickThreeDAnimL kickThreeDL2P2;
    /// <summary>
    /// While this object is active in the hierarchy, stop and step changes set the left stick to a
    /// fixed pose for each step.
    /// </summary>
    public Transform stampede;

    /// <summary>
    /// Notification id that cycles through 0 to 5 and is saved under "NotificationID"; msgId2 is
    /// the id after it, wrapping the same way.
    /// </summary>
    public static int msgId;
    public static int msgId2;

    // Use this for initialization
    void Start()
    {
        // On the first run this stores the current static value as the saved id; on later runs the
        // saved id is loaded into the static.
        if (!PlayerPrefs.HasKey("NotificationID"))
        {
            PlayerPrefs.SetInt("NotificationID", msgId);
        }
        else
        {
            msgId = PlayerPrefs.GetInt("NotificationID");
        }

        // The click pattern is not saved, so each start returns to pattern 1.
        clickType = 1;

        // Needs an AudioSource on this GameObject; sound must be set before Metronome or
        // MetronomeOff runs below.
        sound = GetComponent<AudioSource>();
        sound.loop = true;
        // Metronome toggles, and isMetronome starts false, so a saved 1 turns the click on. With
        // no saved key the volume is left untouched and isMetronome stays false.
        if (PlayerPrefs.HasKey("Click"))
        {
            if (PlayerPrefs.GetInt("Click") == 1)
            {
                Metronome();
            }
            else
            {
                MetronomeOff();
            }
        }

        // The static flag is reset first, because static values outlive a scene reload and Loop
        // toggles. With it false, a saved 1 turns looping on again through SSNEw.Loop.
        isLoop = false;
        if (PlayerPrefs.HasKey("Loop"))
        {
            if (PlayerPrefs.GetInt("Loop") == 1)
            {
                Loop();
            }
        }

        // Puts the speed back to 3 and sets the button sprites to match, with the slow button
        // shown as selected.
        speedNew = 3;
        fullBtn.sprite = fullUN;
        halfBtn.sprite = midUN;
        slowBtn.sprite = slowSE;

        // Every clip must exist before AnimInfoReceived or CreateAnim runs, because they call
        // SetCurve on these fields without a null check.
        clipk = new AnimationClip();
        clipk.legacy = true;
        clipk2 = new AnimationClip();
        clipk2.legacy = true;
        clips = new AnimationClip();
        clips.legacy = true;
        clips2 = new AnimationClip();
        clips2.legacy = true;
        cliph = new AnimationClip();
        cliph.legacy = true;
        cliph2 = new AnimationClip();
        cliph2.legacy = true;
        clipt1 = new AnimationClip();
        clipt1.legacy = true;
        clipt12 = new AnimationClip();
        clipt12.legacy = true;
        clipt2 = new AnimationClip();
        clipt2.legacy = true;
        clipt22 = new AnimationClip();
        clipt22.legacy = true;
        clipf = new AnimationClip();
        clipf.legacy = true;
        clipf2 = new AnimationClip();
        clipf2.legacy = true;
        clipb = new AnimationClip();
        clipb.legacy = true;
        clipb2 = new AnimationClip();
        clipb2.legacy = true;

        clipLS = new AnimationClip();
        clipLS.legacy = true;
        clipLS2 = new AnimationClip();
        clipLS2.legacy = true;
        clipRS = new AnimationClip();
        clipRS.legacy = true;
        clipRS2 = new AnimationClip();
        clipRS2.legacy = true;
        clipKPR = new AnimationClip();
        clipKPR.legacy = true;
        clipKPR2 = new AnimationClip();
        clipKPR2.legacy = true;
        clipKBR = new AnimationClip();
        clipKBR.legacy = true;
        clipKBR2 = new AnimationClip();
        clipKBR2.legacy = true;
        clipKPL = new AnimationClip();
        clipKPL.legacy = true;
        clipKPL2 = new AnimationClip();
        clipKPL2.legacy = true;
        clipKBL = new AnimationClip();
        clipKBL.legacy = true;
        clipKBL2 = new AnimationClip();
        clipKBL2.legacy = true;

        clip4 = new AnimationClip();
        clip4.legacy = true;
        clip3 = new AnimationClip();
        clip3.legacy = true;
        clip5 = new AnimationClip();
        clip5.legacy = true;
        clip6 = new AnimationClip();
        clip6.legacy = true;
        clip7 = new AnimationClip();
        clip7.legacy = true;
        clip8 = new AnimationClip();
        clip8.legacy = true;
    }

    /// <summary>
    /// Clears only the right stick flag, so the next right stick clip is built from rotation curves
    /// alone.
    /// </summary>
    public void ResetBool()
    {
        isRightStickMoving = false;
    }

    /// <summary>
    /// Playback is stopped whether the app is paused or resumed, so it never carries on across a
    /// pause.
    /// </summary>
    void OnApplicationPause(bool pauseStatus)
    {

        if (pauseStatus)   // Playing in background
        {
            StopPlay();
        }
        else
        {
            StopPlay();
        }

    }

    /// <summary>
    /// On regaining focus this stops playback, cancels notifications and reloads the saved id. On
    /// losing focus it schedules notifications and then advances the ids: msgId 5 becomes 6, wraps
    /// to 0, and msgId2 becomes 1; msgId 4 becomes 5 and msgId2 becomes 6, which wraps to 0.
    /// </summary>
    void OnApplicationFocus(bool focusStatus)
    {
        if (focusStatus)
        {
            StopPlay();
            notificationsMain.SendMessage("CancelAll");
            msgId = PlayerPrefs.GetInt("NotificationID");
        }
        else
        {
            StopPlay();
            // SendMessage runs the receiver at once, so ScheduleNormal sees the id from before the
            // increment below.
            notificationsMain.SendMessage("ScheduleNormal");

            msgId++;
            if (msgId >= 6)
            {
                msgId = 0;
            }

            msgId2 = msgId + 1;
            if (msgId2 >= 6)
            {
                msgId2 = 0;
            }

            PlayerPrefs.SetInt("NotificationID", msgId);
        }
    }
    /// <summary>
    /// When true, the stick's clip also gets localPosition curves; otherwise only rotation is
    /// animated.
    /// </summary>
    public bool isRightStickMoving;
    public bool isLeftStickMoving;
    private AudioSource sound;
    public bool isMetronome = false;
    public Image metronomeBtn;

    /// <summary>
    /// Toggles the click by volume only, so the AudioSource keeps playing in time and can be
    /// unmuted in the middle of a run. The new state is saved under "Click".
    /// </summary>
    public void Metronome()
    {
        if (!isMetronome)
        {
            isMetronome = true;
            sound.volume = 1f;
            metronomeBtn.color = stepCol;
            PlayerPrefs.SetInt("Click", 1);
        }
        else
        {
            isMetronome = false;
            sound.volume = 0f;
            metronomeBtn.color = offCol;
            PlayerPrefs.SetInt("Click", 0);

        }
    }

    /// <summary>
    /// Forces the click off without writing "Click", so the saved setting is left as it was.
    /// </summary>
    public void MetronomeOff()
    {
        isMetronome = false;
        sound.volume = 0f;
        metronomeBtn.color = offCol;
    }


    /// <summary>
    /// One clip per speed and click pattern: N for pattern 1, R for 2, R2 for 3, NR for 4 and RN
    /// for 5, as StartPlay selects them.
    /// </summary>
    public AudioClip click160N;
    public AudioClip click120N;
    public AudioClip click80N;
    public AudioClip click80R;
    public AudioClip click120R;
    public AudioClip click160R;
    public AudioClip click80R2;
    public AudioClip click120R2;
    public AudioClip click160R2;
    public AudioClip click80NR;
    public AudioClip click120NR;
    public AudioClip click160NR;
    public AudioClip click80RN;
    public AudioClip click120RN;
    public AudioClip click160RN;

    /// <summary>
    /// Only stores the pattern; the new clip is loaded on the next StartPlay and a run already
    /// playing is unaffected.
    /// </summary>
    public void ClickType(int id)
    {
        clickType = id;
        if (id >= 6)
        {
            slowSpeed.ClickChange(id);
        }
    }

    /// <summary>
    /// Sleep is disabled even when already playing. The isPlay guard stops a second call from
    /// restarting audio or animators or adding a second CheckLooping coroutine. For example,
    /// speedNew 2 with clickType 4 loads click120NR.
    /// </summary>
    public void StartPlay()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        if (!isPlay)
        {

            if (speedNew == 1) // 160 BPM
            {
                if (clickType == 1)
                {
                    sound.clip = click160N;
                }
                if (clickType == 2)
                {
                    sound.clip = click160R;
                }
                if (clickType == 3)
                {
                    sound.clip = click160R2;
                }
                if (clickType == 4)
                {
                    sound.clip = click160NR;
                }
                if (clickType == 5)
                {
                    sound.clip = click160RN;
                }
            }
            if (speedNew == 2) // 120 BPM
            {
                if (clickType == 1)
                {
                    sound.clip = click120N;
                }
                if (clickType == 2)
                {
                    sound.clip = click120R;
                }
                if (clickType == 3)
                {
                    sound.clip = click120R2;
                }
                if (clickType == 4)
                {
                    sound.clip = click120NR;
                }
                if (clickType == 5)
                {
                    sound.clip = click120RN;
                }
            }
            if (speedNew == 3) // 80 BPM
            {
                if (clickType == 1)
                {
                    sound.clip = click80N;
                }
                if (clickType == 2)
                {
                    sound.clip = click80R;
                }
                if (clickType == 3)
                {
                    sound.clip = click80R2;
                }
                if (clickType == 4)
                {
                    sound.clip = click80NR;
                }
                if (clickType == 5)
                {
                    sound.clip = click80RN;
                }
            }

            // SSNEw gets the current step, so a run started in step mode plays only that step.
            SSNEw.StartPlaying(speedNew, stepIndex);

            sound.Play();

            // The first-beat scripts always start. The second-beat scripts below start only in
            // combine mode, with the same speed code so both beats stay in step.
            kickAnim.StartPlaying(speedNew);
            snareAnim.StartPlaying(speedNew);
            hihatAnim.StartPlaying(speedNew);
            tom1Anim.StartPlaying(speedNew);
            tom2Anim.StartPlaying(speedNew);
            floorAnim.StartPlaying(speedNew);
            rideBellAnim.StartPlaying(speedNew);
            leftStick.StartPlaying(speedNew);
            rightStick.StartPlaying(speedNew);
            kickThreeDL.StartPlaying(speedNew);
            kickThreeDL2.StartPlaying(speedNew);
            kickThreeDR.StartPlaying(speedNew);
            kickThreeDR2.StartPlaying(speedNew);
            isPlay = true;
            // isPlay is set before the combine block and the coroutine, so a StopPlay triggered
            // from inside them would see playback as running.
            playBtn.color = onCol;
            if (CombineBeats.isCombine)
            {
                kickAnim2.StartPlaying(speedNew);
                snareAnim2.StartPlaying(speedNew);
                hihatAnim2.StartPlaying(speedNew);
                tom1Anim2.StartPlaying(speedNew);
                tom2Anim2.StartPlaying(speedNew);
                floorAnim2.StartPlaying(speedNew);
                rideBellAnim2.StartPlaying(speedNew);
                leftStick2.StartPlaying(speedNew);
                rightStick2.StartPlaying(speedNew);
                kickThreeDR1P2.StartPlaying(speedNew);
                kickThreeDR2P2.StartPlaying(speedNew);
                kickThreeDL1P2.StartPlaying(speedNew);
                kickThreeDL2P2.StartPlaying(speedNew);

            }

            // Starts the timer that ends a non-looping run; any speed code outside 1 to 3 gets no
            // timer.
            if (speedNew == 1)
            {
                StartCoroutine(CheckLooping(1));
            }
            if (speedNew == 2)
            {
                StartCoroutine(CheckLooping(2));
            }
            if (speedNew == 3)
            {
                StartCoroutine(CheckLooping(3));
            }
        }

    }
    /// <summary>
    /// Restores the system sleep setting and cancels any pending CheckLooping, so an old timer
    /// cannot stop a later run. The reset work runs only if something was playing, but the stampede
    /// pose is applied either way.
    /// </summary>
    public void StopPlay()
    {
        Screen.sleepTimeout = SleepTimeout.SystemSetting;

        StopAllCoroutines();

        if (isPlay)
        {
            hideScript.StopAll();
            SSNEw.StopPlaying();

            sound.Stop();

            StopAnimOnly();
            // After the animators stop, the kick is set back through managerN and both sticks
            // through SetPos, so the scene does not freeze in the middle of a stroke.
            managerN.KickRot();
            leftStick.SetPos();
            rightStick.SetPos();
            isPlay = false;
            playBtn.color = offCol;
        }

        if (stampede.gameObject.activeInHierarchy)
        {
            // Steps 0 and 1 use the global pose from ResolutionCheck.splGlobal; steps 2 and above
            // use a fixed position and rotation.
            if (stepIndex == 0 || stepIndex == 1)
            {
                ls.position = ResolutionCheck.splGlobal;
                ls.rotation = Quaternion.Euler(1.366f, 19.14f, 45f);
            }
            if (stepIndex >= 2)
            {
                ls.position = new Vector3(-1.08f, 7.3f, 1.9f);
                ls.rotation = Quaternion.Euler(1.366f, 25f, 30f);
            }
        }

    }

    /// <summary>
    /// Shared by StopPlay and CheckLooping. It stops the audio and every animator but does not
    /// touch isPlay, SSNEw or hideScript, which are left to the caller.
    /// </summary>
    void StopAnimOnly()
    {
        sound.Stop();
        Screen.sleepTimeout = SleepTimeout.SystemSetting;

        kickAnim.StopPlaying();
        snareAnim.StopPlaying();
        hihatAnim.StopPlaying();
        tom1Anim.StopPlaying();
        tom2Anim.StopPlaying();
        floorAnim.StopPlaying();
        rideBellAnim.StopPlaying();
        leftStick.StopPlaying();
        rightStick.StopPlaying();
        kickThreeDL.StopPlaying();
        kickThreeDL2.StopPlaying();
        kickThreeDR.StopPlaying();
        kickThreeDR2.StopPlaying();

        if (stampede.gameObject.activeInHierarchy)
        {
            if (stepIndex == 0 || stepIndex == 1)
            {
                ls.position = ResolutionCheck.splGlobal;
                ls.rotation = Quaternion.Euler(1.366f, 19.14f, 45f);
            }
            if (stepIndex >= 2)
            {
                ls.position = new Vector3(-1.08f, 7.3f, 1.9f);
                ls.rotation = Quaternion.Euler(1.366f, 25f, 30f);
            }
        }

        if (CombineBeats.isCombine)
        {
            kickAnim2.StopPlaying();
            snareAnim2.StopPlaying();
            // Optional second-beat parts are stopped only when their static flag says that part is
            // in use.
            if (HihatAnim.isHihat)
            {
                hihatAnim2.StopPlaying();
            }
            if (Tom1Anim.isTom1)
            {
                tom1Anim2.StopPlaying();
            }
            if (Tom2Anim.isTom2)
            {
                tom2Anim2.StopPlaying();
            }
            if (FloorTomAnim.isFloor)
            {
                floorAnim2.StopPlaying();
            }
            if (RideBellAnim.isRideBell)
            {
                rideBellAnim2.StopPlaying();
            }
            leftStick2.StopPlaying();
            rightStick2.StopPlaying();
            kickThreeDR1P2.StopPlaying();
            kickThreeDR2P2.StopPlaying();
            kickThreeDL1P2.StopPlaying();
            kickThreeDL2P2.StopPlaying();

            // Leaves the first-beat sticks, pedals and beaters visible and hides the second-beat
            // ones, so the scene shows a single set after a combined run.
            leftStick.Show();
            leftStick2.Hide();
            rightStick.Show();
            rightStick2.Hide();
            kickPedalR.enabled = true;
            kickBeaterR.gameObject.SetActive(true);
            kickPedalR1.enabled = false;
            kickBeaterR1.gameObject.SetActive(false);
            kickPedalL.enabled = true;
            kickBeaterL.gameObject.SetActive(true);
            kickPedalL1.enabled = false;
            kickBeaterL1.gameObject.SetActive(false);
        }
        playBtn.color = offCol;

    }

    public Image loopBtn;
    public Image playBtn;
    public Image fullBtn;
    public Image halfBtn;
    public Image slowBtn;
    public Image stepsBtn;
    /// <summary>
    /// Pedal renderers and beater transforms switched between first-beat and second-beat sets in
    /// StopAnimOnly; the "1" versions are the second-beat set.
    /// </summary>
    public MeshRenderer kickPedalR;
    public MeshRenderer kickPedalR1;
    public Transform kickBeaterR;
    public Transform kickBeaterR1;
    public MeshRenderer kickPedalL;
    public MeshRenderer kickPedalL1;
    public Transform kickBeaterL;
    public Transform kickBeaterL1;
    /// <summary>
    /// Toggles looping and saves it under "Loop". Turning it off also stops playback, because a run
    /// that depended on looping has no timer left to end it.
    /// </summary>
    public void Loop()
    {
        if (!isLoop)
        {
            SSNEw.Loop();
            sound.loop = true;
            isLoop = true;
            loopBtn.color = onCol;
            PlayerPrefs.SetInt("Loop", 1);
        }
        else
        {
            StopPlay();
            SSNEw.UnLoop();
            isLoop = false;
            loopBtn.color = offCol;
            PlayerPrefs.SetInt("Loop", 0);
        }
    }

    /// <summary>
    /// Turns looping off without stopping playback and without writing "Loop".
    /// </summary>
    public void LoopOff()
    {
        SSNEw.UnLoop();
        GetComponent<AudioSource>().loop = false;
        isLoop = false;
        loopBtn.color = offCol;
    }

    /// <summary>
    /// Waits once for the chosen speed's duration, then ends the run unless isLoop is true at that
    /// moment. For example, at speed 3 it stops after halfWait (3 seconds); if looping is switched
    /// on during the wait, playback continues until StopPlay.
    /// </summary>
    IEnumerator CheckLooping(int id)
    {
        if (id == 1)
        {
            yield return new WaitForSeconds(fullWait);
            if (!isLoop)
            {
                isPlay = false;
                StopAnimOnly();
                managerN.KickRot();
            }
        }
        if (id == 2)
        {
            yield return new WaitForSeconds(thirdWait);
            if (!isLoop)
            {
                isPlay = false;
                StopAnimOnly();
                managerN.KickRot();
            }
        }
        if (id == 3)
        {
            yield return new WaitForSeconds(halfWait);
            if (!isLoop)
            {
                isPlay = false;
                StopAnimOnly();
                managerN.KickRot();
            }
        }
    }

    /// <summary>
    /// Compares id with speedNew before overwriting it, so playback is restarted only on a real
    /// change. For example, playing at 3 and pressing 1 sets hideT to 1.5, selects the full sprite,
    /// and restarts with the 160 BPM clip.
    /// </summary>
    public void ChangeSpeed(int id)
    {
        if (id != speedNew)
        {
            speedChanged = true;
        }
        else
        {
            speedChanged = false;
        }
        if (id == 1)
        {
            // Sets HideWhenCombining's static time to match this speed's wait.
            HideWhenCombining.hideT = 1.5f;
            speedNew = 1;
            fullBtn.sprite = fullSE;
            halfBtn.sprite = midUN;
            slowBtn.sprite = slowUN;

        }
        if (id == 2)
        {
            HideWhenCombining.hideT = 2f;
            speedNew = 2;
            fullBtn.sprite = fullUN;
            halfBtn.sprite = midSE;
            slowBtn.sprite = slowUN;
        }
        if (id == 3)
        {
            HideWhenCombining.hideT = 3f;
            speedNew = 3;
            fullBtn.sprite = fullUN;
            halfBtn.sprite = midUN;
            slowBtn.sprite = slowSE;
        }

        // Stopping first clears isPlay, so StartPlay's guard lets the restart through with the new
        // clip and a new timer.
        if (isPlay && speedChanged)
        {
            StopPlay();
            StartPlay();
        }
    }

    /// <summary>
    /// Toggles step mode. On entry it restores the remembered step, turning 0 into 1 on first use,
    /// and sends it to every animator. On exit it remembers the step, sends 0 for the full pattern,
    /// and applies the stampede pose. Both paths stop playback, so the next play uses the new
    /// setting.
    /// </summary>
    public void InitStep()
    {
        if (!isStepInit)
        {
            stepIndex = prevStepIndex;
            if (stepIndex == 0)
            {
                stepIndex = 1;
            }
            kickAnim.ChangeAnim(stepIndex);
            snareAnim.ChangeAnim(stepIndex);
            hihatAnim.ChangeAnim(stepIndex);
            tom1Anim.ChangeAnim(stepIndex);
            tom2Anim.ChangeAnim(stepIndex);
            floorAnim.ChangeAnim(stepIndex);
            rideBellAnim.ChangeAnim(stepIndex);
            rightStick.ChangeAnim(stepIndex);
            leftStick.ChangeAnim(stepIndex);
            kickThreeDL.ChangeAnim(stepIndex);
            kickThreeDL2.ChangeAnim(stepIndex);
            kickThreeDR.ChangeAnim(stepIndex);
            kickThreeDR2.ChangeAnim(stepIndex);
            if (isPlay)
            {
                StopPlay();
            }
            stepsText.text = "Step: " + stepIndex;
            isStepInit = true;
            stepsBtn.color = stepCol;
        }
        else
        {
            // The step is saved before it is reset to 0, so the next entry resumes where the user
            // left off.
            prevStepIndex = stepIndex;
            stepIndex = 0;
            kickAnim.ChangeAnim(stepIndex);
            snareAnim.ChangeAnim(stepIndex);
            hihatAnim.ChangeAnim(stepIndex);
            tom1Anim.ChangeAnim(stepIndex);
            tom2Anim.ChangeAnim(stepIndex);
            floorAnim.ChangeAnim(stepIndex);
            rideBellAnim.ChangeAnim(stepIndex);
            rightStick.ChangeAnim(stepIndex);
            leftStick.ChangeAnim(stepIndex);
            kickThreeDL.ChangeAnim(stepIndex);
            kickThreeDL2.ChangeAnim(stepIndex);
            kickThreeDR.ChangeAnim(stepIndex);
            kickThreeDR2.ChangeAnim(stepIndex);
            if (isPlay)
            {
                StopPlay();
            }
            isStepInit = false;
            stepsBtn.color = offCol;

            StampedeSpecial();
        }
    }

    /// <summary>
    /// Applies the step-2-and-above stick pose whenever the stampede object is active.
    /// </summary>
    public void StampedeSpecial()
    {
        if (stampede.gameObject.activeInHierarchy)
        {
            ls.position = new Vector3(-1.08f, 7.3f, 1.9f);
            ls.rotation = Quaternion.Euler(1.366f, 25f, 30f);
        }
    }

    /// <summary>
    /// Steps forward for id 1 and back for id 2, wrapping within 1 to stepMax - 1. With stepMax 5,
    /// going forward from 4 gives 5, which wraps to 1; going back from 1 gives 0, which wraps to 4.
    /// The wrap expects stepIndex to already be in that range, as InitStep leaves it.
    /// </summary>
    public void ChangeStep(int id)
    {
        if (id == 1)
        {
            stepIndex++;
            if (stepIndex == stepMax)
            {
                stepIndex = 1;
            }
        }
        if (id == 2)
        {
            stepIndex--;
            if (stepIndex == 0)
            {
                stepIndex = stepMax - 1;
            }
        }
        stepsText.text = "Step: " + stepIndex.ToString();

        // The stampede pose is set before ChangeAnim, so it matches the new step.
        if (stampede.gameObject.activeInHierarchy)
        {
            if (stepIndex == 0 || stepIndex == 1)
            {
                ls.position = ResolutionCheck.splGlobal;
                ls.rotation = Quaternion.Euler(1.366f, 19.14f, 45f);
            }
            if (stepIndex >= 2)
            {
                ls.position = new Vector3(-1.08f, 7.3f, 1.9f);
                ls.rotation = Quaternion.Euler(1.366f, 25f, 30f);
            }
        }

        kickAnim.ChangeAnim(stepIndex);
        snareAnim.ChangeAnim(stepIndex);
        hihatAnim.ChangeAnim(stepIndex);
        tom1Anim.ChangeAnim(stepIndex);
        tom2Anim.ChangeAnim(stepIndex);
        floorAnim.ChangeAnim(stepIndex);
        rideBellAnim.ChangeAnim(stepIndex);
        rightStick.ChangeAnim(stepIndex);
        leftStick.ChangeAnim(stepIndex);
        kickThreeDL.ChangeAnim(stepIndex);
        kickThreeDL2.ChangeAnim(stepIndex);
        kickThreeDR.ChangeAnim(stepIndex);
        kickThreeDR2.ChangeAnim(stepIndex);
        // Restarts a running playback so SSNEw and the audio pick up the new step.
        if (isPlay)
        {
            StopPlay();
            StartPlay();
        }
    }

    public void SetDuration()
    {
    }

    /*          START      ANIM MAKING     START      */

    public void AnimInfoReceived()
    {
        // Outside combine mode every solo clip is built in one call. In combine mode each call
        // handles one beat: animReceivedIndex 1 builds first-beat clips and 2 builds second-beat
        // clips. The Assign calls for a beat must come before this call, because it reads both the
        // stored curves and the use counters.
        if (!CombineBeats.isCombine)
        {
            CreateAnim(1);
            CreateAnim(2);
            CreateAnim(3);
            CreateAnim(4);
            CreateAnim(5);
            CreateAnim(6);
            CreateAnim(7);
            CreateAnim(8);
            CreateAnim(9);
            CreateAnim(10);
            CreateAnim(11);
        }
        else
        {
            animReceivedIndex++;
            // Second-beat objects are activated on every combine call; optional parts are
            // activated only when both beats use them.
            k2.gameObject.SetActive(true);
            s2.gameObject.SetActive(true);
            if (hihatused == 2)
            {
                h2.gameObject.SetActive(true);
            }
            if (tom2used == 2)
            {
                t22.gameObject.SetActive(true);
            }
            if (tom1used == 2)
            {
                t12.gameObject.SetActive(true);
            }
            if (floorused == 2)
            {
                f2.gameObject.SetActive(true);
            }
            if (rideBellused == 2)
            {
                b2.gameObject.SetActive(true);
            }
            ls2.gameObject.SetActive(true);
            rs2.gameObject.SetActive(true);
            kpR2.gameObject.SetActive(true);
            kbR2.gameObject.SetActive(true);
            kpL2.gameObject.SetActive(true);
            kbL2.gameObject.SetActive(true);

            if (animReceivedIndex == 1)
            {
                evK_1 = new AnimationEvent();
                evK_1.time = 0;
                evK_1.intParameter = 1;
                evK_1.functionName = "CycleCo";

                // The GUITexture colour alpha curve fades the marker, and one curve drives both
                // localScale.x and localScale.y, so the object scales evenly in x and y.
                clipk.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", kick);
                clipk.SetCurve(string.Empty, typeof(Transform), "localScale.x", kick2);
                clipk.SetCurve(string.Empty, typeof(Transform), "localScale.y", kick2);
                clipk.AddEvent(evK_1);
                // Every clip is added under the name "1_full" with Loop wrap mode, so it repeats
                // until StopAnimOnly or StopPlay stops it.
                kAnim.AddClip(clipk, "1_full");
                kAnim["1_full"].wrapMode = WrapMode.Loop;

                clips.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", snare);
                clips.SetCurve(string.Empty, typeof(Transform), "localScale.x", snare2);
                clips.SetCurve(string.Empty, typeof(Transform), "localScale.y", snare2);
                sAnim.AddClip(clips, "1_full");
                sAnim["1_full"].wrapMode = WrapMode.Loop;

                // The first pass builds an optional part if its flag is set or if exactly one beat
                // uses it, since a single use always lands in the first slot.
                if (HihatAnim.isHihat || hihatused == 1)
                {
                    cliph.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", hihat);
                    cliph.SetCurve(string.Empty, typeof(Transform), "localScale.x", hihat2);
                    cliph.SetCurve(string.Empty, typeof(Transform), "localScale.y", hihat2);
                    hAnim.AddClip(cliph, "1_full");
                    hAnim["1_full"].wrapMode = WrapMode.Loop;
                }
                if (Tom1Anim.isTom1 || tom1used == 1)
                {
                    clipt1.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", tom1);
                    clipt1.SetCurve(string.Empty, typeof(Transform), "localScale.x", tom12);
                    clipt1.SetCurve(string.Empty, typeof(Transform), "localScale.y", tom12);
                    t1Anim.AddClip(clipt1, "1_full");
                    t1Anim["1_full"].wrapMode = WrapMode.Loop;
                }
                if (Tom2Anim.isTom2 || tom2used == 1)
                {
                    clipt2.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", tom2);
                    clipt2.SetCurve(string.Empty, typeof(Transform), "localScale.x", tom22);
                    clipt2.SetCurve(string.Empty, typeof(Transform), "localScale.y", tom22);
                    t2Anim.AddClip(clipt2, "1_full");
                    t2Anim["1_full"].wrapMode = WrapMode.Loop;
                }
                if (FloorTomAnim.isFloor || floorused == 1)
                {
                    clipf.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", floor);
                    clipf.SetCurve(string.Empty, typeof(Transform), "localScale.x", floor2);
                    clipf.SetCurve(string.Empty, typeof(Transform), "localScale.y", floor2);
                    fAnim.AddClip(clipf, "1_full");
                    fAnim["1_full"].wrapMode = WrapMode.Loop;
                }
                if (RideBellAnim.isRideBell || rideBellused == 1)
                {
                    clipb.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", bell);
                    clipb.SetCurve(string.Empty, typeof(Transform), "localScale.x", bell2);
                    clipb.SetCurve(string.Empty, typeof(Transform), "localScale.y", bell2);
                    bAnim.AddClip(clipb, "1_full");
                    bAnim["1_full"].wrapMode = WrapMode.Loop;
                }

                clipLS.SetCurve(string.Empty, typeof(Transform), "localRotation.x", rotX);
                clipLS.SetCurve(string.Empty, typeof(Transform), "localRotation.y", rotY);
                clipLS.SetCurve(string.Empty, typeof(Transform), "localRotation.z", rotZ);
                clipLS.SetCurve(string.Empty, typeof(Transform), "localRotation.w", rotW);
                // Position curves are added only for a moving stick; otherwise the clip animates
                // rotation alone and leaves position as it is.
                if (isLeftStickMoving)
                {
                    clipLS.SetCurve(string.Empty, typeof(Transform), "localPosition.x", posX);
                    clipLS.SetCurve(string.Empty, typeof(Transform), "localPosition.y", posY);
                    clipLS.SetCurve(string.Empty, typeof(Transform), "localPosition.z", posZ);
                }
                lsAnim.AddClip(clipLS, "1_full");
                lsAnim["1_full"].wrapMode = WrapMode.Loop;

                clipRS.SetCurve(string.Empty, typeof(Transform), "localRotation.x", rotX1);
                clipRS.SetCurve(string.Empty, typeof(Transform), "localRotation.y", rotY1);
                clipRS.SetCurve(string.Empty, typeof(Transform), "localRotation.z", rotZ1);
                clipRS.SetCurve(string.Empty, typeof(Transform), "localRotation.w", rotW1);
                if (isRightStickMoving)
                {
                    clipRS.SetCurve(string.Empty, typeof(Transform), "localPosition.x", posX1);
                    clipRS.SetCurve(string.Empty, typeof(Transform), "localPosition.y", posY1);
                    clipRS.SetCurve(string.Empty, typeof(Transform), "localPosition.z", posZ1);
                }
                rsAnim.AddClip(clipRS, "1_full");
                rsAnim["1_full"].wrapMode = WrapMode.Loop;

                clipKPR.SetCurve(string.Empty, typeof(Transform), "localRotation.x", rotX2);
                clipKPR.SetCurve(string.Empty, typeof(Transform), "localRotation.y", rotY2);
                clipKPR.SetCurve(string.Empty, typeof(Transform), "localRotation.z", rotZ2);
                clipKPR.SetCurve(string.Empty, typeof(Transform), "localRotation.w", rotW2);
                kpRAnim.AddClip(clipKPR, "1_full");
                kpRAnim["1_full"].wrapMode = WrapMode.Loop;

                clipKBR.SetCurve(string.Empty, typeof(Transform), "localRotation.x", rotX3);
                clipKBR.SetCurve(string.Empty, typeof(Transform), "localRotation.y", rotY3);
                clipKBR.SetCurve(string.Empty, typeof(Transform), "localRotation.z", rotZ3);
                clipKBR.SetCurve(string.Empty, typeof(Transform), "localRotation.w", rotW3);
                kbRAnim.AddClip(clipKBR, "1_full");
                kbRAnim["1_full"].wrapMode = WrapMode.Loop;

                clipKPL.SetCurve(string.Empty, typeof(Transform), "localRotation.x", rotX4);
                clipKPL.SetCurve(string.Empty, typeof(Transform), "localRotation.y", rotY4);
                clipKPL.SetCurve(string.Empty, typeof(Transform), "localRotation.z", rotZ4);
                clipKPL.SetCurve(string.Empty, typeof(Transform), "localRotation.w", rotW4);
                kpLAnim.AddClip(clipKPL, "1_full");
                kpLAnim["1_full"].wrapMode = WrapMode.Loop;

                clipKBL.SetCurve(string.Empty, typeof(Transform), "localRotation.x", rotX5);
                clipKBL.SetCurve(string.Empty, typeof(Transform), "localRotation.y", rotY5);
                clipKBL.SetCurve(string.Empty, typeof(Transform), "localRotation.z", rotZ5);
                clipKBL.SetCurve(string.Empty, typeof(Transform), "localRotation.w", rotW5);
                kbLAnim.AddClip(clipKBL, "1_full");
                kbLAnim["1_full"].wrapMode = WrapMode.Loop;


            }
            // In the second pass an optional part used by only one beat rebuilds the first
            // object's clip from the first slot. For example, a hi-hat present only in the second
            // beat was written to the first slot (idh was 0), giving hihatused 1, so hAnim plays
            // it. With a count of 2, h2Anim gets its own clip from the second slot.
            if (animReceivedIndex == 2)
            {
                clipk2.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", kick3);
                clipk2.SetCurve(string.Empty, typeof(Transform), "localScale.x", kick4);
                clipk2.SetCurve(string.Empty, typeof(Transform), "localScale.y", kick4);
                k2Anim.AddClip(clipk2, "1_full");
                k2Anim["1_full"].wrapMode = WrapMode.Loop;

                clips2.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", snare3);
                clips2.SetCurve(string.Empty, typeof(Transform), "localScale.x", snare4);
                clips2.SetCurve(string.Empty, typeof(Transform), "localScale.y", snare4);
                s2Anim.AddClip(clips2, "1_full");
                s2Anim["1_full"].wrapMode = WrapMode.Loop;

                if (HihatAnim.isHihat)
                {
                    if (hihatused == 1)
                    {
                        cliph.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", hihat);
                        cliph.SetCurve(string.Empty, typeof(Transform), "localScale.x", hihat2);
                        cliph.SetCurve(string.Empty, typeof(Transform), "localScale.y", hihat2);
                        hAnim.AddClip(cliph, "1_full");
                        hAnim["1_full"].wrapMode = WrapMode.Loop;
                    }
                    else
                    {
                        cliph2.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", hihat3);
                        cliph2.SetCurve(string.Empty, typeof(Transform), "localScale.x", hihat4);
                        cliph2.SetCurve(string.Empty, typeof(Transform), "localScale.y", hihat4);
                        h2Anim.AddClip(cliph2, "1_full");
                        h2Anim["1_full"].wrapMode = WrapMode.Loop;
                    }
                }
                if (Tom1Anim.isTom1)
                {
                    if (tom1used == 1)
                    {
                        clipt1.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", tom1);
                        clipt1.SetCurve(string.Empty, typeof(Transform), "localScale.x", tom12);
                        clipt1.SetCurve(string.Empty, typeof(Transform), "localScale.y", tom12);
                        t1Anim.AddClip(clipt1, "1_full");
                        t1Anim["1_full"].wrapMode = WrapMode.Loop;
                    }
                    else
                    {
                        clipt12.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", tom13);
                        clipt12.SetCurve(string.Empty, typeof(Transform), "localScale.x", tom14);
                        clipt12.SetCurve(string.Empty, typeof(Transform), "localScale.y", tom14);
                        t12Anim.AddClip(clipt12, "1_full");
                        t12Anim["1_full"].wrapMode = WrapMode.Loop;
                    }
                }
                if (Tom2Anim.isTom2)
                {
                    if (tom2used == 1)
                    {
                        clipt2.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", tom2);
                        clipt2.SetCurve(string.Empty, typeof(Transform), "localScale.x", tom22);
                        clipt2.SetCurve(string.Empty, typeof(Transform), "localScale.y", tom22);
                        t2Anim.AddClip(clipt2, "1_full");
                        t2Anim["1_full"].wrapMode = WrapMode.Loop;
                    }
                    else
                    {
                        clipt22.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", tom23);
                        clipt22.SetCurve(string.Empty, typeof(Transform), "localScale.x", tom24);
                        clipt22.SetCurve(string.Empty, typeof(Transform), "localScale.y", tom24);
                        t22Anim.AddClip(clipt22, "1_full");
                        t22Anim["1_full"].wrapMode = WrapMode.Loop;
                    }
                }
                if (FloorTomAnim.isFloor)
                {
                    if (floorused == 1)
                    {
                        clipf.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", floor);
                        clipf.SetCurve(string.Empty, typeof(Transform), "localScale.x", floor2);
                        clipf.SetCurve(string.Empty, typeof(Transform), "localScale.y", floor2);
                        fAnim.AddClip(clipf, "1_full");
                        fAnim["1_full"].wrapMode = WrapMode.Loop;
                    }
                    else
                    {
                        clipf2.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", floor3);
                        clipf2.SetCurve(string.Empty, typeof(Transform), "localScale.x", floor4);
                        clipf2.SetCurve(string.Empty, typeof(Transform), "localScale.y", floor4);
                        f2Anim.AddClip(clipf2, "1_full");
                        f2Anim["1_full"].wrapMode = WrapMode.Loop;
                    }
                }
                if (RideBellAnim.isRideBell)
                {
                    if (rideBellused == 1)
                    {
                        clipb.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", bell);
                        clipb.SetCurve(string.Empty, typeof(Transform), "localScale.x", bell2);
                        clipb.SetCurve(string.Empty, typeof(Transform), "localScale.y", bell2);
                        bAnim.AddClip(clipb, "1_full");
                        bAnim["1_full"].wrapMode = WrapMode.Loop;
                    }
                    else
                    {
                        clipb2.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", bell3);
                        clipb2.SetCurve(string.Empty, typeof(Transform), "localScale.x", bell4);
                        clipb2.SetCurve(string.Empty, typeof(Transform), "localScale.y", bell4);
                        b2Anim.AddClip(clipb2, "1_full");
                        b2Anim["1_full"].wrapMode = WrapMode.Loop;
                    }
                }

                clipLS2.SetCurve(string.Empty, typeof(Transform), "localRotation.x", rotXP2);
                clipLS2.SetCurve(string.Empty, typeof(Transform), "localRotation.y", rotYP2);
                clipLS2.SetCurve(string.Empty, typeof(Transform), "localRotation.z", rotZP2);
                clipLS2.SetCurve(string.Empty, typeof(Transform), "localRotation.w", rotWP2);
                if (isLeftStickMoving)
                {
                    clipLS2.SetCurve(string.Empty, typeof(Transform), "localPosition.x", posXP2);
                    clipLS2.SetCurve(string.Empty, typeof(Transform), "localPosition.y", posYP2);
                    clipLS2.SetCurve(string.Empty, typeof(Transform), "localPosition.z", posZP2);
                }
                ls2Anim.AddClip(clipLS2, "1_full");
                ls2Anim["1_full"].wrapMode = WrapMode.Loop;

                clipRS2.SetCurve(string.Empty, typeof(Transform), "localRotation.x", rotX1P2);
                clipRS2.SetCurve(string.Empty, typeof(Transform), "localRotation.y", rotY1P2);
                clipRS2.SetCurve(string.Empty, typeof(Transform), "localRotation.z", rotZ1P2);
                clipRS2.SetCurve(string.Empty, typeof(Transform), "localRotation.w", rotW1P2);
                if (isRightStickMoving)
                {
                    clipRS2.SetCurve(string.Empty, typeof(Transform), "localPosition.x", posX1P2);
                    clipRS2.SetCurve(string.Empty, typeof(Transform), "localPosition.y", posY1P2);
                    clipRS2.SetCurve(string.Empty, typeof(Transform), "localPosition.z", posZ1P2);
                }
                rs2Anim.AddClip(clipRS2, "1_full");
                rs2Anim["1_full"].wrapMode = WrapMode.Loop;

                clipKPR2.SetCurve(string.Empty, typeof(Transform), "localRotation.x", rotX2P2);
                clipKPR2.SetCurve(string.Empty, typeof(Transform), "localRotation.y", rotY2P2);
                clipKPR2.SetCurve(string.Empty, typeof(Transform), "localRotation.z", rotZ2P2);
                clipKPR2.SetCurve(string.Empty, typeof(Transform), "localRotation.w", rotW2P2);
                kpR2Anim.AddClip(clipKPR2, "1_full");
                kpR2Anim["1_full"].wrapMode = WrapMode.Loop;

                clipKBR2.SetCurve(string.Empty, typeof(Transform), "localRotation.x", rotX3P2);
                clipKBR2.SetCurve(string.Empty, typeof(Transform), "localRotation.y", rotY3P2);
                clipKBR2.SetCurve(string.Empty, typeof(Transform), "localRotation.z", rotZ3P2);
                clipKBR2.SetCurve(string.Empty, typeof(Transform), "localRotation.w", rotW3P2);
                kbR2Anim.AddClip(clipKBR2, "1_full");
                kbR2Anim["1_full"].wrapMode = WrapMode.Loop;

                clipKPL2.SetCurve(string.Empty, typeof(Transform), "localRotation.x", rotX4P2);
                clipKPL2.SetCurve(string.Empty, typeof(Transform), "localRotation.y", rotY4P2);
                clipKPL2.SetCurve(string.Empty, typeof(Transform), "localRotation.z", rotZ4P2);
                clipKPL2.SetCurve(string.Empty, typeof(Transform), "localRotation.w", rotW4P2);
                kpL2Anim.AddClip(clipKPL2, "1_full");
                kpL2Anim["1_full"].wrapMode = WrapMode.Loop;

                clipKBL2.SetCurve(string.Empty, typeof(Transform), "localRotation.x", rotX5P2);
                clipKBL2.SetCurve(string.Empty, typeof(Transform), "localRotation.y", rotY5P2);
                clipKBL2.SetCurve(string.Empty, typeof(Transform), "localRotation.z", rotZ5P2);
                clipKBL2.SetCurve(string.Empty, typeof(Transform), "localRotation.w", rotW5P2);
                kbL2Anim.AddClip(clipKBL2, "1_full");
                kbL2Anim["1_full"].wrapMode = WrapMode.Loop;

            }
            // Asks combBeats for the next beat after each combine pass, which in turn leads to the
            // next round of Assign calls and AnimInfoReceived.
            combBeats.NextBeat();
        }
    }

    /// <summary>
    /// Builds one solo clip per id, and every branch is skipped in combine mode. The ids are: 1
    /// kick, 2 snare, 3 hi-hat, 4 left stick, 5 right stick, 6 right pedal and beater, 7 left pedal
    /// and beater, 8 tom2, 9 both tom1 and the ride bell, and 11 floor tom. Optional parts also
    /// require their static flag.
    /// </summary>
    public void CreateAnim(int id)
    {
        if (id == 1)
        {
            if (!CombineBeats.isCombine)
            {
                clipk.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", kick);
                clipk.SetCurve(string.Empty, typeof(Transform), "localScale.x", kick2);
                clipk.SetCurve(string.Empty, typeof(Transform), "localScale.y", kick2);
                kAnim.AddClip(clipk, "1_full");
                kAnim["1_full"].wrapMode = WrapMode.Loop;
            }
        }
        if (id == 2)
        {
            if (!CombineBeats.isCombine)
            {
                clips.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", snare);
                clips.SetCurve(string.Empty, typeof(Transform), "localScale.x", snare2);
                clips.SetCurve(string.Empty, typeof(Transform), "localScale.y", snare2);
                sAnim.AddClip(clips, "1_full");
                sAnim["1_full"].wrapMode = WrapMode.Loop;
            }
        }
        if (id == 3)
        {
            if (!CombineBeats.isCombine)
            {
                // The hi-hat clip is built only while HihatAnim.isHihat is set, so a pattern
                // without it leaves hAnim unchanged.
                if (HihatAnim.isHihat)
                {
                    cliph.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", hihat);
                    cliph.SetCurve(string.Empty, typeof(Transform), "localScale.x", hihat2);
                    cliph.SetCurve(string.Empty, typeof(Transform), "localScale.y", hihat2);
                    hAnim.AddClip(cliph, "1_full");
                    hAnim["1_full"].wrapMode = WrapMode.Loop;
                }
            }
        }
        if (id == 9)
        {
            if (!CombineBeats.isCombine)
            {
                if (Tom1Anim.isTom1)
                {
                    clipt1.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", tom1);
                    clipt1.SetCurve(string.Empty, typeof(Transform), "localScale.x", tom12);
                    clipt1.SetCurve(string.Empty, typeof(Transform), "localScale.y", tom12);
                    t1Anim.AddClip(clipt1, "1_full");
                    t1Anim["1_full"].wrapMode = WrapMode.Loop;
                }
            }
        }
        if (id == 8)
        {
            if (!CombineBeats.isCombine)
            {
                if (Tom2Anim.isTom2)
                {
                    clipt2.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", tom2);
                    clipt2.SetCurve(string.Empty, typeof(Transform), "localScale.x", tom22);
                    clipt2.SetCurve(string.Empty, typeof(Transform), "localScale.y", tom22);
                    t2Anim.AddClip(clipt2, "1_full");
                    t2Anim["1_full"].wrapMode = WrapMode.Loop;
                }
            }
        }
        if (id == 11)
        {
            if (!CombineBeats.isCombine)
            {
                if (FloorTomAnim.isFloor)
                {
                    clipf.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", floor);
                    clipf.SetCurve(string.Empty, typeof(Transform), "localScale.x", floor2);
                    clipf.SetCurve(string.Empty, typeof(Transform), "localScale.y", floor2);
                    fAnim.AddClip(clipf, "1_full");
                    fAnim["1_full"].wrapMode = WrapMode.Loop;
                }
            }
        }
        if (id == 9)
        {
            if (!CombineBeats.isCombine)
            {
                if (RideBellAnim.isRideBell)
                {
                    clipb.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", bell);
                    clipb.SetCurve(string.Empty, typeof(Transform), "localScale.x", bell2);
                    clipb.SetCurve(string.Empty, typeof(Transform), "localScale.y", bell2);
                    bAnim.AddClip(clipb, "1_full");
                    bAnim["1_full"].wrapMode = WrapMode.Loop;
                }
            }
        }
        if (id == 4)
        {
            if (!CombineBeats.isCombine)
            {
                clipLS.SetCurve(string.Empty, typeof(Transform), "localRotation.x", rotX);
                clipLS.SetCurve(string.Empty, typeof(Transform), "localRotation.y", rotY);
                clipLS.SetCurve(string.Empty, typeof(Transform), "localRotation.z", rotZ);
                clipLS.SetCurve(string.Empty, typeof(Transform), "localRotation.w", rotW);
                // As in the combine pass, the left stick gets position curves only while
                // isLeftStickMoving is true.
                if (isLeftStickMoving)
                {
                    clipLS.SetCurve(string.Empty, typeof(Transform), "localPosition.x", posX);
                    clipLS.SetCurve(string.Empty, typeof(Transform), "localPosition.y", posY);
                    clipLS.SetCurve(string.Empty, typeof(Transform), "localPosition.z", posZ);
                }
                lsAnim.AddClip(clipLS, "1_full");
                lsAnim["1_full"].wrapMode = WrapMode.Loop;
            }
        }
        if (id == 5)
        {
            if (!CombineBeats.isCombine)
            {
                clipRS.SetCurve(string.Empty, typeof(Transform), "localRotation.x", rotX1);
                clipRS.SetCurve(string.Empty, typeof(Transform), "localRotation.y", rotY1);
                clipRS.SetCurve(string.Empty, typeof(Transform), "localRotation.z", rotZ1);
                clipRS.SetCurve(string.Empty, typeof(Transform), "localRotation.w", rotW1);
                if (isRightStickMoving)
                {
                    clipRS.SetCurve(string.Empty, typeof(Transform), "localPosition.x", posX1);
                    clipRS.SetCurve(string.Empty, typeof(Transform), "localPosition.y", posY1);
                    clipRS.SetCurve(string.Empty, typeof(Transform), "localPosition.z", posZ1);
                }
                rsAnim.AddClip(clipRS, "1_full");
                rsAnim["1_full"].wrapMode = WrapMode.Loop;
            }
        }
        if (id == 6)
        {
            if (!CombineBeats.isCombine)
            {
                // Pedal and beater are built together under one id, so both move from data of the
                // same beat.
                clipKPR.SetCurve(string.Empty, typeof(Transform), "localRotation.x", rotX2);
                clipKPR.SetCurve(string.Empty, typeof(Transform), "localRotation.y", rotY2);
                clipKPR.SetCurve(string.Empty, typeof(Transform), "localRotation.z", rotZ2);
                clipKPR.SetCurve(string.Empty, typeof(Transform), "localRotation.w", rotW2);
                kpRAnim.AddClip(clipKPR, "1_full");
                kpRAnim["1_full"].wrapMode = WrapMode.Loop;

                clipKBR.SetCurve(string.Empty, typeof(Transform), "localRotation.x", rotX3);
                clipKBR.SetCurve(string.Empty, typeof(Transform), "localRotation.y", rotY3);
                clipKBR.SetCurve(string.Empty, typeof(Transform), "localRotation.z", rotZ3);
                clipKBR.SetCurve(string.Empty, typeof(Transform), "localRotation.w", rotW3);
                kbRAnim.AddClip(clipKBR, "1_full");
                kbRAnim["1_full"].wrapMode = WrapMode.Loop;
            }
        }
        if (id == 7)
        {
            if (!CombineBeats.isCombine)
            {
                clipKPL.SetCurve(string.Empty, typeof(Transform), "localRotation.x", rotX4);
                clipKPL.SetCurve(string.Empty, typeof(Transform), "localRotation.y", rotY4);
                clipKPL.SetCurve(string.Empty, typeof(Transform), "localRotation.z", rotZ4);
                clipKPL.SetCurve(string.Empty, typeof(Transform), "localRotation.w", rotW4);
                kpLAnim.AddClip(clipKPL, "1_full");
                kpLAnim["1_full"].wrapMode = WrapMode.Loop;

                clipKBL.SetCurve(string.Empty, typeof(Transform), "localRotation.x", rotX5);
                clipKBL.SetCurve(string.Empty, typeof(Transform), "localRotation.y", rotY5);
                clipKBL.SetCurve(string.Empty, typeof(Transform), "localRotation.z", rotZ5);
                clipKBL.SetCurve(string.Empty, typeof(Transform), "localRotation.w", rotW5);
                kbLAnim.AddClip(clipKBL, "1_full");
                kbLAnim["1_full"].wrapMode = WrapMode.Loop;
            }
        }
    }

    /// <summary>
    /// Passes the audio-ready signal on to combBeats.
    /// </summary>
    public void AudioCreated()
    {
        combBeats.AudioFinished();
    }


    /// <summary>
    /// Stores the kick curve pair in the slot chosen by idk, then flips idk. Three calls write the
    /// first slot, the second slot, then the first slot again.
    /// </summary>
    public void AssignKick(AnimationCurve c, AnimationCurve s)
    {
        if (idk == 0)
        {
            kick = c;
            kick2 = s;
        }
        if (idk == 1)
        {
            kick3 = c;
            kick4 = s;
        }
        idk++;
        if (idk > 1)
        {
            idk = 0;
        }
    }
    /// <summary>
    /// Same alternation as AssignKick, using the ids toggle for the snare pair.
    /// </summary>
    public void AssignSnare(AnimationCurve c, AnimationCurve s)
    {
        if (ids == 0)
        {
            snare = c;
            snare2 = s;
        }
        if (ids == 1)
        {
            snare3 = c;
            snare4 = s;
        }
        ids++;
        if (ids > 1)
        {
            ids = 0;
        }
    }
    /// <summary>
    /// Alternates slots like AssignKick and also increments hihatused, which is not wrapped;
    /// AnimInfoReceived checks it against 1 and 2 to decide which object plays the hi-hat.
    /// </summary>
    public void AssignHihat(AnimationCurve c, AnimationCurve s)
    {
        if (idh == 0)
        {
            hihat = c;
            hihat2 = s;
        }
        if (idh == 1)
        {
            hihat3 = c;
            hihat4 = s;
        }
        idh++;
        if (idh > 1)
        {
            idh = 0;
        }
        hihatused++;
    }
    /// <summary>
    /// Alternates tom1 slots and counts each use in tom1used for the combine checks.
    /// </summary>
    public void AssignTom1(AnimationCurve c, AnimationCurve s)
    {
        if (idt1 == 0)
        {
            tom1 = c;
            tom12 = s;
        }
        if (idt1 == 1)
        {
            tom13 = c;
            tom14 = s;
        }
        idt1++;
        if (idt1 > 1)
        {
            idt1 = 0;
        }
        tom1used++;
    }
    /// <summary>
    /// Alternates tom2 slots and counts each use in tom2used.
    /// </summary>
    public void AssignTom2(AnimationCurve c, AnimationCurve s)
    {
        if (idt2 == 0)
        {
            tom2 = c;
            tom22 = s;
        }
        if (idt2 == 1)
        {
            tom23 = c;
            tom24 = s;
        }
        idt2++;
        if (idt2 > 1)
        {
            idt2 = 0;
        }
        tom2used++;
    }
    /// <summary>
    /// Alternates floor tom slots and counts each use in floorused.
    /// </summary>
    public void AssignFloor(AnimationCurve c, AnimationCurve s)
    {
        if (idf == 0)
        {
            floor = c;
            floor2 = s;
        }
        if (idf == 1)
        {
            floor3 = c;
            floor4 = s;
        }
        idf++;
        if (idf > 1)
        {
            idf = 0;
        }
        floorused++;
    }
    /// <summary>
    /// Alternates ride bell slots and counts each use in rideBellused.
    /// </summary>
    public void AssignBell(AnimationCurve c, AnimationCurve s)
    {
        if (idb == 0)
        {
            bell = c;
            bell2 = s;
        }
        if (idb == 1)
        {
            bell3 = c;
            bell4 = s;
        }
        idb++;
        if (idb > 1)
        {
            idb = 0;
        }
        rideBellused++;
    }
    /// <summary>
    /// Wraps the keyframe arrays in new curves: c gives rotation x and s gives rotation y, in the
    /// slot chosen by idLs1. Because each of the four left stick methods has its own toggle, each
    /// must be called once per beat to keep every slot in the same beat.
    /// </summary>
    public void AssignLStickP1(Keyframe[] c, Keyframe[] s)
    {
        if (idLs1 == 0)
        {
            rotX = new AnimationCurve(c);
            rotY = new AnimationCurve(s);
        }
        if (idLs1 == 1)
        {
            rotXP2 = new AnimationCurve(c);
            rotYP2 = new AnimationCurve(s);
        }
        idLs1++;
        if (idLs1 > 1)
        {
            idLs1 = 0;
        }
    }
    /// <summary>
    /// Rotation z from c and w from s, completing the quaternion begun by AssignLStickP1 for the
    /// same slot.
    /// </summary>
    public void AssignLStickP2(Keyframe[] c, Keyframe[] s)
    {
        if (idLs2 == 0)
        {
            rotZ = new AnimationCurve(c);
            rotW = new AnimationCurve(s);
        }
        if (idLs2 == 1)
        {
            rotZP2 = new AnimationCurve(c);
            rotWP2 = new AnimationCurve(s);
        }
        idLs2++;
        if (idLs2 > 1)
        {
            idLs2 = 0;
        }
    }
    /// <summary>
    /// Position x from c and y from s; these are used only if isLeftStickMoving is true when the
    /// clip is built.
    /// </summary>
    public void AssignLStickPOS(Keyframe[] c, Keyframe[] s)
    {
        if (idLsPOS1 == 0)
        {
            posX = new AnimationCurve(c);
            posY = new AnimationCurve(s);
        }
        if (idLsPOS1 == 1)
        {
            posXP2 = new AnimationCurve(c);
            posYP2 = new AnimationCurve(s);
        }
        idLsPOS1++;
        if (idLsPOS1 > 1)
        {
            idLsPOS1 = 0;
        }
    }
    /// <summary>
    /// Takes a single array for position z, with its own toggle idLsPOS2.
    /// </summary>
    public void AssignLStickPOS2(Keyframe[] c)
    {
        if (idLsPOS2 == 0)
        {
            posZ = new AnimationCurve(c);
        }
        if (idLsPOS2 == 1)
        {
            posZP2 = new AnimationCurve(c);
        }
        idLsPOS2++;
        if (idLsPOS2 > 1)
        {
            idLsPOS2 = 0;
        }
    }
    /// <summary>
    /// Right stick rotation x and y for the slot chosen by idRs1; it pairs with AssignRStickP2 for
    /// z and w.
    /// </summary>
    public void AssignRStickP1(Keyframe[] c, Keyframe[] s)
    {
        if (idRs1 == 0)
        {
            rotX1 = new AnimationCurve(c);
            rotY1 = new AnimationCurve(s);
        }
        if (idRs1 == 1)
        {
            rotX1P2 = new AnimationCurve(c);
            rotY1P2 = new AnimationCurve(s);
        }
        idRs1++;
        if (idRs1 > 1)
        {
            idRs1 = 0;
        }
    }
    /// <summary>
    /// Right stick rotation z and w, completing the quaternion for the slot chosen by idRs2.
    /// </summary>
    public void AssignRStickP2(Keyframe[] c, Keyframe[] s)
    {
        if (idRs2 == 0)
        {
            rotZ1 = new AnimationCurve(c);
            rotW1 = new AnimationCurve(s);
        }
        if (idRs2 == 1)
        {
            rotZ1P2 = new AnimationCurve(c);
            rotW1P2 = new AnimationCurve(s);
        }
        idRs2++;
        if (idRs2 > 1)
        {
            idRs2 = 0;
        }
    }
    /// <summary>
    /// Right stick position x and y, used only if isRightStickMoving is true; ResetBool clears that
    /// flag.
    /// </summary>
    public void AssignRStickPOS(Keyframe[] c, Keyframe[] s)
    {
        if (idRPOS1 == 0)
        {
            posX1 = new AnimationCurve(c);
            posY1 = new AnimationCurve(s);
        }
        if (idRPOS1 == 1)
        {
            posX1P2 = new AnimationCurve(c);
            posY1P2 = new AnimationCurve(s);
        }
        idRPOS1++;
        if (idRPOS1 > 1)
        {
            idRPOS1 = 0;
        }
    }
    /// <summary>
    /// Right stick position z from a single array, with its own toggle idRPOS2.
    /// </summary>
    public void AssignRStickPOS2(Keyframe[] c)
    {
        if (idRPOS2 == 0)
        {
            posZ1 = new AnimationCurve(c);
        }
        if (idRPOS2 == 1)
        {
            posZ1P2 = new AnimationCurve(c);
        }
        idRPOS2++;
        if (idRPOS2 > 1)
        {
            idRPOS2 = 0;
        }
    }
    /// <summary>
    /// Right pedal rotation x and y; the slot chosen by idKpr1 decides whether clipKPR or clipKPR2
    /// uses them.
    /// </summary>
    public void AssignKickRP1(Keyframe[] c, Keyframe[] s)
    {
        if (idKpr1 == 0)
        {
            rotX2 = new AnimationCurve(c);
            rotY2 = new AnimationCurve(s);
        }
        if (idKpr1 == 1)
        {
            rotX2P2 = new AnimationCurve(c);
            rotY2P2 = new AnimationCurve(s);
        }
        idKpr1++;
        if (idKpr1 > 1)
        {
            idKpr1 = 0;
        }
    }
    /// <summary>
    /// Right pedal rotation z and w for the slot chosen by idKpr2.
    /// </summary>
    public void AssignKickRP2(Keyframe[] c, Keyframe[] s)
    {
        if (idKpr2 == 0)
        {
            rotZ2 = new AnimationCurve(c);
            rotW2 = new AnimationCurve(s);
        }
        if (idKpr2 == 1)
        {
            rotZ2P2 = new AnimationCurve(c);
            rotW2P2 = new AnimationCurve(s);
        }
        idKpr2++;
        if (idKpr2 > 1)
        {
            idKpr2 = 0;
        }
    }
    /// <summary>
    /// Right beater rotation x and y, alternating on idKbr1.
    /// </summary>
    public void AssignKickRB1(Keyframe[] c, Keyframe[] s)
    {
        if (idKbr1 == 0)
        {
            rotX3 = new AnimationCurve(c);
            rotY3 = new AnimationCurve(s);
        }
        if (idKbr1 == 1)
        {
            rotX3P2 = new AnimationCurve(c);
            rotY3P2 = new AnimationCurve(s);
        }
        idKbr1++;
        if (idKbr1 > 1)
        {
            idKbr1 = 0;
        }
    }
    /// <summary>
    /// Right beater rotation z and w, alternating on idKbr2.
    /// </summary>
    public void AssignKickRB2(Keyframe[] c, Keyframe[] s)
    {
        if (idKbr2 == 0)
        {
            rotZ3 = new AnimationCurve(c);
            rotW3 = new AnimationCurve(s);
        }
        if (idKbr2 == 1)
        {
            rotZ3P2 = new AnimationCurve(c);
            rotW3P2 = new AnimationCurve(s);
        }
        idKbr2++;
        if (idKbr2 > 1)
        {
            idKbr2 = 0;
        }
    }
    /// <summary>
    /// Left pedal rotation x and y, alternating on idKpl1.
    /// </summary>
    public void AssignKickLP1(Keyframe[] c, Keyframe[] s)
    {
        if (idKpl1 == 0)
        {
            rotX4 = new AnimationCurve(c);
            rotY4 = new AnimationCurve(s);
        }
        if (idKpl1 == 1)
        {
            rotX4P2 = new AnimationCurve(c);
            rotY4P2 = new AnimationCurve(s);
        }
        idKpl1++;
        if (idKpl1 > 1)
        {
            idKpl1 = 0;
        }
    }
    /// <summary>
    /// Left pedal rotation z and w, alternating on idKpl2.
    /// </summary>
    public void AssignKickLP2(Keyframe[] c, Keyframe[] s)
    {
        if (idKpl2 == 0)
        {
            rotZ4 = new AnimationCurve(c);
            rotW4 = new AnimationCurve(s);
        }
        if (idKpl2 == 1)
        {
            rotZ4P2 = new AnimationCurve(c);
            rotW4P2 = new AnimationCurve(s);
        }
        idKpl2++;
        if (idKpl2 > 1)
        {
            idKpl2 = 0;
        }
    }
    /// <summary>
    /// Left beater rotation x and y, alternating on idKbl1.
    /// </summary>
    public void AssignKickLB1(Keyframe[] c, Keyframe[] s)
    {
        if (idKbl1 == 0)
        {
            rotX5 = new AnimationCurve(c);
            rotY5 = new AnimationCurve(s);
        }
        if (idKbl1 == 1)
        {
            rotX5P2 = new AnimationCurve(c);
            rotY5P2 = new AnimationCurve(s);
        }
        idKbl1++;
        if (idKbl1 > 1)
        {
            idKbl1 = 0;
        }
    }
    /// <summary>
    /// Left beater rotation z and w, alternating on idKbl2; together with AssignKickLB1 this fills
    /// clipKBL or clipKBL2.
    /// </summary>
    public void AssignKickLB2(Keyframe[] c, Keyframe[] s)
    {
        if (idKbl2 == 0)
        {
            rotZ5 = new AnimationCurve(c);
            rotW5 = new AnimationCurve(s);
        }
        if (idKbl2 == 1)
        {
            rotZ5P2 = new AnimationCurve(c);
            rotW5P2 = new AnimationCurve(s);
        }
        idKbl2++;
        if (idKbl2 > 1)
        {
            idKbl2 = 0;
        }
    }

}
