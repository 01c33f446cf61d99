/*
 * Sets up one pattern on top of BaseFillsNew. Awake writes track durations, wait times, usage
 * flags and starting poses into SSref and other scripts' static fields, then caches nine Animation
 * components. Start first runs the Full, Half and Third audio passes. Each pass points
 * SSref.PCMAll at three step buffers in turn and composites samples at time offsets; the Half and
 * Third offsets are the Full ones scaled by 2 and 4/3. Start then builds looping legacy clips
 * named step1 to step3 on every cached Animation, keyed over 0 to 1.5 s at the Full offsets. Half
 * defers SSref.Assign(1) until all three passes are done.
 */
using UnityEngine;

public class VertigoSteps : BaseFillsNew
{	
	/// <summary>
	/// Handed to AnimationControl as fullWaitS. It equals trackDuration and the 1.5 s end key of
	/// every clip built in Start. The clip keys are literals and do not read either field, so
	/// changing one of these values leaves the clips at 1.5 s.
	/// </summary>
	private float fullWait = 1.5f;
	/// <summary>
	/// thirdWait and halfWait stand at 4/3 and 2 times fullWait (2.0/1.5 and 3.0/1.5). These are
	/// the same factors by which Third and Half stretch the Full offsets, so the three fields and
	/// the three passes have to change together.
	/// </summary>
	private float thirdWait = 2.0f;
	private float halfWait = 3.0f;
	/// <summary>
	/// Peak localScale of the kick object's x and y during a flash. Every kick scale curve rises
	/// from 0 to this value and falls back, so between hits the object has zero scale on both axes.
	/// </summary>
	private float z = 0.04f;
	/// <summary>
	/// Peak localScale for the snare and hi-hat objects, used by every XS and XH scale curve in
	/// Start. It is slightly larger than z, so those flashes draw a little bigger than the kick's.
	/// </summary>
	private float x = 0.05f;
	/// <summary>
	/// trackDuration goes to the four F duration fields, trackDuration2 to the four T fields and
	/// trackDuration3 to the four H fields. Each one exceeds the largest offset its pass
	/// composites: 1.312 for Full, 1.75 for Third and 2.625 for Half.
	/// </summary>
	private float trackDuration = 1.5f;
	/// <summary>
	/// Its 2.0 s equals thirdWait and is the same 4/3 multiple of trackDuration.
	/// </summary>
	private float trackDuration2 = 2.0f;
	/// <summary>
	/// Its 3.0 s equals halfWait and is twice trackDuration, matching the doubling of offsets in
	/// Half.
	/// </summary>
	private float trackDuration3 = 3.0f;
	
	/// <summary>
	/// Unity runs Awake before Start, so the Animation fields cached here and the durations written
	/// to SSref are in place when Start fills buffers and adds clips. Nothing here depends on
	/// Start.
	/// </summary>
	void Awake()
	{
		// All four F steps get the same 1.5 s, so every step at this tempo shares one length. The
		// T and H blocks below follow the same pattern with their own value.
		SSref.stDur1F = trackDuration;
		SSref.stDur2F = trackDuration;
		SSref.stDur3F = trackDuration;
		SSref.stDur4F = trackDuration;
		
		// The T fields take trackDuration2. Third composites into the T buffers with the Track2
		// calls, and all of its offsets stay under this 2.0 s.
		SSref.stDur1T = trackDuration2;
		SSref.stDur2T = trackDuration2;
		SSref.stDur3T = trackDuration2;
		SSref.stDur4T = trackDuration2;
		
		// The H fields take trackDuration3. Half writes to the H buffers with the Track3 calls,
		// and its offsets reach 2.625 s, just under this value.
		SSref.stDur1H = trackDuration3;
		SSref.stDur2H = trackDuration3;
		SSref.stDur3H = trackDuration3;
		SSref.stDur4H = trackDuration3;
		
		// Called only after all twelve duration fields above are written, so it sees this
		// pattern's values rather than whatever the fields held before. Its argument, 1, is also
		// the argument Assign later passes to SSref.Assign.
		SSref.TrackDurAssign(1);
		
		// These are static fields on the animation scripts, so setting them affects every instance
		// of those classes, not only the ones on this object.
		KickAnim.isKick = true;
		SnareAnim.isSnare = true;
		HihatAnim.isHihat = true;
		RightStickAnimationScript.isRstickUsed = true;
		LeftStickAnimationScript.isLstickUsed = true;
		KickThreeDAnimL.isKickL = true;
		KickThreeDAnimR.isKickR = true;
		// stepMax is 4, the same count as the duration fields written per tempo above.
		AnimationControl.stepMax = 4;	
		// The three waits go across unchanged. Their 1.5, 2.0 and 3.0 s match the F, T and H track
		// durations one for one.
		AnimationControl.fullWaitS = fullWait;
		AnimationControl.thirdWaitS = thirdWait;
		AnimationControl.halfWaitS = halfWait;
		
		// Set() must run before the copies below. The fields spl, srul, hpr, hrur, LPU, LBU, RPU
		// and RBU are read right after it, so whatever Set() leaves in them is what the stick
		// scripts and ManagerN receive.
		Set();
			
		// srul is also one of the three poses the left stick clips pass through in Start, so the
		// starting rotation is a pose the loop itself reaches.
		LeftStickAnimationScript.LSstartingPos = spl;
		LeftStickAnimationScript.LSstartingRot = srul;
		
		// hrur is likewise one of the right stick's clip poses. The right stick's starting
		// position comes from hpr, which no clip in this class animates.
		RightStickAnimationScript.RSstartingPos = hpr;
		RightStickAnimationScript.RSstartingRot = hrur;
		
		// RPU, RBU, LPU and LBU are also the rest values that every pedal and beater curve in
		// Start returns to between strokes. Starting from them avoids a jump when a clip begins.
		ManagerN.kpLStartRot = LPU;
		ManagerN.kbLStartRot = LBU;
		ManagerN.kpRStartRot = RPU;
		ManagerN.kbRStartRot = RBU;
			
		// Start calls GetComponent and AddClip on every field cached here, so each of these nine
		// objects needs an Animation component. The kick, snare and hi-hat objects receive alpha
		// and scale clips.
		kAnim = kickColorChange.gameObject.GetComponent<Animation>();
		sAnim = snareColorChange.gameObject.GetComponent<Animation>();
		hAnim = hihatColorChange.gameObject.GetComponent<Animation>();
		
		// The two sticks receive rotation-only clips, four localRotation curves per clip.
		lsAnim = leftStick.gameObject.GetComponent<Animation>();
		rsAnim = rightStick.gameObject.GetComponent<Animation>();
		
		// The pedals and beaters on each side are cached separately because each gets its own
		// rotation clips. The left pair's step1 clips are left without curves in Start.
		kpRAnim = kickPedalR.gameObject.GetComponent<Animation>();
		kbRAnim = kickBeaterR.gameObject.GetComponent<Animation>();
		kpLAnim = kickPedalL.gameObject.GetComponent<Animation>();
		kbLAnim = kickBeaterL.gameObject.GetComponent<Animation>();	
	}
	/// <summary>
	/// Start runs the audio passes and then builds the clips. Each block builds its curves, wraps
	/// them in a new legacy clip, registers the clip as step1, step2 or step3, and sets that state
	/// to loop. In the end all nine cached Animation components carry the same three state names.
	/// </summary>
	void Start()
	{
		// Half schedules SSref.Assign through Invoke with a delay. Invoke fires only after Start
		// has returned, so Third still completes before Assign even though it is called after
		// Half.
		Full();
		Half();
		Third();
		
		#region anim assignment
		
		// kAnim was itself obtained as the first Animation on its GameObject, so this lookup
		// returns the same component. kickAnim and the later kAnim.GetComponent calls therefore
		// address one object.
		Animation kickAnim = kAnim.GetComponent<Animation>();
		
		AnimationCurve curveX0 = new AnimationCurve();
		AnimationCurve curveX1 = new AnimationCurve();
		AnimationCurve curveX2 = new AnimationCurve();
		
		AnimationCurve curveXA = new AnimationCurve();
		AnimationCurve curveYA = new AnimationCurve();
		AnimationCurve curveZA = new AnimationCurve();
		
		// One step1 flash. The curve is 0 until 0.261, reaches 1 at 0.281, holds until 0.301,
		// falls back to 0 by 0.321 and stays flat until 1.5. The peak at 0.281 is the Track offset
		// of Full's first group, and every kick pulse likewise starts rising 20 ms before its hit.
		curveX0.AddKey (0.0f, 0.0f);
		curveX0.AddKey (0.261f, 0.0f);
		curveX0.AddKey (0.281f, 1.0f);
		curveX0.AddKey (0.301f, 1.0f);
		curveX0.AddKey (0.321f, 0.0f);	
		curveX0.AddKey (1.5f, 0.0f);	
		
		// Step2 adds pulses peaking at 0.468 and 0.562, giving the three Track offsets of Full's
		// second group. The final 1.5 key sets the clip length to the value of trackDuration.
		curveX1.AddKey (0.0f, 0.0f);	
		curveX1.AddKey (0.261f, 0.0f);
		curveX1.AddKey (0.281f, 1.0f);
		curveX1.AddKey (0.301f, 1.0f);
		curveX1.AddKey (0.321f, 0.0f);
		curveX1.AddKey (0.448f, 0.0f);
		curveX1.AddKey (0.468f, 1.0f);
		curveX1.AddKey (0.488f, 1.0f);
		curveX1.AddKey (0.508f, 0.0f);
		curveX1.AddKey (0.542f, 0.0f);
		curveX1.AddKey (0.562f, 1.0f);
		curveX1.AddKey (0.582f, 1.0f);
		curveX1.AddKey (0.602f, 0.0f);
		curveX1.AddKey (1.5f, 0.0f);	
		
		// Seven pulses peaking at 0.281, 0.468, 0.562, 0.750, 0.843, 0.937 and 1.031, the Track
		// offsets of Full's third group. Each pulse is four keys: rise start, peak, hold end and
		// fall end. Adding a hit therefore means inserting four keys at unused times, because
		// AddKey does not add a key at a time already present.
		curveX2.AddKey (0.0f, 0.0f);	
		curveX2.AddKey (0.261f, 0.0f);
		curveX2.AddKey (0.281f, 1.0f);
		curveX2.AddKey (0.301f, 1.0f);
		curveX2.AddKey (0.321f, 0.0f);
		curveX2.AddKey (0.448f, 0.0f);
		curveX2.AddKey (0.468f, 1.0f);
		curveX2.AddKey (0.488f, 1.0f);
		curveX2.AddKey (0.508f, 0.0f);
		curveX2.AddKey (0.542f, 0.0f);
		curveX2.AddKey (0.562f, 1.0f);
		curveX2.AddKey (0.582f, 1.0f);
		curveX2.AddKey (0.602f, 0.0f);
		curveX2.AddKey (0.730f, 0.0f);
		curveX2.AddKey (0.750f, 1.0f);
		curveX2.AddKey (0.770f, 1.0f);
		curveX2.AddKey (0.790f, 0.0f);
		curveX2.AddKey (0.823f, 0.0f);
		curveX2.AddKey (0.843f, 1.0f);
		curveX2.AddKey (0.863f, 1.0f);
		curveX2.AddKey (0.883f, 0.0f);
		curveX2.AddKey (0.917f, 0.0f);
		curveX2.AddKey (0.937f, 1.0f);
		curveX2.AddKey (0.957f, 1.0f);
		curveX2.AddKey (0.977f, 0.0f);
		curveX2.AddKey (1.011f, 0.0f);
		curveX2.AddKey (1.031f, 1.0f);
		curveX2.AddKey (1.051f, 1.0f);
		curveX2.AddKey (1.071f, 0.0f);
		curveX2.AddKey (1.5f, 0.0f);	
		
		// The scale curves copy the alpha curves' key times but peak at z, so the kick object
		// grows and becomes visible together. curveXA pairs with curveX0, curveYA with curveX1 and
		// curveZA with curveX2, and each pair must be edited together.
		curveXA.AddKey (0.0f, 0.0f);	
		curveXA.AddKey (0.261f, 0.0f);
		curveXA.AddKey (0.281f, z);
		curveXA.AddKey (0.301f, z);
		curveXA.AddKey (0.321f, 0.0f);
		curveXA.AddKey (1.5f, 0.0f);	
		
		curveYA.AddKey (0.0f, 0.0f);	
		curveYA.AddKey (0.261f, 0.0f);
		curveYA.AddKey (0.281f, z);
		curveYA.AddKey (0.301f, z);
		curveYA.AddKey (0.321f, 0.0f);
		curveYA.AddKey (0.448f, 0.0f);
		curveYA.AddKey (0.468f, z);
		curveYA.AddKey (0.488f, z);
		curveYA.AddKey (0.508f, 0.0f);
		curveYA.AddKey (0.542f, 0.0f);
		curveYA.AddKey (0.562f, z);
		curveYA.AddKey (0.582f, z);
		curveYA.AddKey (0.602f, 0.0f);
		curveYA.AddKey (1.5f, 0.0f);	
		
		curveZA.AddKey (0.0f, 0.0f);	
		curveZA.AddKey (0.261f, 0.0f);
		curveZA.AddKey (0.281f, z);
		curveZA.AddKey (0.301f, z);
		curveZA.AddKey (0.321f, 0.0f);
		curveZA.AddKey (0.448f, 0.0f);
		curveZA.AddKey (0.468f, z);
		curveZA.AddKey (0.488f, z);
		curveZA.AddKey (0.508f, 0.0f);
		curveZA.AddKey (0.542f, 0.0f);
		curveZA.AddKey (0.562f, z);
		curveZA.AddKey (0.582f, z);
		curveZA.AddKey (0.602f, 0.0f);
		curveZA.AddKey (0.730f, 0.0f);
		curveZA.AddKey (0.750f, z);
		curveZA.AddKey (0.770f, z);
		curveZA.AddKey (0.790f, 0.0f);
		curveZA.AddKey (0.823f, 0.0f);
		curveZA.AddKey (0.843f, z);
		curveZA.AddKey (0.863f, z);
		curveZA.AddKey (0.883f, 0.0f);
		curveZA.AddKey (0.917f, 0.0f);
		curveZA.AddKey (0.937f, z);
		curveZA.AddKey (0.957f, z);
		curveZA.AddKey (0.977f, 0.0f);
		curveZA.AddKey (1.011f, 0.0f);
		curveZA.AddKey (1.031f, z);
		curveZA.AddKey (1.051f, z);
		curveZA.AddKey (1.071f, 0.0f);
		curveZA.AddKey (1.5f, 0.0f);	
		
		// legacy must be true: runtime SetCurve is only supported on legacy clips, and the
		// Animation component plays legacy clips.
		clipStep1 = new AnimationClip();
		clipStep1.legacy = true;
		
		// An empty path binds the curve to the GameObject that owns the Animation, here the kick
		// object itself. The alpha curve takes effect only if that object has a GUITexture. One
		// scale curve drives both x and y so the flash grows evenly, and z scale is not animated.
		clipStep1.SetCurve (string.Empty, typeof(GUITexture), "m_Color.a", curveX0);
		clipStep1.SetCurve (string.Empty, typeof(Transform), "localScale.x", curveXA);
		clipStep1.SetCurve (string.Empty, typeof(Transform), "localScale.y", curveXA);
		
		clipStep2 = new AnimationClip();
		clipStep2.legacy = true;
		
		clipStep2.SetCurve (string.Empty, typeof(GUITexture), "m_Color.a", curveX1);
		clipStep2.SetCurve (string.Empty, typeof(Transform), "localScale.x", curveYA);
		clipStep2.SetCurve (string.Empty, typeof(Transform), "localScale.y", curveYA);
		
		clipStep3 = new AnimationClip();
		clipStep3.legacy = true;
		
		clipStep3.SetCurve (string.Empty, typeof(GUITexture), "m_Color.a", curveX2);
		clipStep3.SetCurve (string.Empty, typeof(Transform), "localScale.x", curveZA);
		clipStep3.SetCurve (string.Empty, typeof(Transform), "localScale.y", curveZA);
		
		// Every Animation in this method uses the same three clip names, so a caller can select
		// one step on all nine objects by a single name.
		kickAnim.AddClip (clipStep1, "step1");
		// Loop restarts the 1.5 s clip at 0. A hit keyed at time 0, as on the snare and hi-hat,
		// therefore recurs once per loop.
		kAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		kickAnim.AddClip (clipStep2, "step2");
		kAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		kickAnim.AddClip (clipStep3, "step3");
		kAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		// The snare clips follow the TrackA offsets of Full: 0 and 0.375 for the first two groups,
		// and every 0.375 s up to 1.125 for the third.
		Animation snareAnim = sAnim.GetComponent<Animation>();
			
		AnimationCurve curveS0 = new AnimationCurve();
		AnimationCurve curveS1 = new AnimationCurve();
		
		AnimationCurve curveXS0 = new AnimationCurve();
		AnimationCurve curveXS1 = new AnimationCurve();
		
		// The 0 s hit starts at full value instead of ramping up, because there is no earlier time
		// to ramp from. When the clip loops, the value jumps from the 0 at 1.5 straight to 1. The
		// 0.375 hit ramps over 20 ms, holds 50 ms and falls over 50 ms.
		curveS0.AddKey (0.0f, 1.0f);
		curveS0.AddKey (0.050f, 1.0f);
		curveS0.AddKey (0.100f, 0.0f);
		curveS0.AddKey (0.355f, 0.0f);
		curveS0.AddKey (0.375f, 1.0f);
		curveS0.AddKey (0.425f, 1.0f);
		curveS0.AddKey (0.475f, 0.0f);	
		curveS0.AddKey (1.5f, 0.0f);	
		
		// Scale counterpart of curveS0, peaking at x with identical key times so the snare's size
		// and alpha change together.
		curveXS0.AddKey (0.0f, x);
		curveXS0.AddKey (0.050f, x);
		curveXS0.AddKey (0.100f, 0.0f);
		curveXS0.AddKey (0.355f, 0.0f);
		curveXS0.AddKey (0.375f, x);
		curveXS0.AddKey (0.425f, x);
		curveXS0.AddKey (0.475f, 0.0f);	
		curveXS0.AddKey (1.5f, 0.0f);	
		
		// Four flashes at 0, 0.375, 0.750 and 1.125, the TrackA offsets of Full's third group.
		curveS1.AddKey (0.0f, 1.0f);	
		curveS1.AddKey (0.050f, 1.0f);
		curveS1.AddKey (0.100f, 0.0f);
		curveS1.AddKey (0.355f, 0.0f);
		curveS1.AddKey (0.375f, 1.0f);
		curveS1.AddKey (0.425f, 1.0f);
		curveS1.AddKey (0.475f, 0.0f);
		curveS1.AddKey (0.730f, 0.0f);
		curveS1.AddKey (0.750f, 1.0f);
		curveS1.AddKey (0.800f, 1.0f);
		curveS1.AddKey (0.850f, 0.0f);
		curveS1.AddKey (1.105f, 0.0f);
		curveS1.AddKey (1.125f, 1.0f);
		curveS1.AddKey (1.175f, 1.0f);
		curveS1.AddKey (1.225f, 0.0f);
		curveS1.AddKey (1.5f, 0.0f);			
		
		curveXS1.AddKey (0.0f, x);	
		curveXS1.AddKey (0.050f, x);
		curveXS1.AddKey (0.100f, 0.0f);
		curveXS1.AddKey (0.355f, 0.0f);
		curveXS1.AddKey (0.375f, x);
		curveXS1.AddKey (0.425f, x);
		curveXS1.AddKey (0.475f, 0.0f);
		curveXS1.AddKey (0.730f, 0.0f);
		curveXS1.AddKey (0.750f, x);
		curveXS1.AddKey (0.800f, x);
		curveXS1.AddKey (0.850f, 0.0f);
		curveXS1.AddKey (1.105f, 0.0f);
		curveXS1.AddKey (1.125f, x);
		curveXS1.AddKey (1.175f, x);
		curveXS1.AddKey (1.225f, 0.0f);
		curveXS1.AddKey (1.5f, 0.0f);	
		
		// Only two snare clips are built. clip1Step1 serves both step1 and step2, matching Full's
		// first two groups, which have identical TrackA offsets (0 and 0.375).
		clip1Step1 = new AnimationClip();
		clip1Step1.legacy = true;
		
		clip1Step1.SetCurve (string.Empty, typeof(GUITexture), "m_Color.a", curveS0);
		clip1Step1.SetCurve (string.Empty, typeof(Transform), "localScale.x", curveXS0);
		clip1Step1.SetCurve (string.Empty, typeof(Transform), "localScale.y", curveXS0);
		
		clip1Step3 = new AnimationClip();
		clip1Step3.legacy = true;
		
		clip1Step3.SetCurve (string.Empty, typeof(GUITexture), "m_Color.a", curveS1);
		clip1Step3.SetCurve (string.Empty, typeof(Transform), "localScale.x", curveXS1);
		clip1Step3.SetCurve (string.Empty, typeof(Transform), "localScale.y", curveXS1);
		
		snareAnim.AddClip (clip1Step1, "step1");
		sAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		// This registers the same clip object under a second name. Both states share it, so
		// editing clip1Step1 changes step1 and step2 alike.
		snareAnim.AddClip (clip1Step1, "step2");
		sAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		snareAnim.AddClip (clip1Step3, "step3");
		sAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		// The hi-hat clips follow Full's TrackB offsets: 0, 0.187 and 0.375 for step1, 0.562 added
		// for step2, and every 0.1875 s up to 1.312 for step3.
		Animation hihatAnim = hAnim.GetComponent<Animation>();
			
		AnimationCurve curveH0 = new AnimationCurve();
		AnimationCurve curveH1 = new AnimationCurve();
		AnimationCurve curveH2 = new AnimationCurve();
		
		AnimationCurve curveXH0 = new AnimationCurve();
		AnimationCurve curveXH1 = new AnimationCurve();
		AnimationCurve curveXH2 = new AnimationCurve();
		
		// As on the snare, the 0 s hit starts at full and falls by 0.100. Later hits ramp up over
		// 20 ms, but their hold and fall differ: the 0.187 hit holds and falls over 30 ms each,
		// while the 0.375 hit uses the snare's 50 ms shape.
		curveH0.AddKey (0.0f, 1.0f);
		curveH0.AddKey (0.050f, 1.0f);
		curveH0.AddKey (0.100f, 0.0f);
		curveH0.AddKey (0.167f, 0.0f);
		curveH0.AddKey (0.187f, 1.0f);
		curveH0.AddKey (0.217f, 1.0f);
		curveH0.AddKey (0.247f, 0.0f);
		curveH0.AddKey (0.355f, 0.0f);
		curveH0.AddKey (0.375f, 1.0f);
		curveH0.AddKey (0.425f, 1.0f);
		curveH0.AddKey (0.475f, 0.0f);
		curveH0.AddKey (1.5f, 0.0f);
		
		// curveXH0 repeats curveH0's twelve key times with x in place of 1, and must stay in step
		// with it.
		curveXH0.AddKey (0.0f, x);
		curveXH0.AddKey (0.050f, x);
		curveXH0.AddKey (0.100f, 0.0f);
		curveXH0.AddKey (0.167f, 0.0f);
		curveXH0.AddKey (0.187f, x);
		curveXH0.AddKey (0.217f, x);
		curveXH0.AddKey (0.247f, 0.0f);
		curveXH0.AddKey (0.355f, 0.0f);
		curveXH0.AddKey (0.375f, x);
		curveXH0.AddKey (0.425f, x);
		curveXH0.AddKey (0.475f, 0.0f);
		curveXH0.AddKey (1.5f, 0.0f);
		
		// curveH1 is curveH0 plus the 0.562 hit (keys 0.542 to 0.622).
		curveH1.AddKey (0.0f, 1.0f);	
		curveH1.AddKey (0.050f, 1.0f);
		curveH1.AddKey (0.100f, 0.0f);
		curveH1.AddKey (0.167f, 0.0f);
		curveH1.AddKey (0.187f, 1.0f);
		curveH1.AddKey (0.217f, 1.0f);
		curveH1.AddKey (0.247f, 0.0f);
		curveH1.AddKey (0.355f, 0.0f);
		curveH1.AddKey (0.375f, 1.0f);
		curveH1.AddKey (0.425f, 1.0f);
		curveH1.AddKey (0.475f, 0.0f);
		curveH1.AddKey (0.542f, 0.0f);
		curveH1.AddKey (0.562f, 1.0f);
		curveH1.AddKey (0.592f, 1.0f);
		curveH1.AddKey (0.622f, 0.0f);
		curveH1.AddKey (1.5f, 0.0f);
		
		curveXH1.AddKey (0.0f, x);
		curveXH1.AddKey (0.050f, x);
		curveXH1.AddKey (0.100f, 0.0f);
		curveXH1.AddKey (0.167f, 0.0f);
		curveXH1.AddKey (0.187f, x);
		curveXH1.AddKey (0.217f, x);
		curveXH1.AddKey (0.247f, 0.0f);
		curveXH1.AddKey (0.355f, 0.0f);
		curveXH1.AddKey (0.375f, x);
		curveXH1.AddKey (0.425f, x);
		curveXH1.AddKey (0.475f, 0.0f);
		curveXH1.AddKey (0.542f, 0.0f);
		curveXH1.AddKey (0.562f, x);
		curveXH1.AddKey (0.592f, x);
		curveXH1.AddKey (0.622f, 0.0f);
		curveXH1.AddKey (1.5f, 0.0f);
		
		// Eight hits. The 0.750 hit holds 40 ms (0.750 to 0.790) where its neighbours hold 30 ms.
		// Every key time here is mirrored in curveXH2 below.
		curveH2.AddKey (0.0f, 1.0f);	
		curveH2.AddKey (0.050f, 1.0f);
		curveH2.AddKey (0.100f, 0.0f);
		curveH2.AddKey (0.167f, 0.0f);
		curveH2.AddKey (0.187f, 1.0f);
		curveH2.AddKey (0.217f, 1.0f);
		curveH2.AddKey (0.247f, 0.0f);
		curveH2.AddKey (0.355f, 0.0f);
		curveH2.AddKey (0.375f, 1.0f);
		curveH2.AddKey (0.425f, 1.0f);
		curveH2.AddKey (0.475f, 0.0f);
		curveH2.AddKey (0.542f, 0.0f);
		curveH2.AddKey (0.562f, 1.0f);
		curveH2.AddKey (0.592f, 1.0f);
		curveH2.AddKey (0.622f, 0.0f);
		curveH2.AddKey (0.730f, 0.0f);
		curveH2.AddKey (0.750f, 1.0f);
		curveH2.AddKey (0.790f, 1.0f);
		curveH2.AddKey (0.820f, 0.0f);
		curveH2.AddKey (0.917f, 0.0f);
		curveH2.AddKey (0.937f, 1.0f);
		curveH2.AddKey (0.967f, 1.0f);
		curveH2.AddKey (0.997f, 0.0f);
		curveH2.AddKey (1.105f, 0.0f);
		curveH2.AddKey (1.125f, 1.0f);
		curveH2.AddKey (1.155f, 1.0f);
		curveH2.AddKey (1.185f, 0.0f);
		curveH2.AddKey (1.292f, 0.0f);
		curveH2.AddKey (1.312f, 1.0f);
		curveH2.AddKey (1.342f, 1.0f);
		curveH2.AddKey (1.372f, 0.0f);
		curveH2.AddKey (1.5f, 0.0f);
		
		curveXH2.AddKey (0.0f, x);
		curveXH2.AddKey (0.050f, x);
		curveXH2.AddKey (0.100f, 0.0f);
		curveXH2.AddKey (0.167f, 0.0f);
		curveXH2.AddKey (0.187f, x);
		curveXH2.AddKey (0.217f, x);
		curveXH2.AddKey (0.247f, 0.0f);
		curveXH2.AddKey (0.355f, 0.0f);
		curveXH2.AddKey (0.375f, x);
		curveXH2.AddKey (0.425f, x);
		curveXH2.AddKey (0.475f, 0.0f);
		curveXH2.AddKey (0.542f, 0.0f);
		curveXH2.AddKey (0.562f, x);
		curveXH2.AddKey (0.592f, x);
		curveXH2.AddKey (0.622f, 0.0f);
		curveXH2.AddKey (0.730f, 0.0f);
		curveXH2.AddKey (0.750f, x);
		curveXH2.AddKey (0.790f, x);
		curveXH2.AddKey (0.820f, 0.0f);
		curveXH2.AddKey (0.917f, 0.0f);
		curveXH2.AddKey (0.937f, x);
		curveXH2.AddKey (0.967f, x);
		curveXH2.AddKey (0.997f, 0.0f);
		curveXH2.AddKey (1.105f, 0.0f);
		curveXH2.AddKey (1.125f, x);
		curveXH2.AddKey (1.155f, x);
		curveXH2.AddKey (1.185f, 0.0f);
		curveXH2.AddKey (1.292f, 0.0f);
		curveXH2.AddKey (1.312f, x);
		curveXH2.AddKey (1.342f, x);
		curveXH2.AddKey (1.372f, 0.0f);
		curveXH2.AddKey (1.5f, 0.0f);
		
		// Unlike the snare, the hi-hat gets three distinct clips, since each of Full's groups adds
		// TrackB offsets.
		clip2Step1 = new AnimationClip();
		clip2Step1.legacy = true;
		
		clip2Step1.SetCurve (string.Empty, typeof(GUITexture), "m_Color.a", curveH0);
		clip2Step1.SetCurve (string.Empty, typeof(Transform), "localScale.x", curveXH0);
		clip2Step1.SetCurve (string.Empty, typeof(Transform), "localScale.y", curveXH0);
		
		clip2Step2 = new AnimationClip();
		clip2Step2.legacy = true;
		
		clip2Step2.SetCurve (string.Empty, typeof(GUITexture), "m_Color.a", curveH1);
		clip2Step2.SetCurve (string.Empty, typeof(Transform), "localScale.x", curveXH1);
		clip2Step2.SetCurve (string.Empty, typeof(Transform), "localScale.y", curveXH1);
		
		clip2Step3 = new AnimationClip();
		clip2Step3.legacy = true;
		
		clip2Step3.SetCurve (string.Empty, typeof(GUITexture), "m_Color.a", curveH2);
		clip2Step3.SetCurve (string.Empty, typeof(Transform), "localScale.x", curveXH2);
		clip2Step3.SetCurve (string.Empty, typeof(Transform), "localScale.y", curveXH2);
		
		hihatAnim.AddClip (clip2Step1, "step1");
		hAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		hihatAnim.AddClip (clip2Step2, "step2");
		hAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		hihatAnim.AddClip (clip2Step3, "step3");
		hAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		// The stick clips animate localRotation only, cycling through the poses srdl, srl and
		// srul. In step1 srdl is reached at 0 and 0.375, the snare offsets. The 1.5 key returns to
		// srdl, so the loop closes without a jump.
		Animation leftStickAnim = lsAnim.GetComponent<Animation>();
			
		// The arrays are sized to the exact key count, so every slot must be filled. An unfilled
		// slot would hold a default Keyframe, whose time and value are both 0.
		ksRotX = new Keyframe[8];
		ksRotY = new Keyframe[8];
		ksRotZ = new Keyframe[8];
		ksRotW = new Keyframe[8];

        // Each pose is split into its x, y, z and w components, one array per component, because a
        // curve carries a single float. All four arrays use the same times so the components stay
        // matched at every key.
        ksRotX [0] = new Keyframe (0, srdl.x);
        ksRotY [0] = new Keyframe (0, srdl.y);
        ksRotZ [0] = new Keyframe (0, srdl.z);
        ksRotW [0] = new Keyframe (0, srdl.w);
        ksRotX [1] = new Keyframe (0.15f, srl.x);
        ksRotY [1] = new Keyframe (0.15f, srl.y);
        ksRotZ [1] = new Keyframe (0.15f, srl.z);
        ksRotW [1] = new Keyframe (0.15f, srl.w);
        ksRotX [2] = new Keyframe (0.275f, srul.x);
        ksRotY [2] = new Keyframe (0.275f, srul.y);
        ksRotZ [2] = new Keyframe (0.275f, srul.z);
        ksRotW [2] = new Keyframe (0.275f, srul.w);
        ksRotX [3] = new Keyframe (0.375f, srdl.x);
        ksRotY [3] = new Keyframe (0.375f, srdl.y);
        ksRotZ [3] = new Keyframe (0.375f, srdl.z);
        ksRotW [3] = new Keyframe (0.375f, srdl.w);
        ksRotX [4] = new Keyframe (0.525f, srl.x);
        ksRotY [4] = new Keyframe (0.525f, srl.y);
        ksRotZ [4] = new Keyframe (0.525f, srl.z);
        ksRotW [4] = new Keyframe (0.525f, srl.w);
        ksRotX [5] = new Keyframe (1.2f, srl.x);
        ksRotY [5] = new Keyframe (1.2f, srl.y);
        ksRotZ [5] = new Keyframe (1.2f, srl.z);
        ksRotW [5] = new Keyframe (1.2f, srl.w);
        ksRotX [6] = new Keyframe (1.4f, srul.x);
        ksRotY [6] = new Keyframe (1.4f, srul.y);
        ksRotZ [6] = new Keyframe (1.4f, srul.z);
        ksRotW [6] = new Keyframe (1.4f, srul.w);
        ksRotX [7] = new Keyframe (1.5f, srdl.x);
        ksRotY [7] = new Keyframe (1.5f, srdl.y);
        ksRotZ [7] = new Keyframe (1.5f, srdl.z);
        ksRotW [7] = new Keyframe (1.5f, srdl.w);

        // One curve per quaternion component, bound below to localRotation.x through .w on the
        // stick itself.
        AnimationCurve curveRotX = new AnimationCurve (ksRotX);
		AnimationCurve curveRotY = new AnimationCurve (ksRotY);
		AnimationCurve curveRotZ = new AnimationCurve (ksRotZ);
		AnimationCurve curveRotW = new AnimationCurve (ksRotW);
		
		clip4Step1 = new AnimationClip();
		clip4Step1.legacy = true;
		
		clip4Step1.SetCurve (string.Empty, typeof(Transform), "localRotation.x", curveRotX);
		clip4Step1.SetCurve (string.Empty, typeof(Transform), "localRotation.y", curveRotY);
		clip4Step1.SetCurve (string.Empty, typeof(Transform), "localRotation.z", curveRotZ);
		clip4Step1.SetCurve (string.Empty, typeof(Transform), "localRotation.w", curveRotW);
		
		// Step2 reuses clip4Step1, because Full's second group has the same TrackA offsets as its
		// first.
		leftStickAnim.AddClip (clip4Step1, "step1");
		leftStickAnim["step1"].wrapMode = WrapMode.Loop;
		
		leftStickAnim.AddClip (clip4Step1, "step2");
		leftStickAnim["step2"].wrapMode = WrapMode.Loop;
		
		// Fresh arrays are allocated instead of refilling the old ones, so the step3 keys below
		// never write into the arrays behind the step1 curves.
		ksRotX = new Keyframe[13];
		ksRotY = new Keyframe[13];
		ksRotZ = new Keyframe[13];
		ksRotW = new Keyframe[13];
		
	    // Thirteen keys that return to srdl at 0, 0.375, 0.750, 1.125 and 1.5, the four TrackA
	    // offsets of Full's third group plus the loop end. The stick cycles srdl, srl, srul every
	    // 0.375 s.
	    ksRotX[0] = new Keyframe (0, srdl.x);
        ksRotY [0] = new Keyframe (0, srdl.y);
        ksRotZ [0] = new Keyframe (0, srdl.z);
        ksRotW [0] = new Keyframe (0, srdl.w);
        ksRotX [1] = new Keyframe (0.15f, srl.x);
        ksRotY [1] = new Keyframe (0.15f, srl.y);
        ksRotZ [1] = new Keyframe (0.15f, srl.z);
        ksRotW [1] = new Keyframe (0.15f, srl.w);
        ksRotX [2] = new Keyframe (0.275f, srul.x);
        ksRotY [2] = new Keyframe (0.275f, srul.y);
        ksRotZ [2] = new Keyframe (0.275f, srul.z);
        ksRotW [2] = new Keyframe (0.275f, srul.w);
        ksRotX [3] = new Keyframe (0.375f, srdl.x);
        ksRotY [3] = new Keyframe (0.375f, srdl.y);
        ksRotZ [3] = new Keyframe (0.375f, srdl.z);
        ksRotW [3] = new Keyframe (0.375f, srdl.w);
        ksRotX [4] = new Keyframe (0.525f, srl.x);
        ksRotY [4] = new Keyframe (0.525f, srl.y);
        ksRotZ [4] = new Keyframe (0.525f, srl.z);
        ksRotW [4] = new Keyframe (0.525f, srl.w);
        ksRotX [5] = new Keyframe (0.650f, srul.x);
        ksRotY [5] = new Keyframe (0.650f, srul.y);
        ksRotZ [5] = new Keyframe (0.650f, srul.z);
        ksRotW [5] = new Keyframe (0.650f, srul.w);
        ksRotX [6] = new Keyframe (0.750f, srdl.x);
        ksRotY [6] = new Keyframe (0.750f, srdl.y);
        ksRotZ [6] = new Keyframe (0.750f, srdl.z);
        ksRotW [6] = new Keyframe (0.750f, srdl.w);
        ksRotX [7] = new Keyframe (0.9f, srl.x);
        ksRotY [7] = new Keyframe (0.9f, srl.y);
        ksRotZ [7] = new Keyframe (0.9f, srl.z);
        ksRotW [7] = new Keyframe (0.9f, srl.w);
        ksRotX [8] = new Keyframe (1.025f, srul.x);
        ksRotY [8] = new Keyframe (1.025f, srul.y);
        ksRotZ [8] = new Keyframe (1.025f, srul.z);
        ksRotW [8] = new Keyframe (1.025f, srul.w);
        ksRotX [9] = new Keyframe (1.125f, srdl.x);
        ksRotY [9] = new Keyframe (1.125f, srdl.y);
        ksRotZ [9] = new Keyframe (1.125f, srdl.z);
        ksRotW [9] = new Keyframe (1.125f, srdl.w);
        ksRotX [10] = new Keyframe (1.275f, srl.x);
        ksRotY [10] = new Keyframe (1.275f, srl.y);
        ksRotZ [10] = new Keyframe (1.275f, srl.z);
        ksRotW [10] = new Keyframe (1.275f, srl.w);
        ksRotX [11] = new Keyframe (1.4f, srul.x);
        ksRotY [11] = new Keyframe (1.4f, srul.y);
        ksRotZ [11] = new Keyframe (1.4f, srul.z);
        ksRotW [11] = new Keyframe (1.4f, srul.w);
        ksRotX [12] = new Keyframe (1.5f, srdl.x);
        ksRotY [12] = new Keyframe (1.5f, srdl.y);
        ksRotZ [12] = new Keyframe (1.5f, srdl.z);
        ksRotW [12] = new Keyframe (1.5f, srdl.w);

        // Reassigning these local variables does not touch clip4Step1, which already received the
        // earlier curve objects through SetCurve.
        curveRotX = new AnimationCurve (ksRotX);
		curveRotY = new AnimationCurve (ksRotY);
		curveRotZ = new AnimationCurve (ksRotZ);
		curveRotW = new AnimationCurve (ksRotW);
		
		clip4Step3 = new AnimationClip();
		clip4Step3.legacy = true;
		
		clip4Step3.SetCurve (string.Empty, typeof(Transform), "localRotation.x", curveRotX);
		clip4Step3.SetCurve (string.Empty, typeof(Transform), "localRotation.y", curveRotY);
		clip4Step3.SetCurve (string.Empty, typeof(Transform), "localRotation.z", curveRotZ);
		clip4Step3.SetCurve (string.Empty, typeof(Transform), "localRotation.w", curveRotW);	
		
		leftStickAnim.AddClip (clip4Step3, "step3");
		leftStickAnim["step3"].wrapMode = WrapMode.Loop;
		
		// The right stick moves through hrdr, hrur and hrr, arriving at hrdr on each TrackB offset
		// of Full. In step1 that is 0, 0.187 and 0.375.
		Animation rightStickAnim = rsAnim.GetComponent<Animation>();
			
		ksRotX1 = new Keyframe[9];
		ksRotY1 = new Keyframe[9];
		ksRotZ1 = new Keyframe[9];
		ksRotW1 = new Keyframe[9];
		
	    // After the 0.375 hit the stick moves to hrr by 0.525 and holds there until 1.2. It then
	    // lifts to hrur at 1.4 and comes down to hrdr at 1.5, ready for the 0 s hit of the next
	    // loop.
	    ksRotX1[0] = new Keyframe (0, hrdr.x);
        ksRotY1[0] = new Keyframe (0, hrdr.y);
        ksRotZ1[0] = new Keyframe (0, hrdr.z);
        ksRotW1[0] = new Keyframe (0, hrdr.w);
        ksRotX1[1] = new Keyframe (0.107f, hrur.x);
        ksRotY1[1] = new Keyframe (0.107f, hrur.y);
        ksRotZ1[1] = new Keyframe (0.107f, hrur.z);
        ksRotW1[1] = new Keyframe (0.107f, hrur.w);
        ksRotX1[2] = new Keyframe (0.187f, hrdr.x);
        ksRotY1[2] = new Keyframe (0.187f, hrdr.y);
        ksRotZ1[2] = new Keyframe (0.187f, hrdr.z);
        ksRotW1[2] = new Keyframe (0.187f, hrdr.w);
        ksRotX1[3] = new Keyframe (0.295f, hrur.x);
        ksRotY1[3] = new Keyframe (0.295f, hrur.y);
        ksRotZ1[3] = new Keyframe (0.295f, hrur.z);
        ksRotW1[3] = new Keyframe (0.295f, hrur.w);
        ksRotX1[4] = new Keyframe (0.375f, hrdr.x);
        ksRotY1[4] = new Keyframe (0.375f, hrdr.y);
        ksRotZ1[4] = new Keyframe (0.375f, hrdr.z);
        ksRotW1[4] = new Keyframe (0.375f, hrdr.w);
        ksRotX1[5] = new Keyframe (0.525f, hrr.x);
        ksRotY1[5] = new Keyframe (0.525f, hrr.y);
        ksRotZ1[5] = new Keyframe (0.525f, hrr.z);
        ksRotW1[5] = new Keyframe (0.525f, hrr.w);
        ksRotX1[6] = new Keyframe (1.2f, hrr.x);
        ksRotY1[6] = new Keyframe (1.2f, hrr.y);
        ksRotZ1[6] = new Keyframe (1.2f, hrr.z);
        ksRotW1[6] = new Keyframe (1.2f, hrr.w);
        ksRotX1[7] = new Keyframe (1.4f, hrur.x);
        ksRotY1[7] = new Keyframe (1.4f, hrur.y);
        ksRotZ1[7] = new Keyframe (1.4f, hrur.z);
        ksRotW1[7] = new Keyframe (1.4f, hrur.w);
        ksRotX1[8] = new Keyframe (1.5f, hrdr.x);
        ksRotY1[8] = new Keyframe (1.5f, hrdr.y);
        ksRotZ1[8] = new Keyframe (1.5f, hrdr.z);
        ksRotW1[8] = new Keyframe (1.5f, hrdr.w);

        curveRotX = new AnimationCurve (ksRotX1);
		curveRotY = new AnimationCurve (ksRotY1);
		curveRotZ = new AnimationCurve (ksRotZ1);
		curveRotW = new AnimationCurve (ksRotW1);
		
		clip3Step1 = new AnimationClip();
		clip3Step1.legacy = true;
		
		clip3Step1.SetCurve (string.Empty, typeof(Transform), "localRotation.x", curveRotX);
		clip3Step1.SetCurve (string.Empty, typeof(Transform), "localRotation.y", curveRotY);
		clip3Step1.SetCurve (string.Empty, typeof(Transform), "localRotation.z", curveRotZ);
		clip3Step1.SetCurve (string.Empty, typeof(Transform), "localRotation.w", curveRotW);
		
		rightStickAnim.AddClip (clip3Step1, "step1");
		rsAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		// Step2 has eleven keys. The lift at 0.482 and the down stroke at 0.562 add the 0.562
		// TrackB hit, and the hrr hold now begins at 0.712.
		ksRotX1 = new Keyframe[11];
		ksRotY1 = new Keyframe[11];
		ksRotZ1 = new Keyframe[11];
		ksRotW1 = new Keyframe[11];
		
	    ksRotX1[0] = new Keyframe (0, hrdr.x);
        ksRotY1[0] = new Keyframe (0, hrdr.y);
        ksRotZ1[0] = new Keyframe (0, hrdr.z);
        ksRotW1[0] = new Keyframe (0, hrdr.w);
        ksRotX1[1] = new Keyframe (0.107f, hrur.x);
        ksRotY1[1] = new Keyframe (0.107f, hrur.y);
        ksRotZ1[1] = new Keyframe (0.107f, hrur.z);
        ksRotW1[1] = new Keyframe (0.107f, hrur.w);
        ksRotX1[2] = new Keyframe (0.187f, hrdr.x);
        ksRotY1[2] = new Keyframe (0.187f, hrdr.y);
        ksRotZ1[2] = new Keyframe (0.187f, hrdr.z);
        ksRotW1[2] = new Keyframe (0.187f, hrdr.w);
        ksRotX1[3] = new Keyframe (0.295f, hrur.x);
        ksRotY1[3] = new Keyframe (0.295f, hrur.y);
        ksRotZ1[3] = new Keyframe (0.295f, hrur.z);
        ksRotW1[3] = new Keyframe (0.295f, hrur.w);
        ksRotX1[4] = new Keyframe (0.375f, hrdr.x);
        ksRotY1[4] = new Keyframe (0.375f, hrdr.y);
        ksRotZ1[4] = new Keyframe (0.375f, hrdr.z);
        ksRotW1[4] = new Keyframe (0.375f, hrdr.w);
        ksRotX1[5] = new Keyframe (0.482f, hrur.x);
        ksRotY1[5] = new Keyframe (0.482f, hrur.y);
        ksRotZ1[5] = new Keyframe (0.482f, hrur.z);
        ksRotW1[5] = new Keyframe (0.482f, hrur.w);
        ksRotX1[6] = new Keyframe (0.562f, hrdr.x);
        ksRotY1[6] = new Keyframe (0.562f, hrdr.y);
        ksRotZ1[6] = new Keyframe (0.562f, hrdr.z);
        ksRotW1[6] = new Keyframe (0.562f, hrdr.w);
        ksRotX1[7] = new Keyframe (0.712f, hrr.x);
        ksRotY1[7] = new Keyframe (0.712f, hrr.y);
        ksRotZ1[7] = new Keyframe (0.712f, hrr.z);
        ksRotW1[7] = new Keyframe (0.712f, hrr.w);
        ksRotX1[8] = new Keyframe (1.2f, hrr.x);
        ksRotY1[8] = new Keyframe (1.2f, hrr.y);
        ksRotZ1[8] = new Keyframe (1.2f, hrr.z);
        ksRotW1[8] = new Keyframe (1.2f, hrr.w);
        ksRotX1[9] = new Keyframe (1.4f, hrur.x);
        ksRotY1[9] = new Keyframe (1.4f, hrur.y);
        ksRotZ1[9] = new Keyframe (1.4f, hrur.z);
        ksRotW1[9] = new Keyframe (1.4f, hrur.w);
        ksRotX1[10] = new Keyframe (1.5f, hrdr.x);
        ksRotY1[10] = new Keyframe (1.5f, hrdr.y);
        ksRotZ1[10] = new Keyframe (1.5f, hrdr.z);
        ksRotW1[10] = new Keyframe (1.5f, hrdr.w);

        curveRotX = new AnimationCurve (ksRotX1);
		curveRotY = new AnimationCurve (ksRotY1);
		curveRotZ = new AnimationCurve (ksRotZ1);
		curveRotW = new AnimationCurve (ksRotW1);

		clip3Step2 = new AnimationClip();
		clip3Step2.legacy = true;
		
		clip3Step2.SetCurve (string.Empty, typeof(Transform), "localRotation.x", curveRotX);
		clip3Step2.SetCurve (string.Empty, typeof(Transform), "localRotation.y", curveRotY);
		clip3Step2.SetCurve (string.Empty, typeof(Transform), "localRotation.z", curveRotZ);
		clip3Step2.SetCurve (string.Empty, typeof(Transform), "localRotation.w", curveRotW);
	
		rightStickAnim.AddClip (clip3Step2, "step2");
		rsAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		// Seventeen keys that strike hrdr at 0, 0.187, 0.375, 0.562, 0.750, 0.937, 1.125 and
		// 1.312, Full's eight TrackB offsets. The stick lifts to hrur about 0.107 s after each
		// strike and ends on hrdr at 1.5.
		ksRotX1 = new Keyframe[17];
		ksRotY1 = new Keyframe[17];
		ksRotZ1 = new Keyframe[17];
		ksRotW1 = new Keyframe[17];

        ksRotX1[0] = new Keyframe (0, hrdr.x);
        ksRotY1[0] = new Keyframe (0, hrdr.y);
        ksRotZ1[0] = new Keyframe (0, hrdr.z);
        ksRotW1[0] = new Keyframe (0, hrdr.w);
        ksRotX1[1] = new Keyframe (0.107f, hrur.x);
        ksRotY1[1] = new Keyframe (0.107f, hrur.y);
        ksRotZ1[1] = new Keyframe (0.107f, hrur.z);
        ksRotW1[1] = new Keyframe (0.107f, hrur.w);
        ksRotX1[2] = new Keyframe (0.187f, hrdr.x);
        ksRotY1[2] = new Keyframe (0.187f, hrdr.y);
        ksRotZ1[2] = new Keyframe (0.187f, hrdr.z);
        ksRotW1[2] = new Keyframe (0.187f, hrdr.w);
        ksRotX1[3] = new Keyframe (0.295f, hrur.x);
        ksRotY1[3] = new Keyframe (0.295f, hrur.y);
        ksRotZ1[3] = new Keyframe (0.295f, hrur.z);
        ksRotW1[3] = new Keyframe (0.295f, hrur.w);
        ksRotX1[4] = new Keyframe (0.375f, hrdr.x);
        ksRotY1[4] = new Keyframe (0.375f, hrdr.y);
        ksRotZ1[4] = new Keyframe (0.375f, hrdr.z);
        ksRotW1[4] = new Keyframe (0.375f, hrdr.w);
        ksRotX1[5] = new Keyframe (0.482f, hrur.x);
        ksRotY1[5] = new Keyframe (0.482f, hrur.y);
        ksRotZ1[5] = new Keyframe (0.482f, hrur.z);
        ksRotW1[5] = new Keyframe (0.482f, hrur.w);
        ksRotX1[6] = new Keyframe (0.562f, hrdr.x);
        ksRotY1[6] = new Keyframe (0.562f, hrdr.y);
        ksRotZ1[6] = new Keyframe (0.562f, hrdr.z);
        ksRotW1[6] = new Keyframe (0.562f, hrdr.w);
        ksRotX1[7] = new Keyframe (0.670f, hrur.x);
        ksRotY1[7] = new Keyframe (0.670f, hrur.y);
        ksRotZ1[7] = new Keyframe (0.670f, hrur.z);
        ksRotW1[7] = new Keyframe (0.670f, hrur.w);
        ksRotX1[8] = new Keyframe (0.750f, hrdr.x);
        ksRotY1[8] = new Keyframe (0.750f, hrdr.y);
        ksRotZ1[8] = new Keyframe (0.750f, hrdr.z);
        ksRotW1[8] = new Keyframe (0.750f, hrdr.w);
        ksRotX1[9] = new Keyframe (0.857f, hrur.x);
        ksRotY1[9] = new Keyframe (0.857f, hrur.y);
        ksRotZ1[9] = new Keyframe (0.857f, hrur.z);
        ksRotW1[9] = new Keyframe (0.857f, hrur.w);
        ksRotX1[10] = new Keyframe (0.937f, hrdr.x);
        ksRotY1[10] = new Keyframe (0.937f, hrdr.y);
        ksRotZ1[10] = new Keyframe (0.937f, hrdr.z);
        ksRotW1[10] = new Keyframe (0.937f, hrdr.w);
        ksRotX1[11] = new Keyframe (1.045f, hrur.x);
        ksRotY1[11] = new Keyframe (1.045f, hrur.y);
        ksRotZ1[11] = new Keyframe (1.045f, hrur.z);
        ksRotW1[11] = new Keyframe (1.045f, hrur.w);
        ksRotX1[12] = new Keyframe (1.125f, hrdr.x);
        ksRotY1[12] = new Keyframe (1.125f, hrdr.y);
        ksRotZ1[12] = new Keyframe (1.125f, hrdr.z);
        ksRotW1[12] = new Keyframe (1.125f, hrdr.w);
        ksRotX1[13] = new Keyframe (1.232f, hrur.x);
        ksRotY1[13] = new Keyframe (1.232f, hrur.y);
        ksRotZ1[13] = new Keyframe (1.232f, hrur.z);
        ksRotW1[13] = new Keyframe (1.232f, hrur.w);
        ksRotX1[14] = new Keyframe (1.312f, hrdr.x);
        ksRotY1[14] = new Keyframe (1.312f, hrdr.y);
        ksRotZ1[14] = new Keyframe (1.312f, hrdr.z);
        ksRotW1[14] = new Keyframe (1.312f, hrdr.w);
        ksRotX1[15] = new Keyframe (1.42f, hrur.x);
        ksRotY1[15] = new Keyframe (1.42f, hrur.y);
        ksRotZ1[15] = new Keyframe (1.42f, hrur.z);
        ksRotW1[15] = new Keyframe (1.42f, hrur.w);
        ksRotX1[16] = new Keyframe (1.5f, hrdr.x);
        ksRotY1[16] = new Keyframe (1.5f, hrdr.y);
        ksRotZ1[16] = new Keyframe (1.5f, hrdr.z);
        ksRotW1[16] = new Keyframe (1.5f, hrdr.w);

        curveRotX = new AnimationCurve (ksRotX1);
		curveRotY = new AnimationCurve (ksRotY1);
		curveRotZ = new AnimationCurve (ksRotZ1);
		curveRotW = new AnimationCurve (ksRotW1);
		
		// Each right-stick step has its own clip, since every group of Full adds TrackB offsets.
		clip3Step3 = new AnimationClip();
		clip3Step3.legacy = true;
		
		clip3Step3.SetCurve (string.Empty, typeof(Transform), "localRotation.x", curveRotX);
		clip3Step3.SetCurve (string.Empty, typeof(Transform), "localRotation.y", curveRotY);
		clip3Step3.SetCurve (string.Empty, typeof(Transform), "localRotation.z", curveRotZ);
		clip3Step3.SetCurve (string.Empty, typeof(Transform), "localRotation.w", curveRotW);
		
		rightStickAnim.AddClip (clip3Step3, "step3");
		rsAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		// Shared times for the right pedal and beater clips. Each stroke is a U, D, U triple:
		// R1/R2/R3 put the D pose at 0.281, R4/R5/R6 at 0.468, R7/R8/R9 at 0.750 and R10/R11/R12
		// at 0.937. R13 is an extra U key before REnd. The steps use prefixes of this list, so the
		// values must stay increasing.
		float RStart = 0.0f;
		float R1 = 0.211f;
		float R2 = 0.281f;
		float R3 = 0.351f;
		float R4 = 0.418f;
		float R5 = 0.468f;
		float R6 = 0.518f;
		float R7 = 0.7f;
		float R8 = 0.750f;
		float R9 = 0.820f;
		float R10 = 0.887f;
		float R11 = 0.937f;
		float R12 = 1.007f;
		float R13 = 1.077f;
		float REnd = 1.5f;
		
		// Step1 pedal: at rest on RPU, down to RPD at 0.281, back up by 0.351, then at rest until
		// 1.5. This single stroke matches the one Track offset of Full's first group.
		ksRotX2 = new Keyframe[5];
		ksRotY2 = new Keyframe[5];
		ksRotZ2 = new Keyframe[5];
		ksRotW2 = new Keyframe[5];
		
		
	    ksRotX2[0] = new Keyframe (RStart, RPU.x);	
        ksRotY2[0] = new Keyframe (RStart, RPU.y);
        ksRotZ2[0] = new Keyframe (RStart, RPU.z);
        ksRotW2[0] = new Keyframe (RStart, RPU.w);
        ksRotX2[1] = new Keyframe (R1, RPU.x);	
        ksRotY2[1] = new Keyframe (R1, RPU.y);
        ksRotZ2[1] = new Keyframe (R1, RPU.z);
        ksRotW2[1] = new Keyframe (R1, RPU.w);
        ksRotX2[2] = new Keyframe (R2, RPD.x);	
        ksRotY2[2] = new Keyframe (R2, RPD.y);
        ksRotZ2[2] = new Keyframe (R2, RPD.z);
        ksRotW2[2] = new Keyframe (R2, RPD.w);
        ksRotX2[3] = new Keyframe (R3, RPU.x);
        ksRotY2[3] = new Keyframe (R3, RPU.y);
        ksRotZ2[3] = new Keyframe (R3, RPU.z);
        ksRotW2[3] = new Keyframe (R3, RPU.w);
        ksRotX2[4] = new Keyframe (REnd, RPU.x);
        ksRotY2[4] = new Keyframe (REnd, RPU.y);
        ksRotZ2[4] = new Keyframe (REnd, RPU.z);
        ksRotW2[4] = new Keyframe (REnd, RPU.w);
		
		AnimationCurve curveRPX = new AnimationCurve (ksRotX2);
		AnimationCurve curveRPY = new AnimationCurve (ksRotY2);
		AnimationCurve curveRPZ = new AnimationCurve (ksRotZ2);
		AnimationCurve curveRPW = new AnimationCurve (ksRotW2);
		
		clipKPRStep1 = new AnimationClip();
		clipKPRStep1.legacy = true;
		
		clipKPRStep1.SetCurve (string.Empty, typeof(Transform), "localRotation.x", curveRPX);
		clipKPRStep1.SetCurve (string.Empty, typeof(Transform), "localRotation.y", curveRPY);
		clipKPRStep1.SetCurve (string.Empty, typeof(Transform), "localRotation.z", curveRPZ);
		clipKPRStep1.SetCurve (string.Empty, typeof(Transform), "localRotation.w", curveRPW);

		// The lookup returns the same Animation cached from kickPedalR in Awake.
		kpRAnim.AddClip (clipKPRStep1, "step1");
		kpRAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		// Step2 adds the 0.468 stroke (R4 to R6). The 0.562 offset of Full's second group is
		// struck by the left pedal, whose step2 clip has its D pose there.
		ksRotX2 = new Keyframe[8];
		ksRotY2 = new Keyframe[8];
		ksRotZ2 = new Keyframe[8];
		ksRotW2 = new Keyframe[8];
		
	    ksRotX2[0] = new Keyframe (RStart, RPU.x);	
        ksRotY2[0] = new Keyframe (RStart, RPU.y);
        ksRotZ2[0] = new Keyframe (RStart, RPU.z);
        ksRotW2[0] = new Keyframe (RStart, RPU.w);
        ksRotX2[1] = new Keyframe (R1, RPU.x);	
        ksRotY2[1] = new Keyframe (R1, RPU.y);
        ksRotZ2[1] = new Keyframe (R1, RPU.z);
        ksRotW2[1] = new Keyframe (R1, RPU.w);
        ksRotX2[2] = new Keyframe (R2, RPD.x);	
        ksRotY2[2] = new Keyframe (R2, RPD.y);
        ksRotZ2[2] = new Keyframe (R2, RPD.z);
        ksRotW2[2] = new Keyframe (R2, RPD.w);
        ksRotX2[3] = new Keyframe (R3, RPU.x);
        ksRotY2[3] = new Keyframe (R3, RPU.y);
        ksRotZ2[3] = new Keyframe (R3, RPU.z);
        ksRotW2[3] = new Keyframe (R3, RPU.w);
        ksRotX2[4] = new Keyframe (R4, RPU.x);
        ksRotY2[4] = new Keyframe (R4, RPU.y);
        ksRotZ2[4] = new Keyframe (R4, RPU.z);
        ksRotW2[4] = new Keyframe (R4, RPU.w);
        ksRotX2[5] = new Keyframe (R5, RPD.x);
        ksRotY2[5] = new Keyframe (R5, RPD.y);
        ksRotZ2[5] = new Keyframe (R5, RPD.z);
        ksRotW2[5] = new Keyframe (R5, RPD.w);
        ksRotX2[6] = new Keyframe (R6, RPU.x);
        ksRotY2[6] = new Keyframe (R6, RPU.y);
        ksRotZ2[6] = new Keyframe (R6, RPU.z);
        ksRotW2[6] = new Keyframe (R6, RPU.w);
        ksRotX2[7] = new Keyframe (REnd, RPU.x);
        ksRotY2[7] = new Keyframe (REnd, RPU.y);
        ksRotZ2[7] = new Keyframe (REnd, RPU.z);
        ksRotW2[7] = new Keyframe (REnd, RPU.w);

        curveRPX = new AnimationCurve (ksRotX2);
		curveRPY = new AnimationCurve (ksRotY2);
		curveRPZ = new AnimationCurve (ksRotZ2);
		curveRPW = new AnimationCurve (ksRotW2);
		
		clipKPRStep2 = new AnimationClip();
		clipKPRStep2.legacy = true;
		
		clipKPRStep2.SetCurve (string.Empty, typeof(Transform), "localRotation.x", curveRPX);
		clipKPRStep2.SetCurve (string.Empty, typeof(Transform), "localRotation.y", curveRPY);
		clipKPRStep2.SetCurve (string.Empty, typeof(Transform), "localRotation.z", curveRPZ);
		clipKPRStep2.SetCurve (string.Empty, typeof(Transform), "localRotation.w", curveRPW);
	
		kpRAnim.AddClip (clipKPRStep2, "step2");
		kpRAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		// Four strokes at 0.281, 0.468, 0.750 and 0.937. Together with the left pedal's 0.562,
		// 0.843 and 1.031, they cover all seven Track offsets of Full's third group.
		ksRotX2 = new Keyframe[15];
		ksRotY2 = new Keyframe[15];
		ksRotZ2 = new Keyframe[15];
		ksRotW2 = new Keyframe[15];

        ksRotX2[0] = new Keyframe (RStart, RPU.x);	
        ksRotY2[0] = new Keyframe (RStart, RPU.y);
        ksRotZ2[0] = new Keyframe (RStart, RPU.z);
        ksRotW2[0] = new Keyframe (RStart, RPU.w);
        ksRotX2[1] = new Keyframe (R1, RPU.x);	
        ksRotY2[1] = new Keyframe (R1, RPU.y);
        ksRotZ2[1] = new Keyframe (R1, RPU.z);
        ksRotW2[1] = new Keyframe (R1, RPU.w);
        ksRotX2[2] = new Keyframe (R2, RPD.x);	
        ksRotY2[2] = new Keyframe (R2, RPD.y);
        ksRotZ2[2] = new Keyframe (R2, RPD.z);
        ksRotW2[2] = new Keyframe (R2, RPD.w);
        ksRotX2[3] = new Keyframe (R3, RPU.x);
        ksRotY2[3] = new Keyframe (R3, RPU.y);
        ksRotZ2[3] = new Keyframe (R3, RPU.z);
        ksRotW2[3] = new Keyframe (R3, RPU.w);
        ksRotX2[4] = new Keyframe (R4, RPU.x);
        ksRotY2[4] = new Keyframe (R4, RPU.y);
        ksRotZ2[4] = new Keyframe (R4, RPU.z);
        ksRotW2[4] = new Keyframe (R4, RPU.w);
        ksRotX2[5] = new Keyframe (R5, RPD.x);
        ksRotY2[5] = new Keyframe (R5, RPD.y);
        ksRotZ2[5] = new Keyframe (R5, RPD.z);
        ksRotW2[5] = new Keyframe (R5, RPD.w);
        ksRotX2[6] = new Keyframe (R6, RPU.x);
        ksRotY2[6] = new Keyframe (R6, RPU.y);
        ksRotZ2[6] = new Keyframe (R6, RPU.z);
        ksRotW2[6] = new Keyframe (R6, RPU.w);
        ksRotX2[7] = new Keyframe (R7, RPU.x);
        ksRotY2[7] = new Keyframe (R7, RPU.y);
        ksRotZ2[7] = new Keyframe (R7, RPU.z);
        ksRotW2[7] = new Keyframe (R7, RPU.w);
        ksRotX2[8] = new Keyframe (R8, RPD.x);
        ksRotY2[8] = new Keyframe (R8, RPD.y);
        ksRotZ2[8] = new Keyframe (R8, RPD.z);
        ksRotW2[8] = new Keyframe (R8, RPD.w);
        ksRotX2[9] = new Keyframe (R9, RPU.x);
        ksRotY2[9] = new Keyframe (R9, RPU.y);
        ksRotZ2[9] = new Keyframe (R9, RPU.z);
        ksRotW2[9] = new Keyframe (R9, RPU.w);
        ksRotX2[10] = new Keyframe (R10, RPU.x);
        ksRotY2[10] = new Keyframe (R10, RPU.y);
        ksRotZ2[10] = new Keyframe (R10, RPU.z);
        ksRotW2[10] = new Keyframe (R10, RPU.w);
        ksRotX2[11] = new Keyframe (R11, RPD.x);
        ksRotY2[11] = new Keyframe (R11, RPD.y);
        ksRotZ2[11] = new Keyframe (R11, RPD.z);
        ksRotW2[11] = new Keyframe (R11, RPD.w);
        ksRotX2[12] = new Keyframe (R12, RPU.x);
        ksRotY2[12] = new Keyframe (R12, RPU.y);
        ksRotZ2[12] = new Keyframe (R12, RPU.z);
        ksRotW2[12] = new Keyframe (R12, RPU.w);
        ksRotX2[13] = new Keyframe (R13, RPU.x);
        ksRotY2[13] = new Keyframe (R13, RPU.y);
        ksRotZ2[13] = new Keyframe (R13, RPU.z);
        ksRotW2[13] = new Keyframe (R13, RPU.w);
        ksRotX2[14] = new Keyframe (REnd, RPU.x);
        ksRotY2[14] = new Keyframe (REnd, RPU.y);
        ksRotZ2[14] = new Keyframe (REnd, RPU.z);
        ksRotW2[14] = new Keyframe (REnd, RPU.w);

        curveRPX = new AnimationCurve (ksRotX2);
		curveRPY = new AnimationCurve (ksRotY2);
		curveRPZ = new AnimationCurve (ksRotZ2);
		curveRPW = new AnimationCurve (ksRotW2);
		
		clipKPRStep3 = new AnimationClip();
		clipKPRStep3.legacy = true;
		
		clipKPRStep3.SetCurve (string.Empty, typeof(Transform), "localRotation.x", curveRPX);
		clipKPRStep3.SetCurve (string.Empty, typeof(Transform), "localRotation.y", curveRPY);
		clipKPRStep3.SetCurve (string.Empty, typeof(Transform), "localRotation.z", curveRPZ);
		clipKPRStep3.SetCurve (string.Empty, typeof(Transform), "localRotation.w", curveRPW);

		kpRAnim.AddClip (clipKPRStep3, "step3");
		kpRAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		// The right beater clips copy the pedal clips key for key, with RBU and RBD in place of
		// RPU and RPD, so pedal and beater move together. Any timing change must be made in both.
		ksRotX3 = new Keyframe[5];
		ksRotY3 = new Keyframe[5];
		ksRotZ3 = new Keyframe[5];
		ksRotW3 = new Keyframe[5];
		
	    ksRotX3[0] = new Keyframe (RStart, RBU.x);	
        ksRotY3[0] = new Keyframe (RStart, RBU.y);
        ksRotZ3[0] = new Keyframe (RStart, RBU.z);
        ksRotW3[0] = new Keyframe (RStart, RBU.w);
        ksRotX3[1] = new Keyframe (R1, RBU.x);	
        ksRotY3[1] = new Keyframe (R1, RBU.y);
        ksRotZ3[1] = new Keyframe (R1, RBU.z);
        ksRotW3[1] = new Keyframe (R1, RBU.w);
        ksRotX3[2] = new Keyframe (R2, RBD.x);	
        ksRotY3[2] = new Keyframe (R2, RBD.y);
        ksRotZ3[2] = new Keyframe (R2, RBD.z);
        ksRotW3[2] = new Keyframe (R2, RBD.w);
        ksRotX3[3] = new Keyframe (R3, RBU.x);
        ksRotY3[3] = new Keyframe (R3, RBU.y);
        ksRotZ3[3] = new Keyframe (R3, RBU.z);
        ksRotW3[3] = new Keyframe (R3, RBU.w);
        ksRotX3[4] = new Keyframe (REnd, RBU.x);
        ksRotY3[4] = new Keyframe (REnd, RBU.y);
        ksRotZ3[4] = new Keyframe (REnd, RBU.z);
        ksRotW3[4] = new Keyframe (REnd, RBU.w);
		
		AnimationCurve curveRBX = new AnimationCurve (ksRotX3);
		AnimationCurve curveRBY = new AnimationCurve (ksRotY3);
		AnimationCurve curveRBZ = new AnimationCurve (ksRotZ3);
		AnimationCurve curveRBW = new AnimationCurve (ksRotW3);
		
		clipKBRStep1 = new AnimationClip();
		clipKBRStep1.legacy = true;
		
		clipKBRStep1.SetCurve (string.Empty, typeof(Transform), "localRotation.x", curveRBX);
		clipKBRStep1.SetCurve (string.Empty, typeof(Transform), "localRotation.y", curveRBY);
		clipKBRStep1.SetCurve (string.Empty, typeof(Transform), "localRotation.z", curveRBZ);
		clipKBRStep1.SetCurve (string.Empty, typeof(Transform), "localRotation.w", curveRBW);

		kbRAnim.AddClip (clipKBRStep1, "step1");
		kbRAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		ksRotX3 = new Keyframe[8];
		ksRotY3 = new Keyframe[8];
		ksRotZ3 = new Keyframe[8];
		ksRotW3 = new Keyframe[8];
		
	    ksRotX3[0] = new Keyframe (RStart, RBU.x);	
        ksRotY3[0] = new Keyframe (RStart, RBU.y);
        ksRotZ3[0] = new Keyframe (RStart, RBU.z);
        ksRotW3[0] = new Keyframe (RStart, RBU.w);
        ksRotX3[1] = new Keyframe (R1, RBU.x);	
        ksRotY3[1] = new Keyframe (R1, RBU.y);
        ksRotZ3[1] = new Keyframe (R1, RBU.z);
        ksRotW3[1] = new Keyframe (R1, RBU.w);
        ksRotX3[2] = new Keyframe (R2, RBD.x);	
        ksRotY3[2] = new Keyframe (R2, RBD.y);
        ksRotZ3[2] = new Keyframe (R2, RBD.z);
        ksRotW3[2] = new Keyframe (R2, RBD.w);
        ksRotX3[3] = new Keyframe (R3, RBU.x);
        ksRotY3[3] = new Keyframe (R3, RBU.y);
        ksRotZ3[3] = new Keyframe (R3, RBU.z);
        ksRotW3[3] = new Keyframe (R3, RBU.w);
        ksRotX3[4] = new Keyframe (R4, RBU.x);
        ksRotY3[4] = new Keyframe (R4, RBU.y);
        ksRotZ3[4] = new Keyframe (R4, RBU.z);
        ksRotW3[4] = new Keyframe (R4, RBU.w);
        ksRotX3[5] = new Keyframe (R5, RBD.x);
        ksRotY3[5] = new Keyframe (R5, RBD.y);
        ksRotZ3[5] = new Keyframe (R5, RBD.z);
        ksRotW3[5] = new Keyframe (R5, RBD.w);
        ksRotX3[6] = new Keyframe (R6, RBU.x);
        ksRotY3[6] = new Keyframe (R6, RBU.y);
        ksRotZ3[6] = new Keyframe (R6, RBU.z);
        ksRotW3[6] = new Keyframe (R6, RBU.w);
        ksRotX3[7] = new Keyframe (REnd, RBU.x);
        ksRotY3[7] = new Keyframe (REnd, RBU.y);
        ksRotZ3[7] = new Keyframe (REnd, RBU.z);
        ksRotW3[7] = new Keyframe (REnd, RBU.w);
		
		curveRBX = new AnimationCurve (ksRotX3);
		curveRBY = new AnimationCurve (ksRotY3);
		curveRBZ = new AnimationCurve (ksRotZ3);
		curveRBW = new AnimationCurve (ksRotW3);
		
		clipKBRStep2 = new AnimationClip();
		clipKBRStep2.legacy = true;
		
		clipKBRStep2.SetCurve (string.Empty, typeof(Transform), "localRotation.x", curveRBX);
		clipKBRStep2.SetCurve (string.Empty, typeof(Transform), "localRotation.y", curveRBY);
		clipKBRStep2.SetCurve (string.Empty, typeof(Transform), "localRotation.z", curveRBZ);
		clipKBRStep2.SetCurve (string.Empty, typeof(Transform), "localRotation.w", curveRBW);
	
		kbRAnim.AddClip (clipKBRStep2, "step2");
		kbRAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		ksRotX3 = new Keyframe[15];
		ksRotY3 = new Keyframe[15];
		ksRotZ3 = new Keyframe[15];
		ksRotW3 = new Keyframe[15];

        ksRotX3[0] = new Keyframe (RStart, RBU.x);	
        ksRotY3[0] = new Keyframe (RStart, RBU.y);
        ksRotZ3[0] = new Keyframe (RStart, RBU.z);
        ksRotW3[0] = new Keyframe (RStart, RBU.w);
        ksRotX3[1] = new Keyframe (R1, RBU.x);	
        ksRotY3[1] = new Keyframe (R1, RBU.y);
        ksRotZ3[1] = new Keyframe (R1, RBU.z);
        ksRotW3[1] = new Keyframe (R1, RBU.w);
        ksRotX3[2] = new Keyframe (R2, RBD.x);	
        ksRotY3[2] = new Keyframe (R2, RBD.y);
        ksRotZ3[2] = new Keyframe (R2, RBD.z);
        ksRotW3[2] = new Keyframe (R2, RBD.w);
        ksRotX3[3] = new Keyframe (R3, RBU.x);
        ksRotY3[3] = new Keyframe (R3, RBU.y);
        ksRotZ3[3] = new Keyframe (R3, RBU.z);
        ksRotW3[3] = new Keyframe (R3, RBU.w);
        ksRotX3[4] = new Keyframe (R4, RBU.x);
        ksRotY3[4] = new Keyframe (R4, RBU.y);
        ksRotZ3[4] = new Keyframe (R4, RBU.z);
        ksRotW3[4] = new Keyframe (R4, RBU.w);
        ksRotX3[5] = new Keyframe (R5, RBD.x);
        ksRotY3[5] = new Keyframe (R5, RBD.y);
        ksRotZ3[5] = new Keyframe (R5, RBD.z);
        ksRotW3[5] = new Keyframe (R5, RBD.w);
        ksRotX3[6] = new Keyframe (R6, RBU.x);
        ksRotY3[6] = new Keyframe (R6, RBU.y);
        ksRotZ3[6] = new Keyframe (R6, RBU.z);
        ksRotW3[6] = new Keyframe (R6, RBU.w);
        ksRotX3[7] = new Keyframe (R7, RBU.x);
        ksRotY3[7] = new Keyframe (R7, RBU.y);
        ksRotZ3[7] = new Keyframe (R7, RBU.z);
        ksRotW3[7] = new Keyframe (R7, RBU.w);
        ksRotX3[8] = new Keyframe (R8, RBD.x);
        ksRotY3[8] = new Keyframe (R8, RBD.y);
        ksRotZ3[8] = new Keyframe (R8, RBD.z);
        ksRotW3[8] = new Keyframe (R8, RBD.w);
        ksRotX3[9] = new Keyframe (R9, RBU.x);
        ksRotY3[9] = new Keyframe (R9, RBU.y);
        ksRotZ3[9] = new Keyframe (R9, RBU.z);
        ksRotW3[9] = new Keyframe (R9, RBU.w);
        ksRotX3[10] = new Keyframe (R10, RBU.x);
        ksRotY3[10] = new Keyframe (R10, RBU.y);
        ksRotZ3[10] = new Keyframe (R10, RBU.z);
        ksRotW3[10] = new Keyframe (R10, RBU.w);
        ksRotX3[11] = new Keyframe (R11, RBD.x);
        ksRotY3[11] = new Keyframe (R11, RBD.y);
        ksRotZ3[11] = new Keyframe (R11, RBD.z);
        ksRotW3[11] = new Keyframe (R11, RBD.w);
        ksRotX3[12] = new Keyframe (R12, RBU.x);
        ksRotY3[12] = new Keyframe (R12, RBU.y);
        ksRotZ3[12] = new Keyframe (R12, RBU.z);
        ksRotW3[12] = new Keyframe (R12, RBU.w);
        ksRotX3[13] = new Keyframe (R13, RBU.x);
        ksRotY3[13] = new Keyframe (R13, RBU.y);
        ksRotZ3[13] = new Keyframe (R13, RBU.z);
        ksRotW3[13] = new Keyframe (R13, RBU.w);
        ksRotX3[14] = new Keyframe (REnd, RBU.x);
        ksRotY3[14] = new Keyframe (REnd, RBU.y);
        ksRotZ3[14] = new Keyframe (REnd, RBU.z);
        ksRotW3[14] = new Keyframe (REnd, RBU.w);

        curveRBX = new AnimationCurve (ksRotX3);
		curveRBY = new AnimationCurve (ksRotY3);
		curveRBZ = new AnimationCurve (ksRotZ3);
		curveRBW = new AnimationCurve (ksRotW3);
		
		clipKBRStep3 = new AnimationClip();
		clipKBRStep3.legacy = true;
		
		clipKBRStep3.SetCurve (string.Empty, typeof(Transform), "localRotation.x", curveRBX);
		clipKBRStep3.SetCurve (string.Empty, typeof(Transform), "localRotation.y", curveRBY);
		clipKBRStep3.SetCurve (string.Empty, typeof(Transform), "localRotation.z", curveRBZ);
		clipKBRStep3.SetCurve (string.Empty, typeof(Transform), "localRotation.w", curveRBW);

		kbRAnim.AddClip (clipKBRStep3, "step3");
		kbRAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		// Left-side times. The D pose falls at L2 0.562, L5 0.843 and L8 1.031, each reached 50 ms
		// after the U key before it. The following U key comes 50 ms later for L3 and 70 ms later
		// for L6 and L9.
		float LStart = 0.0f;
		float L1 = 0.512f;
		float L2 = 0.562f;
		float L3 = 0.612f;
		float L4 = 0.793f;
		float L5 = 0.843f;
		float L6 = 0.913f;
		float L7 = 0.981f;
		float L8 = 1.031f;
		float L9 = 1.101f;
		float LEnd = 1.500f;
		
		// Six keys: one stroke at 0.562, then an extra LPU key at L4 before LEnd. This is the
		// single left-side hit of Full's second group.
		ksRotX4 = new Keyframe[6];
		ksRotY4 = new Keyframe[6];
		ksRotZ4 = new Keyframe[6];
		ksRotW4 = new Keyframe[6];
		
	    ksRotX4[0] = new Keyframe (LStart, LPU.x);	
        ksRotY4[0] = new Keyframe (LStart, LPU.y);
        ksRotZ4[0] = new Keyframe (LStart, LPU.z);
        ksRotW4[0] = new Keyframe (LStart, LPU.w);
        ksRotX4[1] = new Keyframe (L1, LPU.x);	
        ksRotY4[1] = new Keyframe (L1, LPU.y);
        ksRotZ4[1] = new Keyframe (L1, LPU.z);
        ksRotW4[1] = new Keyframe (L1, LPU.w);
        ksRotX4[2] = new Keyframe (L2, LPD.x);	
        ksRotY4[2] = new Keyframe (L2, LPD.y);
        ksRotZ4[2] = new Keyframe (L2, LPD.z);
        ksRotW4[2] = new Keyframe (L2, LPD.w);
        ksRotX4[3] = new Keyframe (L3, LPU.x);
        ksRotY4[3] = new Keyframe (L3, LPU.y);
        ksRotZ4[3] = new Keyframe (L3, LPU.z);
        ksRotW4[3] = new Keyframe (L3, LPU.w);
        ksRotX4[4] = new Keyframe (L4, LPU.x);
        ksRotY4[4] = new Keyframe (L4, LPU.y);
        ksRotZ4[4] = new Keyframe (L4, LPU.z);
        ksRotW4[4] = new Keyframe (L4, LPU.w);
        ksRotX4[5] = new Keyframe (LEnd, LPU.x);
        ksRotY4[5] = new Keyframe (LEnd, LPU.y);
        ksRotZ4[5] = new Keyframe (LEnd, LPU.z);
        ksRotW4[5] = new Keyframe (LEnd, LPU.w);
		
		AnimationCurve curveLPX = new AnimationCurve (ksRotX4);
		AnimationCurve curveLPY = new AnimationCurve (ksRotY4);
		AnimationCurve curveLPZ = new AnimationCurve (ksRotZ4);
		AnimationCurve curveLPW = new AnimationCurve (ksRotW4);
			
		// clipKPLStep1 gets no curves, so playing step1 animates nothing on the left pedal. Full's
		// first group has only the 0.281 Track offset, and the right pedal strikes that one.
		clipKPLStep1 = new AnimationClip();
		clipKPLStep1.legacy = true;
		
		clipKPLStep2 = new AnimationClip();
		clipKPLStep2.legacy = true;
		
		// The six-key curves built above go to step2.
		clipKPLStep2.SetCurve (string.Empty, typeof(Transform), "localRotation.x", curveLPX);
		clipKPLStep2.SetCurve (string.Empty, typeof(Transform), "localRotation.y", curveLPY);
		clipKPLStep2.SetCurve (string.Empty, typeof(Transform), "localRotation.z", curveLPZ);
		clipKPLStep2.SetCurve (string.Empty, typeof(Transform), "localRotation.w", curveLPW);
		
		kpLAnim.AddClip (clipKPLStep1, "step1");
		kpLAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		kpLAnim.AddClip (clipKPLStep2, "step2");
		kpLAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		
		// Eleven keys. Step3 adds strokes at 0.843 (L4 to L6) and 1.031 (L7 to L9).
		ksRotX4 = new Keyframe[11];
		ksRotY4 = new Keyframe[11];
		ksRotZ4 = new Keyframe[11];
		ksRotW4 = new Keyframe[11];
		
	    ksRotX4[0] = new Keyframe (LStart, LPU.x);	
        ksRotY4[0] = new Keyframe (LStart, LPU.y);
        ksRotZ4[0] = new Keyframe (LStart, LPU.z);
        ksRotW4[0] = new Keyframe (LStart, LPU.w);
        ksRotX4[1] = new Keyframe (L1, LPU.x);	
        ksRotY4[1] = new Keyframe (L1, LPU.y);
        ksRotZ4[1] = new Keyframe (L1, LPU.z);
        ksRotW4[1] = new Keyframe (L1, LPU.w);
        ksRotX4[2] = new Keyframe (L2, LPD.x);	
        ksRotY4[2] = new Keyframe (L2, LPD.y);
        ksRotZ4[2] = new Keyframe (L2, LPD.z);
        ksRotW4[2] = new Keyframe (L2, LPD.w);
        ksRotX4[3] = new Keyframe (L3, LPU.x);
        ksRotY4[3] = new Keyframe (L3, LPU.y);
        ksRotZ4[3] = new Keyframe (L3, LPU.z);
        ksRotW4[3] = new Keyframe (L3, LPU.w);
        ksRotX4[4] = new Keyframe (L4, LPU.x);
        ksRotY4[4] = new Keyframe (L4, LPU.y);
        ksRotZ4[4] = new Keyframe (L4, LPU.z);
        ksRotW4[4] = new Keyframe (L4, LPU.w);
        ksRotX4[5] = new Keyframe (L5, LPD.x);
        ksRotY4[5] = new Keyframe (L5, LPD.y);
        ksRotZ4[5] = new Keyframe (L5, LPD.z);
        ksRotW4[5] = new Keyframe (L5, LPD.w);
        ksRotX4[6] = new Keyframe (L6, LPU.x);
        ksRotY4[6] = new Keyframe (L6, LPU.y);
        ksRotZ4[6] = new Keyframe (L6, LPU.z);
        ksRotW4[6] = new Keyframe (L6, LPU.w);
        ksRotX4[7] = new Keyframe (L7, LPU.x);
        ksRotY4[7] = new Keyframe (L7, LPU.y);
        ksRotZ4[7] = new Keyframe (L7, LPU.z);
        ksRotW4[7] = new Keyframe (L7, LPU.w);
        ksRotX4[8] = new Keyframe (L8, LPD.x);
        ksRotY4[8] = new Keyframe (L8, LPD.y);
        ksRotZ4[8] = new Keyframe (L8, LPD.z);
        ksRotW4[8] = new Keyframe (L8, LPD.w);
        ksRotX4[9] = new Keyframe (L9, LPU.x);
        ksRotY4[9] = new Keyframe (L9, LPU.y);
        ksRotZ4[9] = new Keyframe (L9, LPU.z);
        ksRotW4[9] = new Keyframe (L9, LPU.w);
        ksRotX4[10] = new Keyframe (LEnd, LPU.x);
        ksRotY4[10] = new Keyframe (LEnd, LPU.y);
        ksRotZ4[10] = new Keyframe (LEnd, LPU.z);
        ksRotW4[10] = new Keyframe (LEnd, LPU.w);

        curveLPX = new AnimationCurve (ksRotX4);
		curveLPY = new AnimationCurve (ksRotY4);
		curveLPZ = new AnimationCurve (ksRotZ4);
		curveLPW = new AnimationCurve (ksRotW4);
		
		clipKPLStep3 = new AnimationClip();
		clipKPLStep3.legacy = true;
		
		clipKPLStep3.SetCurve (string.Empty, typeof(Transform), "localRotation.x", curveLPX);
		clipKPLStep3.SetCurve (string.Empty, typeof(Transform), "localRotation.y", curveLPY);
		clipKPLStep3.SetCurve (string.Empty, typeof(Transform), "localRotation.z", curveLPZ);
		clipKPLStep3.SetCurve (string.Empty, typeof(Transform), "localRotation.w", curveLPW);
	
		kpLAnim.AddClip (clipKPLStep3, "step3");
		kpLAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		// The left beater mirrors the left pedal with LBU and LBD, except that its step2 curve has
		// five keys and no L4 key. Keys built with this Keyframe constructor have zero tangents,
		// and L3 and LEnd both hold LBU, so the beater still stays at LBU from 0.612 to 1.5.
		ksRotX5 = new Keyframe[5];
		ksRotY5 = new Keyframe[5];
		ksRotZ5 = new Keyframe[5];
		ksRotW5 = new Keyframe[5];
		
	    ksRotX5[0] = new Keyframe (LStart, LBU.x);	
        ksRotY5[0] = new Keyframe (LStart, LBU.y);
        ksRotZ5[0] = new Keyframe (LStart, LBU.z);
        ksRotW5[0] = new Keyframe (LStart, LBU.w);
        ksRotX5[1] = new Keyframe (L1, LBU.x);	
        ksRotY5[1] = new Keyframe (L1, LBU.y);
        ksRotZ5[1] = new Keyframe (L1, LBU.z);
        ksRotW5[1] = new Keyframe (L1, LBU.w);
        ksRotX5[2] = new Keyframe (L2, LBD.x);	
        ksRotY5[2] = new Keyframe (L2, LBD.y);
        ksRotZ5[2] = new Keyframe (L2, LBD.z);
        ksRotW5[2] = new Keyframe (L2, LBD.w);
        ksRotX5[3] = new Keyframe (L3, LBU.x);
        ksRotY5[3] = new Keyframe (L3, LBU.y);
        ksRotZ5[3] = new Keyframe (L3, LBU.z);
        ksRotW5[3] = new Keyframe (L3, LBU.w);
        ksRotX5[4] = new Keyframe (LEnd, LBU.x);
        ksRotY5[4] = new Keyframe (LEnd, LBU.y);
        ksRotZ5[4] = new Keyframe (LEnd, LBU.z);
        ksRotW5[4] = new Keyframe (LEnd, LBU.w);
		
		AnimationCurve curveLBX = new AnimationCurve (ksRotX5);
		AnimationCurve curveLBY = new AnimationCurve (ksRotY5);
		AnimationCurve curveLBZ = new AnimationCurve (ksRotZ5);
		AnimationCurve curveLBW = new AnimationCurve (ksRotW5);
			
		// As on the pedal, the beater's step1 clip is registered without curves.
		clipKBLStep1 = new AnimationClip();
		clipKBLStep1.legacy = true;
		
		clipKBLStep2 = new AnimationClip();
		clipKBLStep2.legacy = true;
		
		clipKBLStep2.SetCurve (string.Empty, typeof(Transform), "localRotation.x", curveLBX);
		clipKBLStep2.SetCurve (string.Empty, typeof(Transform), "localRotation.y", curveLBY);
		clipKBLStep2.SetCurve (string.Empty, typeof(Transform), "localRotation.z", curveLBZ);
		clipKBLStep2.SetCurve (string.Empty, typeof(Transform), "localRotation.w", curveLBW);
		
		kbLAnim.AddClip (clipKBLStep1, "step1");
		kbLAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		kbLAnim.AddClip (clipKBLStep2, "step2");
		kbLAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		
		// The same eleven times as the left pedal's step3, with LBU and LBD.
		ksRotX5 = new Keyframe[11];
		ksRotY5 = new Keyframe[11];
		ksRotZ5 = new Keyframe[11];
		ksRotW5 = new Keyframe[11];
		
	    ksRotX5[0] = new Keyframe (LStart, LBU.x);	
        ksRotY5[0] = new Keyframe (LStart, LBU.y);
        ksRotZ5[0] = new Keyframe (LStart, LBU.z);
        ksRotW5[0] = new Keyframe (LStart, LBU.w);
        ksRotX5[1] = new Keyframe (L1, LBU.x);	
        ksRotY5[1] = new Keyframe (L1, LBU.y);
        ksRotZ5[1] = new Keyframe (L1, LBU.z);
        ksRotW5[1] = new Keyframe (L1, LBU.w);
        ksRotX5[2] = new Keyframe (L2, LBD.x);	
        ksRotY5[2] = new Keyframe (L2, LBD.y);
        ksRotZ5[2] = new Keyframe (L2, LBD.z);
        ksRotW5[2] = new Keyframe (L2, LBD.w);
        ksRotX5[3] = new Keyframe (L3, LBU.x);
        ksRotY5[3] = new Keyframe (L3, LBU.y);
        ksRotZ5[3] = new Keyframe (L3, LBU.z);
        ksRotW5[3] = new Keyframe (L3, LBU.w);
        ksRotX5[4] = new Keyframe (L4, LBU.x);
        ksRotY5[4] = new Keyframe (L4, LBU.y);
        ksRotZ5[4] = new Keyframe (L4, LBU.z);
        ksRotW5[4] = new Keyframe (L4, LBU.w);
        ksRotX5[5] = new Keyframe (L5, LBD.x);
        ksRotY5[5] = new Keyframe (L5, LBD.y);
        ksRotZ5[5] = new Keyframe (L5, LBD.z);
        ksRotW5[5] = new Keyframe (L5, LBD.w);
        ksRotX5[6] = new Keyframe (L6, LBU.x);
        ksRotY5[6] = new Keyframe (L6, LBU.y);
        ksRotZ5[6] = new Keyframe (L6, LBU.z);
        ksRotW5[6] = new Keyframe (L6, LBU.w);
        ksRotX5[7] = new Keyframe (L7, LBU.x);
        ksRotY5[7] = new Keyframe (L7, LBU.y);
        ksRotZ5[7] = new Keyframe (L7, LBU.z);
        ksRotW5[7] = new Keyframe (L7, LBU.w);
        ksRotX5[8] = new Keyframe (L8, LBD.x);
        ksRotY5[8] = new Keyframe (L8, LBD.y);
        ksRotZ5[8] = new Keyframe (L8, LBD.z);
        ksRotW5[8] = new Keyframe (L8, LBD.w);
        ksRotX5[9] = new Keyframe (L9, LBU.x);
        ksRotY5[9] = new Keyframe (L9, LBU.y);
        ksRotZ5[9] = new Keyframe (L9, LBU.z);
        ksRotW5[9] = new Keyframe (L9, LBU.w);
        ksRotX5[10] = new Keyframe (LEnd, LBU.x);
        ksRotY5[10] = new Keyframe (LEnd, LBU.y);
        ksRotZ5[10] = new Keyframe (LEnd, LBU.z);
        ksRotW5[10] = new Keyframe (LEnd, LBU.w);

        curveLBX = new AnimationCurve (ksRotX5);
		curveLBY = new AnimationCurve (ksRotY5);
		curveLBZ = new AnimationCurve (ksRotZ5);
		curveLBW = new AnimationCurve (ksRotW5);
		
		clipKBLStep3 = new AnimationClip();
		clipKBLStep3.legacy = true;
		
		clipKBLStep3.SetCurve (string.Empty, typeof(Transform), "localRotation.x", curveLBX);
		clipKBLStep3.SetCurve (string.Empty, typeof(Transform), "localRotation.y", curveLBY);
		clipKBLStep3.SetCurve (string.Empty, typeof(Transform), "localRotation.z", curveLBZ);
		clipKBLStep3.SetCurve (string.Empty, typeof(Transform), "localRotation.w", curveLBW);
	
		kbLAnim.AddClip (clipKBLStep3, "step3");
		kbLAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		#endregion
	}

	/// <summary>
	/// Composites samples into the three full-tempo step buffers. Each group assigns SSref.PCMAll
	/// and then makes Track, TrackA and TrackB composite calls with a time offset and a second
	/// value of 1.0, 0.7 or 0.6. The calls take no buffer argument, so within this file the
	/// preceding PCMAll assignment is the only thing that changes between groups.
	/// </summary>
	void Full()
	{
		// Group one: one Track offset at 0.281, TrackA at 0 and 0.375, and TrackB every 0.187 s up
		// to 0.375. Each step1 clip built in Start is keyed to these offsets.
		SSref.PCMAll = SSref.PCMBufferStepOneF;
		SSref.CompositeSampleOntoTrack(0.281f, 1.0f);
		SSref.CompositeSampleOntoTrackA(0.0f, 0.7f);
		SSref.CompositeSampleOntoTrackA(0.375f, 0.7f);
		SSref.CompositeSampleOntoTrackB(0.0f, 0.7f);
		SSref.CompositeSampleOntoTrackB(0.187f, 0.7f);
		SSref.CompositeSampleOntoTrackB(0.375f, 0.7f);
		
		// Group two repeats group one and adds Track at 0.468 and 0.562 and TrackB at 0.562.
		SSref.PCMAll = SSref.PCMBufferStepTwoF;
		SSref.CompositeSampleOntoTrack(0.281f, 1.0f);
		SSref.CompositeSampleOntoTrack(0.468f, 1.0f);
		SSref.CompositeSampleOntoTrack(0.562f, 1.0f);
		SSref.CompositeSampleOntoTrackA(0.0f, 0.7f);
		SSref.CompositeSampleOntoTrackA(0.375f, 0.7f);
		SSref.CompositeSampleOntoTrackB(0.0f, 0.7f);
		SSref.CompositeSampleOntoTrackB(0.187f, 0.7f);
		SSref.CompositeSampleOntoTrackB(0.375f, 0.7f);
		SSref.CompositeSampleOntoTrackB(0.562f, 0.7f);
		
		// Group three: seven Track offsets, two of them (0.468 and 0.843) with 0.6 instead of 1.0.
		// There are four TrackA calls 0.375 s apart and eight TrackB calls about 0.1875 s apart,
		// the last at 1.312, under the 1.5 s trackDuration.
		SSref.PCMAll = SSref.PCMBufferStepThreeF;
		SSref.CompositeSampleOntoTrack(0.281f, 1.0f);
		SSref.CompositeSampleOntoTrack(0.468f, 0.6f);
		SSref.CompositeSampleOntoTrack(0.562f, 1.0f);
		SSref.CompositeSampleOntoTrack(0.75f, 1.0f);
		SSref.CompositeSampleOntoTrack(0.843f, 0.6f);
		SSref.CompositeSampleOntoTrack(0.937f, 1.0f);
		SSref.CompositeSampleOntoTrack(1.031f, 1.0f);
		SSref.CompositeSampleOntoTrackA(0.0f, 0.7f);
		SSref.CompositeSampleOntoTrackA(0.375f, 0.7f);
		SSref.CompositeSampleOntoTrackA(0.75f, 0.7f);
		SSref.CompositeSampleOntoTrackA(1.125f, 0.7f);
		SSref.CompositeSampleOntoTrackB(0.0f, 0.7f);
		SSref.CompositeSampleOntoTrackB(0.187f, 0.7f);
		SSref.CompositeSampleOntoTrackB(0.375f, 0.7f);
		SSref.CompositeSampleOntoTrackB(0.562f, 0.7f);
		SSref.CompositeSampleOntoTrackB(0.75f, 0.7f);
		SSref.CompositeSampleOntoTrackB(0.937f, 0.7f);
		SSref.CompositeSampleOntoTrackB(1.125f, 0.7f);
		SSref.CompositeSampleOntoTrackB(1.312f, 0.7f);
	}
	
	/// <summary>
	/// The same three groups as Full, written to the T buffers with the Track2 calls. Each offset
	/// is multiplied by 4/3 (thirdWait 2.0 over fullWait 1.5) and rounded to the millisecond: 0.281
	/// becomes 0.375, 0.187 becomes 0.25, and 1.312 becomes 1.75. The TrackA calls here pass 1.0
	/// where Full passes 0.7.
	/// </summary>
	void Third()
	{

		// Group one: 0.281 × 4/3 gives the 0.375 Track2 offset, and Full's TrackA 0.375 becomes
		// 0.500.
		SSref.PCMAll = SSref.PCMBufferStepOneT;
		SSref.CompositeSampleOntoTrack2(0.375f, 1.0f);
		SSref.CompositeSampleOntoTrack2A(0.0f, 1.0f);
		SSref.CompositeSampleOntoTrack2A(0.500f, 1.0f);
		SSref.CompositeSampleOntoTrack2B(0.0f, 0.7f);
		SSref.CompositeSampleOntoTrack2B(0.25f, 0.7f);
		SSref.CompositeSampleOntoTrack2B(0.5f, 0.7f);
		
		SSref.PCMAll = SSref.PCMBufferStepTwoT;
		SSref.CompositeSampleOntoTrack2(0.375f, 1.0f);
		SSref.CompositeSampleOntoTrack2(0.625f, 0.6f);
		SSref.CompositeSampleOntoTrack2(0.750f, 1.0f);
		SSref.CompositeSampleOntoTrack2A(0.0f, 1.0f);
		SSref.CompositeSampleOntoTrack2A(0.500f, 1.0f);
		SSref.CompositeSampleOntoTrack2B(0.0f, 0.7f);
		SSref.CompositeSampleOntoTrack2B(0.25f, 0.7f);
		SSref.CompositeSampleOntoTrack2B(0.5f, 0.7f);
		SSref.CompositeSampleOntoTrack2B(0.75f, 0.7f);
		
		// Group three ends at 1.5 for Track2A and 1.75 for Track2B, both below the 2.0 s
		// trackDuration2.
		SSref.PCMAll = SSref.PCMBufferStepThreeT;
		SSref.CompositeSampleOntoTrack2(0.375f, 1.0f);
		SSref.CompositeSampleOntoTrack2(0.625f, 0.6f);
		SSref.CompositeSampleOntoTrack2(0.750f, 1.0f);
		SSref.CompositeSampleOntoTrack2(1.000f, 1.0f);
		SSref.CompositeSampleOntoTrack2(1.125f, 0.6f);
		SSref.CompositeSampleOntoTrack2(1.250f, 1.0f);
		SSref.CompositeSampleOntoTrack2(1.375f, 1.0f);
		SSref.CompositeSampleOntoTrack2A(0.0f, 1.0f);
		SSref.CompositeSampleOntoTrack2A(0.500f, 1.0f);
		SSref.CompositeSampleOntoTrack2A(1.000f, 1.0f);
		SSref.CompositeSampleOntoTrack2A(1.500f, 1.0f);
		SSref.CompositeSampleOntoTrack2B(0.0f, 0.7f);
		SSref.CompositeSampleOntoTrack2B(0.25f, 0.7f);
		SSref.CompositeSampleOntoTrack2B(0.5f, 0.7f);
		SSref.CompositeSampleOntoTrack2B(0.75f, 0.7f);
		SSref.CompositeSampleOntoTrack2B(1.0f, 0.7f);
		SSref.CompositeSampleOntoTrack2B(1.25f, 0.7f);
		SSref.CompositeSampleOntoTrack2B(1.5f, 0.7f);
		SSref.CompositeSampleOntoTrack2B(1.75f, 0.7f);
	}
	
	/// <summary>
	/// The same three groups again on the H buffers with the Track3 calls, each offset doubled
	/// (halfWait 3.0 over fullWait 1.5). For example, 0.281 becomes 0.562, 0.468 becomes 0.937, and
	/// 1.312 becomes 2.625, just below the 3.0 s trackDuration3.
	/// </summary>
	void Half()
	{
		
		//Pass 1
		SSref.PCMAll = SSref.PCMBufferStepOneH;
		SSref.CompositeSampleOntoTrack3(0.562f, 1.0f);
		SSref.CompositeSampleOntoTrack3A(0.0f, 1.0f);
		SSref.CompositeSampleOntoTrack3A(0.75f, 1.0f);
		SSref.CompositeSampleOntoTrack3B(0.0f, 0.7f);
		SSref.CompositeSampleOntoTrack3B(0.375f, 0.7f);
		SSref.CompositeSampleOntoTrack3B(0.75f, 0.7f);
		
		//Pass 2
		SSref.PCMAll = SSref.PCMBufferStepTwoH;
		// Group two doubles Full's 0.468 and 0.562 to 0.937 and 1.125, with the 0.6 value now on
		// the 0.937 call.
		SSref.CompositeSampleOntoTrack3(0.562f, 1.0f);
		SSref.CompositeSampleOntoTrack3(0.937f, 0.6f);
		SSref.CompositeSampleOntoTrack3(1.125f, 1.0f);
		SSref.CompositeSampleOntoTrack3A(0.0f, 1.0f);
		SSref.CompositeSampleOntoTrack3A(0.75f, 1.0f);
		SSref.CompositeSampleOntoTrack3B(0.0f, 0.7f);
		SSref.CompositeSampleOntoTrack3B(0.375f, 0.7f);
		SSref.CompositeSampleOntoTrack3B(0.75f, 0.7f);
		SSref.CompositeSampleOntoTrack3B(1.125f, 0.7f);
		
		//Pass 3
		SSref.PCMAll = SSref.PCMBufferStepThreeH;
		// Group three holds seven Track3 offsets up to 2.062 and TrackB offsets every 0.375 s up
		// to 2.625.
		SSref.CompositeSampleOntoTrack3(0.562f, 1.0f);
		SSref.CompositeSampleOntoTrack3(0.937f, 0.6f);
		SSref.CompositeSampleOntoTrack3(1.125f, 1.0f);
		SSref.CompositeSampleOntoTrack3(1.500f, 1.0f);
		SSref.CompositeSampleOntoTrack3(1.687f, 0.6f);
		SSref.CompositeSampleOntoTrack3(1.875f, 1.0f);
		SSref.CompositeSampleOntoTrack3(2.062f, 1.0f);
		SSref.CompositeSampleOntoTrack3A(0.0f, 1.0f);
		SSref.CompositeSampleOntoTrack3A(0.75f, 1.0f);
		SSref.CompositeSampleOntoTrack3A(1.5f, 1.0f);
		SSref.CompositeSampleOntoTrack3A(2.25f, 1.0f);
		SSref.CompositeSampleOntoTrack3B(0.0f, 0.7f);
		SSref.CompositeSampleOntoTrack3B(0.375f, 0.7f);
		SSref.CompositeSampleOntoTrack3B(0.75f, 0.7f);
		SSref.CompositeSampleOntoTrack3B(1.125f, 0.7f);
		SSref.CompositeSampleOntoTrack3B(1.5f, 0.7f);
		SSref.CompositeSampleOntoTrack3B(1.875f, 0.7f);
		SSref.CompositeSampleOntoTrack3B(2.25f, 0.7f);
		SSref.CompositeSampleOntoTrack3B(2.625f, 0.7f);
		// Invoke defers Assign by 0.05 s. Start calls Third right after Half, and the deferred
		// call cannot fire until Start returns, so SSref.Assign(1) runs after every composite call
		// of all three passes. The method is named by a string, so renaming Assign without
		// updating this string stops the call from being made.
		Invoke ("Assign", 0.05f);}
	
	/// <summary>
	/// The target of the Invoke in Half. It passes 1 to SSref.Assign, the same argument Awake gives
	/// TrackDurAssign.
	/// </summary>
	void Assign()
	{
		SSref.Assign(1);
	}
}
