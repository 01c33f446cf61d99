/*
 * Sets up one drum pattern in three tempo variants. It writes timed hits into SSref's step buffers
 * and builds looping legacy animation clips that pulse the kick, snare, hi-hat and tom objects and
 * swing the sticks, pedals and beaters in time with those hits. Awake publishes track lengths,
 * wait times and start poses into static fields of other scripts and caches each animated object's
 * Animation component. Start, which Unity runs after Awake on the same object, composites audio
 * through Full, Half and Third, then builds every clip from hand-placed keyframes. Every non-empty
 * clip has its latest key at 1.5 seconds, the full-speed track length. Half schedules Assign 0.05
 * seconds later, so SSref.Assign (1) runs only after all three variants have been written.
 */
using UnityEngine;

//This is what allows each script to self-populate the buffers and tracks with their respective samples and store for program access

public class BeatingSteps : BaseFillsNew {

     /// <summary>
     /// Wait times stored into AnimationControl in Awake, one per tempo variant. Each equals the
     /// matching trackDuration value below: 1.5 for full, 2 for third and 3 for half.
     /// </summary>
     private float fullWait = 1.5f;
	 private float thirdWait = 2f;
	 private float halfWait = 3f;
	 /// <summary>
	 /// Peak localScale for the kick curves scs2 and kcs2. Scale goes from 0 up to this value on
	 /// each pulse and back to 0 between pulses.
	 /// </summary>
	 private float z = 0.04f;
	 /// <summary>
	 /// Peak localScale for the snare, hi-hat and tom scale curves: 0.05, slightly above the kick's
	 /// 0.04.
	 /// </summary>
	 private float x = 0.05f;
	 /// <summary>
	 /// Track lengths in seconds for the full, third and half variants. Their ratios match how
	 /// Third and Half place hits: Third uses the Full offsets times 2/1.5 and Half uses them times
	 /// 3/1.5 = 2. For example, a Full hit at 0.281 s sits at 0.375 s in Third and at 0.562 s in
	 /// Half.
	 /// </summary>
	 private float trackDuration = 1.5f;
	 private float trackDuration2 = 2f;
	 private float trackDuration3 = 3f;

	/// <summary>
	/// Runs before Start on this object, so the Animation components cached at its end are ready
	/// when Start adds clips to them. It writes the twelve stDur fields, four per suffix: F gets
	/// 1.5, T gets 2 and H gets 3. Static flags and waits follow, then the start poses and fixed
	/// rotations, which are read only after Set () has returned.
	/// </summary>
	void Awake(){
		SSref.stDur1F = trackDuration;
		SSref.stDur2F = trackDuration;
		SSref.stDur3F = trackDuration;
		SSref.stDur4F = trackDuration;
		SSref.stDur1T = trackDuration2;
		SSref.stDur2T = trackDuration2;
		SSref.stDur3T = trackDuration2;
		SSref.stDur4T = trackDuration2;
		SSref.stDur1H = trackDuration3;
		SSref.stDur2H = trackDuration3;
		SSref.stDur3H = trackDuration3;
		SSref.stDur4H = trackDuration3;
		// Placed after all twelve duration assignments. Moving it above them would run it while
		// those fields still hold whatever values they had before.
		SSref.TrackDurAssign (1);

		//set static "used" booleans to true so thereafter when an animation occurs, we know to go ahead and try to animate the object in question
		KickAnim.isKick = true;
		SnareAnim.isSnare= true;
		HihatAnim.isHihat = true;
		Tom1Anim.isTom1 = true;
		Tom2Anim.isTom2 = true;
		RightStickAnimationScript.isRstickUsed = true;
		LeftStickAnimationScript.isLstickUsed = true;
		KickThreeDAnimL.isKickL = true;
		KickThreeDAnimR.isKickR = true;
		// These are static fields on AnimationControl, shared program-wide, so any script that
		// writes them after this Awake replaces this pattern's step count and waits.
		AnimationControl.stepMax = 4;
        AnimationControl.fullWaitS = fullWait;
		AnimationControl.thirdWaitS = thirdWait;
		AnimationControl.halfWaitS = halfWait;
		// Set () is not declared in this class and comes from the base. The starting poses and
		// fixed rotations below are read after it returns, so keep it ahead of those reads.
		Set ();
		
		//set positions of object initially as they refer to their zero (or starting) position and rotation, don't have to do this at mid points
		LeftStickAnimationScript.LSstartingPos = spl;
		LeftStickAnimationScript.LSstartingRot = srul;
		RightStickAnimationScript.RSstartingPos = hpr;
		RightStickAnimationScript.RSstartingRot = hrur; 
		
		//pass fixed rotations (not dependent on a location getting a return, fixed for this whole exercise)
		//the kicks are applied to the manager by way of a numbering then passing the fixed rotation variables
		ManagerN.kpLStartRot = LPU;
		ManagerN.kbLStartRot = LBU;
		ManagerN.kpRStartRot = RPU;
		ManagerN.kbRStartRot = RBU;
		//assign gameobject animation components to variables to control and pass the properties to the animation curves created

		kAnim = kickColorChange.gameObject.GetComponent<Animation>();
		sAnim = snareColorChange.gameObject.GetComponent<Animation>();
		hAnim = hihatColorChange.gameObject.GetComponent<Animation>();
		t1Anim = tom1ColorChange.gameObject.GetComponent<Animation> ();
		t2Anim = tom2ColorChange.gameObject.GetComponent<Animation> ();
		lsAnim = leftStick.gameObject.GetComponent<Animation> ();
		rsAnim = rightStick.gameObject.GetComponent<Animation> ();
		kpRAnim = kickPedalR.gameObject.GetComponent<Animation> ();
		kbRAnim = kickBeaterR.gameObject.GetComponent<Animation> ();
		kpLAnim = kickPedalL.gameObject.GetComponent<Animation> ();
		kbLAnim = kickBeaterL.gameObject.GetComponent<Animation> ();      
	}              
	/// <summary>
	/// Audio comes first and clips after. Full, Half and Third write all nine step buffers, and
	/// Half queues Assign. The rest of Start builds clips in one pass, and Assign cannot run before
	/// Start returns, so it always sees all three variants. Each instrument ends up with clips
	/// named step1, step2 and step3 set to Loop.
	/// </summary>
	void Start(){
		Full ();
		Half ();
		Third ();

		//pass animation clips to colors
		kAnim.GetComponent<Animation> ();

		// Kick curves: scs and scs2 feed the clip used for step1 and step2, kcs and kcs2 the step3
		// clip. In each pair one curve drives GUITexture alpha from 0 to 1 and the other drives
		// localScale from 0 to z, on the same key times.
		AnimationCurve kcs = new AnimationCurve();
		AnimationCurve kcs2 = new AnimationCurve();
		AnimationCurve scs = new AnimationCurve();
		AnimationCurve scs2 = new AnimationCurve();

		// Two pulses. Alpha climbs from 0 at 0.167 to 1 at 0.187, holds to 0.207 and is back to 0
		// at 0.227. The second pulse runs 0.094 s later with its peak from 0.281 to 0.301. The
		// peaks start at 0.187 and 0.281, the Track offsets Full uses in steps one and two. The
		// final key at 1.5 sets the clip length to the 1.5 s track.
		scs.AddKey(0.0f, 0.0f);
		scs.AddKey(0.167f, 0.0f);
		scs.AddKey(0.187f,1.0f);
		scs.AddKey(0.207f, 1.0f);
		scs.AddKey(0.227f, 0.0f);
		scs.AddKey(0.261f, 0.0f);
		scs.AddKey(0.281f,1.0f);
		scs.AddKey(0.301f, 1.0f);
		scs.AddKey(0.321f, 0.0f);
		scs.AddKey(1.5f, 0.0f);
		
		// Same two opening pulses, plus three more peaking at 0.75, 0.843 and 0.937. Each has a 20
		// ms rise, 20 ms hold and 20 ms fall, e.g. 0.73, 0.75, 0.77, 0.79.
		kcs.AddKey(0.0f, 0.0f);
		kcs.AddKey(0.167f, 0.0f);
		kcs.AddKey(0.187f,1.0f);
		kcs.AddKey(0.207f, 1.0f);
		kcs.AddKey(0.227f, 0.0f);
		kcs.AddKey(0.261f, 0.0f);
		kcs.AddKey(0.281f,1.0f);
		kcs.AddKey(0.301f, 1.0f);
		kcs.AddKey(0.321f, 0.0f);
		kcs.AddKey(0.73f, 0.0f);
		kcs.AddKey(0.75f,1.0f);
		kcs.AddKey(0.77f, 1.0f);
		kcs.AddKey(0.79f, 0.0f);
		kcs.AddKey(0.823f, 0.0f);
		kcs.AddKey(0.843f,1.0f);
		kcs.AddKey(0.863f, 1.0f);
		kcs.AddKey(0.883f, 0.0f);
		kcs.AddKey(0.917f, 0.0f);
		kcs.AddKey(0.937f,1.0f);
		kcs.AddKey(0.957f, 1.0f);
		kcs.AddKey(0.977f, 0.0f);
		kcs.AddKey(1.5f, 0.0f);
		
		// Scale twin of scs with peak z instead of 1. Keeping the times identical makes scale and
		// alpha rise and fall together.
		scs2.AddKey(0.0f, 0.0f);
		scs2.AddKey(0.167f, 0.0f);
		scs2.AddKey(0.187f, z);
		scs2.AddKey(0.207f, z);
		scs2.AddKey(0.227f, 0.0f);
		scs2.AddKey(0.261f, 0.0f);
		scs2.AddKey(0.281f, z);
		scs2.AddKey(0.301f, z);
		scs2.AddKey(0.321f, 0.0f);
		scs2.AddKey(1.5f, 0.0f);
		
		// Scale twin of kcs. Any time moved in kcs must move here too, or the scale pulse and the
		// alpha pulse drift apart.
		kcs2.AddKey(0.0f, 0.0f);
		kcs2.AddKey(0.167f, 0.0f);
		kcs2.AddKey(0.187f, z);
		kcs2.AddKey(0.207f, z);
		kcs2.AddKey(0.227f, 0.0f);
		kcs2.AddKey(0.261f, 0.0f);
		kcs2.AddKey(0.281f, z);
		kcs2.AddKey(0.301f, z);
		kcs2.AddKey(0.321f, 0.0f);
		kcs2.AddKey(0.73f, 0.0f);
		kcs2.AddKey(0.75f, z);
		kcs2.AddKey(0.77f, z);
		kcs2.AddKey(0.79f, 0.0f);
		kcs2.AddKey(0.823f, 0.0f);
		kcs2.AddKey(0.843f, z);
		kcs2.AddKey(0.863f, z);
		kcs2.AddKey(0.883f, 0.0f);
		kcs2.AddKey(0.917f, 0.0f);
		kcs2.AddKey(0.937f, z);
		kcs2.AddKey(0.957f, z);
		kcs2.AddKey(0.977f, 0.0f);
		kcs2.AddKey(1.5f, 0.0f);


		// legacy must be true because SetCurve on a clip built at runtime only works for legacy
		// clips, and the Animation component plays legacy clips.
		clipStep1 = new AnimationClip();
		clipStep1.legacy = true;
		
		// An empty path targets the object that owns the Animation component, not a child. x and y
		// scale share one curve so the object grows evenly in both, while z scale is left alone.
		clipStep1.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", scs);
		clipStep1.SetCurve(string.Empty, typeof(Transform), "localScale.x", scs2);
		clipStep1.SetCurve(string.Empty, typeof(Transform), "localScale.y", scs2);
		
		clipStep3 = new AnimationClip();
		clipStep3.legacy = true;
		
		clipStep3.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", kcs);
		clipStep3.SetCurve(string.Empty, typeof(Transform), "localScale.x", kcs2);
		clipStep3.SetCurve(string.Empty, typeof(Transform), "localScale.y", kcs2);
		
		// step1 and step2 both get clipStep1, so the kick looks the same in steps one and two and
		// only step3 uses the longer pattern. Loop restarts each clip at 0 after 1.5 s. The kick
		// curves start and end at 0, so the restart shows no jump.
		kAnim.AddClip(clipStep1, "step1");
		kAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		kAnim.AddClip(clipStep1, "step2");
		kAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		kAnim.AddClip(clipStep3, "step3");
		kAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

		sAnim.GetComponent<Animation> ();

		// Snare curves: sncs and sncs3 for steps one and two, sncs2 and sncs4 for step three.
		// Unlike the kick, alpha is 1 at time 0, so the first pulse is already lit when the clip
		// starts and has faded by 0.1 s.
		AnimationCurve sncs = new AnimationCurve();
		AnimationCurve sncs2 = new AnimationCurve();
		AnimationCurve sncs3 = new AnimationCurve();
		AnimationCurve sncs4 = new AnimationCurve();
		
		// Pulses at 0 and 0.375 line up with Full's TrackA offsets for steps one and two. The
		// second pulse rises in 20 ms (0.355 to 0.375), holds 50 ms to 0.425 and falls by 0.475.
		sncs.AddKey(0.0f, 1.0f);
		sncs.AddKey(0.05f, 1.0f);
		sncs.AddKey(0.1f, 0.0f);
		sncs.AddKey(0.355f, 0.0f);
		sncs.AddKey(0.375f,1.0f);
		sncs.AddKey(0.425f, 1.0f);
		sncs.AddKey(0.475f, 0.0f);
		sncs.AddKey(1.5f, 0.0f);
		
		// Scale twin of sncs with peak x, on the same key times.
		sncs3.AddKey(0.0f, x);
		sncs3.AddKey(0.05f, x);
		sncs3.AddKey(0.1f, 0.0f);
		sncs3.AddKey(0.355f, 0.0f);
		sncs3.AddKey(0.375f,x);
		sncs3.AddKey(0.425f, x);
		sncs3.AddKey(0.475f, 0.0f);
		sncs3.AddKey(1.5f, 0.0f);
		
		// Step three adds pulses peaking at 0.75 and 1.125. Together with 0 and 0.375, these give
		// Full's four step-three TrackA offsets, spaced 0.375 s apart.
		sncs2.AddKey(0.0f, 1.0f);
		sncs2.AddKey(0.05f, 1.0f);
		sncs2.AddKey(0.1f, 0.0f);
		sncs2.AddKey(0.355f, 0.0f);
		sncs2.AddKey(0.375f, 1.0f);
		sncs2.AddKey(0.425f, 1.0f);
		sncs2.AddKey(0.475f, 0.0f);
		sncs2.AddKey(0.73f, 0.0f);
		sncs2.AddKey(0.75f, 1.0f);
		sncs2.AddKey(0.8f, 1.0f);
		sncs2.AddKey(0.85f, 0.0f);
		sncs2.AddKey(1.105f, 0.0f);
		sncs2.AddKey(1.125f,1.0f);
		sncs2.AddKey(1.175f, 1.0f);
		sncs2.AddKey(1.225f, 0.0f);
		sncs2.AddKey(1.5f, 0.0f);
		
		// Scale twin of sncs2; keep its times in step with sncs2.
		sncs4.AddKey(0.0f, x);
		sncs4.AddKey(0.05f, x);
		sncs4.AddKey(0.1f, 0.0f);
		sncs4.AddKey(0.355f, 0.0f);
		sncs4.AddKey(0.375f, x);
		sncs4.AddKey(0.425f, x);
		sncs4.AddKey(0.475f, 0.0f);
		sncs4.AddKey(0.73f, 0.0f);
		sncs4.AddKey(0.75f, x);
		sncs4.AddKey(0.8f, x);
		sncs4.AddKey(0.85f, 0.0f);
		sncs4.AddKey(1.105f, 0.0f);
		sncs4.AddKey(1.125f,x);
		sncs4.AddKey(1.175f, x);
		sncs4.AddKey(1.225f, 0.0f);
		sncs4.AddKey(1.5f, 0.0f);
		
		// clip1Step1 is shared by the snare's step1 and step2 and clip1Step3 serves step3, the
		// same layout as the kick.
		clip1Step1 = new AnimationClip();
		clip1Step1.legacy = true;
		
		clip1Step1.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", sncs);
		clip1Step1.SetCurve(string.Empty, typeof(Transform), "localScale.x", sncs3);
		clip1Step1.SetCurve(string.Empty, typeof(Transform), "localScale.y", sncs3);
		
		clip1Step3 = new AnimationClip();
		clip1Step3.legacy = true;
		
		clip1Step3.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", sncs2);
		clip1Step3.SetCurve(string.Empty, typeof(Transform), "localScale.x", sncs4);
		clip1Step3.SetCurve(string.Empty, typeof(Transform), "localScale.y", sncs4);
		
		sAnim.AddClip(clip1Step1, "step1");
		sAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		sAnim.AddClip(clip1Step1, "step2");
		sAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		sAnim.AddClip(clip1Step3, "step3");
		sAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

		hAnim.GetComponent<Animation> ();

		// Hi-hat pulses at 0 and 0.187, the TrackB offsets in Full's steps one and two. The second
		// pulse holds 30 ms (0.187 to 0.217) and falls in 30 ms, shorter than the snare's 50 ms.
		AnimationCurve hcs = new AnimationCurve();
		AnimationCurve hcs2 = new AnimationCurve();
		AnimationCurve hcs3 = new AnimationCurve();
		AnimationCurve hcs4 = new AnimationCurve();
		
		hcs.AddKey(0.0f, 1.0f);
		hcs.AddKey(0.05f, 1.0f);
		hcs.AddKey(0.1f, 0.0f);
		hcs.AddKey(0.167f, 0.0f);
		hcs.AddKey(0.187f, 1.0f);
		hcs.AddKey(0.217f, 1.0f);
		hcs.AddKey(0.247f, 0.0f);
		hcs.AddKey(1.5f, 0.0f);
		
		// Scale twin of hcs with peak x.
		hcs3.AddKey(0.0f, x);
		hcs3.AddKey(0.05f, x);
		hcs3.AddKey(0.1f, 0.0f);
		hcs3.AddKey(0.167f, 0.0f);
		hcs3.AddKey(0.187f, x);
		hcs3.AddKey(0.217f, x);
		hcs3.AddKey(0.247f, 0.0f);
		hcs3.AddKey(1.5f, 0.0f);
		
		// Step three adds pulses peaking at 0.75 (held to 0.79) and 0.937 (held to 0.967). These
		// match Full's step-three TrackB offsets: 0, 0.187, 0.75 and 0.937.
		hcs2.AddKey(0.0f, 1.0f);
		hcs2.AddKey(0.05f, 1.0f);
		hcs2.AddKey(0.1f, 0.0f);
		hcs2.AddKey(0.167f, 0.0f);
		hcs2.AddKey(0.187f, 1.0f);
		hcs2.AddKey(0.217f, 1.0f);
		hcs2.AddKey(0.247f, 0.0f);
		hcs2.AddKey(0.73f, 0.0f);
		hcs2.AddKey(0.75f, 1.0f);
		hcs2.AddKey(0.79f, 1.0f);
		hcs2.AddKey(0.82f, 0.0f);
		hcs2.AddKey(0.917f, 0.0f);
		hcs2.AddKey(0.937f,1.0f);
		hcs2.AddKey(0.967f, 1.0f);
		hcs2.AddKey(0.997f, 0.0f);
		hcs2.AddKey(1.5f, 0.0f);
		
		// Scale twin of hcs2; the two must keep identical key times.
		hcs4.AddKey(0.0f, x);
		hcs4.AddKey(0.05f, x);
		hcs4.AddKey(0.1f, 0.0f);
		hcs4.AddKey(0.167f, 0.0f);
		hcs4.AddKey(0.187f, x);
		hcs4.AddKey(0.217f, x);
		hcs4.AddKey(0.247f, 0.0f);
		hcs4.AddKey(0.73f, 0.0f);
		hcs4.AddKey(0.75f, x);
		hcs4.AddKey(0.79f, x);
		hcs4.AddKey(0.82f, 0.0f);
		hcs4.AddKey(0.917f, 0.0f);
		hcs4.AddKey(0.937f,x);
		hcs4.AddKey(0.967f, x);
		hcs4.AddKey(0.997f, 0.0f);
		hcs4.AddKey(1.5f, 0.0f);
		
		clip2Step1 = new AnimationClip();
		clip2Step1.legacy = true;
		
		clip2Step1.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", hcs);
		clip2Step1.SetCurve(string.Empty, typeof(Transform), "localScale.x", hcs3);
		clip2Step1.SetCurve(string.Empty, typeof(Transform), "localScale.y", hcs3);
		
		clip2Step3 = new AnimationClip();
		clip2Step3.legacy = true;
		
		clip2Step3.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", hcs2);
		clip2Step3.SetCurve(string.Empty, typeof(Transform), "localScale.x", hcs4);
		clip2Step3.SetCurve(string.Empty, typeof(Transform), "localScale.y", hcs4);
		
		// Same sharing as kick and snare: one clip for step1 and step2, a longer one for step3.
		hAnim.AddClip(clip2Step1, "step1");
		hAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		hAnim.AddClip(clip2Step1, "step2");
		hAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		hAnim.AddClip(clip2Step3, "step3");
		hAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

		// Tom 1 has one pulse, peaking from 0.468 to 0.518. That is the offset Full gives TrackE
		// in steps two and three.
		AnimationCurve cs2 = new AnimationCurve ();
		AnimationCurve cs2b = new AnimationCurve ();
		
		cs2.AddKey (0.0f, 0.0f);
		cs2.AddKey (0.448f, 0.0f);
		cs2.AddKey (0.468f, 1.0f);
		cs2.AddKey (0.518f, 1.0f);
		cs2.AddKey (0.568f, 0.0f);
		cs2.AddKey (1.5f, 0.0f);
		
		cs2b.AddKey (0.0f, 0.0f);
		cs2b.AddKey (0.448f, 0.0f);
		cs2b.AddKey (0.468f, x);
		cs2b.AddKey (0.518f, x);
		cs2b.AddKey (0.568f, 0.0f);
		cs2b.AddKey (1.5f, 0.0f);
		
		// clip8Step1 never gets a curve, so tom 1's step1 clip animates nothing. This is in line
		// with Full writing no TrackE hit in step one.
		clip8Step1 = new AnimationClip ();
		clip8Step1.legacy = true;
		
		clip8Step2 = new AnimationClip ();
		clip8Step2.legacy = true;

		clip8Step2.SetCurve (string.Empty, typeof(GUITexture), "m_Color.a", cs2);
		clip8Step2.SetCurve (string.Empty, typeof(Transform), "localScale.x", cs2b);
		clip8Step2.SetCurve (string.Empty, typeof(Transform), "localScale.y", cs2b);

		// step2 and step3 both use clip8Step2, so tom 1 looks the same in both; only step1
		// differs.
		t1Anim.AddClip (clip8Step1, "step1");
		t1Anim ["step1"].wrapMode = WrapMode.Loop;
		t1Anim.AddClip (clip8Step2, "step2");
		t1Anim ["step2"].wrapMode = WrapMode.Loop;
		t1Anim.AddClip (clip8Step2, "step3");
		t1Anim ["step3"].wrapMode = WrapMode.Loop;

		// Same shape as tom 1, shifted 0.094 s later: the peak runs from 0.562 to 0.612, Full's
		// TrackF offset.
		AnimationCurve cs3 = new AnimationCurve ();
		AnimationCurve cs3b = new AnimationCurve ();
		
		cs3.AddKey (0.0f, 0.0f);
		cs3.AddKey (0.542f, 0.0f);
		cs3.AddKey (0.562f, 1.0f);
		cs3.AddKey (0.612f, 1.0f);
		cs3.AddKey (0.662f, 0.0f);
		cs3.AddKey (1.5f, 0.0f);
		
		cs3b.AddKey (0.0f, 0.0f);
		cs3b.AddKey (0.542f, 0.0f);
		cs3b.AddKey (0.562f, x);
		cs3b.AddKey (0.612f, x);
		cs3b.AddKey (0.662f, 0.0f);
		cs3b.AddKey (1.5f, 0.0f);
		
		// clip7Step1 also stays empty, leaving tom 2 still in step one.
		clip7Step1 = new AnimationClip ();
		clip7Step1.legacy = true;
		
		clip7Step2 = new AnimationClip ();
		clip7Step2.legacy = true;

		clip7Step2.SetCurve (string.Empty, typeof(GUITexture), "m_Color.a", cs3);
		clip7Step2.SetCurve (string.Empty, typeof(Transform), "localScale.x", cs3b);
		clip7Step2.SetCurve (string.Empty, typeof(Transform), "localScale.y", cs3b);

		// As with tom 1, step2 and step3 share the pulse clip.
		t2Anim.AddClip (clip7Step1, "step1");
		t2Anim ["step1"].wrapMode = WrapMode.Loop;
		t2Anim.AddClip (clip7Step2, "step2");
		t2Anim ["step2"].wrapMode = WrapMode.Loop;
		t2Anim.AddClip (clip7Step2, "step3");
		t2Anim ["step3"].wrapMode = WrapMode.Loop;

		//rotation
		lsAnim.GetComponent<Animation>();
		
		// Left stick, step one. There is one keyframe array per quaternion component and all four
		// use the same five times. Edit them together so the x, y, z and w curves keep matching
		// keys.
		ksRotX = new Keyframe[5];
		ksRotY = new Keyframe[5];
		ksRotZ = new Keyframe[5];
		ksRotW = new Keyframe[5];
		
		// Rotation runs srdl at 0, srl by 0.15, held until 1.2, srul at 1.4 and srdl again at 1.5.
		// Ending on the opening rotation lets the Loop wrap restart without a jump.
		ksRotX[0] = new Keyframe(0.0f, srdl.x);
		ksRotY[0] = new Keyframe(0.0f, srdl.y);
		ksRotZ[0] = new Keyframe(0.0f, srdl.z);
		ksRotW[0] = new Keyframe(0.0f, srdl.w);
		ksRotX[1] = new Keyframe(0.15f, srl.x);
		ksRotY[1] = new Keyframe(0.15f, srl.y);
		ksRotZ[1] = new Keyframe(0.15f, srl.z);
		ksRotW[1] = new Keyframe(0.15f, srl.w);
		ksRotX[2] = new Keyframe(1.2f, srl.x);
		ksRotY[2] = new Keyframe(1.2f, srl.y);
		ksRotZ[2] = new Keyframe(1.2f, srl.z);
		ksRotW[2] = new Keyframe(1.2f, srl.w);
		ksRotX[3] = new Keyframe(1.4f, srul.x);
		ksRotY[3] = new Keyframe(1.4f, srul.y);
		ksRotZ[3] = new Keyframe(1.4f, srul.z);
		ksRotW[3] = new Keyframe(1.4f, srul.w);
		ksRotX[4] = new Keyframe(1.5f, srdl.x);
		ksRotY[4] = new Keyframe(1.5f, srdl.y);
		ksRotZ[4] = new Keyframe(1.5f, srdl.z);
		ksRotW[4] = new Keyframe(1.5f, srdl.w);
		
		AnimationCurve customRotX = new AnimationCurve(ksRotX);
		AnimationCurve customRotY = new AnimationCurve(ksRotY);
		AnimationCurve customRotZ = new AnimationCurve(ksRotZ);
		AnimationCurve customRotW = new AnimationCurve(ksRotW);
		
		// Rotation only: step one leaves the left stick's position untouched.
		clip4Step1 = new AnimationClip();
		clip4Step1.legacy = true;
		clip4Step1.SetCurve(string.Empty, typeof(Transform), "localRotation.x", customRotX);
		clip4Step1.SetCurve(string.Empty, typeof(Transform), "localRotation.y", customRotY);
		clip4Step1.SetCurve(string.Empty, typeof(Transform), "localRotation.z", customRotZ);
		clip4Step1.SetCurve(string.Empty, typeof(Transform), "localRotation.w", customRotW);

		// Each left stick step gets its own clip, unlike the pads where step1 and step2 share one.
		lsAnim.AddClip(clip4Step1, "step1");
		lsAnim["step1"].wrapMode = WrapMode.Loop;
		
		// The ks arrays are fields, replaced at each stage with the size that stage needs: 8
		// rotation and 5 position keys here. Every index must be assigned. A slot left out stays a
		// default Keyframe at time 0 with value 0.
		ksRotX = new Keyframe[8];
		ksRotY = new Keyframe[8];
		ksRotZ = new Keyframe[8];
		ksRotW = new Keyframe[8];

		ksPosX = new Keyframe[5];
		ksPosY = new Keyframe[5];
		ksPosZ = new Keyframe[5];
		
		// Position holds at spl for the first 0.15 s, moves to t1pl by 0.418, stays until 1.2 and
		// returns to spl by 1.45. Position and rotation keys are written interleaved, but each
		// array is still in ascending time by index; keep it that way when inserting keys.
		ksPosX[0] = new Keyframe(0.0f, spl.x);
		ksPosY[0] = new Keyframe(0.0f, spl.y);
		ksPosZ[0] = new Keyframe(0.0f, spl.z);
		ksPosX[1] = new Keyframe(0.15f, spl.x);
		ksPosY[1] = new Keyframe(0.15f, spl.y);
		ksPosZ[1] = new Keyframe(0.15f, spl.z);

		// Keys 0 and 1 repeat step one's opening. Key 2 swings to t1rul at 0.368, 0.05 s before
		// the stick arrives at t1pl at 0.418.
		ksRotX[0] = new Keyframe(0.0f, srdl.x);
		ksRotY[0] = new Keyframe(0.0f, srdl.y);
		ksRotZ[0] = new Keyframe(0.0f, srdl.z);
		ksRotW[0] = new Keyframe(0.0f, srdl.w);
		ksRotX[1] = new Keyframe(0.15f, srl.x);
		ksRotY[1] = new Keyframe(0.15f, srl.y);
		ksRotZ[1] = new Keyframe(0.15f, srl.z);
		ksRotW[1] = new Keyframe(0.15f, srl.w);
		ksRotX[2] = new Keyframe(0.368f, t1rul.x);
		ksRotY[2] = new Keyframe(0.368f, t1rul.y);
		ksRotZ[2] = new Keyframe(0.368f, t1rul.z);
		ksRotW[2] = new Keyframe(0.368f, t1rul.w);

		
		ksPosX[2] = new Keyframe(0.418f, t1pl.x);
		ksPosY[2] = new Keyframe(0.418f, t1pl.y);
		ksPosZ[2] = new Keyframe(0.418f, t1pl.z);
		ksPosX[3] = new Keyframe(1.2f, t1pl.x);
		ksPosY[3] = new Keyframe(1.2f, t1pl.y);
		ksPosZ[3] = new Keyframe(1.2f, t1pl.z);
		ksPosX[4] = new Keyframe(1.45f, spl.x);
		ksPosY[4] = new Keyframe(1.45f, spl.y);
		ksPosZ[4] = new Keyframe(1.45f, spl.z);

		
		// t1rdl at 0.468 lands on tom 1's pulse and Full's TrackE offset. t1rl at 0.618 holds to
		// 1.2, then srul at 1.4 and srdl at 1.5 close the loop as in step one.
		ksRotX[3] = new Keyframe(0.468f, t1rdl.x);
		ksRotY[3] = new Keyframe(0.468f, t1rdl.y);
		ksRotZ[3] = new Keyframe(0.468f, t1rdl.z);
		ksRotW[3] = new Keyframe(0.468f, t1rdl.w);
		ksRotX[4] = new Keyframe(0.618f, t1rl.x);
		ksRotY[4] = new Keyframe(0.618f, t1rl.y);
		ksRotZ[4] = new Keyframe(0.618f, t1rl.z);
		ksRotW[4] = new Keyframe(0.618f, t1rl.w);
		ksRotX[5] = new Keyframe(1.2f, t1rl.x);
		ksRotY[5] = new Keyframe(1.2f, t1rl.y);
		ksRotZ[5] = new Keyframe(1.2f, t1rl.z);
		ksRotW[5] = new Keyframe(1.2f, t1rl.w);
		ksRotX[6] = new Keyframe(1.4f, srul.x);
		ksRotY[6] = new Keyframe(1.4f, srul.y);
		ksRotZ[6] = new Keyframe(1.4f, srul.z);
		ksRotW[6] = new Keyframe(1.4f, srul.w);
		ksRotX[7] = new Keyframe(1.5f, srdl.x);
		ksRotY[7] = new Keyframe(1.5f, srdl.y);
		ksRotZ[7] = new Keyframe(1.5f, srdl.z);
		ksRotW[7] = new Keyframe(1.5f, srdl.w);

		customRotX = new AnimationCurve(ksRotX);
		customRotY = new AnimationCurve(ksRotY);
		customRotZ = new AnimationCurve(ksRotZ);
		customRotW = new AnimationCurve(ksRotW);
		
		AnimationCurve customPoseX = new AnimationCurve(ksPosX);
		AnimationCurve customPoseY = new AnimationCurve(ksPosY);
		AnimationCurve customPoseZ = new AnimationCurve(ksPosZ);
		
		// The last position key is 1.45, but the rotation keys reach 1.5, so the clip still lasts
		// 1.5 s.
		clip4Step2 = new AnimationClip();
		clip4Step2.legacy = true;
		clip4Step2.SetCurve(string.Empty, typeof(Transform), "localRotation.x", customRotX);
		clip4Step2.SetCurve(string.Empty, typeof(Transform), "localRotation.y", customRotY);
		clip4Step2.SetCurve(string.Empty, typeof(Transform), "localRotation.z", customRotZ);
		clip4Step2.SetCurve(string.Empty, typeof(Transform), "localRotation.w", customRotW);
		clip4Step2.SetCurve(string.Empty, typeof(Transform), "localPosition.x", customPoseX);
		clip4Step2.SetCurve(string.Empty, typeof(Transform), "localPosition.y", customPoseY);
		clip4Step2.SetCurve(string.Empty, typeof(Transform), "localPosition.z", customPoseZ);
		
		lsAnim.AddClip(clip4Step2, "step2");
		lsAnim["step2"].wrapMode = WrapMode.Loop;
		
		// Step three uses 11 rotation and 5 position keys. The tom 1 stroke is shortened so the
		// stick is back at spl by 0.7, and a second stroke starts at 0.75 that repeats step one's
		// hold and lift.
		ksRotX = new Keyframe[11];
		ksRotY = new Keyframe[11];
		ksRotZ = new Keyframe[11];
		ksRotW = new Keyframe[11];
		
		ksPosX = new Keyframe[5];
		ksPosY = new Keyframe[5];
		ksPosZ = new Keyframe[5];
		
		ksPosX[0] = new Keyframe(0.0f, spl.x);
		ksPosY[0] = new Keyframe(0.0f, spl.y);
		ksPosZ[0] = new Keyframe(0.0f, spl.z);
		ksPosX[1] = new Keyframe(0.15f, spl.x);
		ksPosY[1] = new Keyframe(0.15f, spl.y);
		ksPosZ[1] = new Keyframe(0.15f, spl.z);
		
		ksRotX[0] = new Keyframe(0.0f, srdl.x);
		ksRotY[0] = new Keyframe(0.0f, srdl.y);
		ksRotZ[0] = new Keyframe(0.0f, srdl.z);
		ksRotW[0] = new Keyframe(0.0f, srdl.w);
		ksRotX[1] = new Keyframe(0.15f, srl.x);
		ksRotY[1] = new Keyframe(0.15f, srl.y);
		ksRotZ[1] = new Keyframe(0.15f, srl.z);
		ksRotW[1] = new Keyframe(0.15f, srl.w);
		ksRotX[2] = new Keyframe(0.368f, t1rul.x);
		ksRotY[2] = new Keyframe(0.368f, t1rul.y);
		ksRotZ[2] = new Keyframe(0.368f, t1rul.z);
		ksRotW[2] = new Keyframe(0.368f, t1rul.w);
		
		// The stick leaves t1pl at 0.52 and is at spl by 0.7, 0.05 s before the rotation returns
		// to srdl at 0.75.
		ksPosX[2] = new Keyframe(0.418f, t1pl.x);
		ksPosY[2] = new Keyframe(0.418f, t1pl.y);
		ksPosZ[2] = new Keyframe(0.418f, t1pl.z);
		ksPosX[3] = new Keyframe(0.52f, t1pl.x);
		ksPosY[3] = new Keyframe(0.52f, t1pl.y);
		ksPosZ[3] = new Keyframe(0.52f, t1pl.z);
		
		ksRotX[3] = new Keyframe(0.468f, t1rdl.x);
		ksRotY[3] = new Keyframe(0.468f, t1rdl.y);
		ksRotZ[3] = new Keyframe(0.468f, t1rdl.z);
		ksRotW[3] = new Keyframe(0.468f, t1rdl.w);
		// Recovery is faster than in step two: t1rl at 0.568 instead of 0.618, then srul at 0.65.
		ksRotX[4] = new Keyframe(0.568f, t1rl.x);
		ksRotY[4] = new Keyframe(0.568f, t1rl.y);
		ksRotZ[4] = new Keyframe(0.568f, t1rl.z);
		ksRotW[4] = new Keyframe(0.568f, t1rl.w);
		
		ksRotX[5] = new Keyframe(0.65f, srul.x);
		ksRotY[5] = new Keyframe(0.65f, srul.y);
		ksRotZ[5] = new Keyframe(0.65f, srul.z);
		ksRotW[5] = new Keyframe(0.65f, srul.w);
		
		ksPosX[4] = new Keyframe(0.7f, spl.x);
		ksPosY[4] = new Keyframe(0.7f, spl.y);
		ksPosZ[4] = new Keyframe(0.7f, spl.z);
		
		// From 0.75 the rotation repeats step one shifted by 0.75 s: srdl at 0.75, srl 0.15 s
		// later at 0.9, held to 1.2, then srul and srdl close the loop.
		ksRotX[6] = new Keyframe(0.75f, srdl.x);
		ksRotY[6] = new Keyframe(0.75f, srdl.y);
		ksRotZ[6] = new Keyframe(0.75f, srdl.z);
		ksRotW[6] = new Keyframe(0.75f, srdl.w);
		ksRotX[7] = new Keyframe(0.9f, srl.x);
		ksRotY[7] = new Keyframe(0.9f, srl.y);
		ksRotZ[7] = new Keyframe(0.9f, srl.z);
		ksRotW[7] = new Keyframe(0.9f, srl.w);
		ksRotX[8] = new Keyframe(1.2f, srl.x);
		ksRotY[8] = new Keyframe(1.2f, srl.y);
		ksRotZ[8] = new Keyframe(1.2f, srl.z);
		ksRotW[8] = new Keyframe(1.2f, srl.w);
		ksRotX[9] = new Keyframe(1.4f, srul.x);
		ksRotY[9] = new Keyframe(1.4f, srul.y);
		ksRotZ[9] = new Keyframe(1.4f, srul.z);
		ksRotW[9] = new Keyframe(1.4f, srul.w);
		ksRotX[10] = new Keyframe(1.5f, srdl.x);
		ksRotY[10] = new Keyframe(1.5f, srdl.y);
		ksRotZ[10] = new Keyframe(1.5f, srdl.z);
		ksRotW[10] = new Keyframe(1.5f, srdl.w);
		
		customRotX = new AnimationCurve(ksRotX);
		customRotY = new AnimationCurve(ksRotY);
		customRotZ = new AnimationCurve(ksRotZ);
		customRotW = new AnimationCurve(ksRotW);
		
		customPoseX = new AnimationCurve(ksPosX);
		customPoseY = new AnimationCurve(ksPosY);
		customPoseZ = new AnimationCurve(ksPosZ);
		
		clip4Step3 = new AnimationClip();
		clip4Step3.legacy = true;
		clip4Step3.SetCurve(string.Empty, typeof(Transform), "localRotation.x", customRotX);
		clip4Step3.SetCurve(string.Empty, typeof(Transform), "localRotation.y", customRotY);
		clip4Step3.SetCurve(string.Empty, typeof(Transform), "localRotation.z", customRotZ);
		clip4Step3.SetCurve(string.Empty, typeof(Transform), "localRotation.w", customRotW);
		clip4Step3.SetCurve(string.Empty, typeof(Transform), "localPosition.x", customPoseX);
		clip4Step3.SetCurve(string.Empty, typeof(Transform), "localPosition.y", customPoseY);
		clip4Step3.SetCurve(string.Empty, typeof(Transform), "localPosition.z", customPoseZ);
		
		lsAnim.AddClip(clip4Step3, "step3");
		lsAnim["step3"].wrapMode = WrapMode.Loop;


		// Right stick arrays carry the suffix 1. Step one uses 9 rotation and 5 position keys.
		rsAnim.GetComponent<Animation>();
		
		ksRotX1 = new Keyframe[9];
		ksRotY1 = new Keyframe[9];
		ksRotZ1 = new Keyframe[9];
		ksRotW1 = new Keyframe[9];
		
		ksPosX1 = new Keyframe[5];
		ksPosY1 = new Keyframe[5];
		ksPosZ1 = new Keyframe[5];
		
		ksPosX1[0] = new Keyframe(0.0f, hpr.x);
		ksPosY1[0] = new Keyframe(0.0f, hpr.y);
		ksPosZ1[0] = new Keyframe(0.0f, hpr.z);
		
		// Two quick strokes open the clip: hrdr at 0, up to hrur at 0.107, down again at 0.187.
		// These are the same offsets as Full's TrackB hits at 0 and 0.187.
		ksRotX1[0] = new Keyframe(0.0f, hrdr.x);
		ksRotY1[0] = new Keyframe(0.0f, hrdr.y);
		ksRotZ1[0] = new Keyframe(0.0f, hrdr.z);
		ksRotW1[0] = new Keyframe(0.0f, hrdr.w);
		
		ksRotX1[1] = new Keyframe(0.107f, hrur.x);
		ksRotY1[1] = new Keyframe(0.107f, hrur.y);
		ksRotZ1[1] = new Keyframe(0.107f, hrur.z);
		ksRotW1[1] = new Keyframe(0.107f, hrur.w);
		
		// Position stays at hpr until 0.22, after the second stroke at 0.187, then reaches spr at
		// 0.325.
		ksPosX1[1] = new Keyframe(0.22f, hpr.x);
		ksPosY1[1] = new Keyframe(0.22f, hpr.y);
		ksPosZ1[1] = new Keyframe(0.22f, hpr.z);
		
		ksRotX1[2] = new Keyframe(0.187f, hrdr.x);
		ksRotY1[2] = new Keyframe(0.187f, hrdr.y);
		ksRotZ1[2] = new Keyframe(0.187f, hrdr.z);
		ksRotW1[2] = new Keyframe(0.187f, hrdr.w);
		
		// srur at 0.295 lifts the stick while it moves over to spr. srdr at 0.375 coincides with
		// Full's second TrackA offset, and srr at 0.525 then holds until 1.2.
		ksRotX1[3] = new Keyframe(0.295f, srur.x);
		ksRotY1[3] = new Keyframe(0.295f, srur.y);
		ksRotZ1[3] = new Keyframe(0.295f, srur.z);
		ksRotW1[3] = new Keyframe(0.295f, srur.w);
		
		// spr is held from 0.325 to 1.2, then the stick returns to hpr by 1.45, ahead of the next
		// loop's first stroke at 0.
		ksPosX1[2] = new Keyframe(0.325f, spr.x);
		ksPosY1[2] = new Keyframe(0.325f, spr.y);
		ksPosZ1[2] = new Keyframe(0.325f, spr.z);
		ksPosX1[3] = new Keyframe(1.2f, spr.x);
		ksPosY1[3] = new Keyframe(1.2f, spr.y);
		ksPosZ1[3] = new Keyframe(1.2f, spr.z);
		ksPosX1[4] = new Keyframe(1.45f, hpr.x);
		ksPosY1[4] = new Keyframe(1.45f, hpr.y);
		ksPosZ1[4] = new Keyframe(1.45f, hpr.z);
		
		ksRotX1[4] = new Keyframe(0.375f, srdr.x);
		ksRotY1[4] = new Keyframe(0.375f, srdr.y);
		ksRotZ1[4] = new Keyframe(0.375f, srdr.z);
		ksRotW1[4] = new Keyframe(0.375f, srdr.w);
		
		ksRotX1[5] = new Keyframe(0.525f, srr.x);
		ksRotY1[5] = new Keyframe(0.525f, srr.y);
		ksRotZ1[5] = new Keyframe(0.525f, srr.z);
		ksRotW1[5] = new Keyframe(0.525f, srr.w);
		
		ksRotX1[6] = new Keyframe(1.2f, srr.x);
		ksRotY1[6] = new Keyframe(1.2f, srr.y);
		ksRotZ1[6] = new Keyframe(1.2f, srr.z);
		ksRotW1[6] = new Keyframe(1.2f, srr.w);
		// hrur at 1.4 and hrdr at 1.5 end on the opening rotation, so the loop restarts without a
		// jump.
		ksRotX1[7] = new Keyframe(1.4f, hrur.x);
		ksRotY1[7] = new Keyframe(1.4f, hrur.y);
		ksRotZ1[7] = new Keyframe(1.4f, hrur.z);
		ksRotW1[7] = new Keyframe(1.4f, hrur.w);
		ksRotX1[8] = new Keyframe(1.5f, hrdr.x);
		ksRotY1[8] = new Keyframe(1.5f, hrdr.y);
		ksRotZ1[8] = new Keyframe(1.5f, hrdr.z);
		ksRotW1[8] = new Keyframe(1.5f, hrdr.w);
		
		customRotX = new AnimationCurve(ksRotX1);
		customRotY = new AnimationCurve(ksRotY1);
		customRotZ = new AnimationCurve(ksRotZ1);
		customRotW = new AnimationCurve(ksRotW1);
		
		customPoseX = new AnimationCurve(ksPosX1);
		customPoseY = new AnimationCurve(ksPosY1);
		customPoseZ = new AnimationCurve(ksPosZ1);
		
		// All seven curves target the right stick's own Transform through the empty path.
		clip3Step1 = new AnimationClip();
		clip3Step1.legacy = true;
		clip3Step1.SetCurve(string.Empty, typeof(Transform), "localRotation.x", customRotX);
		clip3Step1.SetCurve(string.Empty, typeof(Transform), "localRotation.y", customRotY);
		clip3Step1.SetCurve(string.Empty, typeof(Transform), "localRotation.z", customRotZ);
		clip3Step1.SetCurve(string.Empty, typeof(Transform), "localRotation.w", customRotW);
		clip3Step1.SetCurve(string.Empty, typeof(Transform), "localPosition.x", customPoseX);
		clip3Step1.SetCurve(string.Empty, typeof(Transform), "localPosition.y", customPoseY);
		clip3Step1.SetCurve(string.Empty, typeof(Transform), "localPosition.z", customPoseZ);
		
		rsAnim.AddClip(clip3Step1, "step1");
		rsAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		// Step two: up to 0.375 it repeats step one. From there the stick lifts to t2rur at 0.462,
		// reaches t2pr at 0.516 and strikes t2rdr at 0.562, matching tom 2's pulse and Full's
		// TrackF offset.
		ksRotX1 = new Keyframe[11];
		ksRotY1 = new Keyframe[11];
		ksRotZ1 = new Keyframe[11];
		ksRotW1 = new Keyframe[11];
		
		ksPosX1 = new Keyframe[7];
		ksPosY1 = new Keyframe[7];
		ksPosZ1 = new Keyframe[7];
		
		ksPosX1[0] = new Keyframe(0.0f, hpr.x);
		ksPosY1[0] = new Keyframe(0.0f, hpr.y);
		ksPosZ1[0] = new Keyframe(0.0f, hpr.z);
		
		ksRotX1[0] = new Keyframe(0.0f, hrdr.x);
		ksRotY1[0] = new Keyframe(0.0f, hrdr.y);
		ksRotZ1[0] = new Keyframe(0.0f, hrdr.z);
		ksRotW1[0] = new Keyframe(0.0f, hrdr.w);
		
		ksRotX1[1] = new Keyframe(0.107f, hrur.x);
		ksRotY1[1] = new Keyframe(0.107f, hrur.y);
		ksRotZ1[1] = new Keyframe(0.107f, hrur.z);
		ksRotW1[1] = new Keyframe(0.107f, hrur.w);
		
		ksPosX1[1] = new Keyframe(0.22f, hpr.x);
		ksPosY1[1] = new Keyframe(0.22f, hpr.y);
		ksPosZ1[1] = new Keyframe(0.22f, hpr.z);
		
		ksRotX1[2] = new Keyframe(0.187f, hrdr.x);
		ksRotY1[2] = new Keyframe(0.187f, hrdr.y);
		ksRotZ1[2] = new Keyframe(0.187f, hrdr.z);
		ksRotW1[2] = new Keyframe(0.187f, hrdr.w);
		
		ksRotX1[3] = new Keyframe(0.295f, srur.x);
		ksRotY1[3] = new Keyframe(0.295f, srur.y);
		ksRotZ1[3] = new Keyframe(0.295f, srur.z);
		ksRotW1[3] = new Keyframe(0.295f, srur.w);
		
		ksPosX1[2] = new Keyframe(0.325f, spr.x);
		ksPosY1[2] = new Keyframe(0.325f, spr.y);
		ksPosZ1[2] = new Keyframe(0.325f, spr.z);
		// spr is held only until 0.41 here, leaving 0.106 s for the move to t2pr at 0.516.
		ksPosX1[3] = new Keyframe(0.41f, spr.x);
		ksPosY1[3] = new Keyframe(0.41f, spr.y);
		ksPosZ1[3] = new Keyframe(0.41f, spr.z);
		
		ksRotX1[4] = new Keyframe(0.375f, srdr.x);
		ksRotY1[4] = new Keyframe(0.375f, srdr.y);
		ksRotZ1[4] = new Keyframe(0.375f, srdr.z);
		ksRotW1[4] = new Keyframe(0.375f, srdr.w);
		
		ksRotX1[5] = new Keyframe(0.462f, t2rur.x);
		ksRotY1[5] = new Keyframe(0.462f, t2rur.y);
		ksRotZ1[5] = new Keyframe(0.462f, t2rur.z);
		ksRotW1[5] = new Keyframe(0.462f, t2rur.w);
		
		ksPosX1[4] = new Keyframe(0.516f, t2pr.x);
		ksPosY1[4] = new Keyframe(0.516f, t2pr.y);
		ksPosZ1[4] = new Keyframe(0.516f, t2pr.z);
		// t2pr is held to 1.2, then the stick returns to hpr at 1.45, the same return timing as
		// step one.
		ksPosX1[5] = new Keyframe(1.2f, t2pr.x);
		ksPosY1[5] = new Keyframe(1.2f, t2pr.y);
		ksPosZ1[5] = new Keyframe(1.2f, t2pr.z);
		ksPosX1[6] = new Keyframe(1.45f, hpr.x);
		ksPosY1[6] = new Keyframe(1.45f, hpr.y);
		ksPosZ1[6] = new Keyframe(1.45f, hpr.z);
		
		ksRotX1[6] = new Keyframe(0.562f, t2rdr.x);
		ksRotY1[6] = new Keyframe(0.562f, t2rdr.y);
		ksRotZ1[6] = new Keyframe(0.562f, t2rdr.z);
		ksRotW1[6] = new Keyframe(0.562f, t2rdr.w);
		
		// t2rr at 0.712 holds until 1.2, then the closing hrur and hrdr keys match step one.
		ksRotX1[7] = new Keyframe(0.712f, t2rr.x);
		ksRotY1[7] = new Keyframe(0.712f, t2rr.y);
		ksRotZ1[7] = new Keyframe(0.712f, t2rr.z);
		ksRotW1[7] = new Keyframe(0.712f, t2rr.w);
		
		ksRotX1[8] = new Keyframe(1.2f, t2rr.x);
		ksRotY1[8] = new Keyframe(1.2f, t2rr.y);
		ksRotZ1[8] = new Keyframe(1.2f, t2rr.z);
		ksRotW1[8] = new Keyframe(1.2f, t2rr.w);
		ksRotX1[9] = new Keyframe(1.4f, hrur.x);
		ksRotY1[9] = new Keyframe(1.4f, hrur.y);
		ksRotZ1[9] = new Keyframe(1.4f, hrur.z);
		ksRotW1[9] = new Keyframe(1.4f, hrur.w);
		ksRotX1[10] = new Keyframe(1.5f, hrdr.x);
		ksRotY1[10] = new Keyframe(1.5f, hrdr.y);
		ksRotZ1[10] = new Keyframe(1.5f, hrdr.z);
		ksRotW1[10] = new Keyframe(1.5f, hrdr.w);
		
		customRotX = new AnimationCurve(ksRotX1);
		customRotY = new AnimationCurve(ksRotY1);
		customRotZ = new AnimationCurve(ksRotZ1);
		customRotW = new AnimationCurve(ksRotW1);
		
		customPoseX = new AnimationCurve(ksPosX1);
		customPoseY = new AnimationCurve(ksPosY1);
		customPoseZ = new AnimationCurve(ksPosZ1);
		
		clip3Step2 = new AnimationClip();
		clip3Step2.legacy = true;
		clip3Step2.SetCurve(string.Empty, typeof(Transform), "localRotation.x", customRotX);
		clip3Step2.SetCurve(string.Empty, typeof(Transform), "localRotation.y", customRotY);
		clip3Step2.SetCurve(string.Empty, typeof(Transform), "localRotation.z", customRotZ);
		clip3Step2.SetCurve(string.Empty, typeof(Transform), "localRotation.w", customRotW);
		clip3Step2.SetCurve(string.Empty, typeof(Transform), "localPosition.x", customPoseX);
		clip3Step2.SetCurve(string.Empty, typeof(Transform), "localPosition.y", customPoseY);
		clip3Step2.SetCurve(string.Empty, typeof(Transform), "localPosition.z", customPoseZ);
		
		rsAnim.AddClip(clip3Step2, "step2");
		rsAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		// Step three: 16 rotation and 11 position keys. It plays step two's tom 2 stroke, returns
		// to hpr by 0.7 for strokes at 0.75 and 0.937, then strikes at spr at 1.125. Those times
		// match Full's step-three TrackB offsets 0.75 and 0.937 and its TrackA offset 1.125.
		ksRotX1 = new Keyframe[16];
		ksRotY1 = new Keyframe[16];
		ksRotZ1 = new Keyframe[16];
		ksRotW1 = new Keyframe[16];
		
		ksPosX1 = new Keyframe[11];
		ksPosY1 = new Keyframe[11];
		ksPosZ1 = new Keyframe[11];
		
		ksPosX1[0] = new Keyframe(0.0f, hpr.x);
		ksPosY1[0] = new Keyframe(0.0f, hpr.y);
		ksPosZ1[0] = new Keyframe(0.0f, hpr.z);
		
		ksRotX1[0] = new Keyframe(0.0f, hrdr.x);
		ksRotY1[0] = new Keyframe(0.0f, hrdr.y);
		ksRotZ1[0] = new Keyframe(0.0f, hrdr.z);
		ksRotW1[0] = new Keyframe(0.0f, hrdr.w);
		
		ksRotX1[1] = new Keyframe(0.107f, hrur.x);
		ksRotY1[1] = new Keyframe(0.107f, hrur.y);
		ksRotZ1[1] = new Keyframe(0.107f, hrur.z);
		ksRotW1[1] = new Keyframe(0.107f, hrur.w);
		
		ksPosX1[1] = new Keyframe(0.22f, hpr.x);
		ksPosY1[1] = new Keyframe(0.22f, hpr.y);
		ksPosZ1[1] = new Keyframe(0.22f, hpr.z);
		
		ksRotX1[2] = new Keyframe(0.187f, hrdr.x);
		ksRotY1[2] = new Keyframe(0.187f, hrdr.y);
		ksRotZ1[2] = new Keyframe(0.187f, hrdr.z);
		ksRotW1[2] = new Keyframe(0.187f, hrdr.w);
		
		ksRotX1[3] = new Keyframe(0.295f, srur.x);
		ksRotY1[3] = new Keyframe(0.295f, srur.y);
		ksRotZ1[3] = new Keyframe(0.295f, srur.z);
		ksRotW1[3] = new Keyframe(0.295f, srur.w);
		
		ksPosX1[2] = new Keyframe(0.325f, spr.x);
		ksPosY1[2] = new Keyframe(0.325f, spr.y);
		ksPosZ1[2] = new Keyframe(0.325f, spr.z);
		ksPosX1[3] = new Keyframe(0.41f, spr.x);
		ksPosY1[3] = new Keyframe(0.41f, spr.y);
		ksPosZ1[3] = new Keyframe(0.41f, spr.z);
		
		ksRotX1[4] = new Keyframe(0.375f, srdr.x);
		ksRotY1[4] = new Keyframe(0.375f, srdr.y);
		ksRotZ1[4] = new Keyframe(0.375f, srdr.z);
		ksRotW1[4] = new Keyframe(0.375f, srdr.w);
		
		ksRotX1[5] = new Keyframe(0.462f, t2rur.x);
		ksRotY1[5] = new Keyframe(0.462f, t2rur.y);
		ksRotZ1[5] = new Keyframe(0.462f, t2rur.z);
		ksRotW1[5] = new Keyframe(0.462f, t2rur.w);
		
		ksPosX1[4] = new Keyframe(0.516f, t2pr.x);
		ksPosY1[4] = new Keyframe(0.516f, t2pr.y);
		ksPosZ1[4] = new Keyframe(0.516f, t2pr.z);
		// t2pr is held only until 0.582, 0.02 s after the tom 2 stroke at 0.562, before the stick
		// heads back.
		ksPosX1[5] = new Keyframe(0.582f, t2pr.x);
		ksPosY1[5] = new Keyframe(0.582f, t2pr.y);
		ksPosZ1[5] = new Keyframe(0.582f, t2pr.z);
		
		ksRotX1[6] = new Keyframe(0.562f, t2rdr.x);
		ksRotY1[6] = new Keyframe(0.562f, t2rdr.y);
		ksRotZ1[6] = new Keyframe(0.562f, t2rdr.z);
		ksRotW1[6] = new Keyframe(0.562f, t2rdr.w);
		
		// hrur at 0.65 lifts away from tom 2. The stick reaches hpr at 0.7, and hrdr at 0.75
		// starts the second pair of strokes.
		ksRotX1[7] = new Keyframe(0.65f, hrur.x);
		ksRotY1[7] = new Keyframe(0.65f, hrur.y);
		ksRotZ1[7] = new Keyframe(0.65f, hrur.z);
		ksRotW1[7] = new Keyframe(0.65f, hrur.w);
		
		ksPosX1[6] = new Keyframe(0.7f, hpr.x);
		ksPosY1[6] = new Keyframe(0.7f, hpr.y);
		ksPosZ1[6] = new Keyframe(0.7f, hpr.z);
		
		ksRotX1[8] = new Keyframe(0.75f, hrdr.x);
		ksRotY1[8] = new Keyframe(0.75f, hrdr.y);
		ksRotZ1[8] = new Keyframe(0.75f, hrdr.z);
		ksRotW1[8] = new Keyframe(0.75f, hrdr.w);
		
		// Up to hrur 0.087 s after the stroke at 0.75, then down 0.1 s later at 0.937.
		ksRotX1[9] = new Keyframe(0.837f, hrur.x);
		ksRotY1[9] = new Keyframe(0.837f, hrur.y);
		ksRotZ1[9] = new Keyframe(0.837f, hrur.z);
		ksRotW1[9] = new Keyframe(0.837f, hrur.w);
		
		// Position waits at hpr until 0.957, 0.02 s after the stroke at 0.937, then reaches spr at
		// 1.075.
		ksPosX1[7] = new Keyframe(0.957f, hpr.x);
		ksPosY1[7] = new Keyframe(0.957f, hpr.y);
		ksPosZ1[7] = new Keyframe(0.957f, hpr.z);
		
		ksRotX1[10] = new Keyframe(0.937f, hrdr.x);
		ksRotY1[10] = new Keyframe(0.937f, hrdr.y);
		ksRotZ1[10] = new Keyframe(0.937f, hrdr.z);
		ksRotW1[10] = new Keyframe(0.937f, hrdr.w);
		
		// srur at 1.025 lifts the stick over spr and srdr at 1.125 strikes. srr is reached at 1.2
		// with no hold, then hrur and hrdr close the loop.
		ksRotX1[11] = new Keyframe(1.025f, srur.x);
		ksRotY1[11] = new Keyframe(1.025f, srur.y);
		ksRotZ1[11] = new Keyframe(1.025f, srur.z);
		ksRotW1[11] = new Keyframe(1.025f, srur.w);
		
		ksPosX1[8] = new Keyframe(1.075f, spr.x);
		ksPosY1[8] = new Keyframe(1.075f, spr.y);
		ksPosZ1[8] = new Keyframe(1.075f, spr.z);
		ksPosX1[9] = new Keyframe(1.2f, spr.x);
		ksPosY1[9] = new Keyframe(1.2f, spr.y);
		ksPosZ1[9] = new Keyframe(1.2f, spr.z);
		ksPosX1[10] = new Keyframe(1.45f, hpr.x);
		ksPosY1[10] = new Keyframe(1.45f, hpr.y);
		ksPosZ1[10] = new Keyframe(1.45f, hpr.z);
		
		ksRotX1[12] = new Keyframe(1.125f, srdr.x);
		ksRotY1[12] = new Keyframe(1.125f, srdr.y);
		ksRotZ1[12] = new Keyframe(1.125f, srdr.z);
		ksRotW1[12] = new Keyframe(1.125f, srdr.w);
		ksRotX1[13] = new Keyframe(1.2f, srr.x);
		ksRotY1[13] = new Keyframe(1.2f, srr.y);
		ksRotZ1[13] = new Keyframe(1.2f, srr.z);
		ksRotW1[13] = new Keyframe(1.2f, srr.w);
		ksRotX1[14] = new Keyframe(1.4f, hrur.x);
		ksRotY1[14] = new Keyframe(1.4f, hrur.y);
		ksRotZ1[14] = new Keyframe(1.4f, hrur.z);
		ksRotW1[14] = new Keyframe(1.4f, hrur.w);
		ksRotX1[15] = new Keyframe(1.5f, hrdr.x);
		ksRotY1[15] = new Keyframe(1.5f, hrdr.y);
		ksRotZ1[15] = new Keyframe(1.5f, hrdr.z);
		ksRotW1[15] = new Keyframe(1.5f, hrdr.w);
		
		customRotX = new AnimationCurve(ksRotX1);
		customRotY = new AnimationCurve(ksRotY1);
		customRotZ = new AnimationCurve(ksRotZ1);
		customRotW = new AnimationCurve(ksRotW1);
		
		customPoseX = new AnimationCurve(ksPosX1);
		customPoseY = new AnimationCurve(ksPosY1);
		customPoseZ = new AnimationCurve(ksPosZ1);
		
		clip3Step3 = new AnimationClip();
		clip3Step3.legacy = true;
		clip3Step3.SetCurve(string.Empty, typeof(Transform), "localRotation.x", customRotX);
		clip3Step3.SetCurve(string.Empty, typeof(Transform), "localRotation.y", customRotY);
		clip3Step3.SetCurve(string.Empty, typeof(Transform), "localRotation.z", customRotZ);
		clip3Step3.SetCurve(string.Empty, typeof(Transform), "localRotation.w", customRotW);
		clip3Step3.SetCurve(string.Empty, typeof(Transform), "localPosition.x", customPoseX);
		clip3Step3.SetCurve(string.Empty, typeof(Transform), "localPosition.y", customPoseY);
		clip3Step3.SetCurve(string.Empty, typeof(Transform), "localPosition.z", customPoseZ);
		
		rsAnim.AddClip(clip3Step3, "step3");
		rsAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

		//kick rotations

		float kts1 = 0.0f;
		// Key times shared by the right pedal and beater. Hits are at kts3 0.187, kts6 0.75 and
		// kts9 0.937, the offsets where Full passes 1 to Track in step three. Each press is up,
		// down on the hit, then up again 0.07 s later. The lead-in is 0.07 s for the first press
		// (0.117) and 0.05 s for the other two (0.7 and 0.887).
		float kts2 = 0.117f;
		float kts3 = 0.187f;
		float kts4 = 0.257f;
		float kts5 = 0.7f;
		float kts6 = 0.75f;
		float kts7 = 0.82f;
		float kts8 = 0.887f;
		float kts9 = 0.937f;
		float kts10 = 1.007f;
		float kts11 = 1.5f;
		
		// Step one is a single press at kts3 and RPU everywhere else. The first and last keys are
		// both RPU, so the loop is seamless.
		ksRotX2 = new Keyframe[5];
		ksRotY2 = new Keyframe[5];
		ksRotZ2 = new Keyframe[5];
		ksRotW2 = new Keyframe[5];

		ksRotX2[0] = new Keyframe(kts1, RPU.x);
		ksRotY2[0] = new Keyframe(kts1, RPU.y);
		ksRotZ2[0] = new Keyframe(kts1, RPU.z);
		ksRotW2[0] = new Keyframe(kts1, RPU.w);
		ksRotX2[1] = new Keyframe(kts2, RPU.x);
		ksRotY2[1] = new Keyframe(kts2, RPU.y);
		ksRotZ2[1] = new Keyframe(kts2, RPU.z);
		ksRotW2[1] = new Keyframe(kts2, RPU.w);
		ksRotX2[2] = new Keyframe(kts3, RPD.x);
		ksRotY2[2] = new Keyframe(kts3, RPD.y);
		ksRotZ2[2] = new Keyframe(kts3, RPD.z);
		ksRotW2[2] = new Keyframe(kts3, RPD.w);
		ksRotX2[3] = new Keyframe(kts4, RPU.x);
		ksRotY2[3] = new Keyframe(kts4, RPU.y);
		ksRotZ2[3] = new Keyframe(kts4, RPU.z);
		ksRotW2[3] = new Keyframe(kts4, RPU.w);
		ksRotX2[4] = new Keyframe(kts11, RPU.x);
		ksRotY2[4] = new Keyframe(kts11, RPU.y);
		ksRotZ2[4] = new Keyframe(kts11, RPU.z);
		ksRotW2[4] = new Keyframe(kts11, RPU.w);
		
		customRotX = new AnimationCurve(ksRotX2);
		customRotY = new AnimationCurve(ksRotY2);
		customRotZ = new AnimationCurve(ksRotZ2);
		customRotW = new AnimationCurve(ksRotW2);
		
		clipKPRStep1 = new AnimationClip();
		clipKPRStep1.legacy = true;
		clipKPRStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.x", customRotX);
		clipKPRStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.y", customRotY);
		clipKPRStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.z", customRotZ);
		clipKPRStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.w", customRotW);

		// Steps one and two share clipKPRStep1; only step3 adds presses.
		kpRAnim.AddClip(clipKPRStep1, "step1");
		kpRAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		kpRAnim.AddClip(clipKPRStep1, "step2");
		kpRAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		// Eleven keys: the step-one press plus presses at kts6 and kts9, each framed by RPU keys
		// at the shared times.
		ksRotX2 = new Keyframe[11];
		ksRotY2 = new Keyframe[11];
		ksRotZ2 = new Keyframe[11];
		ksRotW2 = new Keyframe[11];

		ksRotX2[0] = new Keyframe(kts1, RPU.x);
		ksRotY2[0] = new Keyframe(kts1, RPU.y);
		ksRotZ2[0] = new Keyframe(kts1, RPU.z);
		ksRotW2[0] = new Keyframe(kts1, RPU.w);
		ksRotX2[1] = new Keyframe(kts2, RPU.x);
		ksRotY2[1] = new Keyframe(kts2, RPU.y);
		ksRotZ2[1] = new Keyframe(kts2, RPU.z);
		ksRotW2[1] = new Keyframe(kts2, RPU.w);
		ksRotX2[2] = new Keyframe(kts3, RPD.x);
		ksRotY2[2] = new Keyframe(kts3, RPD.y);
		ksRotZ2[2] = new Keyframe(kts3, RPD.z);
		ksRotW2[2] = new Keyframe(kts3, RPD.w);
		ksRotX2[3] = new Keyframe(kts4, RPU.x);
		ksRotY2[3] = new Keyframe(kts4, RPU.y);
		ksRotZ2[3] = new Keyframe(kts4, RPU.z);
		ksRotW2[3] = new Keyframe(kts4, RPU.w);
		ksRotX2[4] = new Keyframe(kts5, RPU.x);
		ksRotY2[4] = new Keyframe(kts5, RPU.y);
		ksRotZ2[4] = new Keyframe(kts5, RPU.z);
		ksRotW2[4] = new Keyframe(kts5, RPU.w);
		
		ksRotX2[5] = new Keyframe(kts6, RPD.x);
		ksRotY2[5] = new Keyframe(kts6, RPD.y);
		ksRotZ2[5] = new Keyframe(kts6, RPD.z);
		ksRotW2[5] = new Keyframe(kts6, RPD.w);
		ksRotX2[6] = new Keyframe(kts7, RPU.x);
		ksRotY2[6] = new Keyframe(kts7, RPU.y);
		ksRotZ2[6] = new Keyframe(kts7, RPU.z);
		ksRotW2[6] = new Keyframe(kts7, RPU.w);
		ksRotX2[7] = new Keyframe(kts8, RPU.x);
		ksRotY2[7] = new Keyframe(kts8, RPU.y);
		ksRotZ2[7] = new Keyframe(kts8, RPU.z);
		ksRotW2[7] = new Keyframe(kts8, RPU.w);
		
		ksRotX2[8] = new Keyframe(kts9, RPD.x);
		ksRotY2[8] = new Keyframe(kts9, RPD.y);
		ksRotZ2[8] = new Keyframe(kts9, RPD.z);
		ksRotW2[8] = new Keyframe(kts9, RPD.w);
		ksRotX2[9] = new Keyframe(kts10, RPU.x);
		ksRotY2[9] = new Keyframe(kts10, RPU.y);
		ksRotZ2[9] = new Keyframe(kts10, RPU.z);
		ksRotW2[9] = new Keyframe(kts10, RPU.w);
		ksRotX2[10] = new Keyframe(kts11, RPU.x);
		ksRotY2[10] = new Keyframe(kts11, RPU.y);
		ksRotZ2[10] = new Keyframe(kts11, RPU.z);
		ksRotW2[10] = new Keyframe(kts11, RPU.w);
		
		customRotX = new AnimationCurve(ksRotX2);
		customRotY = new AnimationCurve(ksRotY2);
		customRotZ = new AnimationCurve(ksRotZ2);
		customRotW = new AnimationCurve(ksRotW2);
		
		clipKPRStep3 = new AnimationClip();
		clipKPRStep3.legacy = true;
		clipKPRStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.x", customRotX);
		clipKPRStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.y", customRotY);
		clipKPRStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.z", customRotZ);
		clipKPRStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.w", customRotW);

		kpRAnim.AddClip(clipKPRStep3, "step3");
		kpRAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		// The right beater uses the pedal's kts times with RBU and RBD, so pedal and beater move
		// together. Changing a kts value moves both.
		ksRotX3 = new Keyframe[5];
		ksRotY3 = new Keyframe[5];
		ksRotZ3 = new Keyframe[5];
		ksRotW3 = new Keyframe[5];
		
		ksRotX3[0] = new Keyframe(kts1, RBU.x);
		ksRotY3[0] = new Keyframe(kts1, RBU.y);
		ksRotZ3[0] = new Keyframe(kts1, RBU.z);
		ksRotW3[0] = new Keyframe(kts1, RBU.w);
		ksRotX3[1] = new Keyframe(kts2, RBU.x);
		ksRotY3[1] = new Keyframe(kts2, RBU.y);
		ksRotZ3[1] = new Keyframe(kts2, RBU.z);
		ksRotW3[1] = new Keyframe(kts2, RBU.w);
		ksRotX3[2] = new Keyframe(kts3, RBD.x);
		ksRotY3[2] = new Keyframe(kts3, RBD.y);
		ksRotZ3[2] = new Keyframe(kts3, RBD.z);
		ksRotW3[2] = new Keyframe(kts3, RBD.w);
		ksRotX3[3] = new Keyframe(kts4, RBU.x);
		ksRotY3[3] = new Keyframe(kts4, RBU.y);
		ksRotZ3[3] = new Keyframe(kts4, RBU.z);
		ksRotW3[3] = new Keyframe(kts4, RBU.w);
		ksRotX3[4] = new Keyframe(kts11, RBU.x);
		ksRotY3[4] = new Keyframe(kts11, RBU.y);
		ksRotZ3[4] = new Keyframe(kts11, RBU.z);
		ksRotW3[4] = new Keyframe(kts11, RBU.w);
		
		customRotX = new AnimationCurve(ksRotX3);
		customRotY = new AnimationCurve(ksRotY3);
		customRotZ = new AnimationCurve(ksRotZ3);
		customRotW = new AnimationCurve(ksRotW3);
		
		clipKBRStep1 = new AnimationClip();
		clipKBRStep1.legacy = true;
		clipKBRStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.x", customRotX);
		clipKBRStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.y", customRotY);
		clipKBRStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.z", customRotZ);
		clipKBRStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.w", customRotW);

		// Same sharing as the pedal: step1 and step2 share one clip, step3 gets its own.
		kbRAnim.AddClip(clipKBRStep1, "step1");
		kbRAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		kbRAnim.AddClip(clipKBRStep1, "step2");
		kbRAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		// Three beater presses at 0.187, 0.75 and 0.937, mirroring clipKPRStep3 key for key.
		ksRotX3 = new Keyframe[11];
		ksRotY3 = new Keyframe[11];
		ksRotZ3 = new Keyframe[11];
		ksRotW3 = new Keyframe[11];
		
		ksRotX3[0] = new Keyframe(kts1, RBU.x);
		ksRotY3[0] = new Keyframe(kts1, RBU.y);
		ksRotZ3[0] = new Keyframe(kts1, RBU.z);
		ksRotW3[0] = new Keyframe(kts1, RBU.w);
		ksRotX3[1] = new Keyframe(kts2, RBU.x);
		ksRotY3[1] = new Keyframe(kts2, RBU.y);
		ksRotZ3[1] = new Keyframe(kts2, RBU.z);
		ksRotW3[1] = new Keyframe(kts2, RBU.w);
		ksRotX3[2] = new Keyframe(kts3, RBD.x);
		ksRotY3[2] = new Keyframe(kts3, RBD.y);
		ksRotZ3[2] = new Keyframe(kts3, RBD.z);
		ksRotW3[2] = new Keyframe(kts3, RBD.w);
		ksRotX3[3] = new Keyframe(kts4, RBU.x);
		ksRotY3[3] = new Keyframe(kts4, RBU.y);
		ksRotZ3[3] = new Keyframe(kts4, RBU.z);
		ksRotW3[3] = new Keyframe(kts4, RBU.w);
		ksRotX3[4] = new Keyframe(kts5, RBU.x);
		ksRotY3[4] = new Keyframe(kts5, RBU.y);
		ksRotZ3[4] = new Keyframe(kts5, RBU.z);
		ksRotW3[4] = new Keyframe(kts5, RBU.w);
		
		ksRotX3[5] = new Keyframe(kts6, RBD.x);
		ksRotY3[5] = new Keyframe(kts6, RBD.y);
		ksRotZ3[5] = new Keyframe(kts6, RBD.z);
		ksRotW3[5] = new Keyframe(kts6, RBD.w);
		ksRotX3[6] = new Keyframe(kts7, RBU.x);
		ksRotY3[6] = new Keyframe(kts7, RBU.y);
		ksRotZ3[6] = new Keyframe(kts7, RBU.z);
		ksRotW3[6] = new Keyframe(kts7, RBU.w);
		ksRotX3[7] = new Keyframe(kts8, RBU.x);
		ksRotY3[7] = new Keyframe(kts8, RBU.y);
		ksRotZ3[7] = new Keyframe(kts8, RBU.z);
		ksRotW3[7] = new Keyframe(kts8, RBU.w);
		
		ksRotX3[8] = new Keyframe(kts9, RBD.x);
		ksRotY3[8] = new Keyframe(kts9, RBD.y);
		ksRotZ3[8] = new Keyframe(kts9, RBD.z);
		ksRotW3[8] = new Keyframe(kts9, RBD.w);
		ksRotX3[9] = new Keyframe(kts10, RBU.x);
		ksRotY3[9] = new Keyframe(kts10, RBU.y);
		ksRotZ3[9] = new Keyframe(kts10, RBU.z);
		ksRotW3[9] = new Keyframe(kts10, RBU.w);
		ksRotX3[10] = new Keyframe(kts11, RBU.x);
		ksRotY3[10] = new Keyframe(kts11, RBU.y);
		ksRotZ3[10] = new Keyframe(kts11, RBU.z);
		ksRotW3[10] = new Keyframe(kts11, RBU.w);
		
		customRotX = new AnimationCurve(ksRotX3);
		customRotY = new AnimationCurve(ksRotY3);
		customRotZ = new AnimationCurve(ksRotZ3);
		customRotW = new AnimationCurve(ksRotW3);
		
		clipKBRStep3 = new AnimationClip();
		clipKBRStep3.legacy = true;
		clipKBRStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.x", customRotX);
		clipKBRStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.y", customRotY);
		clipKBRStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.z", customRotZ);
		clipKBRStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.w", customRotW);

		kbRAnim.AddClip(clipKBRStep3, "step3");
		kbRAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		

		// Left-side times. Hits are at kls3 0.281, kls6 0.843 and kls9 1.031, the offsets where
		// Full passes 0.6 to Track in step three. In steps one and two, 0.281 gets 1. The first
		// press leads in 0.07 s (0.211) and releases 0.05 s after (0.331). The other two lead in
		// 0.05 s and release 0.07 s after.
		float kls1 = 0.0f;
		float kls2 = 0.211f;
		float kls3 = 0.281f;
		float kls4 = 0.331f;
		float kls5 = 0.793f;
		float kls6 = 0.843f;
		float kls7 = 0.913f;
		float kls8 = 0.981f;
		float kls9 = 1.031f;
		float kls10 = 1.101f;
		float kls11 = 1.5f;
		
		// Left pedal step one: one press at kls3, LPU otherwise, starting and ending on LPU for a
		// seamless loop.
		ksRotX4 = new Keyframe[5];
		ksRotY4 = new Keyframe[5];
		ksRotZ4 = new Keyframe[5];
		ksRotW4 = new Keyframe[5];

		ksRotX4[0] = new Keyframe(kls1, LPU.x);
		ksRotY4[0] = new Keyframe(kls1, LPU.y);
		ksRotZ4[0] = new Keyframe(kls1, LPU.z);
		ksRotW4[0] = new Keyframe(kls1, LPU.w);
		ksRotX4[1] = new Keyframe(kls2, LPU.x);
		ksRotY4[1] = new Keyframe(kls2, LPU.y);
		ksRotZ4[1] = new Keyframe(kls2, LPU.z);
		ksRotW4[1] = new Keyframe(kls2, LPU.w);
		ksRotX4[2] = new Keyframe(kls3, LPD.x);
		ksRotY4[2] = new Keyframe(kls3, LPD.y);
		ksRotZ4[2] = new Keyframe(kls3, LPD.z);
		ksRotW4[2] = new Keyframe(kls3, LPD.w);
		ksRotX4[3] = new Keyframe(kls4, LPU.x);
		ksRotY4[3] = new Keyframe(kls4, LPU.y);
		ksRotZ4[3] = new Keyframe(kls4, LPU.z);
		ksRotW4[3] = new Keyframe(kls4, LPU.w);
		ksRotX4[4] = new Keyframe(kls11, LPU.x);
		ksRotY4[4] = new Keyframe(kls11, LPU.y);
		ksRotZ4[4] = new Keyframe(kls11, LPU.z);
		ksRotW4[4] = new Keyframe(kls11, LPU.w);
		
		customRotX = new AnimationCurve(ksRotX4);
		customRotY = new AnimationCurve(ksRotY4);
		customRotZ = new AnimationCurve(ksRotZ4);
		customRotW = new AnimationCurve(ksRotW4);
		
		clipKPLStep1 = new AnimationClip();
		clipKPLStep1.legacy = true;
		clipKPLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.x", customRotX);
		clipKPLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.y", customRotY);
		clipKPLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.z", customRotZ);
		clipKPLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.w", customRotW);
		
		// step1 and step2 share clipKPLStep1, matching the right side.
		kpLAnim.AddClip(clipKPLStep1, "step1");
		kpLAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		kpLAnim.AddClip(clipKPLStep1, "step2");
		kpLAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		// Three presses at kls3, kls6 and kls9, built the same way as the right pedal's step
		// three.
		ksRotX4 = new Keyframe[11];
		ksRotY4 = new Keyframe[11];
		ksRotZ4 = new Keyframe[11];
		ksRotW4 = new Keyframe[11];
		
		ksRotX4[0] = new Keyframe(kls1, LPU.x);
		ksRotY4[0] = new Keyframe(kls1, LPU.y);
		ksRotZ4[0] = new Keyframe(kls1, LPU.z);
		ksRotW4[0] = new Keyframe(kls1, LPU.w);
		ksRotX4[1] = new Keyframe(kls2, LPU.x);
		ksRotY4[1] = new Keyframe(kls2, LPU.y);
		ksRotZ4[1] = new Keyframe(kls2, LPU.z);
		ksRotW4[1] = new Keyframe(kls2, LPU.w);
		ksRotX4[2] = new Keyframe(kls3, LPD.x);
		ksRotY4[2] = new Keyframe(kls3, LPD.y);
		ksRotZ4[2] = new Keyframe(kls3, LPD.z);
		ksRotW4[2] = new Keyframe(kls3, LPD.w);
		ksRotX4[3] = new Keyframe(kls4, LPU.x);
		ksRotY4[3] = new Keyframe(kls4, LPU.y);
		ksRotZ4[3] = new Keyframe(kls4, LPU.z);
		ksRotW4[3] = new Keyframe(kls4, LPU.w);
		ksRotX4[4] = new Keyframe(kls5, LPU.x);
		ksRotY4[4] = new Keyframe(kls5, LPU.y);
		ksRotZ4[4] = new Keyframe(kls5, LPU.z);
		ksRotW4[4] = new Keyframe(kls5, LPU.w);
		
		ksRotX4[5] = new Keyframe(kls6, LPD.x);
		ksRotY4[5] = new Keyframe(kls6, LPD.y);
		ksRotZ4[5] = new Keyframe(kls6, LPD.z);
		ksRotW4[5] = new Keyframe(kls6, LPD.w);
		ksRotX4[6] = new Keyframe(kls7, LPU.x);
		ksRotY4[6] = new Keyframe(kls7, LPU.y);
		ksRotZ4[6] = new Keyframe(kls7, LPU.z);
		ksRotW4[6] = new Keyframe(kls7, LPU.w);
		ksRotX4[7] = new Keyframe(kls8, LPU.x);
		ksRotY4[7] = new Keyframe(kls8, LPU.y);
		ksRotZ4[7] = new Keyframe(kls8, LPU.z);
		ksRotW4[7] = new Keyframe(kls8, LPU.w);
		
		ksRotX4[8] = new Keyframe(kls9, LPD.x);
		ksRotY4[8] = new Keyframe(kls9, LPD.y);
		ksRotZ4[8] = new Keyframe(kls9, LPD.z);
		ksRotW4[8] = new Keyframe(kls9, LPD.w);
		ksRotX4[9] = new Keyframe(kls10, LPU.x);
		ksRotY4[9] = new Keyframe(kls10, LPU.y);
		ksRotZ4[9] = new Keyframe(kls10, LPU.z);
		ksRotW4[9] = new Keyframe(kls10, LPU.w);
		ksRotX4[10] = new Keyframe(kls11, LPU.x);
		ksRotY4[10] = new Keyframe(kls11, LPU.y);
		ksRotZ4[10] = new Keyframe(kls11, LPU.z);
		ksRotW4[10] = new Keyframe(kls11, LPU.w);
		
		customRotX = new AnimationCurve(ksRotX4);
		customRotY = new AnimationCurve(ksRotY4);
		customRotZ = new AnimationCurve(ksRotZ4);
		customRotW = new AnimationCurve(ksRotW4);
		
		clipKPLStep3 = new AnimationClip();
		clipKPLStep3.legacy = true;
		clipKPLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.x", customRotX);
		clipKPLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.y", customRotY);
		clipKPLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.z", customRotZ);
		clipKPLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.w", customRotW);
		
		kpLAnim.AddClip(clipKPLStep3, "step3");
		kpLAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		// The left beater follows the left pedal's kls times with LBU and LBD, so both move on the
		// same keys.
		ksRotX5 = new Keyframe[5];
		ksRotY5 = new Keyframe[5];
		ksRotZ5 = new Keyframe[5];
		ksRotW5 = new Keyframe[5];
		
		ksRotX5[0] = new Keyframe(kls1, LBU.x);
		ksRotY5[0] = new Keyframe(kls1, LBU.y);
		ksRotZ5[0] = new Keyframe(kls1, LBU.z);
		ksRotW5[0] = new Keyframe(kls1, LBU.w);
		ksRotX5[1] = new Keyframe(kls2, LBU.x);
		ksRotY5[1] = new Keyframe(kls2, LBU.y);
		ksRotZ5[1] = new Keyframe(kls2, LBU.z);
		ksRotW5[1] = new Keyframe(kls2, LBU.w);
		ksRotX5[2] = new Keyframe(kls3, LBD.x);
		ksRotY5[2] = new Keyframe(kls3, LBD.y);
		ksRotZ5[2] = new Keyframe(kls3, LBD.z);
		ksRotW5[2] = new Keyframe(kls3, LBD.w);
		ksRotX5[3] = new Keyframe(kls4, LBU.x);
		ksRotY5[3] = new Keyframe(kls4, LBU.y);
		ksRotZ5[3] = new Keyframe(kls4, LBU.z);
		ksRotW5[3] = new Keyframe(kls4, LBU.w);
		ksRotX5[4] = new Keyframe(kls11, LBU.x);
		ksRotY5[4] = new Keyframe(kls11, LBU.y);
		ksRotZ5[4] = new Keyframe(kls11, LBU.z);
		ksRotW5[4] = new Keyframe(kls11, LBU.w);
		
		customRotX = new AnimationCurve(ksRotX5);
		customRotY = new AnimationCurve(ksRotY5);
		customRotZ = new AnimationCurve(ksRotZ5);
		customRotW = new AnimationCurve(ksRotW5);
		
		clipKBLStep1 = new AnimationClip();
		clipKBLStep1.legacy = true;
		clipKBLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.x", customRotX);
		clipKBLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.y", customRotY);
		clipKBLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.z", customRotZ);
		clipKBLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.w", customRotW);

		// step1 and step2 share the one-press beater clip.
		kbLAnim.AddClip(clipKBLStep1, "step1");
		kbLAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		kbLAnim.AddClip(clipKBLStep1, "step2");
		kbLAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		// Eleven-key beater step three, mirroring clipKPLStep3 with beater rotations.
		ksRotX5 = new Keyframe[11];
		ksRotY5 = new Keyframe[11];
		ksRotZ5 = new Keyframe[11];
		ksRotW5 = new Keyframe[11];
		
		ksRotX5[0] = new Keyframe(kls1, LBU.x);
		ksRotY5[0] = new Keyframe(kls1, LBU.y);
		ksRotZ5[0] = new Keyframe(kls1, LBU.z);
		ksRotW5[0] = new Keyframe(kls1, LBU.w);
		ksRotX5[1] = new Keyframe(kls2, LBU.x);
		ksRotY5[1] = new Keyframe(kls2, LBU.y);
		ksRotZ5[1] = new Keyframe(kls2, LBU.z);
		ksRotW5[1] = new Keyframe(kls2, LBU.w);
		ksRotX5[2] = new Keyframe(kls3, LBD.x);
		ksRotY5[2] = new Keyframe(kls3, LBD.y);
		ksRotZ5[2] = new Keyframe(kls3, LBD.z);
		ksRotW5[2] = new Keyframe(kls3, LBD.w);
		ksRotX5[3] = new Keyframe(kls4, LBU.x);
		ksRotY5[3] = new Keyframe(kls4, LBU.y);
		ksRotZ5[3] = new Keyframe(kls4, LBU.z);
		ksRotW5[3] = new Keyframe(kls4, LBU.w);
		ksRotX5[4] = new Keyframe(kls5, LBU.x);
		ksRotY5[4] = new Keyframe(kls5, LBU.y);
		ksRotZ5[4] = new Keyframe(kls5, LBU.z);
		ksRotW5[4] = new Keyframe(kls5, LBU.w);
		
		ksRotX5[5] = new Keyframe(kls6, LBD.x);
		ksRotY5[5] = new Keyframe(kls6, LBD.y);
		ksRotZ5[5] = new Keyframe(kls6, LBD.z);
		ksRotW5[5] = new Keyframe(kls6, LBD.w);
		ksRotX5[6] = new Keyframe(kls7, LBU.x);
		ksRotY5[6] = new Keyframe(kls7, LBU.y);
		ksRotZ5[6] = new Keyframe(kls7, LBU.z);
		ksRotW5[6] = new Keyframe(kls7, LBU.w);
		ksRotX5[7] = new Keyframe(kls8, LBU.x);
		ksRotY5[7] = new Keyframe(kls8, LBU.y);
		ksRotZ5[7] = new Keyframe(kls8, LBU.z);
		ksRotW5[7] = new Keyframe(kls8, LBU.w);
		
		ksRotX5[8] = new Keyframe(kls9, LBD.x);
		ksRotY5[8] = new Keyframe(kls9, LBD.y);
		ksRotZ5[8] = new Keyframe(kls9, LBD.z);
		ksRotW5[8] = new Keyframe(kls9, LBD.w);
		ksRotX5[9] = new Keyframe(kls10, LBU.x);
		ksRotY5[9] = new Keyframe(kls10, LBU.y);
		ksRotZ5[9] = new Keyframe(kls10, LBU.z);
		ksRotW5[9] = new Keyframe(kls10, LBU.w);
		ksRotX5[10] = new Keyframe(kls11, LBU.x);
		ksRotY5[10] = new Keyframe(kls11, LBU.y);
		ksRotZ5[10] = new Keyframe(kls11, LBU.z);
		ksRotW5[10] = new Keyframe(kls11, LBU.w);
		
		customRotX = new AnimationCurve(ksRotX5);
		customRotY = new AnimationCurve(ksRotY5);
		customRotZ = new AnimationCurve(ksRotZ5);
		customRotW = new AnimationCurve(ksRotW5);
		
		clipKBLStep3 = new AnimationClip();
		clipKBLStep3.legacy = true;
		clipKBLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.x", customRotX);
		clipKBLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.y", customRotY);
		clipKBLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.z", customRotZ);
		clipKBLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.w", customRotW);
		
		kbLAnim.AddClip(clipKBLStep3, "step3");
		kbLAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
	}

	/// <summary>
	/// Writes the 1.5 s variant into the three F step buffers. Each step's composite calls follow
	/// the PCMAll assignment that selects that step's buffer. The first argument matches the hit
	/// times used in Start's clips. The second is 1, 0.7 or 0.6 depending on the call.
	/// </summary>
	void Full(){
		SSref.PCMAll = SSref.PCMBufferStepOneF;
		// Track at 0.187 and 0.281 matches the kick pulses and both pedal hits. TrackA at 0 and
		// 0.375 matches the snare pulses, and TrackB at 0 and 0.187 the hi-hat pulses.
		SSref.CompositeSampleOntoTrack (0.187f, 1f);
		SSref.CompositeSampleOntoTrack (0.281f, 1f);
		SSref.CompositeSampleOntoTrackA (0f, 0.7f);
		SSref.CompositeSampleOntoTrackA (0.375f, 0.7f);
		SSref.CompositeSampleOntoTrackB (0f, 0.7f);
		SSref.CompositeSampleOntoTrackB (0.187f, 0.7f);
		
		// Step two repeats step one's six calls, then adds TrackE at 0.468 and TrackF at 0.562,
		// the tom 1 and tom 2 pulse times.
		SSref.PCMAll = SSref.PCMBufferStepTwoF;
		SSref.CompositeSampleOntoTrack (0.187f, 1f);
		SSref.CompositeSampleOntoTrack (0.281f, 1f);
		SSref.CompositeSampleOntoTrackA (0f, 0.7f);
		SSref.CompositeSampleOntoTrackA (0.375f, 0.7f);
		SSref.CompositeSampleOntoTrackB (0f, 0.7f);
		SSref.CompositeSampleOntoTrackB (0.187f, 0.7f);
		
		SSref.CompositeSampleOntoTrackE (0.468f, 1f);
		SSref.CompositeSampleOntoTrackF (0.562f, 1f);
		
		// Step three repeats the Track pair twice more, at 0.75/0.843 and 0.937/1.031. Within each
		// pair the first call passes 1 and the second 0.6, and these pairs are the right and left
		// pedal hit times.
		SSref.PCMAll = SSref.PCMBufferStepThreeF;
		SSref.CompositeSampleOntoTrack (0.187f, 1f);
		SSref.CompositeSampleOntoTrack (0.281f, 0.6f);
		SSref.CompositeSampleOntoTrack (0.75f, 1f);
		SSref.CompositeSampleOntoTrack (0.843f, 0.6f);
		SSref.CompositeSampleOntoTrack (0.937f, 1f);
		SSref.CompositeSampleOntoTrack (1.031f, 0.6f);
		
		// TrackA every 0.375 s: 0, 0.375, 0.75 and 1.125, the four snare pulses of the step3 clip.
		SSref.CompositeSampleOntoTrackA (0f, 0.7f);
		SSref.CompositeSampleOntoTrackA (0.375f, 0.7f);
		SSref.CompositeSampleOntoTrackA (0.75f, 0.7f);
		SSref.CompositeSampleOntoTrackA (1.125f, 0.7f);
		
		// TrackB in two pairs 0.187 apart, starting at 0 and 0.75, matching the hi-hat step3
		// pulses.
		SSref.CompositeSampleOntoTrackB (0f, 0.7f);
		SSref.CompositeSampleOntoTrackB (0.187f, 0.7f);
		SSref.CompositeSampleOntoTrackB (0.75f, 0.7f);
		SSref.CompositeSampleOntoTrackB (0.937f, 0.7f);
		
		SSref.CompositeSampleOntoTrackE (0.468f, 1f);
		SSref.CompositeSampleOntoTrackF (0.562f, 1f);
	}
	/// <summary>
	/// Writes the 2 s variant into the T buffers. Every offset is Full's times 2/1.5, rounded:
	/// 0.187 becomes 0.25, 0.281 becomes 0.375, 0.375 becomes 0.5, 0.468 becomes 0.625 and 0.562
	/// becomes 0.75. Track2A passes 1 as its second argument where Full's TrackA passes 0.7.
	/// </summary>
	void Third(){
		SSref.PCMAll = SSref.PCMBufferStepOneT;
		SSref.CompositeSampleOntoTrack2 (0.25f, 1f);
		SSref.CompositeSampleOntoTrack2 (0.375f, 1f);
		SSref.CompositeSampleOntoTrack2A (0f, 1f);
		SSref.CompositeSampleOntoTrack2A (0.5f, 1f);
		SSref.CompositeSampleOntoTrack2B (0f, 0.7f);
		SSref.CompositeSampleOntoTrack2B (0.25f, 0.7f);
		
		// Step two repeats step one and adds Track2E and Track2F at the scaled tom times 0.625 and
		// 0.75.
		SSref.PCMAll = SSref.PCMBufferStepTwoT;
		SSref.CompositeSampleOntoTrack2 (0.25f, 1f);
		SSref.CompositeSampleOntoTrack2 (0.375f, 1f);
		SSref.CompositeSampleOntoTrack2A (0f, 1f);
		SSref.CompositeSampleOntoTrack2A (0.5f, 1f);
		SSref.CompositeSampleOntoTrack2B (0f, 0.7f);
		SSref.CompositeSampleOntoTrack2B (0.25f, 0.7f);

		SSref.CompositeSampleOntoTrack2E (0.625f, 1f);
		SSref.CompositeSampleOntoTrack2F (0.75f, 1f);
		
		// Scaled step three: 0.75 becomes 1, 0.843 becomes 1.125, 0.937 becomes 1.25 and 1.031
		// becomes 1.375, with the 1 and 0.6 alternation kept.
		SSref.PCMAll = SSref.PCMBufferStepThreeT;
		SSref.CompositeSampleOntoTrack2 (0.25f, 1f);
		SSref.CompositeSampleOntoTrack2 (0.375f, 0.6f);
		SSref.CompositeSampleOntoTrack2 (1f, 1f);
		SSref.CompositeSampleOntoTrack2 (1.125f, 0.6f);
		SSref.CompositeSampleOntoTrack2 (1.25f, 1f);
		SSref.CompositeSampleOntoTrack2 (1.375f, 0.6f);
		
		// TrackA's 0.375 spacing scales to 0.5, so the fourth call lands at 1.5 where Full used
		// 1.125.
		SSref.CompositeSampleOntoTrack2A (0f, 1f);
		SSref.CompositeSampleOntoTrack2A (0.5f, 1f);
		SSref.CompositeSampleOntoTrack2A (1f, 1f);
		SSref.CompositeSampleOntoTrack2A (1.5f, 1f);
		
		// TrackB pairs start at 0 and 1 and sit 0.25 s apart, Full's 0.187 scaled by 2/1.5.
		SSref.CompositeSampleOntoTrack2B (0f, 0.7f);
		SSref.CompositeSampleOntoTrack2B (0.25f, 0.7f);
		SSref.CompositeSampleOntoTrack2B (1f, 0.7f);
		SSref.CompositeSampleOntoTrack2B (1.25f, 0.7f);
		
		SSref.CompositeSampleOntoTrack2E (0.625f, 1f);
		SSref.CompositeSampleOntoTrack2F (0.75f, 1f);
	}
	/// <summary>
	/// Writes the 3 s variant into the H buffers with every Full offset doubled. For example, 0.187
	/// becomes 0.375, 0.281 becomes 0.562, 0.468 becomes 0.937 and 0.562 becomes 1.125. Track3A
	/// passes 1 where Full passes 0.7.
	/// </summary>
	void Half(){
		SSref.PCMAll = SSref.PCMBufferStepOneH;
		SSref.CompositeSampleOntoTrack3 (0.375f, 1f);
		SSref.CompositeSampleOntoTrack3 (0.562f, 1f);
		SSref.CompositeSampleOntoTrack3A (0f, 1f);
		SSref.CompositeSampleOntoTrack3A (0.75f, 1f);
		SSref.CompositeSampleOntoTrack3B (0f, 0.7f);
		SSref.CompositeSampleOntoTrack3B (0.375f, 0.7f);
		
		SSref.PCMAll = SSref.PCMBufferStepTwoH;
		SSref.CompositeSampleOntoTrack3 (0.375f, 1f);
		SSref.CompositeSampleOntoTrack3 (0.562f, 1f);
		SSref.CompositeSampleOntoTrack3A (0f, 1f);
		SSref.CompositeSampleOntoTrack3A (0.75f, 1f);
		SSref.CompositeSampleOntoTrack3B (0f, 0.7f);
		SSref.CompositeSampleOntoTrack3B (0.375f, 0.7f);
		
		// Track3E and Track3F at 0.937 and 1.125 are the doubled tom times.
		SSref.CompositeSampleOntoTrack3E (0.937f, 1f);
		SSref.CompositeSampleOntoTrack3F (1.125f, 1f);
		
		// Doubled step three: 0.75 becomes 1.5, 0.843 becomes 1.687, 0.937 becomes 1.875 and 1.031
		// becomes 2.062, with the 1 and 0.6 alternation kept.
		SSref.PCMAll = SSref.PCMBufferStepThreeH;
		SSref.CompositeSampleOntoTrack3 (0.375f, 1f);
		SSref.CompositeSampleOntoTrack3 (0.562f, 0.6f);
		SSref.CompositeSampleOntoTrack3 (1.5f, 1f);
		SSref.CompositeSampleOntoTrack3 (1.687f, 0.6f);
		SSref.CompositeSampleOntoTrack3 (1.875f, 1f);
		SSref.CompositeSampleOntoTrack3 (2.062f, 0.6f);
		
		// TrackA every 0.75 s, the doubled 0.375 spacing, ending at 2.25 where Full ends at 1.125.
		SSref.CompositeSampleOntoTrack3A (0f, 1f);
		SSref.CompositeSampleOntoTrack3A (0.75f, 1f);
		SSref.CompositeSampleOntoTrack3A (1.5f, 1f);
		SSref.CompositeSampleOntoTrack3A (2.25f, 1f);
		
		// TrackB pairs 0.375 s apart, starting at 0 and 1.5, both doubled from Full.
		SSref.CompositeSampleOntoTrack3B (0f, 0.7f);
		SSref.CompositeSampleOntoTrack3B (0.375f, 0.7f);
		SSref.CompositeSampleOntoTrack3B (1.5f, 0.7f);
		SSref.CompositeSampleOntoTrack3B (1.875f, 0.7f);
		
		SSref.CompositeSampleOntoTrack3E (0.937f, 1f);
		SSref.CompositeSampleOntoTrack3F (1.125f, 1f);

		// Invoke queues Assign to run 0.05 s later instead of calling it here. By then Start has
		// returned, so Third, called after Half in Start, has already written the T buffers.
		// Invoke finds the method by its name string, so renaming Assign without changing this
		// string stops the call.
		Invoke ("Assign", 0.05f);
	}

	/// <summary>
	/// Passes 1 to SSref.Assign, the same argument TrackDurAssign receives in Awake. It is reached
	/// only through the delayed Invoke in Half.
	/// </summary>
	void Assign(){
		SSref.Assign (1);
	}

}
