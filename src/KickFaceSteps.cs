/*
 * Builds a looping kick, snare and hihat pattern at three tempos: composited audio hits, plus
 * animation clips whose keys land on the same times. Awake writes the track durations (1.5, 2 and
 * 3 s), static flags and rest rotations into shared state, then caches nine Animation components.
 * Start composites the audio first, through Full, Half and Third, then builds legacy clips named
 * step1 to step3 for each animated object. Third's times are Full's scaled by 4/3 and Half's are
 * doubled, matching the duration ratios. Half ends by scheduling Assign, which hands the filled
 * buffers to SSref.Assign(1) a moment later.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class KickFaceSteps : BaseFillsNew
{

	/// <summary>
	/// Passed to AnimationControl as fullWaitS, thirdWaitS and halfWaitS in Awake. These three wait
	/// fields hold the same numbers as trackDuration, trackDuration2 and trackDuration3 (1.5, 2,
	/// 3), but they are separate fields set in separate places.
	/// </summary>
	private float fullWait = 1.5f;
	private float thirdWait = 2f;
	private float halfWait = 3f;
	/// <summary>
	/// Peak value of the indicator scale curves, written into localScale.x and localScale.y.
	/// Between hits those curves fall to 0, so the indicator objects shrink to zero size and z is
	/// the largest size they reach.
	/// </summary>
	private float z = 0.04f;
	
	//new duration for SSref.TrackDurAssign()
	private float trackDuration = 1.5f;
	/// <summary>
	/// trackDuration2 is 4/3 of trackDuration and trackDuration3 is twice it. Third and Half place
	/// their hits at Full's times scaled by the same ratios: 0.421 × 4/3 ≈ 0.562 and 0.421 × 2 ≈
	/// 0.843.
	/// </summary>
	private float trackDuration2 = 2f;
	private float trackDuration3 = 3f;

	/// <summary>
	/// Unity runs Awake before Start, so every duration, flag and rest rotation below is in place
	/// before Start composites audio and builds clips. Nearly every write here goes to statics on
	/// other classes or to members reached through SSref, so other scripts reading them see these
	/// values too.
	/// </summary>
	private void Awake(){
		// All four F durations get trackDuration (1.5 s). That is also the length of every
		// animation clip Start builds, because each curve's last key sits at 1.5.
		SSref.stDur1F = trackDuration;
		SSref.stDur2F = trackDuration;
		SSref.stDur3F = trackDuration;
		SSref.stDur4F = trackDuration;
		
		// The four T durations get 2 s and the four H durations get 3 s. This matches the tempo
		// scaling used in Third (× 4/3) and Half (× 2).
		SSref.stDur1T = trackDuration2;
		SSref.stDur2T = trackDuration2;
		SSref.stDur3T = trackDuration2;
		SSref.stDur4T = trackDuration2;
		
		SSref.stDur1H = trackDuration3;
		SSref.stDur2H = trackDuration3;
		SSref.stDur3H = trackDuration3;
		SSref.stDur4H = trackDuration3;
		
		// Called only after all twelve duration fields are written, so any of them it reads
		// already holds this class's values. It gets the argument 1, the same one Assign later
		// passes to SSref.Assign.
		SSref.TrackDurAssign(1);
		// These flags are static on their classes. They apply to every instance of those scripts,
		// and a later write from another script's Awake would replace them.
		KickAnim.isKick = true;
		SnareAnim.isSnare = true;
		HihatAnim.isHihat = true;

		
		
		RightStickAnimationScript.isRstickUsed = true;
		LeftStickAnimationScript.isLstickUsed = true;
		KickThreeDAnimL.isKickL = true;
		KickThreeDAnimR.isKickR = true;
		AnimationControl.stepMax = 4;
		// The three wait values are static on AnimationControl. They carry the same 1.5, 2 and 3 s
		// as the F, T and H track durations written above.
		AnimationControl.fullWaitS = fullWait;
		AnimationControl.thirdWaitS = thirdWait;
		AnimationControl.halfWaitS = halfWait;


		// Set() runs before the copies below, so spl, srl, hpr, hrur, LPU, LBU, RPU and RBU are
		// read only after it returns. Moving these copies above Set() would hand out whatever
		// those fields held before it ran.
		Set();
		LeftStickAnimationScript.LSstartingPos = spl;
		LeftStickAnimationScript.LSstartingRot = srl;
		RightStickAnimationScript.RSstartingPos = hpr;
		RightStickAnimationScript.RSstartingRot = hrur;

		// ManagerN receives the pedal and beater rotations that the curves in Start hold between
		// hits. These are LPU and LBU for the left pair and RPU and RBU for the right pair.
		ManagerN.kpLStartRot = LPU;
		ManagerN.kbLStartRot = LBU;

		ManagerN.kpRStartRot = RPU;
		ManagerN.kbRStartRot = RBU;

		// Caches the Animation component of each of the nine objects, and Start adds all its clips
		// through these references. If an object has no Animation, GetComponent yields null and
		// the first AddClip on it in Start throws.
		kAnim = kickColorChange.gameObject.GetComponent<Animation>();
		sAnim = snareColorChange.gameObject.GetComponent<Animation>();
		hAnim = hihatColorChange.gameObject.GetComponent<Animation>();
		lsAnim = leftStick.gameObject.GetComponent<Animation>();
		rsAnim = rightStick.gameObject.GetComponent<Animation>();
		kpRAnim = kickPedalR.gameObject.GetComponent<Animation>();
		kbRAnim = kickBeaterR.gameObject.GetComponent<Animation>();
		kpLAnim = kickPedalL.gameObject.GetComponent<Animation>();
		kbLAnim = kickBeaterL.gameObject.GetComponent<Animation>();
	}

	/// <summary>
	/// Composites the audio for all three tempos, then builds every clip in one pass. For each
	/// object it fills AnimationCurves, either with AddKey or from Keyframe arrays, and attaches
	/// them with SetCurve. It then registers the clips as step1 to step3 on that object's Animation
	/// and sets each state to loop. Clips are built only for the 1.5 s tempo; the 2 s and 3 s
	/// timings appear only in the audio calls.
	/// </summary>
	private void Start()
	{

		// Half schedules Assign with Invoke rather than calling it directly. So although Third
		// runs after Half here, Third's compositing finishes before SSref.Assign(1) runs 0.05 s
		// later.
		Full(); Half(); Third();


		kAnim.GetComponent<Animation>();

		//Kick
		AnimationCurve kGUITcurve0s = new AnimationCurve();
		// Kick indicator curves: the GUITcurve ones hold alpha from 0 to 1, and the Tcurve ones
		// hold scale from 0 to z. Each hit is a short plateau. For example, kGUITcurve0s rises
		// from 0 at 0.401 to 1 at 0.421, holds until 0.431, and is back at 0 by 0.441.
		AnimationCurve kGUITcurve0t = new AnimationCurve();
		AnimationCurve kGUITcurve1s = new AnimationCurve();
		AnimationCurve kGUITcurve3s = new AnimationCurve();

		// Scale curves for the kick steps, using z where the alpha curves use 1. kGUITcurve3s,
		// despite its name, also holds z values and is used for scale.
		AnimationCurve kTcurve1s = new AnimationCurve();
		AnimationCurve kTcurve3s = new AnimationCurve();

		//Keys
		kGUITcurve0s.AddKey(0.0f, 1.0f);
		// kGUITcurve0s pulses at 0, 0.421, 0.468 and 0.562, the same times as Full's step-one
		// CompositeSampleOntoTrack calls. So the flashes line up with those hits when clip and
		// track start together. It starts lit at 0 and fades by 0.04.
		kGUITcurve0s.AddKey(0.02f, 1.0f);
		kGUITcurve0s.AddKey(0.04f, 0.0f);
		kGUITcurve0s.AddKey(0.401f, 0.0f);
		kGUITcurve0s.AddKey(0.421f, 1.0f);
		kGUITcurve0s.AddKey(0.431f, 1.0f);
		kGUITcurve0s.AddKey(0.441f, 0.0f);
		kGUITcurve0s.AddKey(0.458f, 0.0f);
		kGUITcurve0s.AddKey(0.468f, 1.0f);
		kGUITcurve0s.AddKey(0.478f, 1.0f);
		kGUITcurve0s.AddKey(0.488f, 0.0f);
		kGUITcurve0s.AddKey(0.552f, 0.0f);
		kGUITcurve0s.AddKey(0.562f, 1.0f);
		kGUITcurve0s.AddKey(0.582f, 1.0f);
		kGUITcurve0s.AddKey(0.602f, 0.0f);
		// The final key at 1.5 sets the clip length. With WrapMode.Loop the curve restarts every
		// 1.5 s, and its first key is again at full alpha, so the pulse at 0 repeats each cycle.
		kGUITcurve0s.AddKey(1.5f, 0.0f);

		// kGUITcurve0t adds pulses at 0.656, 0.703 and 0.75, the extra times in Full's step-two
		// group. Its 0.562 pulse ends at 0.582, while kGUITcurve0s holds that pulse until 0.582
		// and fades by 0.602.
		kGUITcurve0t.AddKey(0.0f, 1.0f);
		kGUITcurve0t.AddKey(0.02f, 1.0f);
		kGUITcurve0t.AddKey(0.04f, 0.0f);
		kGUITcurve0t.AddKey(0.401f, 0.0f);
		kGUITcurve0t.AddKey(0.421f, 1.0f);
		kGUITcurve0t.AddKey(0.431f, 1.0f);
		kGUITcurve0t.AddKey(0.441f, 0.0f);
		kGUITcurve0t.AddKey(0.458f, 0.0f);
		kGUITcurve0t.AddKey(0.468f, 1.0f);
		kGUITcurve0t.AddKey(0.478f, 1.0f);
		kGUITcurve0t.AddKey(0.488f, 0.0f);
		kGUITcurve0t.AddKey(0.552f, 0.0f);
		kGUITcurve0t.AddKey(0.562f, 1.0f);
		kGUITcurve0t.AddKey(0.572f, 1.0f);
		kGUITcurve0t.AddKey(0.582f, 0.0f);
		kGUITcurve0t.AddKey(0.646f, 0f);
		kGUITcurve0t.AddKey(0.656f, 1.0f);
		kGUITcurve0t.AddKey(0.666f, 1.0f);
		kGUITcurve0t.AddKey(0.676f, 0f);
		kGUITcurve0t.AddKey(0.693f, 0f);
		kGUITcurve0t.AddKey(0.703f, 1.0f);
		kGUITcurve0t.AddKey(0.713f, 1.0f);
		kGUITcurve0t.AddKey(0.723f, 0.0f);
		kGUITcurve0t.AddKey(0.74f, 0.0f);
		kGUITcurve0t.AddKey(0.75f, 1.0f);
		kGUITcurve0t.AddKey(0.77f, 1.0f);
		kGUITcurve0t.AddKey(0.79f, 0.0f);
		kGUITcurve0t.AddKey(1.5f, 0.0f);
		
		// kGUITcurve1s adds 0.843, 0.89, 0.937 and 1.031, matching Full's step-three group, for
		// eleven pulses in all. Most plateaus last 0.01 s; the ones at 0 and at 0.75 last 0.02 s.
		kGUITcurve1s.AddKey(0.0f, 1.0f);
		kGUITcurve1s.AddKey(0.02f, 1.0f);
		kGUITcurve1s.AddKey(0.04f, 0.0f);
		kGUITcurve1s.AddKey(0.401f, 0.0f);
		kGUITcurve1s.AddKey(0.421f, 1.0f);
		kGUITcurve1s.AddKey(0.431f, 1.0f);
		kGUITcurve1s.AddKey(0.441f, 0.0f);
		kGUITcurve1s.AddKey(0.458f, 0.0f);
		kGUITcurve1s.AddKey(0.468f, 1.0f);
		kGUITcurve1s.AddKey(0.478f, 1.0f);
		kGUITcurve1s.AddKey(0.488f, 0.0f);
		kGUITcurve1s.AddKey(0.552f, 0.0f);
		kGUITcurve1s.AddKey(0.562f, 1.0f);
		kGUITcurve1s.AddKey(0.572f, 1.0f);
		kGUITcurve1s.AddKey(0.582f, 0.0f);
		kGUITcurve1s.AddKey(0.646f, 0f);
		kGUITcurve1s.AddKey(0.656f, 1.0f);
		kGUITcurve1s.AddKey(0.666f, 1.0f);
		kGUITcurve1s.AddKey(0.676f, 0f);
		kGUITcurve1s.AddKey(0.693f, 0f);
		kGUITcurve1s.AddKey(0.703f, 1.0f);
		kGUITcurve1s.AddKey(0.713f, 1.0f);
		kGUITcurve1s.AddKey(0.723f, 0.0f);
		kGUITcurve1s.AddKey(0.74f, 0.0f);
		kGUITcurve1s.AddKey(0.75f, 1.0f);
		kGUITcurve1s.AddKey(0.77f, 1.0f);
		kGUITcurve1s.AddKey(0.79f, 0.0f);
		kGUITcurve1s.AddKey(0.833f, 0.0f);
		kGUITcurve1s.AddKey(0.843f, 1.0f);
		kGUITcurve1s.AddKey(0.853f, 1.0f);
		kGUITcurve1s.AddKey(0.863f, 0f);
		kGUITcurve1s.AddKey(0.88f, 0f);
		kGUITcurve1s.AddKey(0.89f, 1.0f);
		kGUITcurve1s.AddKey(0.9f, 1.0f);
		kGUITcurve1s.AddKey(0.91f, 0.0f);
		kGUITcurve1s.AddKey(0.927f, 0.0f);
		kGUITcurve1s.AddKey(0.937f, 1.0f);
		kGUITcurve1s.AddKey(0.947f, 1.0f);
		kGUITcurve1s.AddKey(0.957f, 0f);
		kGUITcurve1s.AddKey(1.021f, 0.0f);
		kGUITcurve1s.AddKey(1.031f, 1.0f);
		kGUITcurve1s.AddKey(1.041f, 1.0f);
		kGUITcurve1s.AddKey(1.051f, 0f);
		kGUITcurve1s.AddKey(1.5f, 0.0f);
		
		// Step-one hit times (0, 0.421, 0.468, 0.562) with z peaks. This becomes the scale curve
		// of clipStep1.
		kGUITcurve3s.AddKey(0.0f, z);
		kGUITcurve3s.AddKey(0.02f, z);
		kGUITcurve3s.AddKey(0.04f, 0.0f);
		kGUITcurve3s.AddKey(0.401f, 0f);
		kGUITcurve3s.AddKey(0.421f, z);
		kGUITcurve3s.AddKey(0.431f, z);
		kGUITcurve3s.AddKey(0.441f, 0.0f);
		kGUITcurve3s.AddKey(0.458f, 0.0f);
		kGUITcurve3s.AddKey(0.468f, z);
		kGUITcurve3s.AddKey(0.478f, z);
		kGUITcurve3s.AddKey(0.488f, 0.0f);
		kGUITcurve3s.AddKey(0.552f, 0f);
		kGUITcurve3s.AddKey(0.562f, z);
		kGUITcurve3s.AddKey(0.572f, z);
		kGUITcurve3s.AddKey(0.582f, 0.0f);
		kGUITcurve3s.AddKey(1.5f, 0.0f);
		
		// Carries all eleven step-three hit times at z and becomes clipStep3's scale curve, so its
		// times must track kGUITcurve1s for scale and alpha to pulse together.
		kTcurve1s.AddKey(0.0f, z);
		kTcurve1s.AddKey(0.02f, z);
		kTcurve1s.AddKey(0.04f, 0.0f);
		kTcurve1s.AddKey(0.401f, 0.0f);
		kTcurve1s.AddKey(0.421f, z);
		kTcurve1s.AddKey(0.431f, z);
		kTcurve1s.AddKey(0.441f, 0.0f);
		kTcurve1s.AddKey(0.458f, 0.0f);
		kTcurve1s.AddKey(0.468f, z);
		kTcurve1s.AddKey(0.478f, z);
		kTcurve1s.AddKey(0.488f, 0.0f);
		kTcurve1s.AddKey(0.552f, 0.0f);
		kTcurve1s.AddKey(0.562f, z);
		kTcurve1s.AddKey(0.572f, z);
		kTcurve1s.AddKey(0.582f, 0.0f);
		kTcurve1s.AddKey(0.646f, 0f);
		kTcurve1s.AddKey(0.656f, z);
		kTcurve1s.AddKey(0.666f, z);
		kTcurve1s.AddKey(0.676f, 0f);
		kTcurve1s.AddKey(0.693f, 0f);
		kTcurve1s.AddKey(0.703f, z);
		kTcurve1s.AddKey(0.713f, z);
		kTcurve1s.AddKey(0.723f, 0.0f);
		kTcurve1s.AddKey(0.74f, 0.0f);
		kTcurve1s.AddKey(0.75f, z);
		kTcurve1s.AddKey(0.77f, z);
		kTcurve1s.AddKey(0.79f, 0.0f);
		kTcurve1s.AddKey(0.833f, 0.0f);
		kTcurve1s.AddKey(0.843f, z);
		kTcurve1s.AddKey(0.853f, z);
		kTcurve1s.AddKey(0.863f, 0f);
		kTcurve1s.AddKey(0.88f, 0f);
		kTcurve1s.AddKey(0.89f, z);
		kTcurve1s.AddKey(0.9f, z);
		kTcurve1s.AddKey(0.91f, 0.0f);
		kTcurve1s.AddKey(0.927f, 0.0f);
		kTcurve1s.AddKey(0.937f, z);
		kTcurve1s.AddKey(0.947f, z);
		kTcurve1s.AddKey(0.957f, 0f);
		kTcurve1s.AddKey(1.021f, 0.0f);
		kTcurve1s.AddKey(1.031f, z);
		kTcurve1s.AddKey(1.041f, z);
		kTcurve1s.AddKey(1.051f, 0f);
		kTcurve1s.AddKey(1.5f, 0.0f);
		
		// Carries the seven step-two hit times, 0 through 0.75, at z. It becomes clipStep2's scale
		// curve.
		kTcurve3s.AddKey(0.0f, z);
		kTcurve3s.AddKey(0.02f, z);
		kTcurve3s.AddKey(0.04f, 0.0f);
		kTcurve3s.AddKey(0.401f, 0f);
		kTcurve3s.AddKey(0.421f, z);
		kTcurve3s.AddKey(0.431f, z);
		kTcurve3s.AddKey(0.441f, 0.0f);
		kTcurve3s.AddKey(0.458f, 0.0f);
		kTcurve3s.AddKey(0.468f, z);
		kTcurve3s.AddKey(0.478f, z);
		kTcurve3s.AddKey(0.488f, 0.0f);
		kTcurve3s.AddKey(0.552f, 0f);
		kTcurve3s.AddKey(0.562f, z);
		kTcurve3s.AddKey(0.572f, z);
		kTcurve3s.AddKey(0.582f, 0.0f);
		kTcurve3s.AddKey(0.646f, 0f);
		kTcurve3s.AddKey(0.656f, z);
		kTcurve3s.AddKey(0.666f, z);
		kTcurve3s.AddKey(0.676f, 0.0f);
		kTcurve3s.AddKey(0.693f, 0f);
		kTcurve3s.AddKey(0.703f, z);
		kTcurve3s.AddKey(0.713f, z);
		kTcurve3s.AddKey(0.723f, 0.0f);
		kTcurve3s.AddKey(0.74f, 0f);
		kTcurve3s.AddKey(0.75f, z);
		kTcurve3s.AddKey(0.77f, z);
		kTcurve3s.AddKey(0.79f, 0.0f);
		kTcurve3s.AddKey(1.5f, 0.0f);
		
		//Create individual clip to store the animation information
		
		clipStep1 = new AnimationClip();
		// Clips built at runtime and played by the legacy Animation component must be legacy
		// clips. SetCurve at runtime works only on legacy clips, so this has to be set before the
		// SetCurve calls.
		clipStep1.legacy = true;
		// The empty path targets the GameObject that owns the Animation. m_Color.a is the
		// serialized alpha of its GUITexture colour. The two scale curves leave localScale.z
		// untouched.
		clipStep1.SetCurve("", typeof(GUITexture), "m_Color.a", kGUITcurve0s);
		clipStep1.SetCurve("", typeof(Transform), "localScale.x", kGUITcurve3s);
		clipStep1.SetCurve("", typeof(Transform), "localScale.y", kGUITcurve3s);
		
		// clipStep2 pairs the step-two alpha curve with kTcurve3s, and clipStep3 pairs the
		// step-three alpha curve with kTcurve1s. The curve suffixes do not follow the step
		// numbers, so match curves to clips by these SetCurve lines.
		clipStep2 = new AnimationClip();
		clipStep2.legacy = true;
		clipStep2.SetCurve("", typeof(GUITexture), "m_Color.a", kGUITcurve0t);
		clipStep2.SetCurve("", typeof(Transform), "localScale.x", kTcurve3s);
		clipStep2.SetCurve("", typeof(Transform), "localScale.y", kTcurve3s);
		
		clipStep3 = new AnimationClip();
		clipStep3.legacy = true;
		clipStep3.SetCurve("", typeof(GUITexture), "m_Color.a", kGUITcurve1s);
		clipStep3.SetCurve("", typeof(Transform), "localScale.x", kTcurve1s);
		clipStep3.SetCurve("", typeof(Transform), "localScale.y", kTcurve1s);
		
		
		
		//Add the animation clip to the animation
		kAnim.AddClip (clipStep1, "step1");
		// AddClip creates a state under the given name, and the indexer looks that state up. Each
		// wrapMode line must therefore follow its AddClip, because before it no state with that
		// name exists and the lookup gives nothing to set. Loop makes the clip replay every 1.5 s.
		kAnim.GetComponent<Animation> () ["step1"].wrapMode = WrapMode.Loop;
		kAnim.AddClip (clipStep2, "step2");
		kAnim.GetComponent<Animation> () ["step2"].wrapMode = WrapMode.Loop;
		kAnim.AddClip (clipStep3, "step3");
		kAnim.GetComponent<Animation> () ["step3"].wrapMode = WrapMode.Loop;
		
		sAnim.GetComponent<Animation>();
		// Snare indicator curves: a single pulse that rises from 0.355 to full at 0.375, holds to
		// 0.425 and is gone by 0.475. This matches Full's CompositeSampleOntoTrackA call at 0.375.
		// Unlike the kick, it starts at 0 rather than lit.
		AnimationCurve sTcurve0s = new AnimationCurve();
		AnimationCurve sTcurve1s = new AnimationCurve();
		AnimationCurve sGUITcurve0s = new AnimationCurve();
		AnimationCurve sGUITcurve1s = new AnimationCurve();
		//Keys
		sGUITcurve0s.AddKey(0.0f, 0.0f);
		sGUITcurve0s.AddKey(0.355f, 0.0f);
		sGUITcurve0s.AddKey(0.375f, 1.0f);
		sGUITcurve0s.AddKey(0.425f, 1.0f);
		sGUITcurve0s.AddKey(0.475f, 0.0f);
		sGUITcurve0s.AddKey(1.5f, 0.0f);
		
		// The two-pulse version adds a second pulse peaking from 1.125 to 1.175. This matches the
		// TrackA call at 1.125 in Full's step-two and step-three groups.
		sGUITcurve1s.AddKey(0.0f, 0.0f);
		sGUITcurve1s.AddKey(0.355f, 0.0f);
		sGUITcurve1s.AddKey(0.375f, 1.0f);
		sGUITcurve1s.AddKey(0.425f, 1.0f);
		sGUITcurve1s.AddKey(0.475f, 0.0f);
		sGUITcurve1s.AddKey(1.105f, 0.0f);
		sGUITcurve1s.AddKey(1.125f, 1.0f);
		sGUITcurve1s.AddKey(1.175f, 1.0f);
		sGUITcurve1s.AddKey(1.225f, 0.0f);
		sGUITcurve1s.AddKey(1.5f, 0.0f);
		
		// Scale counterparts of the two snare alpha curves, with z in place of 1 at the same key
		// times.
		sTcurve0s.AddKey(0.0f, 0.0f);
		sTcurve0s.AddKey(0.355f, 0.0f);
		sTcurve0s.AddKey(0.375f, z);
		sTcurve0s.AddKey(0.425f, z);
		sTcurve0s.AddKey(0.475f, 0.0f);
		sTcurve0s.AddKey(1.5f, 0.0f);
		
		sTcurve1s.AddKey(0.0f, 0.0f);
		sTcurve1s.AddKey(0.355f, 0.0f);
		sTcurve1s.AddKey(0.375f, z);
		sTcurve1s.AddKey(0.425f, z);
		sTcurve1s.AddKey(0.475f, 0.0f);
		sTcurve1s.AddKey(1.105f, 0.0f);
		sTcurve1s.AddKey(1.125f, z);
		sTcurve1s.AddKey(1.175f, z);
		sTcurve1s.AddKey(1.225f, 0.0f);
		sTcurve1s.AddKey(1.5f, 0.0f);
		
		// step1 gets the single-pulse alpha and scale pair; clip1Step2 gets the two-pulse pair.
		clip1Step1 = new AnimationClip();
		clip1Step1.legacy = true;
		clip1Step1.SetCurve("", typeof(GUITexture), "m_Color.a", sGUITcurve0s);
		clip1Step1.SetCurve("", typeof(Transform), "localScale.x", sTcurve0s);
		clip1Step1.SetCurve("", typeof(Transform), "localScale.y", sTcurve0s);
		
		clip1Step2 = new AnimationClip();
		clip1Step2.legacy = true;
		clip1Step2.SetCurve("", typeof(GUITexture), "m_Color.a", sGUITcurve1s);
		clip1Step2.SetCurve("", typeof(Transform), "localScale.x", sTcurve1s);
		clip1Step2.SetCurve("", typeof(Transform), "localScale.y", sTcurve1s);
		
		
		sAnim.AddClip (clip1Step1, "step1");
		sAnim.GetComponent<Animation> () ["step1"].wrapMode = WrapMode.Loop;
		sAnim.AddClip (clip1Step2, "step2");
		sAnim.GetComponent<Animation> () ["step2"].wrapMode = WrapMode.Loop;
		// step3 registers the same clip1Step2 object as step2, so snare steps two and three
		// animate identically. Full likewise gives TrackA the same two times (0.375 and 1.125) in
		// both of those groups.
		sAnim.AddClip (clip1Step2, "step3");
		sAnim.GetComponent<Animation> () ["step3"].wrapMode = WrapMode.Loop;

		hAnim.GetComponent<Animation>();

		// Hihat indicator curves. The one-step alpha curve starts lit, fades by 0.1 and pulses
		// again around 0.375, matching Full's step-one TrackB calls at 0 and 0.375. The pulses
		// hold for 0.05 s, longer than the kick's.
		AnimationCurve hTcurve0t = new AnimationCurve();
		AnimationCurve hTcurve1t = new AnimationCurve();
		AnimationCurve hGUITcurve0s = new AnimationCurve();
		AnimationCurve hGUITcurve1s = new AnimationCurve();
		//Keys
		hGUITcurve0s.AddKey(0.0f, 1.0f);
		hGUITcurve0s.AddKey(0.05f, 1.0f);
		hGUITcurve0s.AddKey(0.1f, 0.0f);
		hGUITcurve0s.AddKey(0.355f, 0.0f);
		hGUITcurve0s.AddKey(0.375f, 1.0f);
		hGUITcurve0s.AddKey(0.425f, 1.0f);
		hGUITcurve0s.AddKey(0.475f, 0.0f);
		hGUITcurve0s.AddKey(1.5f, 0.0f);
		
		// Adds pulses peaking at 0.75 and 1.125. Together with those at 0 and 0.375, these cover
		// the four TrackB times of Full's step-two and step-three groups.
		hGUITcurve1s.AddKey(0.0f, 1.0f);
		hGUITcurve1s.AddKey(0.05f, 1.0f);
		hGUITcurve1s.AddKey(0.1f, 0.0f);
		hGUITcurve1s.AddKey(0.355f, 0.0f);
		hGUITcurve1s.AddKey(0.375f, 1.0f);
		hGUITcurve1s.AddKey(0.425f, 1.0f);
		hGUITcurve1s.AddKey(0.475f, 0.0f);
		hGUITcurve1s.AddKey(0.73f, 0.0f);
		hGUITcurve1s.AddKey(0.75f, 1.0f);
		hGUITcurve1s.AddKey(0.8f, 1.0f);
		hGUITcurve1s.AddKey(0.85f, 0.0f);
		hGUITcurve1s.AddKey(1.105f, 0.0f);
		hGUITcurve1s.AddKey(1.125f, 1.0f);
		hGUITcurve1s.AddKey(1.175f, 1.0f);
		hGUITcurve1s.AddKey(1.225f, 0.0f);
		hGUITcurve1s.AddKey(1.5f, 0.0f);
		
		// Hihat scale curves at the same times, with z peaks. hTcurve0t pairs with hGUITcurve0s
		// and hTcurve1t pairs with hGUITcurve1s.
		hTcurve0t.AddKey(0.0f, z);
		hTcurve0t.AddKey(0.05f, z);
		hTcurve0t.AddKey(0.1f, 0.0f);
		hTcurve0t.AddKey(0.355f, 0.0f);
		hTcurve0t.AddKey(0.375f, z);
		hTcurve0t.AddKey(0.425f, z);
		hTcurve0t.AddKey(0.475f, 0.0f);
		hTcurve0t.AddKey(1.5f, 0.0f);
		
		hTcurve1t.AddKey(0.0f, z);
		hTcurve1t.AddKey(0.05f, z);
		hTcurve1t.AddKey(0.1f, 0.0f);
		hTcurve1t.AddKey(0.355f, 0.0f);
		hTcurve1t.AddKey(0.375f, z);
		hTcurve1t.AddKey(0.425f, z);
		hTcurve1t.AddKey(0.475f, 0.0f);
		hTcurve1t.AddKey(0.73f, 0.0f);
		hTcurve1t.AddKey(0.75f, z);
		hTcurve1t.AddKey(0.8f, z);
		hTcurve1t.AddKey(0.85f, 0.0f);
		hTcurve1t.AddKey(1.105f, 0.0f);
		hTcurve1t.AddKey(1.125f, z);
		hTcurve1t.AddKey(1.175f, z);
		hTcurve1t.AddKey(1.225f, 0.0f);
		hTcurve1t.AddKey(1.5f, 0.0f);
		
		clip2Step1 = new AnimationClip();
		clip2Step1.legacy = true;
		clip2Step1.SetCurve("", typeof(GUITexture), "m_Color.a", hGUITcurve0s);
		clip2Step1.SetCurve("", typeof(Transform), "localScale.x", hTcurve0t);
		clip2Step1.SetCurve("", typeof(Transform), "localScale.y", hTcurve0t);
		
		clip2Step3 = new AnimationClip();
		clip2Step3.legacy = true;
		clip2Step3.SetCurve("", typeof(GUITexture), "m_Color.a", hGUITcurve1s);
		clip2Step3.SetCurve("", typeof(Transform), "localScale.x", hTcurve1t);
		clip2Step3.SetCurve("", typeof(Transform), "localScale.y", hTcurve1t);
		
		hAnim.AddClip (clip2Step1, "step1");
		hAnim.GetComponent<Animation> () ["step1"].wrapMode = WrapMode.Loop;
		// As with the snare, step2 and step3 share one clip, clip2Step3. This matches TrackB's
		// identical four times in Full's step-two and step-three groups.
		hAnim.AddClip (clip2Step3, "step2");
		hAnim.GetComponent<Animation> () ["step2"].wrapMode = WrapMode.Loop;
		hAnim.AddClip (clip2Step3, "step3");
		hAnim.GetComponent<Animation> () ["step3"].wrapMode = WrapMode.Loop;
		
		lsAnim.GetComponent<Animation>();
		
		// Left-stick rotation is animated as four separate quaternion component curves. The X, Y,
		// Z and W arrays must keep the same length and the same time at each index, so the
		// components move together.
		ksRotX = new Keyframe[6];
		ksRotY = new Keyframe[6];
		ksRotZ = new Keyframe[6];
		ksRotW = new Keyframe[6];
		
		// Step one holds srl until 0.075, reaches srul by 0.275 and srdl at 0.375, the TrackA
		// time. It is back at srl by 0.525 and holds there to the 1.5 loop end.
		ksRotX[0] = new Keyframe(0.0f, srl.x);
		ksRotY[0] = new Keyframe(0.0f, srl.y);
		ksRotZ[0] = new Keyframe(0.0f, srl.z);
		ksRotW[0] = new Keyframe(0.0f, srl.w);
		
		ksRotX[1] = new Keyframe(0.075f, srl.x);
		ksRotY[1] = new Keyframe(0.075f, srl.y);
		ksRotZ[1] = new Keyframe(0.075f, srl.z);
		ksRotW[1] = new Keyframe(0.075f, srl.w);
		
		ksRotX[2] = new Keyframe(0.275f, srul.x);
		ksRotY[2] = new Keyframe(0.275f, srul.y);
		ksRotZ[2] = new Keyframe(0.275f, srul.z);
		ksRotW[2] = new Keyframe(0.275f, srul.w);
		
		ksRotX[3] = new Keyframe(0.375f, srdl.x);
		ksRotY[3] = new Keyframe(0.375f, srdl.y);
		ksRotZ[3] = new Keyframe(0.375f, srdl.z);
		ksRotW[3] = new Keyframe(0.375f, srdl.w);
		
		ksRotX[4] = new Keyframe(0.525f, srl.x);
		ksRotY[4] = new Keyframe(0.525f, srl.y);
		ksRotZ[4] = new Keyframe(0.525f, srl.z);
		ksRotW[4] = new Keyframe(0.525f, srl.w);
		
		ksRotX[5] = new Keyframe(1.5f, srl.x);
		ksRotY[5] = new Keyframe(1.5f, srl.y);
		ksRotZ[5] = new Keyframe(1.5f, srl.z);
		ksRotW[5] = new Keyframe(1.5f, srl.w);
		
		// Each curve is built from its whole keyframe array, so every slot must be filled first.
		// The arrays list their keys in ascending time.
		AnimationCurve rotX = new AnimationCurve(ksRotX);
		AnimationCurve rotY = new AnimationCurve(ksRotY);
		AnimationCurve rotZ = new AnimationCurve(ksRotZ);
		AnimationCurve rotW = new AnimationCurve(ksRotW);
		
		// The four component curves all target the owning object's localRotation, the same path
		// rule as the indicator clips.
		clip4Step1 = new AnimationClip();
		clip4Step1.legacy = true;
		clip4Step1.SetCurve("", typeof(Transform), "localRotation.x", rotX);
		clip4Step1.SetCurve("", typeof(Transform), "localRotation.y", rotY);
		clip4Step1.SetCurve("", typeof(Transform), "localRotation.z", rotZ);
		clip4Step1.SetCurve("", typeof(Transform), "localRotation.w", rotW);
		
		
		// The fields now point at new 10-key arrays. The 6-key arrays behind clip4Step1's curves
		// are not overwritten.
		ksRotX = new Keyframe[10];
		ksRotY = new Keyframe[10];
		ksRotZ = new Keyframe[10];
		ksRotW = new Keyframe[10];
		
		ksRotX[0] = new Keyframe(0.0f, srl.x);
		ksRotY[0] = new Keyframe(0.0f, srl.y);
		ksRotZ[0] = new Keyframe(0.0f, srl.z);
		ksRotW[0] = new Keyframe(0.0f, srl.w);
		
		ksRotX[1] = new Keyframe(0.075f, srl.x);
		ksRotY[1] = new Keyframe(0.075f, srl.y);
		ksRotZ[1] = new Keyframe(0.075f, srl.z);
		ksRotW[1] = new Keyframe(0.075f, srl.w);
		
		ksRotX[2] = new Keyframe(0.275f, srul.x);
		ksRotY[2] = new Keyframe(0.275f, srul.y);
		ksRotZ[2] = new Keyframe(0.275f, srul.z);
		ksRotW[2] = new Keyframe(0.275f, srul.w);
		
		ksRotX[3] = new Keyframe(0.375f, srdl.x);
		ksRotY[3] = new Keyframe(0.375f, srdl.y);
		ksRotZ[3] = new Keyframe(0.375f, srdl.z);
		ksRotW[3] = new Keyframe(0.375f, srdl.w);
		
		ksRotX[4] = new Keyframe(0.525f, srl.x);
		ksRotY[4] = new Keyframe(0.525f, srl.y);
		ksRotZ[4] = new Keyframe(0.525f, srl.z);
		ksRotW[4] = new Keyframe(0.525f, srl.w);
		
		// The second swing repeats the first one 0.75 s later, at 0.825, 1.025, 1.125 and 1.275.
		// This puts srdl at 1.125, the second TrackA time.
		ksRotX[5] = new Keyframe(0.825f, srl.x);
		ksRotY[5] = new Keyframe(0.825f, srl.y);
		ksRotZ[5] = new Keyframe(0.825f, srl.z);
		ksRotW[5] = new Keyframe(0.825f, srl.w);
		
		ksRotX[6] = new Keyframe(1.025f, srul.x);
		ksRotY[6] = new Keyframe(1.025f, srul.y);
		ksRotZ[6] = new Keyframe(1.025f, srul.z);
		ksRotW[6] = new Keyframe(1.025f, srul.w);
		
		ksRotX[7] = new Keyframe(1.125f, srdl.x);
		ksRotY[7] = new Keyframe(1.125f, srdl.y);
		ksRotZ[7] = new Keyframe(1.125f, srdl.z);
		ksRotW[7] = new Keyframe(1.125f, srdl.w);
		
		ksRotX[8] = new Keyframe(1.275f, srl.x);
		ksRotY[8] = new Keyframe(1.275f, srl.y);
		ksRotZ[8] = new Keyframe(1.275f, srl.z);
		ksRotW[8] = new Keyframe(1.275f, srl.w);
		
		ksRotX[9] = new Keyframe(1.5f, srl.x);
		ksRotY[9] = new Keyframe(1.5f, srl.y);
		ksRotZ[9] = new Keyframe(1.5f, srl.z);
		ksRotW[9] = new Keyframe(1.5f, srl.w);
		
		// rotX to rotW are pointed at new curve objects; clip4Step1 keeps the curves it was given.
		rotX = new AnimationCurve(ksRotX);
		rotY = new AnimationCurve(ksRotY);
		rotZ = new AnimationCurve(ksRotZ);
		rotW = new AnimationCurve(ksRotW);
		
		//Create a single clip
		clip4Step2 = new AnimationClip();
		clip4Step2.legacy = true;
		clip4Step2.SetCurve("", typeof(Transform), "localRotation.x", rotX);
		clip4Step2.SetCurve("", typeof(Transform), "localRotation.y", rotY);
		clip4Step2.SetCurve("", typeof(Transform), "localRotation.z", rotZ);
		clip4Step2.SetCurve("", typeof(Transform), "localRotation.w", rotW);
		
		// step2 and step3 both use clip4Step2, the same sharing as the snare indicator, whose two
		// hit times this stick's srdl keys match.
		lsAnim.AddClip (clip4Step1, "step1");
		lsAnim.GetComponent<Animation> () ["step1"].wrapMode = WrapMode.Loop;
		lsAnim.AddClip (clip4Step2, "step2");
		lsAnim.GetComponent<Animation> () ["step2"].wrapMode = WrapMode.Loop;
		lsAnim.AddClip (clip4Step2, "step3");
		lsAnim.GetComponent<Animation> () ["step3"].wrapMode = WrapMode.Loop;
		
		rsAnim.GetComponent<Animation>();
		

		// Right stick, step one: hrdr at 0 and 0.375 (the step-one TrackB times), with hrr and
		// hrur between. After 0.525 it holds hrr until 1.2, rises to hrur at 1.4 and returns to
		// hrdr at 1.5, so the loop end meets key 0.
		ksRotX1 = new Keyframe[9];
		ksRotY1 = new Keyframe[9];
		ksRotZ1 = new Keyframe[9];
		ksRotW1 = new Keyframe[9];
		
		ksRotX1[0] = new Keyframe(0.0f, hrdr.x);
		ksRotY1[0] = new Keyframe(0.0f, hrdr.y);
		ksRotZ1[0] = new Keyframe(0.0f, hrdr.z);
		ksRotW1[0] = new Keyframe(0.0f, hrdr.w);
		
		ksRotX1[1] = new Keyframe(0.15f, hrr.x);
		ksRotY1[1] = new Keyframe(0.15f, hrr.y);
		ksRotZ1[1] = new Keyframe(0.15f, hrr.z);
		ksRotW1[1] = new Keyframe(0.15f, hrr.w);
		
		ksRotX1[2] = new Keyframe(0.175f, hrr.x);
		ksRotY1[2] = new Keyframe(0.175f, hrr.y);
		ksRotZ1[2] = new Keyframe(0.175f, hrr.z);
		ksRotW1[2] = new Keyframe(0.175f, hrr.w);
		
		
		ksRotX1[3] = new Keyframe(0.275f, hrur.x);
		ksRotY1[3] = new Keyframe(0.275f, hrur.y);
		ksRotZ1[3] = new Keyframe(0.275f, hrur.z);
		ksRotW1[3] = new Keyframe(0.275f, hrur.w);
		
		ksRotX1[4] = new Keyframe(0.375f, hrdr.x);
		ksRotY1[4] = new Keyframe(0.375f, hrdr.y);
		ksRotZ1[4] = new Keyframe(0.375f, hrdr.z);
		ksRotW1[4] = new Keyframe(0.375f, hrdr.w);
		
		ksRotX1[5] = new Keyframe(0.525f, hrr.x);
		ksRotY1[5] = new Keyframe(0.525f, hrr.y);
		ksRotZ1[5] = new Keyframe(0.525f, hrr.z);
		ksRotW1[5] = new Keyframe(0.525f, hrr.w);
		
		// This long hrr hold from 0.525 to 1.2 spans the time where steps two and three add TrackB
		// hits at 0.75 and 1.125.
		ksRotX1[6] = new Keyframe(1.2f, hrr.x);
		ksRotY1[6] = new Keyframe(1.2f, hrr.y);
		ksRotZ1[6] = new Keyframe(1.2f, hrr.z);
		ksRotW1[6] = new Keyframe(1.2f, hrr.w);
		
		ksRotX1[7] = new Keyframe(1.4f, hrur.x);
		ksRotY1[7] = new Keyframe(1.4f, hrur.y);
		ksRotZ1[7] = new Keyframe(1.4f, hrur.z);
		ksRotW1[7] = new Keyframe(1.4f, hrur.w);
		
		ksRotX1[8] = new Keyframe(1.5f, hrdr.x);
		ksRotY1[8] = new Keyframe(1.5f, hrdr.y);
		ksRotZ1[8] = new Keyframe(1.5f, hrdr.z);
		ksRotW1[8] = new Keyframe(1.5f, hrdr.w);
		
		rotX = new AnimationCurve(ksRotX1);
		rotY = new AnimationCurve(ksRotY1);
		rotZ = new AnimationCurve(ksRotZ1);
		rotW = new AnimationCurve(ksRotW1);
		
		clip3Step1 = new AnimationClip();
		clip3Step1.legacy = true;
		clip3Step1.SetCurve("", typeof(Transform), "localRotation.x", rotX);
		clip3Step1.SetCurve("", typeof(Transform), "localRotation.y", rotY);
		clip3Step1.SetCurve("", typeof(Transform), "localRotation.z", rotZ);
		clip3Step1.SetCurve("", typeof(Transform), "localRotation.w", rotW);
		
		// Step three puts hrdr at 0, 0.375, 0.75 and 1.125, all four TrackB times. Each is
		// preceded by hrur exactly 0.1 s earlier (0.275, 0.65, 1.025, 1.4) and followed by hrr.
		ksRotX1 = new Keyframe[14];
		ksRotY1 = new Keyframe[14];
		ksRotZ1 = new Keyframe[14];
		ksRotW1 = new Keyframe[14];
		
		ksRotX1[0] = new Keyframe(0.0f, hrdr.x);
		ksRotY1[0] = new Keyframe(0.0f, hrdr.y);
		ksRotZ1[0] = new Keyframe(0.0f, hrdr.z);
		ksRotW1[0] = new Keyframe(0.0f, hrdr.w);
		
		ksRotX1[1] = new Keyframe(0.15f, hrr.x);
		ksRotY1[1] = new Keyframe(0.15f, hrr.y);
		ksRotZ1[1] = new Keyframe(0.15f, hrr.z);
		ksRotW1[1] = new Keyframe(0.15f, hrr.w);
		
		ksRotX1[2] = new Keyframe(0.175f, hrr.x);
		ksRotY1[2] = new Keyframe(0.175f, hrr.y);
		ksRotZ1[2] = new Keyframe(0.175f, hrr.z);
		ksRotW1[2] = new Keyframe(0.175f, hrr.w);
		
		ksRotX1[3] = new Keyframe(0.275f, hrur.x);
		ksRotY1[3] = new Keyframe(0.275f, hrur.y);
		ksRotZ1[3] = new Keyframe(0.275f, hrur.z);
		ksRotW1[3] = new Keyframe(0.275f, hrur.w);
		
		ksRotX1[4] = new Keyframe(0.375f, hrdr.x);
		ksRotY1[4] = new Keyframe(0.375f, hrdr.y);
		ksRotZ1[4] = new Keyframe(0.375f, hrdr.z);
		ksRotW1[4] = new Keyframe(0.375f, hrdr.w);
		
		ksRotX1[5] = new Keyframe(0.525f, hrr.x);
		ksRotY1[5] = new Keyframe(0.525f, hrr.y);
		ksRotZ1[5] = new Keyframe(0.525f, hrr.z);
		ksRotW1[5] = new Keyframe(0.525f, hrr.w);
		
		ksRotX1[6] = new Keyframe(0.65f, hrur.x);
		ksRotY1[6] = new Keyframe(0.65f, hrur.y);
		ksRotZ1[6] = new Keyframe(0.65f, hrur.z);
		ksRotW1[6] = new Keyframe(0.65f, hrur.w);
		
		ksRotX1[7] = new Keyframe(0.75f, hrdr.x);
		ksRotY1[7] = new Keyframe(0.75f, hrdr.y);
		ksRotZ1[7] = new Keyframe(0.75f, hrdr.z);
		ksRotW1[7] = new Keyframe(0.75f, hrdr.w);
		
		ksRotX1[8] = new Keyframe(0.85f, hrr.x);
		ksRotY1[8] = new Keyframe(0.85f, hrr.y);
		ksRotZ1[8] = new Keyframe(0.85f, hrr.z);
		ksRotW1[8] = new Keyframe(0.85f, hrr.w);
		
		ksRotX1[9] = new Keyframe(1.025f, hrur.x);
		ksRotY1[9] = new Keyframe(1.025f, hrur.y);
		ksRotZ1[9] = new Keyframe(1.025f, hrur.z);
		ksRotW1[9] = new Keyframe(1.025f, hrur.w);
		
		ksRotX1[10] = new Keyframe(1.125f, hrdr.x);
		ksRotY1[10] = new Keyframe(1.125f, hrdr.y);
		ksRotZ1[10] = new Keyframe(1.125f, hrdr.z);
		ksRotW1[10] = new Keyframe(1.125f, hrdr.w);
		
		ksRotX1[11] = new Keyframe(1.25f, hrr.x);
		ksRotY1[11] = new Keyframe(1.25f, hrr.y);
		ksRotZ1[11] = new Keyframe(1.25f, hrr.z);
		ksRotW1[11] = new Keyframe(1.25f, hrr.w);
		
		ksRotX1[12] = new Keyframe(1.4f, hrur.x);
		ksRotY1[12] = new Keyframe(1.4f, hrur.y);
		ksRotZ1[12] = new Keyframe(1.4f, hrur.z);
		ksRotW1[12] = new Keyframe(1.4f, hrur.w);
		
		ksRotX1[13] = new Keyframe(1.5f, hrdr.x);
		ksRotY1[13] = new Keyframe(1.5f, hrdr.y);
		ksRotZ1[13] = new Keyframe(1.5f, hrdr.z);
		ksRotW1[13] = new Keyframe(1.5f, hrdr.w);
		
		rotX = new AnimationCurve(ksRotX1);
		rotY = new AnimationCurve(ksRotY1);
		rotZ = new AnimationCurve(ksRotZ1);
		rotW = new AnimationCurve(ksRotW1);
		
		clip3Step3 = new AnimationClip();
		clip3Step3.legacy = true;
		clip3Step3.SetCurve("", typeof(Transform), "localRotation.x", rotX);
		clip3Step3.SetCurve("", typeof(Transform), "localRotation.y", rotY);
		clip3Step3.SetCurve("", typeof(Transform), "localRotation.z", rotZ);
		clip3Step3.SetCurve("", typeof(Transform), "localRotation.w", rotW);
		
		// step2 and step3 both get clip3Step3; no separate step-two curve is built for the right
		// stick.
		rsAnim.AddClip (clip3Step1, "step1");
		rsAnim.GetComponent<Animation> () ["step1"].wrapMode = WrapMode.Loop;
		rsAnim.AddClip (clip3Step3, "step2");
		rsAnim.GetComponent<Animation> () ["step2"].wrapMode = WrapMode.Loop;
		rsAnim.AddClip (clip3Step3, "step3");
		rsAnim.GetComponent<Animation> () ["step3"].wrapMode = WrapMode.Loop;
		
		// Key times for the right pedal and beater. aa, ag, ab, ad, wh, wf and vz (0, 0.421,
		// 0.562, 0.656, 0.75, 0.843, 0.937) carry the RPD and RBD keys. The rest, az, af, ah, ai,
		// ac, ae, wg, wd and vy, carry RPU and RBU keys.
		float vy = 1.001f;
		float vz = 0.937f;
		
		float wd = 0.897f;
		float wf = 0.843f;
		float wg = 0.803f;
		float wh = 0.75f;
		
		float ab = 0.562f;
		float ac = 0.616f;
		float ad = 0.656f;
		float ae = 0.71f;
		
		float af = 0.371f;
		float ag = 0.421f;
		float ah = 0.491f;
		float ai = 0.512f;
		
		float aa = 0f;
		float az = 0.07f;
		
		// Right pedal, step one: RPD at 0, 0.421 and 0.562, and RPU at every other key. The third
		// step-one hit, at 0.468, gets no RPD key here; the left pedal's LPD key sits at that
		// time.
		ksRotX2 = new Keyframe[10];
		ksRotY2 = new Keyframe[10];
		ksRotZ2 = new Keyframe[10];
		ksRotW2 = new Keyframe[10];
		
		ksRotX2[0] = new Keyframe(aa, RPD.x);
		ksRotY2[0] = new Keyframe(aa, RPD.y);
		ksRotZ2[0] = new Keyframe(aa, RPD.z);
		ksRotW2[0] = new Keyframe(aa, RPD.w);
		
		ksRotX2[1] = new Keyframe(az, RPU.x);
		ksRotY2[1] = new Keyframe(az, RPU.y);
		ksRotZ2[1] = new Keyframe(az, RPU.z);
		ksRotW2[1] = new Keyframe(az, RPU.w);
		
		ksRotX2[2] = new Keyframe(af, RPU.x);
		ksRotY2[2] = new Keyframe(af, RPU.y);
		ksRotZ2[2] = new Keyframe(af, RPU.z);
		ksRotW2[2] = new Keyframe(af, RPU.w);
		
		// Each RPD key is preceded by an RPU key 0.05 s earlier, here af at 0.371. So the pedal
		// drops from up to down in 0.05 s, then rises again by the next key.
		ksRotX2[3] = new Keyframe(ag, RPD.x);
		ksRotY2[3] = new Keyframe(ag, RPD.y);
		ksRotZ2[3] = new Keyframe(ag, RPD.z);
		ksRotW2[3] = new Keyframe(ag, RPD.w);
		
		// ah and ai both hold RPU, keeping this pedal up through the 0.468 hit.
		ksRotX2[4] = new Keyframe(ah, RPU.x);
		ksRotY2[4] = new Keyframe(ah, RPU.y);
		ksRotZ2[4] = new Keyframe(ah, RPU.z);
		ksRotW2[4] = new Keyframe(ah, RPU.w);
		
		ksRotX2[5] = new Keyframe(ai, RPU.x);
		ksRotY2[5] = new Keyframe(ai, RPU.y);
		ksRotZ2[5] = new Keyframe(ai, RPU.z);
		ksRotW2[5] = new Keyframe(ai, RPU.w);
		
		ksRotX2[6] = new Keyframe(ab, RPD.x);
		ksRotY2[6] = new Keyframe(ab, RPD.y);
		ksRotZ2[6] = new Keyframe(ab, RPD.z);
		ksRotW2[6] = new Keyframe(ab, RPD.w);
		
		ksRotX2[7] = new Keyframe(ac, RPU.x);
		ksRotY2[7] = new Keyframe(ac, RPU.y);
		ksRotZ2[7] = new Keyframe(ac, RPU.z);
		ksRotW2[7] = new Keyframe(ac, RPU.w);
		
		// RPU holds until 1.45, and the RPD key at 1.5 meets key 0 of the next loop. The pedal
		// therefore descends over the last 0.05 s into the hit at 0.
		ksRotX2[8] = new Keyframe(1.45f, RPU.x);
		ksRotY2[8] = new Keyframe(1.45f, RPU.y);
		ksRotZ2[8] = new Keyframe(1.45f, RPU.z);
		ksRotW2[8] = new Keyframe(1.45f, RPU.w);
		
		ksRotX2[9] = new Keyframe(1.5f, RPD.x);
		ksRotY2[9] = new Keyframe(1.5f, RPD.y);
		ksRotZ2[9] = new Keyframe(1.5f, RPD.z);
		ksRotW2[9] = new Keyframe(1.5f, RPD.w);
		
		rotX = new AnimationCurve(ksRotX2);
		rotY = new AnimationCurve(ksRotY2);
		rotZ = new AnimationCurve(ksRotZ2);
		rotW = new AnimationCurve(ksRotW2);
		
		clipKPLStep1 = new AnimationClip();
		clipKPLStep1.legacy = true;
		clipKPLStep1.SetCurve("", typeof(Transform), "localRotation.x", rotX);
		clipKPLStep1.SetCurve("", typeof(Transform), "localRotation.y", rotY);
		clipKPLStep1.SetCurve("", typeof(Transform), "localRotation.z", rotZ);
		clipKPLStep1.SetCurve("", typeof(Transform), "localRotation.w", rotW);
		
		// Step two adds RPD at 0.656 (ad) and 0.75 (wh). The group's 0.703 hit is instead carried
		// by the left pedal's LPD key at bc.
		ksRotX2 = new Keyframe[14];
		ksRotY2 = new Keyframe[14];
		ksRotZ2 = new Keyframe[14];
		ksRotW2 = new Keyframe[14];
		
		ksRotX2[0] = new Keyframe(aa, RPD.x);
		ksRotY2[0] = new Keyframe(aa, RPD.y);
		ksRotZ2[0] = new Keyframe(aa, RPD.z);
		ksRotW2[0] = new Keyframe(aa, RPD.w);
		
		ksRotX2[1] = new Keyframe(az, RPU.x);
		ksRotY2[1] = new Keyframe(az, RPU.y);
		ksRotZ2[1] = new Keyframe(az, RPU.z);
		ksRotW2[1] = new Keyframe(az, RPU.w);
		
		ksRotX2[2] = new Keyframe(af, RPU.x);
		ksRotY2[2] = new Keyframe(af, RPU.y);
		ksRotZ2[2] = new Keyframe(af, RPU.z);
		ksRotW2[2] = new Keyframe(af, RPU.w);
		
		ksRotX2[3] = new Keyframe(ag, RPD.x);
		ksRotY2[3] = new Keyframe(ag, RPD.y);
		ksRotZ2[3] = new Keyframe(ag, RPD.z);
		ksRotW2[3] = new Keyframe(ag, RPD.w);
		
		ksRotX2[4] = new Keyframe(ah, RPU.x);
		ksRotY2[4] = new Keyframe(ah, RPU.y);
		ksRotZ2[4] = new Keyframe(ah, RPU.z);
		ksRotW2[4] = new Keyframe(ah, RPU.w);
		
		ksRotX2[5] = new Keyframe(ai, RPU.x);
		ksRotY2[5] = new Keyframe(ai, RPU.y);
		ksRotZ2[5] = new Keyframe(ai, RPU.z);
		ksRotW2[5] = new Keyframe(ai, RPU.w);
		
		ksRotX2[6] = new Keyframe(ab, RPD.x);
		ksRotY2[6] = new Keyframe(ab, RPD.y);
		ksRotZ2[6] = new Keyframe(ab, RPD.z);
		ksRotW2[6] = new Keyframe(ab, RPD.w);
		
		ksRotX2[7] = new Keyframe(ac, RPU.x);
		ksRotY2[7] = new Keyframe(ac, RPU.y);
		ksRotZ2[7] = new Keyframe(ac, RPU.z);
		ksRotW2[7] = new Keyframe(ac, RPU.w);
		
		// Between ac at 0.616 and ad at 0.656 there are only 0.04 s, so this down stroke is
		// shorter than the 0.05 s ones before 0.421 and 0.562.
		ksRotX2[8] = new Keyframe(ad, RPD.x);
		ksRotY2[8] = new Keyframe(ad, RPD.y);
		ksRotZ2[8] = new Keyframe(ad, RPD.z);
		ksRotW2[8] = new Keyframe(ad, RPD.w);
		
		ksRotX2[9] = new Keyframe(ae, RPU.x);
		ksRotY2[9] = new Keyframe(ae, RPU.y);
		ksRotZ2[9] = new Keyframe(ae, RPU.z);
		ksRotW2[9] = new Keyframe(ae, RPU.w);
		
		ksRotX2[10] = new Keyframe(wh, RPD.x);
		ksRotY2[10] = new Keyframe(wh, RPD.y);
		ksRotZ2[10] = new Keyframe(wh, RPD.z);
		ksRotW2[10] = new Keyframe(wh, RPD.w);
		
		ksRotX2[11] = new Keyframe(wg, RPU.x);
		ksRotY2[11] = new Keyframe(wg, RPU.y);
		ksRotZ2[11] = new Keyframe(wg, RPU.z);
		ksRotW2[11] = new Keyframe(wg, RPU.w);
		
		ksRotX2[12] = new Keyframe(1.45f, RPU.x);
		ksRotY2[12] = new Keyframe(1.45f, RPU.y);
		ksRotZ2[12] = new Keyframe(1.45f, RPU.z);
		ksRotW2[12] = new Keyframe(1.45f, RPU.w);
		
		ksRotX2[13] = new Keyframe(1.5f, RPD.x);
		ksRotY2[13] = new Keyframe(1.5f, RPD.y);
		ksRotZ2[13] = new Keyframe(1.5f, RPD.z);
		ksRotW2[13] = new Keyframe(1.5f, RPD.w);
		
		rotX = new AnimationCurve(ksRotX2);
		rotY = new AnimationCurve(ksRotY2);
		rotZ = new AnimationCurve(ksRotZ2);
		rotW = new AnimationCurve(ksRotW2);
		
		clipKPLStep2 = new AnimationClip();
		clipKPLStep2.legacy = true;
		clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.x", rotX);
		clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.y", rotY);
		clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.z", rotZ);
		clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.w", rotW);
		
		// Step three further adds RPD at 0.843 (wf) and 0.937 (vz). The remaining step-three hits,
		// 0.89 and 1.031, are on the left pedal.
		ksRotX2 = new Keyframe[18];
		ksRotY2 = new Keyframe[18];
		ksRotZ2 = new Keyframe[18];
		ksRotW2 = new Keyframe[18];
		
		ksRotX2[0] = new Keyframe(aa, RPD.x);
		ksRotY2[0] = new Keyframe(aa, RPD.y);
		ksRotZ2[0] = new Keyframe(aa, RPD.z);
		ksRotW2[0] = new Keyframe(aa, RPD.w);
		
		ksRotX2[1] = new Keyframe(az, RPU.x);
		ksRotY2[1] = new Keyframe(az, RPU.y);
		ksRotZ2[1] = new Keyframe(az, RPU.z);
		ksRotW2[1] = new Keyframe(az, RPU.w);
		
		ksRotX2[2] = new Keyframe(af, RPU.x);
		ksRotY2[2] = new Keyframe(af, RPU.y);
		ksRotZ2[2] = new Keyframe(af, RPU.z);
		ksRotW2[2] = new Keyframe(af, RPU.w);
		
		ksRotX2[3] = new Keyframe(ag, RPD.x);
		ksRotY2[3] = new Keyframe(ag, RPD.y);
		ksRotZ2[3] = new Keyframe(ag, RPD.z);
		ksRotW2[3] = new Keyframe(ag, RPD.w);
		
		ksRotX2[4] = new Keyframe(ah, RPU.x);
		ksRotY2[4] = new Keyframe(ah, RPU.y);
		ksRotZ2[4] = new Keyframe(ah, RPU.z);
		ksRotW2[4] = new Keyframe(ah, RPU.w);
		
		ksRotX2[5] = new Keyframe(ai, RPU.x);
		ksRotY2[5] = new Keyframe(ai, RPU.y);
		ksRotZ2[5] = new Keyframe(ai, RPU.z);
		ksRotW2[5] = new Keyframe(ai, RPU.w);
		
		ksRotX2[6] = new Keyframe(ab, RPD.x);
		ksRotY2[6] = new Keyframe(ab, RPD.y);
		ksRotZ2[6] = new Keyframe(ab, RPD.z);
		ksRotW2[6] = new Keyframe(ab, RPD.w);
		
		ksRotX2[7] = new Keyframe(ac, RPU.x);
		ksRotY2[7] = new Keyframe(ac, RPU.y);
		ksRotZ2[7] = new Keyframe(ac, RPU.z);
		ksRotW2[7] = new Keyframe(ac, RPU.w);
		
		ksRotX2[8] = new Keyframe(ad, RPD.x);
		ksRotY2[8] = new Keyframe(ad, RPD.y);
		ksRotZ2[8] = new Keyframe(ad, RPD.z);
		ksRotW2[8] = new Keyframe(ad, RPD.w);
		
		ksRotX2[9] = new Keyframe(ae, RPU.x);
		ksRotY2[9] = new Keyframe(ae, RPU.y);
		ksRotZ2[9] = new Keyframe(ae, RPU.z);
		ksRotW2[9] = new Keyframe(ae, RPU.w);
		
		ksRotX2[10] = new Keyframe(wh, RPD.x);
		ksRotY2[10] = new Keyframe(wh, RPD.y);
		ksRotZ2[10] = new Keyframe(wh, RPD.z);
		ksRotW2[10] = new Keyframe(wh, RPD.w);
		
		ksRotX2[11] = new Keyframe(wg, RPU.x);
		ksRotY2[11] = new Keyframe(wg, RPU.y);
		ksRotZ2[11] = new Keyframe(wg, RPU.z);
		ksRotW2[11] = new Keyframe(wg, RPU.w);
		
		ksRotX2[12] = new Keyframe(wf, RPD.x);
		ksRotY2[12] = new Keyframe(wf, RPD.y);
		ksRotZ2[12] = new Keyframe(wf, RPD.z);
		ksRotW2[12] = new Keyframe(wf, RPD.w);
		
		ksRotX2[13] = new Keyframe(wd, RPU.x);
		ksRotY2[13] = new Keyframe(wd, RPU.y);
		ksRotZ2[13] = new Keyframe(wd, RPU.z);
		ksRotW2[13] = new Keyframe(wd, RPU.w);
		
		ksRotX2[14] = new Keyframe(vz, RPD.x);
		ksRotY2[14] = new Keyframe(vz, RPD.y);
		ksRotZ2[14] = new Keyframe(vz, RPD.z);
		ksRotW2[14] = new Keyframe(vz, RPD.w);
		
		ksRotX2[15] = new Keyframe(vy, RPU.x);
		ksRotY2[15] = new Keyframe(vy, RPU.y);
		ksRotZ2[15] = new Keyframe(vy, RPU.z);
		ksRotW2[15] = new Keyframe(vy, RPU.w);
		
		ksRotX2[16] = new Keyframe(1.45f, RPU.x);
		ksRotY2[16] = new Keyframe(1.45f, RPU.y);
		ksRotZ2[16] = new Keyframe(1.45f, RPU.z);
		ksRotW2[16] = new Keyframe(1.45f, RPU.w);
		
		ksRotX2[17] = new Keyframe(1.5f, RPD.x);
		ksRotY2[17] = new Keyframe(1.5f, RPD.y);
		ksRotZ2[17] = new Keyframe(1.5f, RPD.z);
		ksRotW2[17] = new Keyframe(1.5f, RPD.w);
		
		rotX = new AnimationCurve(ksRotX2);
		rotY = new AnimationCurve(ksRotY2);
		rotZ = new AnimationCurve(ksRotZ2);
		rotW = new AnimationCurve(ksRotW2);
		
		clipKPLStep3 = new AnimationClip();
		clipKPLStep3.legacy = true;
		clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.x", rotX);
		clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.y", rotY);
		clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.z", rotZ);
		clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.w", rotW);
		
		//PEDALS
		kpRAnim.AddClip (clipKPLStep1, "step1");
		// The clips named KPL are attached here to kpRAnim, the right pedal. The same clip fields
		// are later reassigned to new clips for the left pedal.
		kpRAnim.GetComponent<Animation> () ["step1"].wrapMode = WrapMode.Loop;
		kpRAnim.AddClip (clipKPLStep2, "step2");
		kpRAnim.GetComponent<Animation> () ["step2"].wrapMode = WrapMode.Loop;
		kpRAnim.AddClip (clipKPLStep3, "step3");
		kpRAnim.GetComponent<Animation> () ["step3"].wrapMode = WrapMode.Loop;
		
		//BEATERS
		
		ksRotX3 = new Keyframe[10];
		// Right beater: the same key counts and times as the right pedal, with RBD and RBU in
		// place of RPD and RPU, so pedal and beater move together.
		ksRotY3 = new Keyframe[10];
		ksRotZ3 = new Keyframe[10];
		ksRotW3 = new Keyframe[10];
		
		ksRotX3[0] = new Keyframe(aa, RBD.x);
		ksRotY3[0] = new Keyframe(aa, RBD.y);
		ksRotZ3[0] = new Keyframe(aa, RBD.z);
		ksRotW3[0] = new Keyframe(aa, RBD.w);
		
		ksRotX3[1] = new Keyframe(az, RBU.x);
		ksRotY3[1] = new Keyframe(az, RBU.y);
		ksRotZ3[1] = new Keyframe(az, RBU.z);
		ksRotW3[1] = new Keyframe(az, RBU.w);
		
		ksRotX3[2] = new Keyframe(af, RBU.x);
		ksRotY3[2] = new Keyframe(af, RBU.y);
		ksRotZ3[2] = new Keyframe(af, RBU.z);
		ksRotW3[2] = new Keyframe(af, RBU.w);
		
		ksRotX3[3] = new Keyframe(ag, RBD.x);
		ksRotY3[3] = new Keyframe(ag, RBD.y);
		ksRotZ3[3] = new Keyframe(ag, RBD.z);
		ksRotW3[3] = new Keyframe(ag, RBD.w);
		
		ksRotX3[4] = new Keyframe(ah, RBU.x);
		ksRotY3[4] = new Keyframe(ah, RBU.y);
		ksRotZ3[4] = new Keyframe(ah, RBU.z);
		ksRotW3[4] = new Keyframe(ah, RBU.w);
		
		ksRotX3[5] = new Keyframe(ai, RBU.x);
		ksRotY3[5] = new Keyframe(ai, RBU.y);
		ksRotZ3[5] = new Keyframe(ai, RBU.z);
		ksRotW3[5] = new Keyframe(ai, RBU.w);
		
		ksRotX3[6] = new Keyframe(ab, RBD.x);
		ksRotY3[6] = new Keyframe(ab, RBD.y);
		ksRotZ3[6] = new Keyframe(ab, RBD.z);
		ksRotW3[6] = new Keyframe(ab, RBD.w);
		
		ksRotX3[7] = new Keyframe(ac, RBU.x);
		ksRotY3[7] = new Keyframe(ac, RBU.y);
		ksRotZ3[7] = new Keyframe(ac, RBU.z);
		ksRotW3[7] = new Keyframe(ac, RBU.w);
		
		// As on the pedal, RBU holds until 1.45 and the final RBD key meets key 0 of the next
		// loop.
		ksRotX3[8] = new Keyframe(1.45f, RBU.x);
		ksRotY3[8] = new Keyframe(1.45f, RBU.y);
		ksRotZ3[8] = new Keyframe(1.45f, RBU.z);
		ksRotW3[8] = new Keyframe(1.45f, RBU.w);
		
		ksRotX3[9] = new Keyframe(1.5f, RBD.x);
		ksRotY3[9] = new Keyframe(1.5f, RBD.y);
		ksRotZ3[9] = new Keyframe(1.5f, RBD.z);
		ksRotW3[9] = new Keyframe(1.5f, RBD.w);
		
		rotX = new AnimationCurve(ksRotX3);
		rotY = new AnimationCurve(ksRotY3);
		rotZ = new AnimationCurve(ksRotZ3);
		rotW = new AnimationCurve(ksRotW3);
		
		clipKBLStep1 = new AnimationClip();
		clipKBLStep1.legacy = true;
		clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.x", rotX);
		clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.y", rotY);
		clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.z", rotZ);
		clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.w", rotW);
		
		ksRotX3 = new Keyframe[14];
		ksRotY3 = new Keyframe[14];
		ksRotZ3 = new Keyframe[14];
		ksRotW3 = new Keyframe[14];
		
		ksRotX3[0] = new Keyframe(aa, RBD.x);
		ksRotY3[0] = new Keyframe(aa, RBD.y);
		ksRotZ3[0] = new Keyframe(aa, RBD.z);
		ksRotW3[0] = new Keyframe(aa, RBD.w);
		
		ksRotX3[1] = new Keyframe(az, RBU.x);
		ksRotY3[1] = new Keyframe(az, RBU.y);
		ksRotZ3[1] = new Keyframe(az, RBU.z);
		ksRotW3[1] = new Keyframe(az, RBU.w);
		
		ksRotX3[2] = new Keyframe(af, RBU.x);
		ksRotY3[2] = new Keyframe(af, RBU.y);
		ksRotZ3[2] = new Keyframe(af, RBU.z);
		ksRotW3[2] = new Keyframe(af, RBU.w);
		
		ksRotX3[3] = new Keyframe(ag, RBD.x);
		ksRotY3[3] = new Keyframe(ag, RBD.y);
		ksRotZ3[3] = new Keyframe(ag, RBD.z);
		ksRotW3[3] = new Keyframe(ag, RBD.w);
		
		ksRotX3[4] = new Keyframe(ah, RBU.x);
		ksRotY3[4] = new Keyframe(ah, RBU.y);
		ksRotZ3[4] = new Keyframe(ah, RBU.z);
		ksRotW3[4] = new Keyframe(ah, RBU.w);
		
		ksRotX3[5] = new Keyframe(ai, RBU.x);
		ksRotY3[5] = new Keyframe(ai, RBU.y);
		ksRotZ3[5] = new Keyframe(ai, RBU.z);
		ksRotW3[5] = new Keyframe(ai, RBU.w);
		
		ksRotX3[6] = new Keyframe(ab, RBD.x);
		ksRotY3[6] = new Keyframe(ab, RBD.y);
		ksRotZ3[6] = new Keyframe(ab, RBD.z);
		ksRotW3[6] = new Keyframe(ab, RBD.w);
		
		ksRotX3[7] = new Keyframe(ac, RBU.x);
		ksRotY3[7] = new Keyframe(ac, RBU.y);
		ksRotZ3[7] = new Keyframe(ac, RBU.z);
		ksRotW3[7] = new Keyframe(ac, RBU.w);
		
		ksRotX3[8] = new Keyframe(ad, RBD.x);
		ksRotY3[8] = new Keyframe(ad, RBD.y);
		ksRotZ3[8] = new Keyframe(ad, RBD.z);
		ksRotW3[8] = new Keyframe(ad, RBD.w);
		
		ksRotX3[9] = new Keyframe(ae, RBU.x);
		ksRotY3[9] = new Keyframe(ae, RBU.y);
		ksRotZ3[9] = new Keyframe(ae, RBU.z);
		ksRotW3[9] = new Keyframe(ae, RBU.w);
		
		ksRotX3[10] = new Keyframe(wh, RBD.x);
		ksRotY3[10] = new Keyframe(wh, RBD.y);
		ksRotZ3[10] = new Keyframe(wh, RBD.z);
		ksRotW3[10] = new Keyframe(wh, RBD.w);
		
		ksRotX3[11] = new Keyframe(wg, RBU.x);
		ksRotY3[11] = new Keyframe(wg, RBU.y);
		ksRotZ3[11] = new Keyframe(wg, RBU.z);
		ksRotW3[11] = new Keyframe(wg, RBU.w);
		
		ksRotX3[12] = new Keyframe(1.45f, RBU.x);
		ksRotY3[12] = new Keyframe(1.45f, RBU.y);
		ksRotZ3[12] = new Keyframe(1.45f, RBU.z);
		ksRotW3[12] = new Keyframe(1.45f, RBU.w);
		
		ksRotX3[13] = new Keyframe(1.5f, RBD.x);
		ksRotY3[13] = new Keyframe(1.5f, RBD.y);
		ksRotZ3[13] = new Keyframe(1.5f, RBD.z);
		ksRotW3[13] = new Keyframe(1.5f, RBD.w);
		
		rotX = new AnimationCurve(ksRotX3);
		rotY = new AnimationCurve(ksRotY3);
		rotZ = new AnimationCurve(ksRotZ3);
		rotW = new AnimationCurve(ksRotW3);
		
		clipKBLStep2 = new AnimationClip();
		clipKBLStep2.legacy = true;
		clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.x", rotX);
		clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.y", rotY);
		clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.z", rotZ);
		clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.w", rotW);
		
		ksRotX3 = new Keyframe[18];
		ksRotY3 = new Keyframe[18];
		ksRotZ3 = new Keyframe[18];
		ksRotW3 = new Keyframe[18];
		
		ksRotX3[0] = new Keyframe(aa, RBD.x);
		ksRotY3[0] = new Keyframe(aa, RBD.y);
		ksRotZ3[0] = new Keyframe(aa, RBD.z);
		ksRotW3[0] = new Keyframe(aa, RBD.w);
		
		ksRotX3[1] = new Keyframe(az, RBU.x);
		ksRotY3[1] = new Keyframe(az, RBU.y);
		ksRotZ3[1] = new Keyframe(az, RBU.z);
		ksRotW3[1] = new Keyframe(az, RBU.w);
		
		ksRotX3[2] = new Keyframe(af, RBU.x);
		ksRotY3[2] = new Keyframe(af, RBU.y);
		ksRotZ3[2] = new Keyframe(af, RBU.z);
		ksRotW3[2] = new Keyframe(af, RBU.w);
		
		ksRotX3[3] = new Keyframe(ag, RBD.x);
		ksRotY3[3] = new Keyframe(ag, RBD.y);
		ksRotZ3[3] = new Keyframe(ag, RBD.z);
		ksRotW3[3] = new Keyframe(ag, RBD.w);
		
		ksRotX3[4] = new Keyframe(ah, RBU.x);
		ksRotY3[4] = new Keyframe(ah, RBU.y);
		ksRotZ3[4] = new Keyframe(ah, RBU.z);
		ksRotW3[4] = new Keyframe(ah, RBU.w);
		
		ksRotX3[5] = new Keyframe(ai, RBU.x);
		ksRotY3[5] = new Keyframe(ai, RBU.y);
		ksRotZ3[5] = new Keyframe(ai, RBU.z);
		ksRotW3[5] = new Keyframe(ai, RBU.w);
		
		ksRotX3[6] = new Keyframe(ab, RBD.x);
		ksRotY3[6] = new Keyframe(ab, RBD.y);
		ksRotZ3[6] = new Keyframe(ab, RBD.z);
		ksRotW3[6] = new Keyframe(ab, RBD.w);
		
		ksRotX3[7] = new Keyframe(ac, RBU.x);
		ksRotY3[7] = new Keyframe(ac, RBU.y);
		ksRotZ3[7] = new Keyframe(ac, RBU.z);
		ksRotW3[7] = new Keyframe(ac, RBU.w);
		
		ksRotX3[8] = new Keyframe(ad, RBD.x);
		ksRotY3[8] = new Keyframe(ad, RBD.y);
		ksRotZ3[8] = new Keyframe(ad, RBD.z);
		ksRotW3[8] = new Keyframe(ad, RBD.w);
		
		ksRotX3[9] = new Keyframe(ae, RBU.x);
		ksRotY3[9] = new Keyframe(ae, RBU.y);
		ksRotZ3[9] = new Keyframe(ae, RBU.z);
		ksRotW3[9] = new Keyframe(ae, RBU.w);
		
		ksRotX3[10] = new Keyframe(wh, RBD.x);
		ksRotY3[10] = new Keyframe(wh, RBD.y);
		ksRotZ3[10] = new Keyframe(wh, RBD.z);
		ksRotW3[10] = new Keyframe(wh, RBD.w);
		
		ksRotX3[11] = new Keyframe(wg, RBU.x);
		ksRotY3[11] = new Keyframe(wg, RBU.y);
		ksRotZ3[11] = new Keyframe(wg, RBU.z);
		ksRotW3[11] = new Keyframe(wg, RBU.w);
		
		ksRotX3[12] = new Keyframe(wf, RBD.x);
		ksRotY3[12] = new Keyframe(wf, RBD.y);
		ksRotZ3[12] = new Keyframe(wf, RBD.z);
		ksRotW3[12] = new Keyframe(wf, RBD.w);
		
		ksRotX3[13] = new Keyframe(wd, RBU.x);
		ksRotY3[13] = new Keyframe(wd, RBU.y);
		ksRotZ3[13] = new Keyframe(wd, RBU.z);
		ksRotW3[13] = new Keyframe(wd, RBU.w);
		
		ksRotX3[14] = new Keyframe(vz, RBD.x);
		ksRotY3[14] = new Keyframe(vz, RBD.y);
		ksRotZ3[14] = new Keyframe(vz, RBD.z);
		ksRotW3[14] = new Keyframe(vz, RBD.w);
		
		ksRotX3[15] = new Keyframe(vy, RBU.x);
		ksRotY3[15] = new Keyframe(vy, RBU.y);
		ksRotZ3[15] = new Keyframe(vy, RBU.z);
		ksRotW3[15] = new Keyframe(vy, RBU.w);
		
		ksRotX3[16] = new Keyframe(1.45f, RBU.x);
		ksRotY3[16] = new Keyframe(1.45f, RBU.y);
		ksRotZ3[16] = new Keyframe(1.45f, RBU.z);
		ksRotW3[16] = new Keyframe(1.45f, RBU.w);
		
		ksRotX3[17] = new Keyframe(1.5f, RBD.x);
		ksRotY3[17] = new Keyframe(1.5f, RBD.y);
		ksRotZ3[17] = new Keyframe(1.5f, RBD.z);
		ksRotW3[17] = new Keyframe(1.5f, RBD.w);
		
		rotX = new AnimationCurve(ksRotX3);
		rotY = new AnimationCurve(ksRotY3);
		rotZ = new AnimationCurve(ksRotZ3);
		rotW = new AnimationCurve(ksRotW3);
		
		clipKBLStep3 = new AnimationClip();
		clipKBLStep3.legacy = true;
		clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.x", rotX);
		clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.y", rotY);
		clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.z", rotZ);
		clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.w", rotW);
		
		// kbRAnim gets the three right-beater clips. The clipKBL fields are reassigned below,
		// which does not change the clip objects already added here.
		kbRAnim.AddClip (clipKBLStep1, "step1");
		kbRAnim.GetComponent<Animation> () ["step1"].wrapMode = WrapMode.Loop;
		kbRAnim.AddClip (clipKBLStep2, "step2");
		kbRAnim.GetComponent<Animation> () ["step2"].wrapMode = WrapMode.Loop;
		kbRAnim.AddClip (clipKBLStep3, "step3");
		kbRAnim.GetComponent<Animation> () ["step3"].wrapMode = WrapMode.Loop;

		// Key times for the left pedal and beater. by, bc, bf and bi (0.468, 0.703, 0.89, 1.031)
		// carry the LPD and LBD keys. bx, bb, be and bh sit 0.05 s before each of them, and bz, bd
		// and bg sit 0.07 s after (bj sits 0.08 s after). bk is the 1.5 loop end.
		float bx = 0.418f;
		float by = 0.468f;
		float bz = 0.538f;
		
		float bb = 0.653f;
		float bc = 0.703f;
		float bd = 0.773f;
		float be = 0.84f;
		
		float bf = 0.89f;
		float bg = 0.96f;
		float bh = 0.981f;
		float bi = 1.031f;
		
		float bj = 1.111f;
		float bk = 1.5f;
		
		// Left pedal, step one: LPU everywhere apart from a dip to LPD at 0.468. It therefore
		// starts and ends up, while the right pedal is at RPD on key 0.
		ksRotX4 = new Keyframe[5];
		ksRotY4 = new Keyframe[5];
		ksRotZ4 = new Keyframe[5];
		ksRotW4 = new Keyframe[5];
		
		ksRotX4[0] = new Keyframe(aa, LPU.x);
		ksRotY4[0] = new Keyframe(aa, LPU.y);
		ksRotZ4[0] = new Keyframe(aa, LPU.z);
		ksRotW4[0] = new Keyframe(aa, LPU.w);
		
		ksRotX4[1] = new Keyframe(bx, LPU.x);
		ksRotY4[1] = new Keyframe(bx, LPU.y);
		ksRotZ4[1] = new Keyframe(bx, LPU.z);
		ksRotW4[1] = new Keyframe(bx, LPU.w);
		
		//Down
		ksRotX4[2] = new Keyframe(by, LPD.x);
		// The single step-one down key for this pedal, covering the one step-one plain-track hit
		// that the right pedal curve leaves out.
		ksRotY4[2] = new Keyframe(by, LPD.y);
		ksRotZ4[2] = new Keyframe(by, LPD.z);
		ksRotW4[2] = new Keyframe(by, LPD.w);
		
		ksRotX4[3] = new Keyframe(bz, LPU.x);
		ksRotY4[3] = new Keyframe(bz, LPU.y);
		ksRotZ4[3] = new Keyframe(bz, LPU.z);
		ksRotW4[3] = new Keyframe(bz, LPU.w);
		
		ksRotX4[4] = new Keyframe(1.5f, LPU.x);
		ksRotY4[4] = new Keyframe(1.5f, LPU.y);
		ksRotZ4[4] = new Keyframe(1.5f, LPU.z);
		ksRotW4[4] = new Keyframe(1.5f, LPU.w);
		
		rotX = new AnimationCurve(ksRotX4);
		rotY = new AnimationCurve(ksRotY4);
		rotZ = new AnimationCurve(ksRotZ4);
		rotW = new AnimationCurve(ksRotW4);
		
		//Create a single clip
		clipKPLStep1 = new AnimationClip();
		// clipKPLStep1 is reassigned to a new clip. kpRAnim keeps the right-pedal clip it was
		// given earlier, because AddClip received that earlier object.
		clipKPLStep1.legacy = true;
		clipKPLStep1.SetCurve("", typeof(Transform), "localRotation.x", rotX);
		clipKPLStep1.SetCurve("", typeof(Transform), "localRotation.y", rotY);
		clipKPLStep1.SetCurve("", typeof(Transform), "localRotation.z", rotZ);
		clipKPLStep1.SetCurve("", typeof(Transform), "localRotation.w", rotW);
		
		// Step two adds the dip at 0.703 (bb, bc, bd), the one step-two hit not keyed on the right
		// pedal.
		ksRotX4 = new Keyframe[8];
		ksRotY4 = new Keyframe[8];
		ksRotZ4 = new Keyframe[8];
		ksRotW4 = new Keyframe[8];
		
		ksRotX4[0] = new Keyframe(aa, LPU.x);
		ksRotY4[0] = new Keyframe(aa, LPU.y);
		ksRotZ4[0] = new Keyframe(aa, LPU.z);
		ksRotW4[0] = new Keyframe(aa, LPU.w);
		
		ksRotX4[1] = new Keyframe(bx, LPU.x);
		ksRotY4[1] = new Keyframe(bx, LPU.y);
		ksRotZ4[1] = new Keyframe(bx, LPU.z);
		ksRotW4[1] = new Keyframe(bx, LPU.w);
		
		ksRotX4[2] = new Keyframe(by, LPD.x);
		ksRotY4[2] = new Keyframe(by, LPD.y);
		ksRotZ4[2] = new Keyframe(by, LPD.z);
		ksRotW4[2] = new Keyframe(by, LPD.w);
		
		ksRotX4[3] = new Keyframe(bz, LPU.x);
		ksRotY4[3] = new Keyframe(bz, LPU.y);
		ksRotZ4[3] = new Keyframe(bz, LPU.z);
		ksRotW4[3] = new Keyframe(bz, LPU.w);
		
		// bb holds LPU 0.05 s before bc, so the pedal stays up from bz to bb and only moves in the
		// short stroke around 0.703.
		ksRotX4[4] = new Keyframe(bb, LPU.x);
		ksRotY4[4] = new Keyframe(bb, LPU.y);
		ksRotZ4[4] = new Keyframe(bb, LPU.z);
		ksRotW4[4] = new Keyframe(bb, LPU.w);
		
		ksRotX4[5] = new Keyframe(bc, LPD.x);
		ksRotY4[5] = new Keyframe(bc, LPD.y);
		ksRotZ4[5] = new Keyframe(bc, LPD.z);
		ksRotW4[5] = new Keyframe(bc, LPD.w);
		
		ksRotX4[6] = new Keyframe(bd, LPU.x);
		ksRotY4[6] = new Keyframe(bd, LPU.y);
		ksRotZ4[6] = new Keyframe(bd, LPU.z);
		ksRotW4[6] = new Keyframe(bd, LPU.w);
		
		ksRotX4[7] = new Keyframe(1.5f, LPU.x);
		ksRotY4[7] = new Keyframe(1.5f, LPU.y);
		ksRotZ4[7] = new Keyframe(1.5f, LPU.z);
		ksRotW4[7] = new Keyframe(1.5f, LPU.w);
		
		rotX = new AnimationCurve(ksRotX4);
		rotY = new AnimationCurve(ksRotY4);
		rotZ = new AnimationCurve(ksRotZ4);
		rotW = new AnimationCurve(ksRotW4);
		
		//Create a single clip
		clipKPLStep2 = new AnimationClip();
		clipKPLStep2.legacy = true;
		clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.x", rotX);
		clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.y", rotY);
		clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.z", rotZ);
		clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.w", rotW);
		
		// Step three adds dips at 0.89 and 1.031, the step-three hits the right pedal curve leaves
		// out.
		ksRotX4 = new Keyframe[14];
		ksRotY4 = new Keyframe[14];
		ksRotZ4 = new Keyframe[14];
		ksRotW4 = new Keyframe[14];
		
		ksRotX4[0] = new Keyframe(aa, LPU.x);
		ksRotY4[0] = new Keyframe(aa, LPU.y);
		ksRotZ4[0] = new Keyframe(aa, LPU.z);
		ksRotW4[0] = new Keyframe(aa, LPU.w);
		
		ksRotX4[1] = new Keyframe(bx, LPU.x);
		ksRotY4[1] = new Keyframe(bx, LPU.y);
		ksRotZ4[1] = new Keyframe(bx, LPU.z);
		ksRotW4[1] = new Keyframe(bx, LPU.w);
		
		ksRotX4[2] = new Keyframe(by, LPD.x);
		ksRotY4[2] = new Keyframe(by, LPD.y);
		ksRotZ4[2] = new Keyframe(by, LPD.z);
		ksRotW4[2] = new Keyframe(by, LPD.w);
		
		ksRotX4[3] = new Keyframe(bz, LPU.x);
		ksRotY4[3] = new Keyframe(bz, LPU.y);
		ksRotZ4[3] = new Keyframe(bz, LPU.z);
		ksRotW4[3] = new Keyframe(bz, LPU.w);
		
		ksRotX4[4] = new Keyframe(bb, LPU.x);
		ksRotY4[4] = new Keyframe(bb, LPU.y);
		ksRotZ4[4] = new Keyframe(bb, LPU.z);
		ksRotW4[4] = new Keyframe(bb, LPU.w);
		
		ksRotX4[5] = new Keyframe(bc, LPD.x);
		ksRotY4[5] = new Keyframe(bc, LPD.y);
		ksRotZ4[5] = new Keyframe(bc, LPD.z);
		ksRotW4[5] = new Keyframe(bc, LPD.w);
		
		ksRotX4[6] = new Keyframe(bd, LPU.x);
		ksRotY4[6] = new Keyframe(bd, LPU.y);
		ksRotZ4[6] = new Keyframe(bd, LPU.z);
		ksRotW4[6] = new Keyframe(bd, LPU.w);
		
		ksRotX4[7] = new Keyframe(be, LPU.x);
		ksRotY4[7] = new Keyframe(be, LPU.y);
		ksRotZ4[7] = new Keyframe(be, LPU.z);
		ksRotW4[7] = new Keyframe(be, LPU.w);
		
		ksRotX4[8] = new Keyframe(bf, LPD.x);
		ksRotY4[8] = new Keyframe(bf, LPD.y);
		ksRotZ4[8] = new Keyframe(bf, LPD.z);
		ksRotW4[8] = new Keyframe(bf, LPD.w);
		
		ksRotX4[9] = new Keyframe(bg, LPU.x);
		ksRotY4[9] = new Keyframe(bg, LPU.y);
		ksRotZ4[9] = new Keyframe(bg, LPU.z);
		ksRotW4[9] = new Keyframe(bg, LPU.w);
		
		// bh at 0.981 is only 0.021 s after bg, so the pedal holds LPU between the 0.89 and 1.031
		// strokes.
		ksRotX4[10] = new Keyframe(bh, LPU.x);
		ksRotY4[10] = new Keyframe(bh, LPU.y);
		ksRotZ4[10] = new Keyframe(bh, LPU.z);
		ksRotW4[10] = new Keyframe(bh, LPU.w);
		
		ksRotX4[11] = new Keyframe(bi, LPD.x);
		ksRotY4[11] = new Keyframe(bi, LPD.y);
		ksRotZ4[11] = new Keyframe(bi, LPD.z);
		ksRotW4[11] = new Keyframe(bi, LPD.w);
		
		ksRotX4[12] = new Keyframe(bj, LPU.x);
		ksRotY4[12] = new Keyframe(bj, LPU.y);
		ksRotZ4[12] = new Keyframe(bj, LPU.z);
		ksRotW4[12] = new Keyframe(bj, LPU.w);
		
		ksRotX4[13] = new Keyframe(bk, LPU.x);
		ksRotY4[13] = new Keyframe(bk, LPU.y);
		ksRotZ4[13] = new Keyframe(bk, LPU.z);
		ksRotW4[13] = new Keyframe(bk, LPU.w);
		
		rotX = new AnimationCurve(ksRotX4);
		rotY = new AnimationCurve(ksRotY4);
		rotZ = new AnimationCurve(ksRotZ4);
		rotW = new AnimationCurve(ksRotW4);
		
		clipKPLStep3 = new AnimationClip();
		clipKPLStep3.legacy = true;
		clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.x", rotX);
		clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.y", rotY);
		clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.z", rotZ);
		clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.w", rotW);
		
		// Left-pedal clips go onto kpLAnim under the same step1 to step3 names, each set to loop.
		kpLAnim.AddClip (clipKPLStep1, "step1");
		kpLAnim.GetComponent<Animation> () ["step1"].wrapMode = WrapMode.Loop;
		kpLAnim.AddClip (clipKPLStep2, "step2");
		kpLAnim.GetComponent<Animation> () ["step2"].wrapMode = WrapMode.Loop;
		kpLAnim.AddClip (clipKPLStep3, "step3");
		kpLAnim.GetComponent<Animation> () ["step3"].wrapMode = WrapMode.Loop;
		
		//BEATERS
		ksRotX5 = new Keyframe[5];
		// Left beater: the same key times and counts as the left pedal, using LBU and LBD, so both
		// dip together.
		ksRotY5 = new Keyframe[5];
		ksRotZ5 = new Keyframe[5];
		ksRotW5 = new Keyframe[5];
		
		ksRotX5[0] = new Keyframe(aa, LBU.x);
		ksRotY5[0] = new Keyframe(aa, LBU.y);
		ksRotZ5[0] = new Keyframe(aa, LBU.z);
		ksRotW5[0] = new Keyframe(aa, LBU.w);
		
		ksRotX5[1] = new Keyframe(bx, LBU.x);
		ksRotY5[1] = new Keyframe(bx, LBU.y);
		ksRotZ5[1] = new Keyframe(bx, LBU.z);
		ksRotW5[1] = new Keyframe(bx, LBU.w);
		
		//Down
		ksRotX5[2] = new Keyframe(by, LBD.x);
		ksRotY5[2] = new Keyframe(by, LBD.y);
		ksRotZ5[2] = new Keyframe(by, LBD.z);
		ksRotW5[2] = new Keyframe(by, LBD.w);
		
		ksRotX5[3] = new Keyframe(bz, LBU.x);
		ksRotY5[3] = new Keyframe(bz, LBU.y);
		ksRotZ5[3] = new Keyframe(bz, LBU.z);
		ksRotW5[3] = new Keyframe(bz, LBU.w);
		
		ksRotX5[4] = new Keyframe(1.5f, LBU.x);
		ksRotY5[4] = new Keyframe(1.5f, LBU.y);
		ksRotZ5[4] = new Keyframe(1.5f, LBU.z);
		ksRotW5[4] = new Keyframe(1.5f, LBU.w);
		
		rotX = new AnimationCurve(ksRotX5);
		rotY = new AnimationCurve(ksRotY5);
		rotZ = new AnimationCurve(ksRotZ5);
		rotW = new AnimationCurve(ksRotW5);
		
		//Create a single clip
		clipKBLStep1 = new AnimationClip();
		// Reassigns clipKBLStep1; kbRAnim keeps the right-beater clip it was given earlier.
		clipKBLStep1.legacy = true;
		clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.x", rotX);
		clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.y", rotY);
		clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.z", rotZ);
		clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.w", rotW);
		
		
		// The step-two beater adds the 0.703 dip, matching clipKPLStep2.
		ksRotX5 = new Keyframe[8];
		ksRotY5 = new Keyframe[8];
		ksRotZ5 = new Keyframe[8];
		ksRotW5 = new Keyframe[8];
		
		ksRotX5[0] = new Keyframe(aa, LBU.x);
		ksRotY5[0] = new Keyframe(aa, LBU.y);
		ksRotZ5[0] = new Keyframe(aa, LBU.z);
		ksRotW5[0] = new Keyframe(aa, LBU.w);
		
		ksRotX5[1] = new Keyframe(bx, LBU.x);
		ksRotY5[1] = new Keyframe(bx, LBU.y);
		ksRotZ5[1] = new Keyframe(bx, LBU.z);
		ksRotW5[1] = new Keyframe(bx, LBU.w);
		
		ksRotX5[2] = new Keyframe(by, LBD.x);
		ksRotY5[2] = new Keyframe(by, LBD.y);
		ksRotZ5[2] = new Keyframe(by, LBD.z);
		ksRotW5[2] = new Keyframe(by, LBD.w);
		
		ksRotX5[3] = new Keyframe(bz, LBU.x);
		ksRotY5[3] = new Keyframe(bz, LBU.y);
		ksRotZ5[3] = new Keyframe(bz, LBU.z);
		ksRotW5[3] = new Keyframe(bz, LBU.w);
		
		ksRotX5[4] = new Keyframe(bb, LBU.x);
		ksRotY5[4] = new Keyframe(bb, LBU.y);
		ksRotZ5[4] = new Keyframe(bb, LBU.z);
		ksRotW5[4] = new Keyframe(bb, LBU.w);
		
		ksRotX5[5] = new Keyframe(bc, LBD.x);
		ksRotY5[5] = new Keyframe(bc, LBD.y);
		ksRotZ5[5] = new Keyframe(bc, LBD.z);
		ksRotW5[5] = new Keyframe(bc, LBD.w);
		
		ksRotX5[6] = new Keyframe(bd, LBU.x);
		ksRotY5[6] = new Keyframe(bd, LBU.y);
		ksRotZ5[6] = new Keyframe(bd, LBU.z);
		ksRotW5[6] = new Keyframe(bd, LBU.w);
		
		ksRotX5[7] = new Keyframe(1.5f, LBU.x);
		ksRotY5[7] = new Keyframe(1.5f, LBU.y);
		ksRotZ5[7] = new Keyframe(1.5f, LBU.z);
		ksRotW5[7] = new Keyframe(1.5f, LBU.w);
		
		rotX = new AnimationCurve(ksRotX5);
		rotY = new AnimationCurve(ksRotY5);
		rotZ = new AnimationCurve(ksRotZ5);
		rotW = new AnimationCurve(ksRotW5);
		
		//Create a single clip
		clipKBLStep2 = new AnimationClip();
		clipKBLStep2.legacy = true;
		clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.x", rotX);
		clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.y", rotY);
		clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.z", rotZ);
		clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.w", rotW);
		
		// The step-three beater adds the 0.89 and 1.031 dips, matching clipKPLStep3.
		ksRotX5 = new Keyframe[14];
		ksRotY5 = new Keyframe[14];
		ksRotZ5 = new Keyframe[14];
		ksRotW5 = new Keyframe[14];
		
		ksRotX5[0] = new Keyframe(aa, LBU.x);
		ksRotY5[0] = new Keyframe(aa, LBU.y);
		ksRotZ5[0] = new Keyframe(aa, LBU.z);
		ksRotW5[0] = new Keyframe(aa, LBU.w);
		
		ksRotX5[1] = new Keyframe(bx, LBU.x);
		ksRotY5[1] = new Keyframe(bx, LBU.y);
		ksRotZ5[1] = new Keyframe(bx, LBU.z);
		ksRotW5[1] = new Keyframe(bx, LBU.w);
		
		ksRotX5[2] = new Keyframe(by, LBD.x);
		ksRotY5[2] = new Keyframe(by, LBD.y);
		ksRotZ5[2] = new Keyframe(by, LBD.z);
		ksRotW5[2] = new Keyframe(by, LBD.w);
		
		ksRotX5[3] = new Keyframe(bz, LBU.x);
		ksRotY5[3] = new Keyframe(bz, LBU.y);
		ksRotZ5[3] = new Keyframe(bz, LBU.z);
		ksRotW5[3] = new Keyframe(bz, LBU.w);
		
		ksRotX5[4] = new Keyframe(bb, LBU.x);
		ksRotY5[4] = new Keyframe(bb, LBU.y);
		ksRotZ5[4] = new Keyframe(bb, LBU.z);
		ksRotW5[4] = new Keyframe(bb, LBU.w);
		
		ksRotX5[5] = new Keyframe(bc, LBD.x);
		ksRotY5[5] = new Keyframe(bc, LBD.y);
		ksRotZ5[5] = new Keyframe(bc, LBD.z);
		ksRotW5[5] = new Keyframe(bc, LBD.w);
		
		ksRotX5[6] = new Keyframe(bd, LBU.x);
		ksRotY5[6] = new Keyframe(bd, LBU.y);
		ksRotZ5[6] = new Keyframe(bd, LBU.z);
		ksRotW5[6] = new Keyframe(bd, LBU.w);
		
		ksRotX5[7] = new Keyframe(be, LBU.x);
		ksRotY5[7] = new Keyframe(be, LBU.y);
		ksRotZ5[7] = new Keyframe(be, LBU.z);
		ksRotW5[7] = new Keyframe(be, LBU.w);
		
		ksRotX5[8] = new Keyframe(bf, LBD.x);
		ksRotY5[8] = new Keyframe(bf, LBD.y);
		ksRotZ5[8] = new Keyframe(bf, LBD.z);
		ksRotW5[8] = new Keyframe(bf, LBD.w);
		
		ksRotX5[9] = new Keyframe(bg, LBU.x);
		ksRotY5[9] = new Keyframe(bg, LBU.y);
		ksRotZ5[9] = new Keyframe(bg, LBU.z);
		ksRotW5[9] = new Keyframe(bg, LBU.w);
		
		ksRotX5[10] = new Keyframe(bh, LBU.x);
		ksRotY5[10] = new Keyframe(bh, LBU.y);
		ksRotZ5[10] = new Keyframe(bh, LBU.z);
		ksRotW5[10] = new Keyframe(bh, LBU.w);
		
		ksRotX5[11] = new Keyframe(bi, LBD.x);
		ksRotY5[11] = new Keyframe(bi, LBD.y);
		ksRotZ5[11] = new Keyframe(bi, LBD.z);
		ksRotW5[11] = new Keyframe(bi, LBD.w);
		
		ksRotX5[12] = new Keyframe(bj, LBU.x);
		ksRotY5[12] = new Keyframe(bj, LBU.y);
		ksRotZ5[12] = new Keyframe(bj, LBU.z);
		ksRotW5[12] = new Keyframe(bj, LBU.w);
		
		ksRotX5[13] = new Keyframe(bk, LBU.x);
		ksRotY5[13] = new Keyframe(bk, LBU.y);
		ksRotZ5[13] = new Keyframe(bk, LBU.z);
		ksRotW5[13] = new Keyframe(bk, LBU.w);
		
		rotX = new AnimationCurve(ksRotX5);
		rotY = new AnimationCurve(ksRotY5);
		rotZ = new AnimationCurve(ksRotZ5);
		rotW = new AnimationCurve(ksRotW5);
		
		clipKBLStep3 = new AnimationClip();
		clipKBLStep3.legacy = true;
		clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.x", rotX);
		clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.y", rotY);
		clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.z", rotZ);
		clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.w", rotW);
		
		// After these three clips, each of the nine cached Animation components has looping step1,
		// step2 and step3 states.
		kbLAnim.AddClip (clipKBLStep1, "step1");
		kbLAnim.GetComponent<Animation> () ["step1"].wrapMode = WrapMode.Loop;
		kbLAnim.AddClip (clipKBLStep2, "step2");
		kbLAnim.GetComponent<Animation> () ["step2"].wrapMode = WrapMode.Loop;
		kbLAnim.AddClip (clipKBLStep3, "step3");
		kbLAnim.GetComponent<Animation> () ["step3"].wrapMode = WrapMode.Loop;
	}
	/// <summary>
	/// Composites the 1.5 s tempo into three step buffers. Each group first points SSref.PCMAll at
	/// one buffer, then places hits by start time in seconds plus a second argument (1, 0.6 or
	/// 0.7). The hits go on three tracks: the plain one, whose times match the kick curves and
	/// pedals; A, matching the snare curves; and B, matching the hihat curves.
	/// </summary>
	void Full()
	{
		// Step one: plain-track hits at 0, 0.421, 0.468 and 0.562, where 0.468 gets 0.6 and the
		// others 1. TrackA has one hit at 0.375, and TrackB has hits at 0 and 0.375, both with
		// 0.7.
		SSref.PCMAll = SSref.PCMBufferStepOneF;
		SSref.CompositeSampleOntoTrack (0f, 1f);
		SSref.CompositeSampleOntoTrack (0.421f, 1f);
		SSref.CompositeSampleOntoTrack (0.468f, 0.6f);
		SSref.CompositeSampleOntoTrack (0.562f, 1f);
		
		SSref.CompositeSampleOntoTrackA (0.375f, 1f);
		
		SSref.CompositeSampleOntoTrackB (0f, 0.7f);
		SSref.CompositeSampleOntoTrackB (0.375f, 0.7f);
		
		// Step two repeats every step-one call on the plain track and adds 0.656, 0.703 (0.6) and
		// 0.75. TrackA gains 1.125, and TrackB gains 0.75 and 1.125.
		SSref.PCMAll = SSref.PCMBufferStepTwoF;
		SSref.CompositeSampleOntoTrack (0f, 1f);
		SSref.CompositeSampleOntoTrack (0.421f, 1f);
		SSref.CompositeSampleOntoTrack (0.468f, 0.6f);
		SSref.CompositeSampleOntoTrack (0.562f, 1f);
		
		SSref.CompositeSampleOntoTrack (0.656f, 1f);
		SSref.CompositeSampleOntoTrack (0.703f, 0.6f);
		SSref.CompositeSampleOntoTrack (0.75f, 1f);
		
		SSref.CompositeSampleOntoTrackA (0.375f, 1f);
		SSref.CompositeSampleOntoTrackA (1.125f, 1f);
		
		SSref.CompositeSampleOntoTrackB (0f, 0.7f);
		SSref.CompositeSampleOntoTrackB (0.375f, 0.7f);
		SSref.CompositeSampleOntoTrackB (0.75f, 0.7f);
		SSref.CompositeSampleOntoTrackB (1.125f, 0.7f);
		
		// Step three repeats step two and adds 0.843, 0.890, 0.937 (0.6) and 1.031. The A and B
		// calls are unchanged from step two, as the shared snare and hihat clips reflect.
		SSref.PCMAll = SSref.PCMBufferStepThreeF;
		SSref.CompositeSampleOntoTrack (0f, 1f);
		SSref.CompositeSampleOntoTrack (0.421f, 1f);
		SSref.CompositeSampleOntoTrack (0.468f, 0.6f);
		SSref.CompositeSampleOntoTrack (0.562f, 1f);
		
		SSref.CompositeSampleOntoTrack (0.656f, 1f);
		SSref.CompositeSampleOntoTrack (0.703f, 0.6f);
		SSref.CompositeSampleOntoTrack (0.75f, 1f);
		SSref.CompositeSampleOntoTrack (0.843f, 1f);
		SSref.CompositeSampleOntoTrack (0.890f, 1f);
		SSref.CompositeSampleOntoTrack (0.937f, 0.6f);
		SSref.CompositeSampleOntoTrack (1.031f, 1f);
		
		SSref.CompositeSampleOntoTrackA (0.375f, 1f);
		SSref.CompositeSampleOntoTrackA (1.125f, 1f);
		
		SSref.CompositeSampleOntoTrackB (0f, 0.7f);
		SSref.CompositeSampleOntoTrackB (0.375f, 0.7f);
		SSref.CompositeSampleOntoTrackB (0.75f, 0.7f);
		SSref.CompositeSampleOntoTrackB (1.125f, 0.7f);
	}
	
	/// <summary>
	/// The same three-step pattern on the Track2 calls and T buffers, with every time scaled by 4/3
	/// for the 2 s duration. For example, 0.421 becomes 0.562, 0.468 becomes 0.625 and 0.375
	/// becomes 0.5. The second arguments stay as in Full.
	/// </summary>
	void Third()
	{
		SSref.PCMAll = SSref.PCMBufferStepOneT;
		
		// Step one: Full's 0, 0.421, 0.468 and 0.562 scaled to 0, 0.562, 0.625 and 0.75.
		SSref.CompositeSampleOntoTrack2 (0f, 1f);
		SSref.CompositeSampleOntoTrack2 (0.562f, 1f);
		SSref.CompositeSampleOntoTrack2 (0.625f, 0.6f);
		SSref.CompositeSampleOntoTrack2 (0.75f, 1f);
		
		SSref.CompositeSampleOntoTrack2A (0.5f, 1f);
		
		SSref.CompositeSampleOntoTrack2B (0f, 0.7f);
		SSref.CompositeSampleOntoTrack2B (0.5f, 0.7f);
		
		// Step two adds 0.875, 0.937 and 1, which are Full's 0.656, 0.703 and 0.75 times 4/3.
		SSref.PCMAll = SSref.PCMBufferStepTwoT;
		
		SSref.CompositeSampleOntoTrack2 (0f, 1f);
		SSref.CompositeSampleOntoTrack2 (0.562f, 1f);
		SSref.CompositeSampleOntoTrack2 (0.625f, 0.6f);
		SSref.CompositeSampleOntoTrack2 (0.75f, 1f);
		SSref.CompositeSampleOntoTrack2 (0.875f, 1f);
		SSref.CompositeSampleOntoTrack2 (0.937f, 0.6f);
		SSref.CompositeSampleOntoTrack2 (1f, 1f);
		
		SSref.CompositeSampleOntoTrack2A (0.5f, 1f);
		// TrackA's 1.5 and TrackB's 1 and 1.5 are Full's 1.125 and 0.75 scaled by 4/3.
		SSref.CompositeSampleOntoTrack2A (1.5f, 1f);
		
		SSref.CompositeSampleOntoTrack2B (0f, 0.7f);
		SSref.CompositeSampleOntoTrack2B (0.5f, 0.7f);
		SSref.CompositeSampleOntoTrack2B (1f, 0.7f);
		SSref.CompositeSampleOntoTrack2B (1.5f, 0.7f);
		
		// Step three adds 1.125, 1.187, 1.25 (0.6) and 1.375, which are Full's 0.843, 0.890, 0.937
		// and 1.031 times 4/3.
		SSref.PCMAll = SSref.PCMBufferStepThreeT;
		
		SSref.CompositeSampleOntoTrack2 (0f, 1f);
		SSref.CompositeSampleOntoTrack2 (0.562f, 1f);
		SSref.CompositeSampleOntoTrack2 (0.625f, 0.6f);
		SSref.CompositeSampleOntoTrack2 (0.75f, 1f);
		SSref.CompositeSampleOntoTrack2 (0.875f, 1f);
		SSref.CompositeSampleOntoTrack2 (0.937f, 0.6f);
		SSref.CompositeSampleOntoTrack2 (1.000f, 1f);
		SSref.CompositeSampleOntoTrack2 (1.125f, 1f);
		SSref.CompositeSampleOntoTrack2 (1.187f, 1f);
		SSref.CompositeSampleOntoTrack2 (1.25f, 0.6f);
		SSref.CompositeSampleOntoTrack2 (1.375f, 1f);
		
		SSref.CompositeSampleOntoTrack2A (0.5f, 1f);
		SSref.CompositeSampleOntoTrack2A (1.5f, 1f);
		
		SSref.CompositeSampleOntoTrack2B (0f, 0.7f);
		SSref.CompositeSampleOntoTrack2B (0.5f, 0.7f);
		SSref.CompositeSampleOntoTrack2B (1f, 0.7f);
		SSref.CompositeSampleOntoTrack2B (1.5f, 0.7f);
	}
	/// <summary>
	/// The same pattern on the Track3 calls and H buffers, with times doubled for the 3 s duration.
	/// For example, 0.421 becomes 0.843 and 1.125 becomes 2.25. It is the only one of the three
	/// methods that schedules Assign.
	/// </summary>
	void Half()
	{
		SSref.PCMAll = SSref.PCMBufferStepOneH;
		
		SSref.CompositeSampleOntoTrack3 (0f, 1f);
		// Full's 0.421, 0.468 and 0.562 doubled give 0.842, 0.936 and 1.124, written as 0.843,
		// 0.937 and 1.125.
		SSref.CompositeSampleOntoTrack3 (0.843f, 1f);
		SSref.CompositeSampleOntoTrack3 (0.937f, 0.6f);
		SSref.CompositeSampleOntoTrack3 (1.125f, 1f);
		
		SSref.CompositeSampleOntoTrack3A (0.75f, 1f);
		
		SSref.CompositeSampleOntoTrack3B (0f, 0.7f);
		SSref.CompositeSampleOntoTrack3B (0.75f, 0.7f);
		
		SSref.PCMAll = SSref.PCMBufferStepTwoH;
		
		SSref.CompositeSampleOntoTrack3 (0f, 1f);
		SSref.CompositeSampleOntoTrack3 (0.843f, 1f);
		SSref.CompositeSampleOntoTrack3 (0.937f, 0.6f);
		SSref.CompositeSampleOntoTrack3 (1.125f, 1f);
		// Step two adds 1.312, 1.406 (0.6) and 1.5, which are Full's 0.656, 0.703 and 0.75
		// doubled.
		SSref.CompositeSampleOntoTrack3 (1.312f, 1f);
		SSref.CompositeSampleOntoTrack3 (1.406f, 0.6f);
		SSref.CompositeSampleOntoTrack3 (1.5f, 1f);
		
		SSref.CompositeSampleOntoTrack3A (0.75f, 1f);
		// TrackA's 2.25 and TrackB's 1.5 and 2.25 are Full's 1.125 and 0.75 doubled.
		SSref.CompositeSampleOntoTrack3A (2.25f, 1f);
		
		SSref.CompositeSampleOntoTrack3B (0f, 0.7f);
		SSref.CompositeSampleOntoTrack3B (0.75f, 0.7f);
		SSref.CompositeSampleOntoTrack3B (1.5f, 0.7f);
		SSref.CompositeSampleOntoTrack3B (2.25f, 0.7f);
		
		SSref.PCMAll = SSref.PCMBufferStepThreeH;
		
		SSref.CompositeSampleOntoTrack3 (0f, 1f);
		SSref.CompositeSampleOntoTrack3 (0.843f, 1f);
		SSref.CompositeSampleOntoTrack3 (0.937f, 0.6f);
		SSref.CompositeSampleOntoTrack3 (1.125f, 1f);
		SSref.CompositeSampleOntoTrack3 (1.312f, 1f);
		SSref.CompositeSampleOntoTrack3 (1.406f, 0.6f);
		SSref.CompositeSampleOntoTrack3 (1.5f, 1f);
		
		// Step three adds 1.687, 1.781, 1.875 (0.6) and 2.062, which are Full's 0.843, 0.890,
		// 0.937 and 1.031 doubled.
		SSref.CompositeSampleOntoTrack3 (1.687f, 1f);
		SSref.CompositeSampleOntoTrack3 (1.781f, 1f);
		SSref.CompositeSampleOntoTrack3 (1.875f, 0.6f);
		SSref.CompositeSampleOntoTrack3 (2.062f, 1f);
		
		SSref.CompositeSampleOntoTrack3A (0.75f, 1f);
		SSref.CompositeSampleOntoTrack3A (2.25f, 1f);
		
		SSref.CompositeSampleOntoTrack3B (0f, 0.7f);
		SSref.CompositeSampleOntoTrack3B (0.75f, 0.7f);
		SSref.CompositeSampleOntoTrack3B (1.5f, 0.7f);
		SSref.CompositeSampleOntoTrack3B (2.25f, 0.7f);
		// Invoke calls Assign by name after 0.05 s rather than at once. Third, which Start calls
		// after Half, therefore finishes compositing before SSref.Assign(1) runs. Renaming Assign
		// would break this string lookup without a compile error.
		Invoke ("Assign", 0.05f);
	}
	/// <summary>
	/// Reached only through the Invoke at the end of Half. It passes 1 to SSref.Assign, the same
	/// argument Awake gives SSref.TrackDurAssign.
	/// </summary>
	void Assign ()
	{
		SSref.Assign (1);
	}
}
