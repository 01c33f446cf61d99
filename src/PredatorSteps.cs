/*
 * Sets up one drum pattern in two phases. Awake pushes loop lengths, wait times, part flags and
 * starting poses into SSref and into static fields of other scripts. Start then writes the
 * pattern's hits into three groups of step buffers through Full, Half and Third, whose offsets are
 * scaled for 1.5, 3 and 2 second loops. After that it builds looping legacy clips for every
 * animated part, keyed to the 1.5 second timing, and registers them on each Animation under step1,
 * step2 and step3. Half also schedules Assign 0.05 seconds later, which hands over to SSref once
 * Start has finished.
 */
using UnityEngine;

/// <summary>
/// Nothing but the private timing and scale values below is declared here. SSref, the pose fields
/// (spl, srl, RPU and the rest), the Animation fields, the clip fields and the keyframe array
/// fields all come from BaseFillsNew, and Set is called on it as well.
/// </summary>
public class PredatorSteps : BaseFillsNew {

	/// <summary>
	/// These are copied in Awake into AnimationControl.fullWaitS, thirdWaitS and halfWaitS. Their
	/// values of 1.5, 2 and 3 are the same three lengths held by trackDuration, trackDuration2 and
	/// trackDuration3, so change both groups together.
	/// </summary>
	float fullWait = 1.5f;
	float thirdWait = 2f;
	float halfWait = 3f;
	
	/// <summary>
	/// z is the localScale peak used by every kick flash curve. x is the peak for the snare and
	/// both toms, and w is the peak for the ride bell. Each part's scale curve uses the same key
	/// times as its alpha curve, so a flash grows and fades in step with its opacity.
	/// </summary>
	float z = 0.04f;
	float x = 0.05f;
	float w = 0.02f;

	/// <summary>
	/// These are the loop lengths in seconds that Awake hands to SSref: trackDuration goes to the
	/// four F slots, trackDuration2 to the T slots and trackDuration3 to the H slots. The hit
	/// offsets in Full, Third and Half scale with them. For example, the Full offset 0.375 becomes
	/// 0.5 in Third (times 2/1.5) and 0.75 in Half (times 3/1.5).
	/// </summary>
	float trackDuration = 1.5f;
	float trackDuration2 = 2f;
	float trackDuration3 = 3f;
	// Use this for initialization
	void Awake () {
		// All four slots of a group get the same length. The F, T and H groups pair with the
		// PCMBufferStep...F, ...T and ...H buffers that Full, Third and Half write into.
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

		// This call comes only after all twelve durations have been assigned, so anything
		// TrackDurAssign reads from them already holds the values above. The argument 1 is passed
		// unchanged.
		SSref.TrackDurAssign(1);

		// Raises the static flag of each part that this pattern animates: kick, snare, ride bell,
		// both toms, both sticks, and the left and right kick pedals. Each of these parts gets
		// step clips built in Start.
		KickAnim.isKick = true;
		SnareAnim.isSnare = true;
		RideBellAnim.isRideBell = true;
		Tom1Anim.isTom1 = true;
		Tom2Anim.isTom2 = true;
		RightStickAnimationScript.isRstickUsed = true;
		LeftStickAnimationScript.isLstickUsed = true;
		KickThreeDAnimL.isKickL = true;
		KickThreeDAnimR.isKickR = true;
		
		// stepMax and the three waits are written here in Awake, so they are set before any Start
		// in the scene runs.
		AnimationControl.stepMax = 4;
		
		AnimationControl.fullWaitS = fullWait;
		AnimationControl.thirdWaitS = thirdWait;
		AnimationControl.halfWaitS = halfWait;

		// Set is called before any pose field is read, both in the copies just below and in every
		// keyframe built in Start. Keep new pose reads after this call.
		Set ();

		// Hands starting poses to other scripts. The left stick gets spl and srl, the right stick
		// gets rbpr with rotation rbrur, and the pedals and beaters get their U rotations. LPU and
		// LBU are also the values the left pedal and beater clips start and end on. RPU and RBU
		// are the raised rotations that the right pedal and beater clips hold between hits.
		LeftStickAnimationScript.LSstartingPos = spl;
		LeftStickAnimationScript.LSstartingRot = srl;
		RightStickAnimationScript.RSstartingPos = rbpr;
		RightStickAnimationScript.RSstartingRot = rbrur;
		ManagerN.kpLStartRot = LPU;
		ManagerN.kbLStartRot = LBU;
		ManagerN.kpRStartRot = RPU;
		ManagerN.kbRStartRot = RBU;
		
		// Caches each part's Animation on the inherited fields. Start fetches the kick, snare,
		// ride bell and stick Animations again into locals of the same names. The tom, pedal and
		// beater clips, however, are added through the fields cached here, so they depend on this
		// Awake having run, which Unity guarantees before Start.
		kAnim = kickColorChange.gameObject.GetComponent<Animation>();
		sAnim = snareColorChange.gameObject.GetComponent<Animation>();
		rbAnim = rideBellColorChange.gameObject.GetComponent<Animation>();
		t1Anim = tom1ColorChange.gameObject.GetComponent<Animation>();
		t2Anim = tom2ColorChange.gameObject.GetComponent<Animation>();
		
		lsAnim = leftStick.gameObject.GetComponent<Animation>();
		rsAnim = rightStick.gameObject.GetComponent<Animation>();
		
		kpRAnim = kickPedalR.gameObject.GetComponent<Animation>();
		kbRAnim = kickBeaterR.gameObject.GetComponent<Animation>();
		
		kpLAnim = kickPedalL.gameObject.GetComponent<Animation>();
		kbLAnim = kickBeaterL.gameObject.GetComponent<Animation>();
	}

	/// <summary>
	/// Writes the audio buffers first (Full, then Half, then Third) and then builds every clip.
	/// Half schedules Assign 0.05 s ahead, and Third still runs straight after it inside this call.
	/// As a result, all three buffer groups and all clips are in place before Assign fires.
	/// </summary>
	void Start()
	{
		Full ();
		Half ();
		Third ();
		
		
		// This local shadows the kAnim field but holds the same component, because both come from
		// kickColorChange.
		Animation kAnim = kickColorChange.GetComponent<Animation>();
		
		AnimationCurve kcolorChangeRendAlpha = new AnimationCurve();
		AnimationCurve kcolorChangeRendAlphaKps = new AnimationCurve();
		AnimationCurve kcolorChangeRendAlphaKps1 = new AnimationCurve();
		
		AnimationCurve kcolorChangeRendScale = new AnimationCurve();
		AnimationCurve kcolorChangeRendScaleKps = new AnimationCurve();
		AnimationCurve kcolorChangeRendScaleKps1 = new AnimationCurve();
		
		
		// Builds four kick flashes. Each one reaches 1 at its hit time, holds for 0.02 s, then
		// falls to 0 over the next 0.02 s. For example, the hit at 0.093 gives 1 at 0.093 and
		// 0.113 and 0 at 0.133. The first flash already starts at 1 at time 0 so the loop opens on
		// a hit. The hit times 0, 0.093, 0.187 and 0.281 match Full's main-track offsets for step
		// one.
		kcolorChangeRendAlpha.AddKey(0.0f,1.0f);
		kcolorChangeRendAlpha.AddKey(0.02f,1.0f);
		kcolorChangeRendAlpha.AddKey(0.04f,0.0f);
		kcolorChangeRendAlpha.AddKey(0.073f,0.0f);
		kcolorChangeRendAlpha.AddKey(0.093f,1.0f);
		kcolorChangeRendAlpha.AddKey(0.113f,1.0f);
		kcolorChangeRendAlpha.AddKey(0.133f,0.0f);
		kcolorChangeRendAlpha.AddKey(0.167f,0.0f);
		kcolorChangeRendAlpha.AddKey(0.187f,1.0f);
		kcolorChangeRendAlpha.AddKey(0.207f,1.0f);
		kcolorChangeRendAlpha.AddKey(0.227f,0.0f);
		kcolorChangeRendAlpha.AddKey(0.261f,0.0f);
		kcolorChangeRendAlpha.AddKey(0.281f,1.0f);
		kcolorChangeRendAlpha.AddKey(0.301f,1.0f);
		kcolorChangeRendAlpha.AddKey(0.321f,0.0f);
		// The closing key at 1.5 sets the clip length to the 1.5 s loop. Every clip in Start ends
		// at 1.5, so all of them loop in step with one another.
		kcolorChangeRendAlpha.AddKey(1.5f,0.0f);
		
		// Uses the same times as the alpha curve above, with z in place of 1. The flash therefore
		// shrinks to zero size at the same moment it becomes fully transparent.
		kcolorChangeRendScale.AddKey(0.0f,z);
		kcolorChangeRendScale.AddKey(0.02f,z);
		kcolorChangeRendScale.AddKey(0.04f,0.0f);
		kcolorChangeRendScale.AddKey(0.073f,0.0f);
		kcolorChangeRendScale.AddKey(0.093f,z);
		kcolorChangeRendScale.AddKey(0.113f,z);
		kcolorChangeRendScale.AddKey(0.133f,0.0f);
		kcolorChangeRendScale.AddKey(0.167f,0.0f);
		kcolorChangeRendScale.AddKey(0.187f,z);
		kcolorChangeRendScale.AddKey(0.207f,z);
		kcolorChangeRendScale.AddKey(0.227f,0.0f);
		kcolorChangeRendScale.AddKey(0.261f,0.0f);
		kcolorChangeRendScale.AddKey(0.281f,z);
		kcolorChangeRendScale.AddKey(0.301f,z);
		kcolorChangeRendScale.AddKey(0.321f,0.0f);
		kcolorChangeRendScale.AddKey(1.5f,0.0f);
		
		// This step-two scale curve adds a fifth flash peaking at 0.468, which matches the extra
		// 0.468 main-track hit Full adds for step two. Rise, hold and fade follow the same 0.02 s
		// spacing: 0.448, 0.468, 0.488, 0.508.
		kcolorChangeRendScaleKps.AddKey(0.0f,z);
		kcolorChangeRendScaleKps.AddKey(0.02f,z);
		kcolorChangeRendScaleKps.AddKey(0.04f,0.0f);
		kcolorChangeRendScaleKps.AddKey(0.073f,0.0f);
		kcolorChangeRendScaleKps.AddKey(0.093f,z);
		kcolorChangeRendScaleKps.AddKey(0.113f,z);
		kcolorChangeRendScaleKps.AddKey(0.133f,0.0f);
		kcolorChangeRendScaleKps.AddKey(0.167f,0.0f);
		kcolorChangeRendScaleKps.AddKey(0.187f,z);
		kcolorChangeRendScaleKps.AddKey(0.207f,z);
		kcolorChangeRendScaleKps.AddKey(0.227f,0.0f);
		kcolorChangeRendScaleKps.AddKey(0.261f,0.0f);
		kcolorChangeRendScaleKps.AddKey(0.281f,z);
		kcolorChangeRendScaleKps.AddKey(0.301f,z);
		kcolorChangeRendScaleKps.AddKey(0.321f,0.0f);
		kcolorChangeRendScaleKps.AddKey(0.448f,0.0f);
		kcolorChangeRendScaleKps.AddKey(0.468f,z);
		kcolorChangeRendScaleKps.AddKey(0.488f,z);
		kcolorChangeRendScaleKps.AddKey(0.508f,0.0f);
		kcolorChangeRendScaleKps.AddKey(1.5f,0.0f);

		
		// This is the alpha counterpart of the step-two scale curve, with an identical key list
		// except that it uses 1.0 in place of z.
		kcolorChangeRendAlphaKps.AddKey(0.0f,1.0f);
		kcolorChangeRendAlphaKps.AddKey(0.02f,1.0f);
		kcolorChangeRendAlphaKps.AddKey(0.04f,0.0f);
		kcolorChangeRendAlphaKps.AddKey(0.073f,0.0f);
		kcolorChangeRendAlphaKps.AddKey(0.093f,1.0f);
		kcolorChangeRendAlphaKps.AddKey(0.113f,1.0f);
		kcolorChangeRendAlphaKps.AddKey(0.133f,0.0f);
		kcolorChangeRendAlphaKps.AddKey(0.167f,0.0f);
		kcolorChangeRendAlphaKps.AddKey(0.187f,1.0f);
		kcolorChangeRendAlphaKps.AddKey(0.207f,1.0f);
		kcolorChangeRendAlphaKps.AddKey(0.227f,0.0f);
		kcolorChangeRendAlphaKps.AddKey(0.261f,0.0f);
		kcolorChangeRendAlphaKps.AddKey(0.281f,1.0f);
		kcolorChangeRendAlphaKps.AddKey(0.301f,1.0f);
		kcolorChangeRendAlphaKps.AddKey(0.321f,0.0f);
		kcolorChangeRendAlphaKps.AddKey(0.448f,0.0f);
		kcolorChangeRendAlphaKps.AddKey(0.468f,1.0f);
		kcolorChangeRendAlphaKps.AddKey(0.488f,1.0f);
		kcolorChangeRendAlphaKps.AddKey(0.508f,0.0f);
		kcolorChangeRendAlphaKps.AddKey(1.5f,0.0f);

		
		// For step three, the first-half hits repeat 0.75 s later, matching Full's step-three
		// offsets 0.75, 0.843, 0.937 and 1.031. For example, 0.093 + 0.75 = 0.843. The 0.468 flash
		// from step two stays in.
		kcolorChangeRendAlphaKps1.AddKey(0.0f,1.0f);
		kcolorChangeRendAlphaKps1.AddKey(0.02f,1.0f);
		kcolorChangeRendAlphaKps1.AddKey(0.04f,0.0f);
		kcolorChangeRendAlphaKps1.AddKey(0.073f,0.0f);
		kcolorChangeRendAlphaKps1.AddKey(0.093f,1.0f);
		kcolorChangeRendAlphaKps1.AddKey(0.113f,1.0f);
		kcolorChangeRendAlphaKps1.AddKey(0.133f,0.0f);
		kcolorChangeRendAlphaKps1.AddKey(0.167f,0.0f);
		kcolorChangeRendAlphaKps1.AddKey(0.187f,1.0f);
		kcolorChangeRendAlphaKps1.AddKey(0.207f,1.0f);
		kcolorChangeRendAlphaKps1.AddKey(0.227f,0.0f);
		kcolorChangeRendAlphaKps1.AddKey(0.261f,0.0f);
		kcolorChangeRendAlphaKps1.AddKey(0.281f,1.0f);
		kcolorChangeRendAlphaKps1.AddKey(0.301f,1.0f);
		kcolorChangeRendAlphaKps1.AddKey(0.321f,0.0f);
		kcolorChangeRendAlphaKps1.AddKey(0.448f,0.0f);
		kcolorChangeRendAlphaKps1.AddKey(0.468f,1.0f);
		kcolorChangeRendAlphaKps1.AddKey(0.488f,1.0f);
		kcolorChangeRendAlphaKps1.AddKey(0.508f,0.0f);
		kcolorChangeRendAlphaKps1.AddKey(0.73f,0.0f);
		kcolorChangeRendAlphaKps1.AddKey(0.75f,1.0f);
		kcolorChangeRendAlphaKps1.AddKey(0.77f,1.0f);
		kcolorChangeRendAlphaKps1.AddKey(0.79f,0.0f);
		kcolorChangeRendAlphaKps1.AddKey(0.823f,0.0f);
		kcolorChangeRendAlphaKps1.AddKey(0.843f,1.0f);
		kcolorChangeRendAlphaKps1.AddKey(0.863f,1.0f);
		kcolorChangeRendAlphaKps1.AddKey(0.883f,0.0f);
		kcolorChangeRendAlphaKps1.AddKey(0.917f,0.0f);
		kcolorChangeRendAlphaKps1.AddKey(0.937f,1.0f);
		kcolorChangeRendAlphaKps1.AddKey(0.957f,1.0f);
		kcolorChangeRendAlphaKps1.AddKey(0.977f,0.0f);
		kcolorChangeRendAlphaKps1.AddKey(1.011f,0.0f);
		kcolorChangeRendAlphaKps1.AddKey(1.031f,1.0f);
		kcolorChangeRendAlphaKps1.AddKey(1.051f,1.0f);
		kcolorChangeRendAlphaKps1.AddKey(1.071f,0.0f);
		kcolorChangeRendAlphaKps1.AddKey(1.5f,0.0f);

		
		// This is the scale counterpart of the step-three alpha curve: the same 40 keys, with z
		// where the alpha curve has 1.
		kcolorChangeRendScaleKps1.AddKey(0.0f,z);
		kcolorChangeRendScaleKps1.AddKey(0.02f,z);
		kcolorChangeRendScaleKps1.AddKey(0.04f,0.0f);
		kcolorChangeRendScaleKps1.AddKey(0.073f,0.0f);
		kcolorChangeRendScaleKps1.AddKey(0.093f,z);
		kcolorChangeRendScaleKps1.AddKey(0.113f,z);
		kcolorChangeRendScaleKps1.AddKey(0.133f,0.0f);
		kcolorChangeRendScaleKps1.AddKey(0.167f,0.0f);
		kcolorChangeRendScaleKps1.AddKey(0.187f,z);
		kcolorChangeRendScaleKps1.AddKey(0.207f,z);
		kcolorChangeRendScaleKps1.AddKey(0.227f,0.0f);
		kcolorChangeRendScaleKps1.AddKey(0.261f,0.0f);
		kcolorChangeRendScaleKps1.AddKey(0.281f,z);
		kcolorChangeRendScaleKps1.AddKey(0.301f,z);
		kcolorChangeRendScaleKps1.AddKey(0.321f,0.0f);
		kcolorChangeRendScaleKps1.AddKey(0.448f,0.0f);
		kcolorChangeRendScaleKps1.AddKey(0.468f,z);
		kcolorChangeRendScaleKps1.AddKey(0.488f,z);
		kcolorChangeRendScaleKps1.AddKey(0.508f,0.0f);
		kcolorChangeRendScaleKps1.AddKey(0.73f,0.0f);
		kcolorChangeRendScaleKps1.AddKey(0.75f,z);
		kcolorChangeRendScaleKps1.AddKey(0.77f,z);
		kcolorChangeRendScaleKps1.AddKey(0.79f,0.0f);
		kcolorChangeRendScaleKps1.AddKey(0.823f,0.0f);
		kcolorChangeRendScaleKps1.AddKey(0.843f,z);
		kcolorChangeRendScaleKps1.AddKey(0.863f,z);
		kcolorChangeRendScaleKps1.AddKey(0.883f,0.0f);
		kcolorChangeRendScaleKps1.AddKey(0.917f,0.0f);
		kcolorChangeRendScaleKps1.AddKey(0.937f,z);
		kcolorChangeRendScaleKps1.AddKey(0.957f,z);
		kcolorChangeRendScaleKps1.AddKey(0.977f,0.0f);
		kcolorChangeRendScaleKps1.AddKey(1.011f,0.0f);
		kcolorChangeRendScaleKps1.AddKey(1.031f,z);
		kcolorChangeRendScaleKps1.AddKey(1.051f,z);
		kcolorChangeRendScaleKps1.AddKey(1.071f,0.0f);
		kcolorChangeRendScaleKps1.AddKey(1.5f,0.0f);




		// legacy must be true here, because SetCurve only works on legacy clips at runtime and the
		// Animation component plays legacy clips. The empty path targets the object that carries
		// the Animation. localScale.x and .y get the same curve, so the flash scales evenly in x
		// and y while z is left alone.
		clipStep1 = new AnimationClip();
		clipStep1.legacy = true;
		clipStep1.SetCurve("", typeof(GUITexture), "m_Color.a", kcolorChangeRendAlpha);
		clipStep1.SetCurve("", typeof(Transform), "localScale.x", kcolorChangeRendScale);
		clipStep1.SetCurve("", typeof(Transform), "localScale.y", kcolorChangeRendScale);

		clipStep2 = new AnimationClip();
		clipStep2.legacy = true;
		clipStep2.SetCurve("", typeof(GUITexture), "m_Color.a", kcolorChangeRendAlphaKps);
		clipStep2.SetCurve("", typeof(Transform), "localScale.x", kcolorChangeRendScaleKps);
		clipStep2.SetCurve("", typeof(Transform), "localScale.y", kcolorChangeRendScaleKps);

		clipStep3 = new AnimationClip();
		clipStep3.legacy = true;
		clipStep3.SetCurve("", typeof(GUITexture), "m_Color.a", kcolorChangeRendAlphaKps1);
		clipStep3.SetCurve("", typeof(Transform), "localScale.x", kcolorChangeRendScaleKps1);
		clipStep3.SetCurve("", typeof(Transform), "localScale.y", kcolorChangeRendScaleKps1);
		
		// Each Animation gets clips under the names step1, step2 and step3, so whatever plays them
		// elsewhere has to use these exact strings. Loop wrap restarts a clip at 0 after its 1.5
		// key. GetComponent here returns the same Animation as kAnim.
		kAnim.AddClip(clipStep1, "step1");
		kickColorChange.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		kAnim.AddClip(clipStep2, "step2");
		kickColorChange.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		kAnim.AddClip(clipStep3, "step3");
		kickColorChange.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		
		
		
		// The snare uses a single flash per half loop. It rises from 0.355 to full at 0.375, holds
		// 0.05 s to 0.425, and fades out by 0.475, so it holds longer than a kick flash. The 0.375
		// peak matches Full's track-A offset.
		Animation sAnim = snareColorChange.GetComponent<Animation>();
		
		AnimationCurve scolorChangeRendAlpha = new AnimationCurve();
		AnimationCurve scolorChangeRendAlpha1 = new AnimationCurve();
		
		AnimationCurve scolorChangeRendScale = new AnimationCurve();
		AnimationCurve scolorChangeRendScale1 = new AnimationCurve();
		
		scolorChangeRendAlpha.AddKey(0.0f,0.0f);
		scolorChangeRendAlpha.AddKey(0.355f,0.0f);
		scolorChangeRendAlpha.AddKey(0.375f,1.0f);
		scolorChangeRendAlpha.AddKey(0.425f,1.0f);
		scolorChangeRendAlpha.AddKey(0.475f,0.0f);
		scolorChangeRendAlpha.AddKey(1.5f,0.0f);
		
		// The suffixes run the other way from the alpha pair. scolorChangeRendScale1 holds the
		// single flash, and scolorChangeRendScale (below) holds the two-flash version. The clips
		// pair them so that each alpha curve meets the scale curve with the same times.
		scolorChangeRendScale1.AddKey(0.0f,0.0f);
		scolorChangeRendScale1.AddKey(0.355f,0.0f);
		scolorChangeRendScale1.AddKey(0.375f,x);
		scolorChangeRendScale1.AddKey(0.425f,x);
		scolorChangeRendScale1.AddKey(0.475f,0.0f);
		scolorChangeRendScale1.AddKey(1.5f,0.0f);
		
		// The step-three version adds a second flash peaking at 1.125. That matches the track-A
		// call Full adds at 1.125, which is 0.375 + 0.75.
		scolorChangeRendAlpha1.AddKey(0.0f,0.0f);
		scolorChangeRendAlpha1.AddKey(0.355f,0.0f);
		scolorChangeRendAlpha1.AddKey(0.375f,1.0f);
		scolorChangeRendAlpha1.AddKey(0.425f,1.0f);
		scolorChangeRendAlpha1.AddKey(0.475f,0.0f);
		scolorChangeRendAlpha1.AddKey(1.105f,0.0f);
		scolorChangeRendAlpha1.AddKey(1.125f,1.0f);
		scolorChangeRendAlpha1.AddKey(1.175f,1.0f);
		scolorChangeRendAlpha1.AddKey(1.225f,0.0f);
		scolorChangeRendAlpha1.AddKey(1.5f,0.0f);
		
		scolorChangeRendScale.AddKey(0.0f,0.0f);
		scolorChangeRendScale.AddKey(0.355f,0.0f);
		scolorChangeRendScale.AddKey(0.375f,x);
		scolorChangeRendScale.AddKey(0.425f,x);
		scolorChangeRendScale.AddKey(0.475f,0.0f);
		scolorChangeRendScale.AddKey(1.105f,0.0f);
		scolorChangeRendScale.AddKey(1.125f,x);
		scolorChangeRendScale.AddKey(1.175f,x);
		scolorChangeRendScale.AddKey(1.225f,0.0f);
		scolorChangeRendScale.AddKey(1.5f,0.0f);
		

		clip1Step1 = new AnimationClip();
		clip1Step1.legacy = true;
		clip1Step1.SetCurve("", typeof(GUITexture), "m_Color.a", scolorChangeRendAlpha);
		clip1Step1.SetCurve("", typeof(Transform), "localScale.x", scolorChangeRendScale1);
		clip1Step1.SetCurve("", typeof(Transform), "localScale.y", scolorChangeRendScale1);
		
		clip1Step3 = new AnimationClip();
		clip1Step3.legacy = true;
		clip1Step3.SetCurve("", typeof(GUITexture), "m_Color.a", scolorChangeRendAlpha1);
		clip1Step3.SetCurve("", typeof(Transform), "localScale.x", scolorChangeRendScale);
		clip1Step3.SetCurve("", typeof(Transform), "localScale.y", scolorChangeRendScale);



		// step1 and step2 both register clip1Step1. Full's step-one and step-two blocks make the
		// same track-A call at 0.375, so the snare flash does not change between them.
		sAnim.AddClip(clip1Step1, "step1");
		snareColorChange.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		sAnim.AddClip(clip1Step1, "step2");
		snareColorChange.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		sAnim.AddClip(clip1Step3, "step3");
		snareColorChange.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		
		// The ride bell flashes match the track-K offsets in Full: 0 and 0.375, plus 0.75 in step
		// three.
		Animation rbAnim = rideBellColorChange.GetComponent<Animation>();
		
		AnimationCurve rbcolorChangeRendAlpha = new AnimationCurve();
		AnimationCurve rbcolorChangeRendAlpha1 = new AnimationCurve();
		
		AnimationCurve rbcolorChangeRendScale = new AnimationCurve();
		AnimationCurve rbcolorChangeRendScale1 = new AnimationCurve();

		// The first flash starts lit, holds at 1 until 0.05, and is off by 0.1, which is longer
		// than its later flashes. The second rises from 0.355 to 0.375, holds to 0.395, and is off
		// at 0.415.
		rbcolorChangeRendAlpha.AddKey(0.0f,1.0f);
		rbcolorChangeRendAlpha.AddKey(0.05f,1.0f);
		rbcolorChangeRendAlpha.AddKey(0.1f,0.0f);
		rbcolorChangeRendAlpha.AddKey(0.355f,0.0f);
		rbcolorChangeRendAlpha.AddKey(0.375f,1.0f);
		rbcolorChangeRendAlpha.AddKey(0.395f,1.0f);
		rbcolorChangeRendAlpha.AddKey(0.415f,0.0f);
		rbcolorChangeRendAlpha.AddKey(1.5f,0.0f);
		
		// As with the snare, the 1 suffix marks the single-pass scale curve, and the unsuffixed
		// rbcolorChangeRendScale carries the extra step-three flash.
		rbcolorChangeRendScale1.AddKey(0.0f,w);
		rbcolorChangeRendScale1.AddKey(0.05f,w);
		rbcolorChangeRendScale1.AddKey(0.1f,0.0f);
		rbcolorChangeRendScale1.AddKey(0.355f,0.0f);
		rbcolorChangeRendScale1.AddKey(0.375f,w);
		rbcolorChangeRendScale1.AddKey(0.395f,w);
		rbcolorChangeRendScale1.AddKey(0.415f,0.0f);
		rbcolorChangeRendScale1.AddKey(1.5f,0.0f);

        // Step three adds a third flash. It rises from 0.73 to 0.75, holds to 0.79, and is off by
        // 0.82, matching the track-K call Full adds at 0.75.
        rbcolorChangeRendAlpha1.AddKey(0.0f,1.0f);
		rbcolorChangeRendAlpha1.AddKey(0.05f,1.0f);
		rbcolorChangeRendAlpha1.AddKey(0.1f,0.0f);
		rbcolorChangeRendAlpha1.AddKey(0.355f,0.0f);
		rbcolorChangeRendAlpha1.AddKey(0.375f,1.0f);
		rbcolorChangeRendAlpha1.AddKey(0.395f,1.0f);
		rbcolorChangeRendAlpha1.AddKey(0.415f,0.0f);
		rbcolorChangeRendAlpha1.AddKey(0.73f,0.0f);
		rbcolorChangeRendAlpha1.AddKey(0.75f,1.0f);
		rbcolorChangeRendAlpha1.AddKey(0.79f,1.0f);
		rbcolorChangeRendAlpha1.AddKey(0.82f,0.0f);
		rbcolorChangeRendAlpha1.AddKey(1.5f,0.0f);
		
		rbcolorChangeRendScale.AddKey(0.0f,w);
		rbcolorChangeRendScale.AddKey(0.05f,w);
		rbcolorChangeRendScale.AddKey(0.1f,0.0f);
		rbcolorChangeRendScale.AddKey(0.355f,0.0f);
		rbcolorChangeRendScale.AddKey(0.375f,w);
		rbcolorChangeRendScale.AddKey(0.395f,w);
		rbcolorChangeRendScale.AddKey(0.415f,0.0f);
		rbcolorChangeRendScale.AddKey(0.73f,0.0f);
		rbcolorChangeRendScale.AddKey(0.75f,w);
		rbcolorChangeRendScale.AddKey(0.79f,w);
		rbcolorChangeRendScale.AddKey(0.82f,0.0f);
		rbcolorChangeRendScale.AddKey(1.5f,0.0f);
		
		
		clip2Step1 = new AnimationClip();
		clip2Step1.legacy = true;
		clip2Step1.SetCurve("", typeof(GUITexture), "m_Color.a", rbcolorChangeRendAlpha);
		clip2Step1.SetCurve("", typeof(Transform), "localScale.x", rbcolorChangeRendScale1);
		clip2Step1.SetCurve("", typeof(Transform), "localScale.y", rbcolorChangeRendScale1);
		
		clip2Step3 = new AnimationClip();
		clip2Step3.legacy = true;
		clip2Step3.SetCurve("", typeof(GUITexture), "m_Color.a", rbcolorChangeRendAlpha1);
		clip2Step3.SetCurve("", typeof(Transform), "localScale.x", rbcolorChangeRendScale);
		clip2Step3.SetCurve("", typeof(Transform), "localScale.y", rbcolorChangeRendScale);
		
		
		// The step1 and step2 names share clip2Step1, because the track-K calls are the same in
		// Full's step-one and step-two blocks.
		rbAnim.AddClip(clip2Step1, "step1");
		rideBellColorChange.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		rbAnim.AddClip(clip2Step1, "step2");
		rideBellColorChange.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		rbAnim.AddClip(clip2Step3, "step3");
		rideBellColorChange.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		
		
		// The tom 1 flash rises from 0.542, peaks at 0.562, holds to 0.612, and fades by 0.662.
		// The 0.562 peak matches the E and F calls, which are the same in all three steps of Full,
		// so one clip serves all three names.
		AnimationCurve t1colorChangeRendAlpha = new AnimationCurve();
		AnimationCurve t1colorChangeRendScale = new AnimationCurve();
		
		t1colorChangeRendAlpha.AddKey(0.0f,0.0f);
		t1colorChangeRendAlpha.AddKey(0.542f,0.0f);
		t1colorChangeRendAlpha.AddKey(0.562f,1.0f);
		t1colorChangeRendAlpha.AddKey(0.612f,1.0f);
		t1colorChangeRendAlpha.AddKey(0.662f,0.0f);
		t1colorChangeRendAlpha.AddKey(1.5f,0.0f);
		
		t1colorChangeRendScale.AddKey(0.0f,0.0f);
		t1colorChangeRendScale.AddKey(0.542f,0.0f);
		t1colorChangeRendScale.AddKey(0.562f,x);
		t1colorChangeRendScale.AddKey(0.612f,x);
		t1colorChangeRendScale.AddKey(0.662f,0.0f);
		t1colorChangeRendScale.AddKey(1.5f,0.0f);
		
		
		
		// The clip8Step1 field is reused for tom 2 further down. t1Anim is given this first clip
		// before the field is reassigned, so afterwards the field holds tom 2's clip and not this
		// one.
		clip8Step1 = new AnimationClip();
		clip8Step1.legacy = true;
		clip8Step1.SetCurve("", typeof(GUITexture), "m_Color.a", t1colorChangeRendAlpha);
		clip8Step1.SetCurve("", typeof(Transform), "localScale.x", t1colorChangeRendScale);
		clip8Step1.SetCurve("", typeof(Transform), "localScale.y", t1colorChangeRendScale);
		
		t1Anim.AddClip(clip8Step1, "step1");
		t1Anim["step1"].wrapMode = WrapMode.Loop;
		
		t1Anim.AddClip(clip8Step1, "step2");
		t1Anim["step2"].wrapMode = WrapMode.Loop;
		
		t1Anim.AddClip(clip8Step1, "step3");
		t1Anim["step3"].wrapMode = WrapMode.Loop;
		
		
		// The tom 2 curves repeat the tom 1 key times and values exactly, so both toms flash
		// together at 0.562.
		AnimationCurve t2colorChangeRendAlpha = new AnimationCurve();
		AnimationCurve t2colorChangeRendScale = new AnimationCurve();
		
		t2colorChangeRendAlpha.AddKey(0.0f,0.0f);
		t2colorChangeRendAlpha.AddKey(0.542f,0.0f);
		t2colorChangeRendAlpha.AddKey(0.562f,1.0f);
		t2colorChangeRendAlpha.AddKey(0.612f,1.0f);
		t2colorChangeRendAlpha.AddKey(0.662f,0.0f);
		t2colorChangeRendAlpha.AddKey(1.5f,0.0f);
		
		t2colorChangeRendScale.AddKey(0.0f,0.0f);
		t2colorChangeRendScale.AddKey(0.542f,0.0f);
		t2colorChangeRendScale.AddKey(0.562f,x);
		t2colorChangeRendScale.AddKey(0.612f,x);
		t2colorChangeRendScale.AddKey(0.662f,0.0f);
		t2colorChangeRendScale.AddKey(1.5f,0.0f);
		
		
		
		// Assigns a new clip to clip8Step1, replacing the reference to tom 1's clip. The t1Anim
		// registrations made above are not touched by this.
		clip8Step1 = new AnimationClip();
		clip8Step1.legacy = true;
		clip8Step1.SetCurve("", typeof(GUITexture), "m_Color.a", t2colorChangeRendAlpha);
		clip8Step1.SetCurve("", typeof(Transform), "localScale.x", t2colorChangeRendScale);
		clip8Step1.SetCurve("", typeof(Transform), "localScale.y", t2colorChangeRendScale);
		
		t2Anim.AddClip(clip8Step1, "step1");
		t2Anim["step1"].wrapMode = WrapMode.Loop;
		
		t2Anim.AddClip(clip8Step1, "step2");
		t2Anim["step2"].wrapMode = WrapMode.Loop;
		
		t2Anim.AddClip(clip8Step1, "step3");
		t2Anim["step3"].wrapMode = WrapMode.Loop;
		
		// Left stick timeline (rotation): it rests at srl until 0.075, lifts to srul by 0.275, and
		// comes down to srdl at 0.375 (the snare hit). It then lifts to t1rul at 0.462, strikes
		// t1rdl at 0.562 (the tom hit), and settles at t1rl from 0.712 to 1.2 before returning to
		// srl at 1.5.
		Animation lsAnim = leftStick.GetComponent<Animation>();
		
		// The keyframe arrays are inherited fields that get reused. Each array's length has to
		// equal the number of keys written into it. A slot that is never written keeps a default
		// Keyframe, with time 0 and value 0, and that key enters the curve.
		ksRotX = new Keyframe[9];
		ksRotY = new Keyframe[9];
		ksRotZ = new Keyframe[9];
		ksRotW = new Keyframe[9];
		
		ksPosX = new Keyframe[4];
		ksPosY = new Keyframe[4];
		ksPosZ = new Keyframe[4];
		
		ksPosX[0] = new Keyframe(0.0f,spl.x);
		ksPosY[0] = new Keyframe(0.0f,spl.y);
		ksPosZ[0] = new Keyframe(0.0f,spl.z);
		
		// The position holds at spl until 0.405, just after the snare stroke at 0.375. It then
		// moves over 0.107 s to t1pl, arriving at 0.512 in time for the downstroke at 0.562.
		ksPosX[1] = new Keyframe(0.405f,spl.x);
		ksPosY[1] = new Keyframe(0.405f,spl.y);
		ksPosZ[1] = new Keyframe(0.405f,spl.z);
		
		// All four quaternion components are keyed at the same time for each pose, so the x, y, z
		// and w curves line up key for key. When adding a pose, write all four.
		ksRotX[0] = new Keyframe(0.0f,srl.x);
		ksRotY[0] = new Keyframe(0.0f,srl.y);
		ksRotZ[0] = new Keyframe(0.0f,srl.z);
		ksRotW[0] = new Keyframe(0.0f,srl.w);
		
		ksRotX[1] = new Keyframe(0.075f,srl.x);
		ksRotY[1] = new Keyframe(0.075f,srl.y);
		ksRotZ[1] = new Keyframe(0.075f,srl.z);
		ksRotW[1] = new Keyframe(0.075f,srl.w);
		
		ksRotX[2] = new Keyframe(0.275f,srul.x);
		ksRotY[2] = new Keyframe(0.275f,srul.y);
		ksRotZ[2] = new Keyframe(0.275f,srul.z);
		ksRotW[2] = new Keyframe(0.275f,srul.w);
		
		ksRotX[3] = new Keyframe(0.375f,srdl.x);
		ksRotY[3] = new Keyframe(0.375f,srdl.y);
		ksRotZ[3] = new Keyframe(0.375f,srdl.z);
		ksRotW[3] = new Keyframe(0.375f,srdl.w);
		
		ksRotX[4] = new Keyframe(0.462f,t1rul.x);
		ksRotY[4] = new Keyframe(0.462f,t1rul.y);
		ksRotZ[4] = new Keyframe(0.462f,t1rul.z);
		ksRotW[4] = new Keyframe(0.462f,t1rul.w);
		
		ksPosX[2] = new Keyframe(0.512f,t1pl.x);
		ksPosY[2] = new Keyframe(0.512f,t1pl.y);
		ksPosZ[2] = new Keyframe(0.512f,t1pl.z);
		
		ksPosX[3] = new Keyframe(1.2f,t1pl.x);
		ksPosY[3] = new Keyframe(1.2f,t1pl.y);
		ksPosZ[3] = new Keyframe(1.2f,t1pl.z);
		
		ksPosX[0] = new Keyframe(1.5f,spl.x);
		ksPosY[0] = new Keyframe(1.5f,spl.y);
		ksPosZ[0] = new Keyframe(1.5f,spl.z);
		
		ksRotX[5] = new Keyframe(0.562f,t1rdl.x);
		ksRotY[5] = new Keyframe(0.562f,t1rdl.y);
		ksRotZ[5] = new Keyframe(0.562f,t1rdl.z);
		ksRotW[5] = new Keyframe(0.562f,t1rdl.w);
		
		ksRotX[6] = new Keyframe(0.712f,t1rl.x);
		ksRotY[6] = new Keyframe(0.712f,t1rl.y);
		ksRotZ[6] = new Keyframe(0.712f,t1rl.z);
		ksRotW[6] = new Keyframe(0.712f,t1rl.w);
		
		ksRotX[7] = new Keyframe(1.2f,t1rl.x);
		ksRotY[7] = new Keyframe(1.2f,t1rl.y);
		ksRotZ[7] = new Keyframe(1.2f,t1rl.z);
		ksRotW[7] = new Keyframe(1.2f,t1rl.w);
		
		// The 1.5 key equals the time-0 rotation srl, so the loop's wrap back to 0 lands on the
		// same pose without a jump.
		ksRotX[8] = new Keyframe(1.5f,srl.x);
		ksRotY[8] = new Keyframe(1.5f,srl.y);
		ksRotZ[8] = new Keyframe(1.5f,srl.z);
		ksRotW[8] = new Keyframe(1.5f,srl.w);
		
		AnimationCurve LSXRota = new AnimationCurve(ksRotX);
		AnimationCurve LSYRota = new AnimationCurve(ksRotY);
		AnimationCurve LSZRota = new AnimationCurve(ksRotZ);
		AnimationCurve LSWRota = new AnimationCurve(ksRotW);
		
		AnimationCurve LSXPos = new AnimationCurve(ksPosX);
		AnimationCurve LSYPos = new AnimationCurve(ksPosY);
		AnimationCurve LSZPos = new AnimationCurve(ksPosZ);
		
		// One clip carries both rotation and position. The left stick has no extra strokes in the
		// later steps, so clip4Step1 is registered for all three names.
		clip4Step1 = new AnimationClip();
		clip4Step1.legacy = true;
		clip4Step1.SetCurve("", typeof(Transform), "localRotation.x", LSXRota);
		clip4Step1.SetCurve("", typeof(Transform), "localRotation.y", LSYRota);
		clip4Step1.SetCurve("", typeof(Transform), "localRotation.z", LSZRota);
		clip4Step1.SetCurve("", typeof(Transform), "localRotation.w", LSWRota);
		clip4Step1.SetCurve("", typeof(Transform), "localPosition.x", LSXPos);
		clip4Step1.SetCurve("", typeof(Transform), "localPosition.y", LSYPos);
		clip4Step1.SetCurve("", typeof(Transform), "localPosition.z", LSZPos);
		
		lsAnim.AddClip(clip4Step1, "step1");
		lsAnim["step1"].wrapMode = WrapMode.Loop;
		
		lsAnim.AddClip(clip4Step1, "step2");
		lsAnim["step2"].wrapMode = WrapMode.Loop;
		
		lsAnim.AddClip(clip4Step1, "step3");
		lsAnim["step3"].wrapMode = WrapMode.Loop;
		
		
		// Right stick timeline for steps one and two: it starts down on rbrdr (the ride hit at 0),
		// rises through rbrr at 0.1 to rbrur at 0.275, and strikes rbrdr again at 0.375. It then
		// crosses to tom 2: it lifts to t2rur at 0.462 and reaches t2pr at 0.512.
		Animation rsAnim = rightStick.GetComponent<Animation>();
		
		ksRotX1 = new Keyframe[10];
		ksRotY1 = new Keyframe[10];
		ksRotZ1 = new Keyframe[10];
		ksRotW1 = new Keyframe[10];
		
		ksPosX1 = new Keyframe[5];
		ksPosY1 = new Keyframe[5];
		ksPosZ1 = new Keyframe[5];
		
		ksPosX1[0] = new Keyframe(0.0f,rbpr.x);
		ksPosY1[0] = new Keyframe(0.0f,rbpr.y);
		ksPosZ1[0] = new Keyframe(0.0f,rbpr.z);
		
		ksRotX1[0] = new Keyframe(0.0f,rbrdr.x);
		ksRotY1[0] = new Keyframe(0.0f,rbrdr.y);
		ksRotZ1[0] = new Keyframe(0.0f,rbrdr.z);
		ksRotW1[0] = new Keyframe(0.0f,rbrdr.w);
		
		ksRotX1[1] = new Keyframe(0.1f,rbrr.x);
		ksRotY1[1] = new Keyframe(0.1f,rbrr.y);
		ksRotZ1[1] = new Keyframe(0.1f,rbrr.z);
		ksRotW1[1] = new Keyframe(0.1f,rbrr.w);
		
		ksRotX1[2] = new Keyframe(0.275f,rbrur.x);
		ksRotY1[2] = new Keyframe(0.275f,rbrur.y);
		ksRotZ1[2] = new Keyframe(0.275f,rbrur.z);
		ksRotW1[2] = new Keyframe(0.275f,rbrur.w);

		ksPosX1[1] = new Keyframe(0.405f,rbpr.x);
		ksPosY1[1] = new Keyframe(0.405f,rbpr.y);
		ksPosZ1[1] = new Keyframe(0.405f,rbpr.z);
		
		ksRotX1[3] = new Keyframe(0.375f,rbrdr.x);
		ksRotY1[3] = new Keyframe(0.375f,rbrdr.y);
		ksRotZ1[3] = new Keyframe(0.375f,rbrdr.z);
		ksRotW1[3] = new Keyframe(0.375f,rbrdr.w);
		
		ksRotX1[4] = new Keyframe(0.462f,t2rur.x);
		ksRotY1[4] = new Keyframe(0.462f,t2rur.y);
		ksRotZ1[4] = new Keyframe(0.462f,t2rur.z);
		ksRotW1[4] = new Keyframe(0.462f,t2rur.w);
		
		ksPosX1[2] = new Keyframe(0.512f,t2pr.x);
		ksPosY1[2] = new Keyframe(0.512f,t2pr.y);
		ksPosZ1[2] = new Keyframe(0.512f,t2pr.z);
		
		ksPosX1[3] = new Keyframe(1.2f,t2pr.x);
		ksPosY1[3] = new Keyframe(1.2f,t2pr.y);
		ksPosZ1[3] = new Keyframe(1.2f,t2pr.z);

        // The position returns to rbpr at 1.45, 0.05 s before the loop ends, so the stick is
        // already back over the ride bell for the rbrdr downstroke that ends at 1.5.
        ksPosX1[4] = new Keyframe(1.45f,rbpr.x);
		ksPosY1[4] = new Keyframe(1.45f,rbpr.y);
		ksPosZ1[4] = new Keyframe(1.45f,rbpr.z);

		// The tom 2 strike t2rdr at 0.562 is followed by a hold at t2rr from 0.712 to 1.2. The
		// stick then lifts to rbrur at 1.4 and drops to rbrdr at 1.5, matching the time-0 key so
		// that the loop wraps seamlessly.
		ksRotX1[5] = new Keyframe(0.562f,t2rdr.x);
		ksRotY1[5] = new Keyframe(0.562f,t2rdr.y);
		ksRotZ1[5] = new Keyframe(0.562f,t2rdr.z);
		ksRotW1[5] = new Keyframe(0.562f,t2rdr.w);
		
		ksRotX1[6] = new Keyframe(0.712f,t2rr.x);
		ksRotY1[6] = new Keyframe(0.712f,t2rr.y);
		ksRotZ1[6] = new Keyframe(0.712f,t2rr.z);
		ksRotW1[6] = new Keyframe(0.712f,t2rr.w);
		
		ksRotX1[7] = new Keyframe(1.2f,t2rr.x);
		ksRotY1[7] = new Keyframe(1.2f,t2rr.y);
		ksRotZ1[7] = new Keyframe(1.2f,t2rr.z);
		ksRotW1[7] = new Keyframe(1.2f,t2rr.w);
		
		ksRotX1[8] = new Keyframe(1.4f,rbrur.x);
		ksRotY1[8] = new Keyframe(1.4f,rbrur.y);
		ksRotZ1[8] = new Keyframe(1.4f,rbrur.z);
		ksRotW1[8] = new Keyframe(1.4f,rbrur.w);

		ksRotX1[9] = new Keyframe(1.5f,rbrdr.x);
		ksRotY1[9] = new Keyframe(1.5f,rbrdr.y);
		ksRotZ1[9] = new Keyframe(1.5f,rbrdr.z);
		ksRotW1[9] = new Keyframe(1.5f,rbrdr.w);
		
		AnimationCurve RSXRota = new AnimationCurve(ksRotX1);
		AnimationCurve RSYRota = new AnimationCurve(ksRotY1);
		AnimationCurve RSZRota = new AnimationCurve(ksRotZ1);
		AnimationCurve RSWRota = new AnimationCurve(ksRotW1);
		
		AnimationCurve RSXPos = new AnimationCurve(ksPosX1);
		AnimationCurve RSYPos = new AnimationCurve(ksPosY1);
		AnimationCurve RSZPos = new AnimationCurve(ksPosZ1);
		
		clip3Step1 = new AnimationClip();
		clip3Step1.legacy = true;
		clip3Step1.SetCurve("", typeof(Transform), "localRotation.x", RSXRota);
		clip3Step1.SetCurve("", typeof(Transform), "localRotation.y", RSYRota);
		clip3Step1.SetCurve("", typeof(Transform), "localRotation.z", RSZRota);
		clip3Step1.SetCurve("", typeof(Transform), "localRotation.w", RSWRota);
		clip3Step1.SetCurve("", typeof(Transform), "localPosition.x", RSXPos);
		clip3Step1.SetCurve("", typeof(Transform), "localPosition.y", RSYPos);
		clip3Step1.SetCurve("", typeof(Transform), "localPosition.z", RSZPos);
		
		
		// step1 and step2 share clip3Step3's predecessor clip3Step1. Step two adds only a kick
		// hit, so the right stick's motion is the same.
		rsAnim.AddClip(clip3Step1, "step1");
		rightStick.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		rsAnim.AddClip(clip3Step1, "step2");
		rightStick.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;

		// New, larger arrays for step three: 14 rotation keys and 9 position keys. Their first six
		// rotation keys and first three position keys repeat the step-one timeline, and the
		// step-one curves were already built before these fields were replaced.
		ksRotX1 = new Keyframe[14];
		ksRotY1 = new Keyframe[14];
		ksRotZ1 = new Keyframe[14];
		ksRotW1 = new Keyframe[14];
		
		ksPosX1 = new Keyframe[9];
		ksPosY1 = new Keyframe[9];
		ksPosZ1 = new Keyframe[9];
		
		ksPosX1[0] = new Keyframe(0.0f,rbpr.x);
		ksPosY1[0] = new Keyframe(0.0f,rbpr.y);
		ksPosZ1[0] = new Keyframe(0.0f,rbpr.z);
		
		ksRotX1[0] = new Keyframe(0.0f,rbrdr.x);
		ksRotY1[0] = new Keyframe(0.0f,rbrdr.y);
		ksRotZ1[0] = new Keyframe(0.0f,rbrdr.z);
		ksRotW1[0] = new Keyframe(0.0f,rbrdr.w);
		
		ksRotX1[1] = new Keyframe(0.1f,rbrr.x);
		ksRotY1[1] = new Keyframe(0.1f,rbrr.y);
		ksRotZ1[1] = new Keyframe(0.1f,rbrr.z);
		ksRotW1[1] = new Keyframe(0.1f,rbrr.w);
		
		ksRotX1[2] = new Keyframe(0.275f,rbrur.x);
		ksRotY1[2] = new Keyframe(0.275f,rbrur.y);
		ksRotZ1[2] = new Keyframe(0.275f,rbrur.z);
		ksRotW1[2] = new Keyframe(0.275f,rbrur.w);
		
		ksPosX1[1] = new Keyframe(0.405f,rbpr.x);
		ksPosY1[1] = new Keyframe(0.405f,rbpr.y);
		ksPosZ1[1] = new Keyframe(0.405f,rbpr.z);
		
		ksRotX1[3] = new Keyframe(0.375f,rbrdr.x);
		ksRotY1[3] = new Keyframe(0.375f,rbrdr.y);
		ksRotZ1[3] = new Keyframe(0.375f,rbrdr.z);
		ksRotW1[3] = new Keyframe(0.375f,rbrdr.w);
		
		ksRotX1[4] = new Keyframe(0.462f,t2rur.x);
		ksRotY1[4] = new Keyframe(0.462f,t2rur.y);
		ksRotZ1[4] = new Keyframe(0.462f,t2rur.z);
		ksRotW1[4] = new Keyframe(0.462f,t2rur.w);
		
		ksPosX1[2] = new Keyframe(0.512f,t2pr.x);
		ksPosY1[2] = new Keyframe(0.512f,t2pr.y);
		ksPosZ1[2] = new Keyframe(0.512f,t2pr.z);
		
		// After the tom 2 strike, the stick stays at t2pr until 0.592 and is back at rbpr by 0.7.
		// That is ready for the ride downstroke rbrdr at 0.75, which matches Full's track-K call
		// at 0.75.
		ksPosX1[3] = new Keyframe(0.592f,t2pr.x);
		ksPosY1[3] = new Keyframe(0.592f,t2pr.y);
		ksPosZ1[3] = new Keyframe(0.592f,t2pr.z);
		
		ksRotX1[5] = new Keyframe(0.562f,t2rdr.x);
		ksRotY1[5] = new Keyframe(0.562f,t2rdr.y);
		ksRotZ1[5] = new Keyframe(0.562f,t2rdr.z);
		ksRotW1[5] = new Keyframe(0.562f,t2rdr.w);
		
		// It lifts to rbrur at 0.65 right after the 0.562 tom strike. It then drops onto the ride
		// at 0.75 and comes up to rbrr by 0.9.
		ksRotX1[6] = new Keyframe(0.65f,rbrur.x);
		ksRotY1[6] = new Keyframe(0.65f,rbrur.y);
		ksRotZ1[6] = new Keyframe(0.65f,rbrur.z);
		ksRotW1[6] = new Keyframe(0.65f,rbrur.w);

		ksPosX1[4] = new Keyframe(0.7f,rbpr.x);
		ksPosY1[4] = new Keyframe(0.7f,rbpr.y);
		ksPosZ1[4] = new Keyframe(0.7f,rbpr.z);
		
		ksPosX1[5] = new Keyframe(0.9f,rbpr.x);
		ksPosY1[5] = new Keyframe(0.9f,rbpr.y);
		ksPosZ1[5] = new Keyframe(0.9f,rbpr.z);

		ksRotX1[7] = new Keyframe(0.75f,rbrdr.x);
		ksRotY1[7] = new Keyframe(0.75f,rbrdr.y);
		ksRotZ1[7] = new Keyframe(0.75f,rbrdr.z);
		ksRotW1[7] = new Keyframe(0.75f,rbrdr.w);
		
		ksRotX1[8] = new Keyframe(0.9f,rbrr.x);
		ksRotY1[8] = new Keyframe(0.9f,rbrr.y);
		ksRotZ1[8] = new Keyframe(0.9f,rbrr.z);
		ksRotW1[8] = new Keyframe(0.9f,rbrr.w);

		// The snare excursion: it lifts to srur at 1.025, moves to spr by 1.075, strikes srdr at
		// 1.125 (Full's second track-A hit, shown by the snare's 1.125 flash), and holds at srr
		// and spr until 1.275. After that it heads back toward the ride for the loop end.
		ksRotX1[9] = new Keyframe(1.025f,srur.x);
		ksRotY1[9] = new Keyframe(1.025f,srur.y);
		ksRotZ1[9] = new Keyframe(1.025f,srur.z);
		ksRotW1[9] = new Keyframe(1.025f,srur.w);
		
		ksPosX1[6] = new Keyframe(1.075f,spr.x);
		ksPosY1[6] = new Keyframe(1.075f,spr.y);
		ksPosZ1[6] = new Keyframe(1.075f,spr.z);
		
		ksPosX1[7] = new Keyframe(1.275f,spr.x);
		ksPosY1[7] = new Keyframe(1.275f,spr.y);
		ksPosZ1[7] = new Keyframe(1.275f,spr.z);

        // The position is back at rbpr at 1.45, as in the step-one clip, so all three right stick
        // clips agree at their ends.
        ksPosX1[8] = new Keyframe(1.45f,rbpr.x);
		ksPosY1[8] = new Keyframe(1.45f,rbpr.y);
		ksPosZ1[8] = new Keyframe(1.45f,rbpr.z);

		ksRotX1[10] = new Keyframe(1.125f,srdr.x);
		ksRotY1[10] = new Keyframe(1.125f,srdr.y);
		ksRotZ1[10] = new Keyframe(1.125f,srdr.z);
		ksRotW1[10] = new Keyframe(1.125f,srdr.w);
		
		ksRotX1[11] = new Keyframe(1.275f,srr.x);
		ksRotY1[11] = new Keyframe(1.275f,srr.y);
		ksRotZ1[11] = new Keyframe(1.275f,srr.z);
		ksRotW1[11] = new Keyframe(1.275f,srr.w);
		
		ksRotX1[12] = new Keyframe(1.4f,rbrur.x);
		ksRotY1[12] = new Keyframe(1.4f,rbrur.y);
		ksRotZ1[12] = new Keyframe(1.4f,rbrur.z);
		ksRotW1[12] = new Keyframe(1.4f,rbrur.w);
		
		ksRotX1[13] = new Keyframe(1.5f,rbrdr.x);
		ksRotY1[13] = new Keyframe(1.5f,rbrdr.y);
		ksRotZ1[13] = new Keyframe(1.5f,rbrdr.z);
		ksRotW1[13] = new Keyframe(1.5f,rbrdr.w);
		
		
		RSXRota = new AnimationCurve(ksRotX1);
		RSYRota = new AnimationCurve(ksRotY1);
		RSZRota = new AnimationCurve(ksRotZ1);
		RSWRota = new AnimationCurve(ksRotW1);
		
		RSXPos = new AnimationCurve(ksPosX1);
		RSYPos = new AnimationCurve(ksPosY1);
		RSZPos = new AnimationCurve(ksPosZ1);
		
		clip3Step3 = new AnimationClip();
		clip3Step3.legacy = true;
		clip3Step3.SetCurve("", typeof(Transform), "localRotation.x", RSXRota);
		clip3Step3.SetCurve("", typeof(Transform), "localRotation.y", RSYRota);
		clip3Step3.SetCurve("", typeof(Transform), "localRotation.z", RSZRota);
		clip3Step3.SetCurve("", typeof(Transform), "localRotation.w", RSWRota);
		clip3Step3.SetCurve("", typeof(Transform), "localPosition.x", RSXPos);
		clip3Step3.SetCurve("", typeof(Transform), "localPosition.y", RSYPos);
		clip3Step3.SetCurve("", typeof(Transform), "localPosition.z", RSZPos);
		
		
		
		rsAnim.AddClip(clip3Step3, "step3");
		rightStick.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		// These are the shared times for the right pedal and beater. Each hit is a downstroke at
		// the listed time, a 0.07 s return, and a 0.05 s descent before the next hit. For example,
		// time2 is 0.07 and time4 is 0.187, with time3 at 0.137. The down times 0, 0.187, 0.468,
		// 0.75 and 0.937 are Full's main-track hits that carry 1.0.
		float time1 = 0.0f;
		float time2 = 0.07f;
		float time3 = 0.137f;
		float time4 = 0.187f;
		float time5 = 0.257f;
		float time6 = 0.418f;
		float time7 = 0.468f;
		float time8 = 0.538f;
		float time9 = 0.7f;
		float time10 = 0.75f;
		float time11 = 0.82f;
		float time12 = 0.887f;
		float time13 = 0.937f;
		float time14 = 1.007f;
		
		// Right pedal, step one: downstrokes at time1 and time4, held up from time5 to 1.45, then
		// down again at 1.5. The wrap to 0 keeps it down, so the stroke that ends at 1.5 becomes
		// the hit at 0.
		ksRotX2 = new Keyframe[8];
		ksRotY2 = new Keyframe[8];
		ksRotZ2 = new Keyframe[8];
		ksRotW2 = new Keyframe[8];
		
		ksRotX2[0] = new Keyframe(time1,RPD.x);
		ksRotY2[0] = new Keyframe(time1,RPD.y);
		ksRotZ2[0] = new Keyframe(time1,RPD.z);
		ksRotW2[0] = new Keyframe(time1,RPD.w);
		
		ksRotX2[1] = new Keyframe(time2,RPU.x);
		ksRotY2[1] = new Keyframe(time2,RPU.y);
		ksRotZ2[1] = new Keyframe(time2,RPU.z);
		ksRotW2[1] = new Keyframe(time2,RPU.w);
		
		ksRotX2[2] = new Keyframe(time3,RPU.x);
		ksRotY2[2] = new Keyframe(time3,RPU.y);
		ksRotZ2[2] = new Keyframe(time3,RPU.z);
		ksRotW2[2] = new Keyframe(time3,RPU.w);
		
		ksRotX2[3] = new Keyframe(time4,RPD.x);
		ksRotY2[3] = new Keyframe(time4,RPD.y);
		ksRotZ2[3] = new Keyframe(time4,RPD.z);
		ksRotW2[3] = new Keyframe(time4,RPD.w);
		
		ksRotX2[4] = new Keyframe(time5,RPU.x);
		ksRotY2[4] = new Keyframe(time5,RPU.y);
		ksRotZ2[4] = new Keyframe(time5,RPU.z);
		ksRotW2[4] = new Keyframe(time5,RPU.w);
		
		ksRotX2[5] = new Keyframe(time6,RPU.x);
		ksRotY2[5] = new Keyframe(time6,RPU.y);
		ksRotZ2[5] = new Keyframe(time6,RPU.z);
		ksRotW2[5] = new Keyframe(time6,RPU.w);
		
		ksRotX2[6] = new Keyframe(1.45f,RPU.x);
		ksRotY2[6] = new Keyframe(1.45f,RPU.y);
		ksRotZ2[6] = new Keyframe(1.45f,RPU.z);
		ksRotW2[6] = new Keyframe(1.45f,RPU.w);
		
		ksRotX2[7] = new Keyframe(1.5f,RPD.x);
		ksRotY2[7] = new Keyframe(1.5f,RPD.y);
		ksRotZ2[7] = new Keyframe(1.5f,RPD.z);
		ksRotW2[7] = new Keyframe(1.5f,RPD.w);
		
		AnimationCurve KPRXRota = new AnimationCurve(ksRotX2);
		AnimationCurve KPRYRota = new AnimationCurve(ksRotY2);
		AnimationCurve KPRZRota = new AnimationCurve(ksRotZ2);
		AnimationCurve KPRWRota = new AnimationCurve(ksRotW2);
		
		clipKPRStep1 = new AnimationClip();
		clipKPRStep1.legacy = true;
		clipKPRStep1.SetCurve("", typeof(Transform), "localRotation.x", KPRXRota);
		clipKPRStep1.SetCurve("", typeof(Transform), "localRotation.y", KPRYRota);
		clipKPRStep1.SetCurve("", typeof(Transform), "localRotation.z", KPRZRota);
		clipKPRStep1.SetCurve("", typeof(Transform), "localRotation.w", KPRWRota);
		
		
		kpRAnim.AddClip(clipKPRStep1, "step1");
		kickPedalR.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		// Step two adds the downstroke at time7 (0.468) with its return at time8. That matches the
		// extra 0.468 main-track hit in Full's step-two block.
		ksRotX2 = new Keyframe[10];
		ksRotY2 = new Keyframe[10];
		ksRotZ2 = new Keyframe[10];
		ksRotW2 = new Keyframe[10];
		
		ksRotX2[0] = new Keyframe(time1,RPD.x);
		ksRotY2[0] = new Keyframe(time1,RPD.y);
		ksRotZ2[0] = new Keyframe(time1,RPD.z);
		ksRotW2[0] = new Keyframe(time1,RPD.w);
		
		ksRotX2[1] = new Keyframe(time2,RPU.x);
		ksRotY2[1] = new Keyframe(time2,RPU.y);
		ksRotZ2[1] = new Keyframe(time2,RPU.z);
		ksRotW2[1] = new Keyframe(time2,RPU.w);
		
		ksRotX2[2] = new Keyframe(time3,RPU.x);
		ksRotY2[2] = new Keyframe(time3,RPU.y);
		ksRotZ2[2] = new Keyframe(time3,RPU.z);
		ksRotW2[2] = new Keyframe(time3,RPU.w);
		
		ksRotX2[3] = new Keyframe(time4,RPD.x);
		ksRotY2[3] = new Keyframe(time4,RPD.y);
		ksRotZ2[3] = new Keyframe(time4,RPD.z);
		ksRotW2[3] = new Keyframe(time4,RPD.w);
		
		ksRotX2[4] = new Keyframe(time5,RPU.x);
		ksRotY2[4] = new Keyframe(time5,RPU.y);
		ksRotZ2[4] = new Keyframe(time5,RPU.z);
		ksRotW2[4] = new Keyframe(time5,RPU.w);
		
		ksRotX2[5] = new Keyframe(time6,RPU.x);
		ksRotY2[5] = new Keyframe(time6,RPU.y);
		ksRotZ2[5] = new Keyframe(time6,RPU.z);
		ksRotW2[5] = new Keyframe(time6,RPU.w);
		
		ksRotX2[6] = new Keyframe(time7,RPD.x);
		ksRotY2[6] = new Keyframe(time7,RPD.y);
		ksRotZ2[6] = new Keyframe(time7,RPD.z);
		ksRotW2[6] = new Keyframe(time7,RPD.w);
		
		ksRotX2[7] = new Keyframe(time8,RPU.x);
		ksRotY2[7] = new Keyframe(time8,RPU.y);
		ksRotZ2[7] = new Keyframe(time8,RPU.z);
		ksRotW2[7] = new Keyframe(time8,RPU.w);
		
		ksRotX2[8] = new Keyframe(1.45f,RPU.x);
		ksRotY2[8] = new Keyframe(1.45f,RPU.y);
		ksRotZ2[8] = new Keyframe(1.45f,RPU.z);
		ksRotW2[8] = new Keyframe(1.45f,RPU.w);
		
		ksRotX2[9] = new Keyframe(1.5f,RPD.x);
		ksRotY2[9] = new Keyframe(1.5f,RPD.y);
		ksRotZ2[9] = new Keyframe(1.5f,RPD.z);
		ksRotW2[9] = new Keyframe(1.5f,RPD.w);
		
		KPRXRota = new AnimationCurve(ksRotX2);
		KPRYRota = new AnimationCurve(ksRotY2);
		KPRZRota = new AnimationCurve(ksRotZ2);
		KPRWRota = new AnimationCurve(ksRotW2);
		
		clipKPRStep2 = new AnimationClip();
		clipKPRStep2.legacy = true;
		clipKPRStep2.SetCurve("", typeof(Transform), "localRotation.x", KPRXRota);
		clipKPRStep2.SetCurve("", typeof(Transform), "localRotation.y", KPRYRota);
		clipKPRStep2.SetCurve("", typeof(Transform), "localRotation.z", KPRZRota);
		clipKPRStep2.SetCurve("", typeof(Transform), "localRotation.w", KPRWRota);
		
		
		kpRAnim.AddClip(clipKPRStep2, "step2");
		kickPedalR.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		// Step three adds the second-half downstrokes at time10 (0.75) and time13 (0.937), each
		// with the same 0.05 s descent and 0.07 s return. That brings the clip to 16 keys.
		ksRotX2 = new Keyframe[16];
		ksRotY2 = new Keyframe[16];
		ksRotZ2 = new Keyframe[16];
		ksRotW2 = new Keyframe[16];
		
		ksRotX2[0] = new Keyframe(time1,RPD.x);
		ksRotY2[0] = new Keyframe(time1,RPD.y);
		ksRotZ2[0] = new Keyframe(time1,RPD.z);
		ksRotW2[0] = new Keyframe(time1,RPD.w);
		
		ksRotX2[1] = new Keyframe(time2,RPU.x);
		ksRotY2[1] = new Keyframe(time2,RPU.y);
		ksRotZ2[1] = new Keyframe(time2,RPU.z);
		ksRotW2[1] = new Keyframe(time2,RPU.w);
		
		ksRotX2[2] = new Keyframe(time3,RPU.x);
		ksRotY2[2] = new Keyframe(time3,RPU.y);
		ksRotZ2[2] = new Keyframe(time3,RPU.z);
		ksRotW2[2] = new Keyframe(time3,RPU.w);
		
		ksRotX2[3] = new Keyframe(time4,RPD.x);
		ksRotY2[3] = new Keyframe(time4,RPD.y);
		ksRotZ2[3] = new Keyframe(time4,RPD.z);
		ksRotW2[3] = new Keyframe(time4,RPD.w);
		
		ksRotX2[4] = new Keyframe(time5,RPU.x);
		ksRotY2[4] = new Keyframe(time5,RPU.y);
		ksRotZ2[4] = new Keyframe(time5,RPU.z);
		ksRotW2[4] = new Keyframe(time5,RPU.w);
		
		ksRotX2[5] = new Keyframe(time6,RPU.x);
		ksRotY2[5] = new Keyframe(time6,RPU.y);
		ksRotZ2[5] = new Keyframe(time6,RPU.z);
		ksRotW2[5] = new Keyframe(time6,RPU.w);
		
		ksRotX2[6] = new Keyframe(time7,RPD.x);
		ksRotY2[6] = new Keyframe(time7,RPD.y);
		ksRotZ2[6] = new Keyframe(time7,RPD.z);
		ksRotW2[6] = new Keyframe(time7,RPD.w);
		
		ksRotX2[7] = new Keyframe(time8,RPU.x);
		ksRotY2[7] = new Keyframe(time8,RPU.y);
		ksRotZ2[7] = new Keyframe(time8,RPU.z);
		ksRotW2[7] = new Keyframe(time8,RPU.w);

		ksRotX2[8] = new Keyframe(time9,RPU.x);
		ksRotY2[8] = new Keyframe(time9,RPU.y);
		ksRotZ2[8] = new Keyframe(time9,RPU.z);
		ksRotW2[8] = new Keyframe(time9,RPU.w);
		
		ksRotX2[9] = new Keyframe(time10,RPD.x);
		ksRotY2[9] = new Keyframe(time10,RPD.y);
		ksRotZ2[9] = new Keyframe(time10,RPD.z);
		ksRotW2[9] = new Keyframe(time10,RPD.w);
		
		ksRotX2[10] = new Keyframe(time11,RPU.x);
		ksRotY2[10] = new Keyframe(time11,RPU.y);
		ksRotZ2[10] = new Keyframe(time11,RPU.z);
		ksRotW2[10] = new Keyframe(time11,RPU.w);

		ksRotX2[11] = new Keyframe(time12,RPU.x);
		ksRotY2[11] = new Keyframe(time12,RPU.y);
		ksRotZ2[11] = new Keyframe(time12,RPU.z);
		ksRotW2[11] = new Keyframe(time12,RPU.w);
		
		ksRotX2[12] = new Keyframe(time13,RPD.x);
		ksRotY2[12] = new Keyframe(time13,RPD.y);
		ksRotZ2[12] = new Keyframe(time13,RPD.z);
		ksRotW2[12] = new Keyframe(time13,RPD.w);
		
		ksRotX2[13] = new Keyframe(time14,RPU.x);
		ksRotY2[13] = new Keyframe(time14,RPU.y);
		ksRotZ2[13] = new Keyframe(time14,RPU.z);
		ksRotW2[13] = new Keyframe(time14,RPU.w);
		
		ksRotX2[14] = new Keyframe(1.45f,RPU.x);
		ksRotY2[14] = new Keyframe(1.45f,RPU.y);
		ksRotZ2[14] = new Keyframe(1.45f,RPU.z);
		ksRotW2[14] = new Keyframe(1.45f,RPU.w);
		
		ksRotX2[15] = new Keyframe(1.5f,RPD.x);
		ksRotY2[15] = new Keyframe(1.5f,RPD.y);
		ksRotZ2[15] = new Keyframe(1.5f,RPD.z);
		ksRotW2[15] = new Keyframe(1.5f,RPD.w);
		
		KPRXRota = new AnimationCurve(ksRotX2);
		KPRYRota = new AnimationCurve(ksRotY2);
		KPRZRota = new AnimationCurve(ksRotZ2);
		KPRWRota = new AnimationCurve(ksRotW2);
		
		clipKPRStep3 = new AnimationClip();
		clipKPRStep3.legacy = true;
		clipKPRStep3.SetCurve("", typeof(Transform), "localRotation.x", KPRXRota);
		clipKPRStep3.SetCurve("", typeof(Transform), "localRotation.y", KPRYRota);
		clipKPRStep3.SetCurve("", typeof(Transform), "localRotation.z", KPRZRota);
		clipKPRStep3.SetCurve("", typeof(Transform), "localRotation.w", KPRWRota);
		
		kpRAnim.AddClip(clipKPRStep3, "step3");
		kickPedalR.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		// The right beater follows the right pedal's times but uses RBD and RBU. It has no time6
		// key, because it holds RBU from time5 all the way to the 1.45 key anyway.
		ksRotX3 = new Keyframe[7];
		ksRotY3 = new Keyframe[7];
		ksRotZ3 = new Keyframe[7];
		ksRotW3 = new Keyframe[7];
		
		ksRotX3[0] = new Keyframe(time1,RBD.x);
		ksRotY3[0] = new Keyframe(time1,RBD.y);
		ksRotZ3[0] = new Keyframe(time1,RBD.z);
		ksRotW3[0] = new Keyframe(time1,RBD.w);
		
		ksRotX3[1] = new Keyframe(time2,RBU.x);
		ksRotY3[1] = new Keyframe(time2,RBU.y);
		ksRotZ3[1] = new Keyframe(time2,RBU.z);
		ksRotW3[1] = new Keyframe(time2,RBU.w);
		
		ksRotX3[2] = new Keyframe(time3,RBU.x);
		ksRotY3[2] = new Keyframe(time3,RBU.y);
		ksRotZ3[2] = new Keyframe(time3,RBU.z);
		ksRotW3[2] = new Keyframe(time3,RBU.w);
		
		ksRotX3[3] = new Keyframe(time4,RBD.x);
		ksRotY3[3] = new Keyframe(time4,RBD.y);
		ksRotZ3[3] = new Keyframe(time4,RBD.z);
		ksRotW3[3] = new Keyframe(time4,RBD.w);
		
		ksRotX3[4] = new Keyframe(time5,RBU.x);
		ksRotY3[4] = new Keyframe(time5,RBU.y);
		ksRotZ3[4] = new Keyframe(time5,RBU.z);
		ksRotW3[4] = new Keyframe(time5,RBU.w);
		
		ksRotX3[5] = new Keyframe(1.45f,RBU.x);
		ksRotY3[5] = new Keyframe(1.45f,RBU.y);
		ksRotZ3[5] = new Keyframe(1.45f,RBU.z);
		ksRotW3[5] = new Keyframe(1.45f,RBU.w);

		ksRotX3[6] = new Keyframe(1.5f,RBD.x);
		ksRotY3[6] = new Keyframe(1.5f,RBD.y);
		ksRotZ3[6] = new Keyframe(1.5f,RBD.z);
		ksRotW3[6] = new Keyframe(1.5f,RBD.w);
		
		AnimationCurve KBRXRota = new AnimationCurve(ksRotX3);
		AnimationCurve KBRYRota = new AnimationCurve(ksRotY3);
		AnimationCurve KBRZRota = new AnimationCurve(ksRotZ3);
		AnimationCurve KBRWRota = new AnimationCurve(ksRotW3);
		
		clipKBRStep1 = new AnimationClip();
		clipKBRStep1.legacy = true;
		clipKBRStep1.SetCurve("", typeof(Transform), "localRotation.x", KBRXRota);
		clipKBRStep1.SetCurve("", typeof(Transform), "localRotation.y", KBRYRota);
		clipKBRStep1.SetCurve("", typeof(Transform), "localRotation.z", KBRZRota);
		clipKBRStep1.SetCurve("", typeof(Transform), "localRotation.w", KBRWRota);
		
		kbRAnim.AddClip(clipKBRStep1, "step1");
		kickBeaterR.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		// This is the step-two beater. It adds the time7 downstroke, so it moves with the step-two
		// pedal clip.
		ksRotX3 = new Keyframe[10];
		ksRotY3 = new Keyframe[10];
		ksRotZ3 = new Keyframe[10];
		ksRotW3 = new Keyframe[10];
		
		ksRotX3[0] = new Keyframe(time1,RBD.x);
		ksRotY3[0] = new Keyframe(time1,RBD.y);
		ksRotZ3[0] = new Keyframe(time1,RBD.z);
		ksRotW3[0] = new Keyframe(time1,RBD.w);
		
		ksRotX3[1] = new Keyframe(time2,RBU.x);
		ksRotY3[1] = new Keyframe(time2,RBU.y);
		ksRotZ3[1] = new Keyframe(time2,RBU.z);
		ksRotW3[1] = new Keyframe(time2,RBU.w);
		
		ksRotX3[2] = new Keyframe(time3,RBU.x);
		ksRotY3[2] = new Keyframe(time3,RBU.y);
		ksRotZ3[2] = new Keyframe(time3,RBU.z);
		ksRotW3[2] = new Keyframe(time3,RBU.w);
		
		ksRotX3[3] = new Keyframe(time4,RBD.x);
		ksRotY3[3] = new Keyframe(time4,RBD.y);
		ksRotZ3[3] = new Keyframe(time4,RBD.z);
		ksRotW3[3] = new Keyframe(time4,RBD.w);
		
		ksRotX3[4] = new Keyframe(time5,RBU.x);
		ksRotY3[4] = new Keyframe(time5,RBU.y);
		ksRotZ3[4] = new Keyframe(time5,RBU.z);
		ksRotW3[4] = new Keyframe(time5,RBU.w);
		
		ksRotX3[5] = new Keyframe(time6,RBU.x);
		ksRotY3[5] = new Keyframe(time6,RBU.y);
		ksRotZ3[5] = new Keyframe(time6,RBU.z);
		ksRotW3[5] = new Keyframe(time6,RBU.w);
		
		ksRotX3[6] = new Keyframe(time7,RBD.x);
		ksRotY3[6] = new Keyframe(time7,RBD.y);
		ksRotZ3[6] = new Keyframe(time7,RBD.z);
		ksRotW3[6] = new Keyframe(time7,RBD.w);
		
		ksRotX3[7] = new Keyframe(time8,RBU.x);
		ksRotY3[7] = new Keyframe(time8,RBU.y);
		ksRotZ3[7] = new Keyframe(time8,RBU.z);
		ksRotW3[7] = new Keyframe(time8,RBU.w);
		
		ksRotX3[8] = new Keyframe(1.45f,RBU.x);
		ksRotY3[8] = new Keyframe(1.45f,RBU.y);
		ksRotZ3[8] = new Keyframe(1.45f,RBU.z);
		ksRotW3[8] = new Keyframe(1.45f,RBU.w);
		
		ksRotX3[9] = new Keyframe(1.5f,RBU.x);
		ksRotY3[9] = new Keyframe(1.5f,RBU.y);
		ksRotZ3[9] = new Keyframe(1.5f,RBU.z);
		ksRotW3[9] = new Keyframe(1.5f,RBU.w);
		
		KBRXRota = new AnimationCurve(ksRotX3);
		KBRYRota = new AnimationCurve(ksRotY3);
		KBRZRota = new AnimationCurve(ksRotZ3);
		KBRWRota = new AnimationCurve(ksRotW3);
		
		clipKBRStep2 = new AnimationClip();
		clipKBRStep2.legacy = true;
		clipKBRStep2.SetCurve("", typeof(Transform), "localRotation.x", KBRXRota);
		clipKBRStep2.SetCurve("", typeof(Transform), "localRotation.y", KBRYRota);
		clipKBRStep2.SetCurve("", typeof(Transform), "localRotation.z", KBRZRota);
		clipKBRStep2.SetCurve("", typeof(Transform), "localRotation.w", KBRWRota);
		
		kbRAnim.AddClip(clipKBRStep2, "step2");
		kickBeaterR.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		// This is the step-three beater. It adds the time10 and time13 downstrokes, mirroring the
		// step-three pedal clip key for key.
		ksRotX3 = new Keyframe[16];
		ksRotY3 = new Keyframe[16];
		ksRotZ3 = new Keyframe[16];
		ksRotW3 = new Keyframe[16];
		
		ksRotX3[0] = new Keyframe(time1,RBD.x);
		ksRotY3[0] = new Keyframe(time1,RBD.y);
		ksRotZ3[0] = new Keyframe(time1,RBD.z);
		ksRotW3[0] = new Keyframe(time1,RBD.w);
		
		ksRotX3[1] = new Keyframe(time2,RBU.x);
		ksRotY3[1] = new Keyframe(time2,RBU.y);
		ksRotZ3[1] = new Keyframe(time2,RBU.z);
		ksRotW3[1] = new Keyframe(time2,RBU.w);
		
		ksRotX3[2] = new Keyframe(time3,RBU.x);
		ksRotY3[2] = new Keyframe(time3,RBU.y);
		ksRotZ3[2] = new Keyframe(time3,RBU.z);
		ksRotW3[2] = new Keyframe(time3,RBU.w);
		
		ksRotX3[3] = new Keyframe(time4,RBD.x);
		ksRotY3[3] = new Keyframe(time4,RBD.y);
		ksRotZ3[3] = new Keyframe(time4,RBD.z);
		ksRotW3[3] = new Keyframe(time4,RBD.w);
		
		ksRotX3[4] = new Keyframe(time5,RBU.x);
		ksRotY3[4] = new Keyframe(time5,RBU.y);
		ksRotZ3[4] = new Keyframe(time5,RBU.z);
		ksRotW3[4] = new Keyframe(time5,RBU.w);
		
		ksRotX3[5] = new Keyframe(time6,RBU.x);
		ksRotY3[5] = new Keyframe(time6,RBU.y);
		ksRotZ3[5] = new Keyframe(time6,RBU.z);
		ksRotW3[5] = new Keyframe(time6,RBU.w);
		
		ksRotX3[6] = new Keyframe(time7,RBD.x);
		ksRotY3[6] = new Keyframe(time7,RBD.y);
		ksRotZ3[6] = new Keyframe(time7,RBD.z);
		ksRotW3[6] = new Keyframe(time7,RBD.w);
		
		ksRotX3[7] = new Keyframe(time8,RBU.x);
		ksRotY3[7] = new Keyframe(time8,RBU.y);
		ksRotZ3[7] = new Keyframe(time8,RBU.z);
		ksRotW3[7] = new Keyframe(time8,RBU.w);
		
		ksRotX3[8] = new Keyframe(time9,RBU.x);
		ksRotY3[8] = new Keyframe(time9,RBU.y);
		ksRotZ3[8] = new Keyframe(time9,RBU.z);
		ksRotW3[8] = new Keyframe(time9,RBU.w);
		
		ksRotX3[9] = new Keyframe(time10,RBD.x);
		ksRotY3[9] = new Keyframe(time10,RBD.y);
		ksRotZ3[9] = new Keyframe(time10,RBD.z);
		ksRotW3[9] = new Keyframe(time10,RBD.w);
		
		ksRotX3[10] = new Keyframe(time11,RBU.x);
		ksRotY3[10] = new Keyframe(time11,RBU.y);
		ksRotZ3[10] = new Keyframe(time11,RBU.z);
		ksRotW3[10] = new Keyframe(time11,RBU.w);
		
		ksRotX3[11] = new Keyframe(time12,RBU.x);
		ksRotY3[11] = new Keyframe(time12,RBU.y);
		ksRotZ3[11] = new Keyframe(time12,RBU.z);
		ksRotW3[11] = new Keyframe(time12,RBU.w);
		
		ksRotX3[12] = new Keyframe(time13,RBD.x);
		ksRotY3[12] = new Keyframe(time13,RBD.y);
		ksRotZ3[12] = new Keyframe(time13,RBD.z);
		ksRotW3[12] = new Keyframe(time13,RBD.w);
		
		ksRotX3[13] = new Keyframe(time14,RBU.x);
		ksRotY3[13] = new Keyframe(time14,RBU.y);
		ksRotZ3[13] = new Keyframe(time14,RBU.z);
		ksRotW3[13] = new Keyframe(time14,RBU.w);
		
		ksRotX3[14] = new Keyframe(1.45f,RBU.x);
		ksRotY3[14] = new Keyframe(1.45f,RBU.y);
		ksRotZ3[14] = new Keyframe(1.45f,RBU.z);
		ksRotW3[14] = new Keyframe(1.45f,RBU.w);
		
		ksRotX3[15] = new Keyframe(1.5f,RBU.x);
		ksRotY3[15] = new Keyframe(1.5f,RBU.y);
		ksRotZ3[15] = new Keyframe(1.5f,RBU.z);
		ksRotW3[15] = new Keyframe(1.5f,RBU.w);
		
		KBRXRota = new AnimationCurve(ksRotX3);
		KBRYRota = new AnimationCurve(ksRotY3);
		KBRZRota = new AnimationCurve(ksRotZ3);
		KBRWRota = new AnimationCurve(ksRotW3);
		
		clipKBRStep3 = new AnimationClip();
		clipKBRStep3.legacy = true;
		clipKBRStep3.SetCurve("", typeof(Transform), "localRotation.x", KBRXRota);
		clipKBRStep3.SetCurve("", typeof(Transform), "localRotation.y", KBRYRota);
		clipKBRStep3.SetCurve("", typeof(Transform), "localRotation.z", KBRZRota);
		clipKBRStep3.SetCurve("", typeof(Transform), "localRotation.w", KBRWRota);
		
		kbRAnim.AddClip(clipKBRStep3, "step3");
		kickBeaterR.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		
		// LEFT KICK ROD


		float timeKRL1 = 0.043f;
		// Left pedal times. It is up at timeKRL1, down at timeKRL2 0.05 s later, and back up at
		// timeKRL3 after 0.07 s. The down times 0.093, 0.281, 0.843 and 1.031 are Full's
		// main-track hits that carry 0.6, so the two feet alternate.
		float timeKRL2 = 0.093f;
		float timeKRL3 = 0.163f;
		float timeKRL4 = 0.231f;
		float timeKRL5 = 0.281f;
		float timeKRL6 = 0.351f;
		float timeKRL7 = 0.793f;
		float timeKRL8 = 0.843f;
		float timeKRL9 = 0.913f;
		float timeKRL10 = 0.981f;
		float timeKRL11 = 1.031f;
		float timeKRL12 = 1.101f;
		float timeKRL13 = 1.5f;

		// Left pedal, step one: strokes at 0.093 and 0.281, resting at LPU at both 0 and 1.5, so
		// the wrap needs no extra key. The step-two hit at 0.468 belongs to the right pedal, which
		// is why step2 reuses this clip.
		ksRotX4 = new Keyframe[8];
		ksRotY4 = new Keyframe[8];
		ksRotZ4 = new Keyframe[8];
		ksRotW4 = new Keyframe[8];
		
		ksRotX4[0] = new Keyframe(0.0f,LPU.x);
		ksRotY4[0] = new Keyframe(0.0f,LPU.y);
		ksRotZ4[0] = new Keyframe(0.0f,LPU.z);
		ksRotW4[0] = new Keyframe(0.0f,LPU.w);
		
		ksRotX4[1] = new Keyframe(timeKRL1,LPU.x);
		ksRotY4[1] = new Keyframe(timeKRL1,LPU.y);
		ksRotZ4[1] = new Keyframe(timeKRL1,LPU.z);
		ksRotW4[1] = new Keyframe(timeKRL1,LPU.w);
		
		ksRotX4[2] = new Keyframe(timeKRL2,LPD.x);
		ksRotY4[2] = new Keyframe(timeKRL2,LPD.y);
		ksRotZ4[2] = new Keyframe(timeKRL2,LPD.z);
		ksRotW4[2] = new Keyframe(timeKRL2,LPD.w);
		
		ksRotX4[3] = new Keyframe(timeKRL3,LPU.x);
		ksRotY4[3] = new Keyframe(timeKRL3,LPU.y);
		ksRotZ4[3] = new Keyframe(timeKRL3,LPU.z);
		ksRotW4[3] = new Keyframe(timeKRL3,LPU.w);
		
		ksRotX4[4] = new Keyframe(timeKRL4,LPU.x);
		ksRotY4[4] = new Keyframe(timeKRL4,LPU.y);
		ksRotZ4[4] = new Keyframe(timeKRL4,LPU.z);
		ksRotW4[4] = new Keyframe(timeKRL4,LPU.w);
		
		ksRotX4[5] = new Keyframe(timeKRL5,LPD.x);
		ksRotY4[5] = new Keyframe(timeKRL5,LPD.y);
		ksRotZ4[5] = new Keyframe(timeKRL5,LPD.z);
		ksRotW4[5] = new Keyframe(timeKRL5,LPD.w);
		
		ksRotX4[6] = new Keyframe(timeKRL6,LPU.x);
		ksRotY4[6] = new Keyframe(timeKRL6,LPU.y);
		ksRotZ4[6] = new Keyframe(timeKRL6,LPU.z);
		ksRotW4[6] = new Keyframe(timeKRL6,LPU.w);
		
		ksRotX4[7] = new Keyframe(1.5f,LPU.x);
		ksRotY4[7] = new Keyframe(1.5f,LPU.y);
		ksRotZ4[7] = new Keyframe(1.5f,LPU.z);
		ksRotW4[7] = new Keyframe(1.5f,LPU.w);
		
		AnimationCurve KPLXRota = new AnimationCurve(ksRotX4);
		AnimationCurve KPLYRota = new AnimationCurve(ksRotY4);
		AnimationCurve KPLZRota = new AnimationCurve(ksRotZ4);
		AnimationCurve KPLWRota = new AnimationCurve(ksRotW4);
		
		clipKPLStep1 = new AnimationClip();
		clipKPLStep1.legacy = true;
		clipKPLStep1.SetCurve("", typeof(Transform), "localRotation.x", KPLXRota);
		clipKPLStep1.SetCurve("", typeof(Transform), "localRotation.y", KPLYRota);
		clipKPLStep1.SetCurve("", typeof(Transform), "localRotation.z", KPLZRota);
		clipKPLStep1.SetCurve("", typeof(Transform), "localRotation.w", KPLWRota);
		
		kpLAnim.AddClip(clipKPLStep1, "step1");
		kickPedalL.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		
		kpLAnim.AddClip(clipKPLStep1, "step2");
		kickPedalL.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		
		
		// Step three repeats the two strokes 0.75 s later (timeKRL8 0.843 and timeKRL11 1.031) and
		// ends on LPU at timeKRL13, which equals 1.5.
		ksRotX4 = new Keyframe[14];
		ksRotY4 = new Keyframe[14];
		ksRotZ4 = new Keyframe[14];
		ksRotW4 = new Keyframe[14];
		
		ksRotX4[0] = new Keyframe(0.0f,LPU.x);
		ksRotY4[0] = new Keyframe(0.0f,LPU.y);
		ksRotZ4[0] = new Keyframe(0.0f,LPU.z);
		ksRotW4[0] = new Keyframe(0.0f,LPU.w);
		
		ksRotX4[1] = new Keyframe(timeKRL1,LPU.x);
		ksRotY4[1] = new Keyframe(timeKRL1,LPU.y);
		ksRotZ4[1] = new Keyframe(timeKRL1,LPU.z);
		ksRotW4[1] = new Keyframe(timeKRL1,LPU.w);
		
		ksRotX4[2] = new Keyframe(timeKRL2,LPD.x);
		ksRotY4[2] = new Keyframe(timeKRL2,LPD.y);
		ksRotZ4[2] = new Keyframe(timeKRL2,LPD.z);
		ksRotW4[2] = new Keyframe(timeKRL2,LPD.w);
		
		ksRotX4[3] = new Keyframe(timeKRL3,LPU.x);
		ksRotY4[3] = new Keyframe(timeKRL3,LPU.y);
		ksRotZ4[3] = new Keyframe(timeKRL3,LPU.z);
		ksRotW4[3] = new Keyframe(timeKRL3,LPU.w);
		
		ksRotX4[4] = new Keyframe(timeKRL4,LPU.x);
		ksRotY4[4] = new Keyframe(timeKRL4,LPU.y);
		ksRotZ4[4] = new Keyframe(timeKRL4,LPU.z);
		ksRotW4[4] = new Keyframe(timeKRL4,LPU.w);
		
		ksRotX4[5] = new Keyframe(timeKRL5,LPD.x);
		ksRotY4[5] = new Keyframe(timeKRL5,LPD.y);
		ksRotZ4[5] = new Keyframe(timeKRL5,LPD.z);
		ksRotW4[5] = new Keyframe(timeKRL5,LPD.w);
		
		ksRotX4[6] = new Keyframe(timeKRL6,LPU.x);
		ksRotY4[6] = new Keyframe(timeKRL6,LPU.y);
		ksRotZ4[6] = new Keyframe(timeKRL6,LPU.z);
		ksRotW4[6] = new Keyframe(timeKRL6,LPU.w);
		
		ksRotX4[7] = new Keyframe(timeKRL7,LPU.x);
		ksRotY4[7] = new Keyframe(timeKRL7,LPU.y);
		ksRotZ4[7] = new Keyframe(timeKRL7,LPU.z);
		ksRotW4[7] = new Keyframe(timeKRL7,LPU.w);
		
		ksRotX4[8] = new Keyframe(timeKRL8,LPD.x);
		ksRotY4[8] = new Keyframe(timeKRL8,LPD.y);
		ksRotZ4[8] = new Keyframe(timeKRL8,LPD.z);
		ksRotW4[8] = new Keyframe(timeKRL8,LPD.w);

		ksRotX4[9] = new Keyframe(timeKRL9,LPU.x);
		ksRotY4[9] = new Keyframe(timeKRL9,LPU.y);
		ksRotZ4[9] = new Keyframe(timeKRL9,LPU.z);
		ksRotW4[9] = new Keyframe(timeKRL9,LPU.w);
		
		ksRotX4[10] = new Keyframe(timeKRL10,LPU.x);
		ksRotY4[10] = new Keyframe(timeKRL10,LPU.y);
		ksRotZ4[10] = new Keyframe(timeKRL10,LPU.z);
		ksRotW4[10] = new Keyframe(timeKRL10,LPU.w);
		
		ksRotX4[11] = new Keyframe(timeKRL11,LPD.x);
		ksRotY4[11] = new Keyframe(timeKRL11,LPD.y);
		ksRotZ4[11] = new Keyframe(timeKRL11,LPD.z);
		ksRotW4[11] = new Keyframe(timeKRL11,LPD.w);

		ksRotX4[12] = new Keyframe(timeKRL12,LPU.x);
		ksRotY4[12] = new Keyframe(timeKRL12,LPU.y);
		ksRotZ4[12] = new Keyframe(timeKRL12,LPU.z);
		ksRotW4[12] = new Keyframe(timeKRL12,LPU.w);
		
		ksRotX4[13] = new Keyframe(timeKRL13,LPU.x);
		ksRotY4[13] = new Keyframe(timeKRL13,LPU.y);
		ksRotZ4[13] = new Keyframe(timeKRL13,LPU.z);
		ksRotW4[13] = new Keyframe(timeKRL13,LPU.w);
		
		KPLXRota = new AnimationCurve(ksRotX4);
		KPLYRota = new AnimationCurve(ksRotY4);
		KPLZRota = new AnimationCurve(ksRotZ4);
		KPLWRota = new AnimationCurve(ksRotW4);
		
		clipKPLStep3 = new AnimationClip();
		clipKPLStep3.legacy = true;
		clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.x", KPLXRota);
		clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.y", KPLYRota);
		clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.z", KPLZRota);
		clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.w", KPLWRota);
		
		kpLAnim.AddClip(clipKPLStep3, "step3");
		kickPedalL.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
//		KICK BEATER LEFT
		
		ksRotX5 = new Keyframe[8];
		ksRotY5 = new Keyframe[8];
		ksRotZ5 = new Keyframe[8];
		ksRotW5 = new Keyframe[8];
		
		ksRotX5[0] = new Keyframe(0.0f,LBU.x);
		ksRotY5[0] = new Keyframe(0.0f,LBU.y);
		ksRotZ5[0] = new Keyframe(0.0f,LBU.z);
		ksRotW5[0] = new Keyframe(0.0f,LBU.w);
		
		ksRotX5[1] = new Keyframe(timeKRL1,LBU.x);
		ksRotY5[1] = new Keyframe(timeKRL1,LBU.y);
		ksRotZ5[1] = new Keyframe(timeKRL1,LBU.z);
		ksRotW5[1] = new Keyframe(timeKRL1,LBU.w);
		
		ksRotX5[2] = new Keyframe(timeKRL2,LBD.x);
		ksRotY5[2] = new Keyframe(timeKRL2,LBD.y);
		ksRotZ5[2] = new Keyframe(timeKRL2,LBD.z);
		ksRotW5[2] = new Keyframe(timeKRL2,LBD.w);
		
		ksRotX5[3] = new Keyframe(timeKRL3,LBU.x);
		ksRotY5[3] = new Keyframe(timeKRL3,LBU.y);
		ksRotZ5[3] = new Keyframe(timeKRL3,LBU.z);
		ksRotW5[3] = new Keyframe(timeKRL3,LBU.w);
		
		ksRotX5[4] = new Keyframe(timeKRL4,LBU.x);
		ksRotY5[4] = new Keyframe(timeKRL4,LBU.y);
		ksRotZ5[4] = new Keyframe(timeKRL4,LBU.z);
		ksRotW5[4] = new Keyframe(timeKRL4,LBU.w);
		
		ksRotX5[5] = new Keyframe(timeKRL5,LBD.x);
		ksRotY5[5] = new Keyframe(timeKRL5,LBD.y);
		ksRotZ5[5] = new Keyframe(timeKRL5,LBD.z);
		ksRotW5[5] = new Keyframe(timeKRL5,LBD.w);
		
		ksRotX5[6] = new Keyframe(timeKRL6,LBU.x);
		ksRotY5[6] = new Keyframe(timeKRL6,LBU.y);
		ksRotZ5[6] = new Keyframe(timeKRL6,LBU.z);
		ksRotW5[6] = new Keyframe(timeKRL6,LBU.w);
		
		ksRotX5[7] = new Keyframe(1.5f,LBU.x);
		ksRotY5[7] = new Keyframe(1.5f,LBU.y);
		ksRotZ5[7] = new Keyframe(1.5f,LBU.z);
		ksRotW5[7] = new Keyframe(1.5f,LBU.w);
		
		AnimationCurve KBLXRota = new AnimationCurve(ksRotX5);
		AnimationCurve KBLYRota = new AnimationCurve(ksRotY5);
		AnimationCurve KBLZRota = new AnimationCurve(ksRotZ5);
		AnimationCurve KBLWRota = new AnimationCurve(ksRotW5);
		
		clipKBLStep1 = new AnimationClip();
		clipKBLStep1.legacy = true;
		clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.x", KBLXRota);
		clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.y", KBLYRota);
		clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.z", KBLZRota);
		clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.w", KBLWRota);
		
		kbLAnim.AddClip(clipKBLStep1, "step1");
		kickBeaterL.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		
		kbLAnim.AddClip(clipKBLStep1, "step2");
		kickBeaterL.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		
		// This is the step-three beater. It adds the same two late strokes as the step-three pedal
		// clip, for 14 keys in total.
		ksRotX5 = new Keyframe[14];
		ksRotY5 = new Keyframe[14];
		ksRotZ5 = new Keyframe[14];
		ksRotW5 = new Keyframe[14];
		
		ksRotX5[0] = new Keyframe(0.0f,LBU.x);
		ksRotY5[0] = new Keyframe(0.0f,LBU.y);
		ksRotZ5[0] = new Keyframe(0.0f,LBU.z);
		ksRotW5[0] = new Keyframe(0.0f,LBU.w);
		
		ksRotX5[1] = new Keyframe(timeKRL1,LBU.x);
		ksRotY5[1] = new Keyframe(timeKRL1,LBU.y);
		ksRotZ5[1] = new Keyframe(timeKRL1,LBU.z);
		ksRotW5[1] = new Keyframe(timeKRL1,LBU.w);
		
		ksRotX5[2] = new Keyframe(timeKRL2,LBD.x);
		ksRotY5[2] = new Keyframe(timeKRL2,LBD.y);
		ksRotZ5[2] = new Keyframe(timeKRL2,LBD.z);
		ksRotW5[2] = new Keyframe(timeKRL2,LBD.w);
		
		ksRotX5[3] = new Keyframe(timeKRL3,LBU.x);
		ksRotY5[3] = new Keyframe(timeKRL3,LBU.y);
		ksRotZ5[3] = new Keyframe(timeKRL3,LBU.z);
		ksRotW5[3] = new Keyframe(timeKRL3,LBU.w);
		
		ksRotX5[4] = new Keyframe(timeKRL4,LBU.x);
		ksRotY5[4] = new Keyframe(timeKRL4,LBU.y);
		ksRotZ5[4] = new Keyframe(timeKRL4,LBU.z);
		ksRotW5[4] = new Keyframe(timeKRL4,LBU.w);
		
		ksRotX5[5] = new Keyframe(timeKRL5,LBD.x);
		ksRotY5[5] = new Keyframe(timeKRL5,LBD.y);
		ksRotZ5[5] = new Keyframe(timeKRL5,LBD.z);
		ksRotW5[5] = new Keyframe(timeKRL5,LBD.w);
		
		ksRotX5[6] = new Keyframe(timeKRL6,LBU.x);
		ksRotY5[6] = new Keyframe(timeKRL6,LBU.y);
		ksRotZ5[6] = new Keyframe(timeKRL6,LBU.z);
		ksRotW5[6] = new Keyframe(timeKRL6,LBU.w);
		
		ksRotX5[7] = new Keyframe(timeKRL7,LBU.x);
		ksRotY5[7] = new Keyframe(timeKRL7,LBU.y);
		ksRotZ5[7] = new Keyframe(timeKRL7,LBU.z);
		ksRotW5[7] = new Keyframe(timeKRL7,LBU.w);
		
		ksRotX5[8] = new Keyframe(timeKRL8,LBD.x);
		ksRotY5[8] = new Keyframe(timeKRL8,LBD.y);
		ksRotZ5[8] = new Keyframe(timeKRL8,LBD.z);
		ksRotW5[8] = new Keyframe(timeKRL8,LBD.w);

		ksRotX5[9] = new Keyframe(timeKRL9,LBU.x);
		ksRotY5[9] = new Keyframe(timeKRL9,LBU.y);
		ksRotZ5[9] = new Keyframe(timeKRL9,LBU.z);
		ksRotW5[9] = new Keyframe(timeKRL9,LBU.w);
		
		ksRotX5[10] = new Keyframe(timeKRL10,LBU.x);
		ksRotY5[10] = new Keyframe(timeKRL10,LBU.y);
		ksRotZ5[10] = new Keyframe(timeKRL10,LBU.z);
		ksRotW5[10] = new Keyframe(timeKRL10,LBU.w);
		
		ksRotX5[11] = new Keyframe(timeKRL11,LBD.x);
		ksRotY5[11] = new Keyframe(timeKRL11,LBD.y);
		ksRotZ5[11] = new Keyframe(timeKRL11,LBD.z);
		ksRotW5[11] = new Keyframe(timeKRL11,LBD.w);

		ksRotX5[12] = new Keyframe(timeKRL12,LBU.x);
		ksRotY5[12] = new Keyframe(timeKRL12,LBU.y);
		ksRotZ5[12] = new Keyframe(timeKRL12,LBU.z);
		ksRotW5[12] = new Keyframe(timeKRL12,LBU.w);
		
		ksRotX5[13] = new Keyframe(timeKRL13,LBU.x);
		ksRotY5[13] = new Keyframe(timeKRL13,LBU.y);
		ksRotZ5[13] = new Keyframe(timeKRL13,LBU.z);
		ksRotW5[13] = new Keyframe(timeKRL13,LBU.w);
		
		KBLXRota = new AnimationCurve(ksRotX5);
		KBLYRota = new AnimationCurve(ksRotY5);
		KBLZRota = new AnimationCurve(ksRotZ5);
		KBLWRota = new AnimationCurve(ksRotW5);
		
		clipKBLStep3 = new AnimationClip();
		clipKBLStep3.legacy = true;
		clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.x", KBLXRota);
		clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.y", KBLYRota);
		clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.z", KBLZRota);
		clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.w", KBLWRota);
		
		kbLAnim.AddClip(clipKBLStep3, "step3");
		kickBeaterL.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		
	}
	
	/// <summary>
	/// Writes the 1.5 s version of the pattern into the three F step buffers. Each block points
	/// SSref.PCMAll at one buffer and then makes its composite calls. Keep each call below the
	/// assignment for its own step, or it will run while PCMAll holds the previous step's buffer.
	/// </summary>
	void Full()
	{
		SSref.PCMAll = SSref.PCMBufferStepOneF;
		SSref.CompositeSampleOntoTrack(0f,1.0f);
		SSref.CompositeSampleOntoTrack(0.093f,0.6f);
		SSref.CompositeSampleOntoTrack(0.187f,1.0f);
		SSref.CompositeSampleOntoTrack(0.281f,0.6f);
		
		// The track-A, K, E and F offsets (0.375, 0 and 0.375, and 0.562) are the same times at
		// which the snare, ride bell and tom clips flash. Change them together with the clips.
		SSref.CompositeSampleOntoTrackA(0.375f,0.7f);
		
		SSref.CompositeSampleOntoTrackK(0,0.7f);
		SSref.CompositeSampleOntoTrackK(0.375f,0.7f);
		
		SSref.CompositeSampleOntoTrackE(0.562f,0.8f);
		SSref.CompositeSampleOntoTrackF(0.562f,0.8f);



		// Step two is step one plus a main-track hit at 0.468.
		SSref.PCMAll = SSref.PCMBufferStepTwoF;
		SSref.CompositeSampleOntoTrack(0f,1.0f);
		SSref.CompositeSampleOntoTrack(0.093f,0.6f);
		SSref.CompositeSampleOntoTrack(0.187f,1.0f);
		SSref.CompositeSampleOntoTrack(0.281f,0.6f);
		SSref.CompositeSampleOntoTrack(0.468f,1.0f);
		
		SSref.CompositeSampleOntoTrackA(0.375f,0.7f);
		
		SSref.CompositeSampleOntoTrackK(0,0.7f);
		SSref.CompositeSampleOntoTrackK(0.375f,0.7f);
		
		SSref.CompositeSampleOntoTrackE(0.562f,0.8f);
		SSref.CompositeSampleOntoTrackF(0.562f,0.8f);



		// Step three adds a second half: main-track hits at 0.75 to 1.031, track A at 1.125, and
		// track K at 0.75. Each is a first-half time plus 0.75.
		SSref.PCMAll = SSref.PCMBufferStepThreeF;
		SSref.CompositeSampleOntoTrack(0f,1.0f);
		SSref.CompositeSampleOntoTrack(0.093f,0.6f);
		SSref.CompositeSampleOntoTrack(0.187f,1.0f);
		SSref.CompositeSampleOntoTrack(0.281f,0.6f);
		SSref.CompositeSampleOntoTrack(0.468f,1.0f);
		SSref.CompositeSampleOntoTrack(0.75f,1.0f);
		SSref.CompositeSampleOntoTrack(0.843f,0.6f);
		SSref.CompositeSampleOntoTrack(0.937f,1.0f);
		SSref.CompositeSampleOntoTrack(1.031f,0.6f);
		
		SSref.CompositeSampleOntoTrackA(0.375f,0.7f);
		SSref.CompositeSampleOntoTrackA(1.125f,0.7f);
		
		SSref.CompositeSampleOntoTrackK(0,0.7f);
		SSref.CompositeSampleOntoTrackK(0.375f,0.7f);
		SSref.CompositeSampleOntoTrackK(0.75f,0.7f);
		
		SSref.CompositeSampleOntoTrackE(0.562f,0.8f);
		SSref.CompositeSampleOntoTrackF(0.562f,0.8f);
		
		
	}
	
	/// <summary>
	/// This is the 2 s version, written into the T buffers with the Track2 calls. Every offset is
	/// the matching Full offset times 4/3. For example, 0.093 becomes 0.125, 0.375 becomes 0.5, and
	/// 0.562 becomes 0.75.
	/// </summary>
	void Third()
	{
		SSref.PCMAll = SSref.PCMBufferStepOneT;
		SSref.CompositeSampleOntoTrack2(0f,1.0f);
		SSref.CompositeSampleOntoTrack2(0.125f,0.6f);
		SSref.CompositeSampleOntoTrack2(0.25f,1.0f);
		SSref.CompositeSampleOntoTrack2(0.375f,0.6f);
		
		// The track-A second argument is 1.0 here, while Full passes 0.7 for the same hit.
		SSref.CompositeSampleOntoTrack2A(0.5f,1.0f);
		
		SSref.CompositeSampleOntoTrack2K(0,0.7f);
		SSref.CompositeSampleOntoTrack2K(0.5f,0.7f);
		
		
		SSref.CompositeSampleOntoTrack2E(0.75f,0.8f);
		SSref.CompositeSampleOntoTrack2F(0.75f,0.8f);
		
		
		SSref.PCMAll = SSref.PCMBufferStepTwoT;
		SSref.CompositeSampleOntoTrack2(0f,1.0f);
		SSref.CompositeSampleOntoTrack2(0.125f,0.6f);
		SSref.CompositeSampleOntoTrack2(0.25f,1.0f);
		SSref.CompositeSampleOntoTrack2(0.375f,0.6f);
		SSref.CompositeSampleOntoTrack2(0.625f,1.0f);
		
		SSref.CompositeSampleOntoTrack2A(0.5f,1.0f);
		
		SSref.CompositeSampleOntoTrack2K(0,0.7f);
		SSref.CompositeSampleOntoTrack2K(0.5f,0.7f);

		SSref.CompositeSampleOntoTrack2E(0.75f,0.8f);
		SSref.CompositeSampleOntoTrack2F(0.75f,0.8f);
		
		
		SSref.PCMAll = SSref.PCMBufferStepThreeT;
		SSref.CompositeSampleOntoTrack2(0f,1.0f);
		SSref.CompositeSampleOntoTrack2(0.125f,0.6f);
		SSref.CompositeSampleOntoTrack2(0.25f,1.0f);
		SSref.CompositeSampleOntoTrack2(0.375f,0.6f);
		SSref.CompositeSampleOntoTrack2(0.625f,1.0f);
		// The second half starts at 1.0, which is half of the 2 s loop. The last main hit is at
		// 1.375, and track A is at 1.5 (1.125 times 4/3).
		SSref.CompositeSampleOntoTrack2(1.0f,1.0f);
		SSref.CompositeSampleOntoTrack2(1.125f,0.6f);
		SSref.CompositeSampleOntoTrack2(1.25f,1.0f);
		SSref.CompositeSampleOntoTrack2(1.375f,0.6f);
		
		SSref.CompositeSampleOntoTrack2A(0.5f,1.0f);
		SSref.CompositeSampleOntoTrack2A(1.5f,1.0f);
		
		SSref.CompositeSampleOntoTrack2K(0,0.7f);
		SSref.CompositeSampleOntoTrack2K(0.5f,0.7f);
		SSref.CompositeSampleOntoTrack2K(1.0f,0.7f);
		
		SSref.CompositeSampleOntoTrack2E(0.75f,0.8f);
		SSref.CompositeSampleOntoTrack2F(0.75f,0.8f);
		
		
	}
	
	/// <summary>
	/// This is the 3 s version, written into the H buffers with the Track3 calls. Every offset is
	/// the matching Full offset times 2. For example, 0.281 becomes 0.562, and the E and F hits at
	/// 0.562 become 1.125.
	/// </summary>
	void Half()
	{
		SSref.PCMAll = SSref.PCMBufferStepOneH;
		SSref.CompositeSampleOntoTrack3(0,1.0f);
		SSref.CompositeSampleOntoTrack3(0.187f,0.6f);
		SSref.CompositeSampleOntoTrack3(0.375f,1.0f);
		SSref.CompositeSampleOntoTrack3(0.562f,0.6f);
		SSref.CompositeSampleOntoTrack3A(0.75f,1f);
		
		SSref.CompositeSampleOntoTrack3K(0,0.7f);
		SSref.CompositeSampleOntoTrack3K(0.75f,0.7f);
		
		SSref.CompositeSampleOntoTrack3E(1.125f,0.8f);
		SSref.CompositeSampleOntoTrack3F(1.125f,0.8f);
		
		
		SSref.PCMAll = SSref.PCMBufferStepTwoH;
		SSref.CompositeSampleOntoTrack3(0,1.0f);
		SSref.CompositeSampleOntoTrack3(0.187f,0.6f);
		SSref.CompositeSampleOntoTrack3(0.375f,1.0f);
		SSref.CompositeSampleOntoTrack3(0.562f,0.6f);
		SSref.CompositeSampleOntoTrack3(0.937f,1.0f);
		
		SSref.CompositeSampleOntoTrack3A(0.75f,1f);
		
		SSref.CompositeSampleOntoTrack3K(0,0.7f);
		SSref.CompositeSampleOntoTrack3K(0.75f,0.7f);
		
		SSref.CompositeSampleOntoTrack3E(1.125f,0.8f);
		SSref.CompositeSampleOntoTrack3F(1.125f,0.8f);
		
		SSref.PCMAll = SSref.PCMBufferStepThreeH;
		SSref.CompositeSampleOntoTrack3(0,1.0f);
		SSref.CompositeSampleOntoTrack3(0.187f,0.6f);
		SSref.CompositeSampleOntoTrack3(0.375f,1.0f);
		SSref.CompositeSampleOntoTrack3(0.562f,0.6f);
		SSref.CompositeSampleOntoTrack3(0.937f,1.0f);
		// The second half starts at 1.5, half of the 3 s loop. Its hits at 1.687, 1.875 and 2.062
		// double Full's 0.843, 0.937 and 1.031, and track A at 2.25 doubles 1.125.
		SSref.CompositeSampleOntoTrack3(1.5f,1.0f);
		SSref.CompositeSampleOntoTrack3(1.687f,0.6f);
		SSref.CompositeSampleOntoTrack3(1.875f,1.0f);
		SSref.CompositeSampleOntoTrack3(2.062f,0.6f);
		
		SSref.CompositeSampleOntoTrack3A(0.75f,1f);
		SSref.CompositeSampleOntoTrack3A(2.25f,1f);
		
		SSref.CompositeSampleOntoTrack3K(0,0.7f);
		SSref.CompositeSampleOntoTrack3K(0.75f,0.7f);
		SSref.CompositeSampleOntoTrack3K(1.5f,0.7f);
		
		SSref.CompositeSampleOntoTrack3E(1.125f,0.8f);
		SSref.CompositeSampleOntoTrack3F(1.125f,0.8f);
		
		// This is scheduled 0.05 s ahead, not called directly. Third and the rest of Start still
		// run first in this same frame, so when Assign fires the T buffers and all the clips
		// already exist.
		Invoke("Assign",0.05f);
	}
	
	/// <summary>
	/// Invoke finds this method by its name string, so renaming it would stop the call without a
	/// compile error. It passes 1 to SSref.Assign.
	/// </summary>
	void Assign()
	{
		SSref.Assign(1);
	}

	
}
