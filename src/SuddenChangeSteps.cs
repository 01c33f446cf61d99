/*
 * Builds one drum pattern in three time-scaled variants and the looping visuals that go with it.
 * Awake pushes bar lengths and wait times into SSref and AnimationControl, and raises static flags
 * on the drum and stick animation types. It then calls the inherited Set(), publishes the
 * resulting stick, pedal and beater poses, and fetches the nine Animation components. Start
 * composites hits into SSref buffers for the 1.5 s, 2 s and 3 s variants, then builds legacy clips
 * named step1 to step3 for the markers, sticks, pedals and beaters, all keyed on the 1.5 s
 * timeline. A delayed Assign call hands control back to SSref once all three variants are written.
 */
using UnityEngine;

/// <summary>
/// Apart from the seven private floats declared below, none of the fields used here (SSref, the
/// pose quaternions, the keyframe arrays, the clips and the Animation references) is declared in
/// this class, so they come from BaseFillsNew. Set() and Invoke also come from the base. Invoke is
/// a MonoBehaviour method, so this component lives on a GameObject and Unity drives it through
/// Awake and Start.
/// </summary>
public class SuddenChangeSteps : BaseFillsNew
{
	/// <summary>
	/// The three wait values equal the three bar lengths below (1.5, 2 and 3 seconds) and reach
	/// AnimationControl in Awake. The 2 s and 3 s values are the 1.5 s bar scaled by 4/3 and by 2.
	/// Those are the same factors that turn the hit times in Full() into those in Third() and
	/// Half(), so the waits track the bars.
	/// </summary>
	private float fullWait = 1.5f, thirdWait = 2f, halfWait = 3f;
	/// <summary>
	/// Peak localScale for the kick marker during a flash. The scale curves drop it to 0 between
	/// hits, so the marker vanishes along with its alpha. Only the kick curves read z. The snare
	/// and hihat scale curves use a literal .04, so changing z alters the kick marker alone.
	/// </summary>
	private float z = .04f;
	
	/// <summary>
	/// Bar length for the Full set, copied into the four F duration slots in Awake. Every curve
	/// built in Start ends on a literal 1.5 rather than reading this field. Changing it would
	/// therefore retime the audio bar but not the looping clips, which would drift against it.
	/// </summary>
	private float trackDuration = 1.5f;
	/// <summary>
	/// 2 s is 1.5 × 4/3, the span of the Third set. Its latest hits in Third() fall at 1.5, inside
	/// this bar.
	/// </summary>
	private float trackDuration2 = 2f;
	/// <summary>
	/// 3 s is 1.5 × 2, the span of the Half set. Its latest hits in Half() fall at 2.25, inside
	/// this bar.
	/// </summary>
	private float trackDuration3 = 3f;
	
	/// <summary>
	/// Unity calls Awake before Start, so the SSref durations, the published poses and the
	/// Animation references are all in place when Start builds the audio and clips. The order
	/// inside matters. Set() runs before the pose fields are copied out, so other scripts receive
	/// whatever values Set leaves in spl, srl, hpr, hrur, LPU, LBU, RPU and RBU.
	/// </summary>
	void Awake()
	{
		// All four step slots of a variant get the same length, so a bar's duration depends only
		// on the variant (F 1.5 s, T 2 s, H 3 s) and not on which step is playing. The stepMax
		// value set below is 4, the same count as the slots filled here.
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
		
		// Runs only after all twelve duration slots are filled, so whatever TrackDurAssign reads
		// for index 1 is already final. Moving it above the assignments would let it see earlier
		// values.
		SSref.TrackDurAssign(1);
		

		// These flags are static members of other types, so every instance of those scripts sees
		// the change at once, not just one object. All seven are set true here, covering the kick,
		// snare, hihat, both sticks and both kick feet.
		KickAnim.isKick = true;
		SnareAnim.isSnare = true;
		HihatAnim.isHihat = true;
		RightStickAnimationScript.isRstickUsed = true;
		LeftStickAnimationScript.isLstickUsed = true;
		KickThreeDAnimL.isKickL = true;
		KickThreeDAnimR.isKickR = true;
		
		AnimationControl.stepMax = 4;
		
		// AnimationControl gets one wait per variant, each equal to that variant's bar (1.5, 2,
		// 3). Changing a bar length without its matching wait would make the two disagree.
		AnimationControl.fullWaitS = fullWait;
		AnimationControl.thirdWaitS = thirdWait;
		AnimationControl.halfWaitS = halfWait;
		
		// Set() must stay above the next eight assignments, which read pose fields. If those
		// assignments ran first, the values present before Set ran would be published instead of
		// the ones Set leaves behind.
		Set ();
		
		// The left stick is published with srl as its start rotation. srl is also the first and
		// last key of both left stick clips built in Start, so each loop restart returns the stick
		// to this pose. The right stick is published with hrur, while its clips begin and end on
		// hrdr.
		LeftStickAnimationScript.LSstartingPos = spl;
		LeftStickAnimationScript.LSstartingRot = srl;
		RightStickAnimationScript.RSstartingPos = hpr;
		RightStickAnimationScript.RSstartingRot = hrur;
		
		// ManagerN receives the up poses for all four foot parts. The left pedal and beater clips
		// in Start begin and end on these same up poses. The right ones begin and end on the down
		// poses RPD and RBD, and first reach RPU and RBU at .07 s.
		ManagerN.kpLStartRot = LPU;
		ManagerN.kbLStartRot = LBU;
		ManagerN.kpRStartRot = RPU;
		ManagerN.kbRStartRot = RBU;
		
		// The nine Animation references are fetched once here so Start can call AddClip on them.
		// Start's later GetComponent<Animation>() calls on the same objects, used to set wrap
		// modes, reach the components stored here.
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
	
	// Use this for initialization
	void Start () 
	{
		// Audio is written first, in the order Full, Half, Third. Half() schedules Assign 0.05 s
		// later through Invoke. Third() still runs inside this same Start call right after Half()
		// returns, so Assign always runs after all three sets are composited. Clip building
		// follows and needs the Animation references and pose fields prepared in Awake.
		Full();
		Half();
		Third();
						
							
		//kicks
		
			AnimationCurve curve = new AnimationCurve();
			//opacity
			curve.AddKey(0, 1); //time 1
            // Kick marker alpha for step one. It flashes at 0, .093, .187, .281, .562 and .656,
            // the six hit times of Full's first block. Each later flash rises over .01 s, holds
            // .02 s and fades over .02 s. For the .093 hit: 0 at .083, 1 at .093, 1 at .113, 0 at
            // .133. The first flash starts lit at 0 for the hit at time 0, and the key at 1.5
            // holds 0 to the loop point.
            curve.AddKey(0.020f, 1.0f); //2
			curve.AddKey(0.040f, 0); //3
            curve.AddKey(0.083f, 0);
			curve.AddKey(0.093f, 1);
			curve.AddKey(0.113f, 1);
			curve.AddKey(0.133f, 0);
			curve.AddKey(0.177f, 0);
			curve.AddKey(0.187f, 1);
			curve.AddKey(0.207f, 1);
			curve.AddKey(0.227f, 0);
			curve.AddKey(0.271f, 0);
			curve.AddKey(0.281f, 1);
			curve.AddKey(0.301f, 1);
			curve.AddKey(0.321f, 0);
			curve.AddKey(0.552f, 0);
			curve.AddKey(0.562f, 1);
			curve.AddKey(0.582f, 1);
			curve.AddKey(0.602f, 0);
			curve.AddKey(0.646f, 0);
			curve.AddKey(0.656f, 1);
			curve.AddKey(0.676f, 1);
			curve.AddKey(0.696f, 0);
			curve.AddKey(1.5f, 0);
			
			// Matches Full's second block: the same six flashes plus two for the hits at .421 and
			// .468. The .421 flash holds for only .01 s (1 at .421 and .431, 0 at .441), where the
			// others hold .02 s. The next flash begins rising at .458.
			AnimationCurve curve2 = new AnimationCurve();
			//opacity
			curve2.AddKey(0, 1); //time 1
            curve2.AddKey(0.020f, 1.0f); //2
			curve2.AddKey(0.040f, 0); //3
            curve2.AddKey(0.083f, 0);
			curve2.AddKey(0.093f, 1);
			curve2.AddKey(0.113f, 1);
			curve2.AddKey(0.133f, 0);
			curve2.AddKey(0.177f, 0);
			curve2.AddKey(0.187f, 1);
			curve2.AddKey(0.207f, 1);
			curve2.AddKey(0.227f, 0);
			curve2.AddKey(0.271f, 0);
			curve2.AddKey(0.281f, 1);
			curve2.AddKey(0.301f, 1);
			curve2.AddKey(0.321f, 0);
			curve2.AddKey(0.411f, 0);
			curve2.AddKey(0.421f, 1);
			curve2.AddKey(0.431f, 1);
			curve2.AddKey(0.441f, 0);
			curve2.AddKey(0.458f, 0);
			curve2.AddKey(0.468f, 1);
			curve2.AddKey(0.488f, 1);
			curve2.AddKey(0.508f, 0);
			curve2.AddKey(0.552f, 0);
			curve2.AddKey(0.562f, 1);
			curve2.AddKey(0.582f, 1);
			curve2.AddKey(0.602f, 0);
			curve2.AddKey(0.646f, 0);
			curve2.AddKey(0.656f, 1);
			curve2.AddKey(0.676f, 1);
			curve2.AddKey(0.696f, 0);
			curve2.AddKey(1.5f, 0);
			
			
			// Matches Full's third block. It adds four flashes at .75, .843, .937 and 1.031, each
			// shaped like the others, for example 0 at .740, 1 at .750 and .770, 0 at .790. These
			// four are the first block's 0, .093, .187 and .281 shifted by .75.
			AnimationCurve curve3 = new AnimationCurve();
			//opacity
			curve3.AddKey(0, 1); //time 1
            curve3.AddKey(0.020f, 1.0f); //2
			curve3.AddKey(0.040f, 0); //3
            curve3.AddKey(0.083f, 0);
			curve3.AddKey(0.093f, 1);
			curve3.AddKey(0.113f, 1);
			curve3.AddKey(0.133f, 0);
			curve3.AddKey(0.177f, 0);
			curve3.AddKey(0.187f, 1);
			curve3.AddKey(0.207f, 1);
			curve3.AddKey(0.227f, 0);
			curve3.AddKey(0.271f, 0);
			curve3.AddKey(0.281f, 1);
			curve3.AddKey(0.301f, 1);
			curve3.AddKey(0.321f, 0);
			curve3.AddKey(0.411f, 0);
			curve3.AddKey(0.421f, 1);
			curve3.AddKey(0.431f, 1);
			curve3.AddKey(0.441f, 0);
			curve3.AddKey(0.458f, 0);
			curve3.AddKey(0.468f, 1);
			curve3.AddKey(0.488f, 1);
			curve3.AddKey(0.508f, 0);
			curve3.AddKey(0.552f, 0);
			curve3.AddKey(0.562f, 1);
			curve3.AddKey(0.582f, 1);
			curve3.AddKey(0.602f, 0);
			curve3.AddKey(0.646f, 0);
			curve3.AddKey(0.656f, 1);
			curve3.AddKey(0.676f, 1);
			curve3.AddKey(0.696f, 0);
			curve3.AddKey(0.740f, 0);
			curve3.AddKey(0.750f, 1);
			curve3.AddKey(0.770f, 1);
			curve3.AddKey(0.790f, 0);
			curve3.AddKey(0.833f, 0);
			curve3.AddKey(0.843f, 1);
			curve3.AddKey(0.863f, 1);
			curve3.AddKey(0.883f, 0);
			curve3.AddKey(0.927f, 0);
			curve3.AddKey(0.937f, 1);
			curve3.AddKey(0.957f, 1);
			curve3.AddKey(0.977f, 0);
			curve3.AddKey(1.021f, 0);
			curve3.AddKey(1.031f, 1);
			curve3.AddKey(1.051f, 1);
			curve3.AddKey(1.071f, 0);
			curve3.AddKey(1.5f, 0);
			
			
			// Same key times as curve, with 1 replaced by z, so size and alpha change together.
			// Any hit time added to an alpha curve needs the same keys in its scale curve, or the
			// marker would appear at zero size or vanish while still at full scale.
			AnimationCurve curveScale = new AnimationCurve();
			curveScale.AddKey(0, z); //time 1
            curveScale.AddKey(0.020f, z); //2
			curveScale.AddKey(0.040f, 0); //3
            curveScale.AddKey(0.083f, 0);
			curveScale.AddKey(0.093f, z);
			curveScale.AddKey(0.113f, z);
			curveScale.AddKey(0.133f, 0);
			curveScale.AddKey(0.177f, 0);
			curveScale.AddKey(0.187f, z);
			curveScale.AddKey(0.207f, z);
			curveScale.AddKey(0.227f, 0);
			curveScale.AddKey(0.271f, 0);
			curveScale.AddKey(0.281f, z);
			curveScale.AddKey(0.301f, z);
			curveScale.AddKey(0.321f, 0);
			curveScale.AddKey(0.552f, 0);
			curveScale.AddKey(0.562f, z);
			curveScale.AddKey(0.582f, z);
			curveScale.AddKey(0.602f, 0);
			curveScale.AddKey(0.646f, 0);
			curveScale.AddKey(0.656f, z);
			curveScale.AddKey(0.676f, z);
			curveScale.AddKey(0.696f, 0);
			curveScale.AddKey(1.5f, 0);
			
			
			// Mirrors curve2 key for key, including the shorter .421 flash, so the step-two
			// marker's size and alpha stay in step.
			AnimationCurve curveScale2 = new AnimationCurve();
			curveScale2.AddKey(0, z); //time 1
            curveScale2.AddKey(0.020f, z); //2
			curveScale2.AddKey(0.040f, 0); //3
            curveScale2.AddKey(0.083f, 0);
			curveScale2.AddKey(0.093f, z);
			curveScale2.AddKey(0.113f, z);
			curveScale2.AddKey(0.133f, 0);
			curveScale2.AddKey(0.177f, 0);
			curveScale2.AddKey(0.187f, z);
			curveScale2.AddKey(0.207f, z);
			curveScale2.AddKey(0.227f, 0);
			curveScale2.AddKey(0.271f, 0);
			curveScale2.AddKey(0.281f, z);
			curveScale2.AddKey(0.301f, z);
			curveScale2.AddKey(0.321f, 0);
			curveScale2.AddKey(0.411f, 0);
			curveScale2.AddKey(0.421f, z);
			curveScale2.AddKey(0.431f, z);
			curveScale2.AddKey(0.441f, 0);
			curveScale2.AddKey(0.458f, 0);
			curveScale2.AddKey(0.468f, z);
			curveScale2.AddKey(0.488f, z);
			curveScale2.AddKey(0.508f, 0);
			curveScale2.AddKey(0.552f, 0);
			curveScale2.AddKey(0.562f, z);
			curveScale2.AddKey(0.582f, z);
			curveScale2.AddKey(0.602f, 0);
			curveScale2.AddKey(0.646f, 0);
			curveScale2.AddKey(0.656f, z);
			curveScale2.AddKey(0.676f, z);
			curveScale2.AddKey(0.696f, 0);
			curveScale2.AddKey(1.5f, 0);
			
			
			// Mirrors curve3 key for key. It covers the four extra flashes from .75 to 1.031 that
			// only step three has.
			AnimationCurve curveScale3 = new AnimationCurve();
			curveScale3.AddKey(0, z); //time 1
            curveScale3.AddKey(0.020f, z); //2
			curveScale3.AddKey(0.040f, 0); //3
            curveScale3.AddKey(0.083f, 0);
			curveScale3.AddKey(0.093f, z);
			curveScale3.AddKey(0.113f, z);
			curveScale3.AddKey(0.133f, 0);
			curveScale3.AddKey(0.177f, 0);
			curveScale3.AddKey(0.187f, z);
			curveScale3.AddKey(0.207f, z);
			curveScale3.AddKey(0.227f, 0);
			curveScale3.AddKey(0.271f, 0);
			curveScale3.AddKey(0.281f, z);
			curveScale3.AddKey(0.301f, z);
			curveScale3.AddKey(0.321f, 0);
			curveScale3.AddKey(0.411f, 0);
			curveScale3.AddKey(0.421f, z);
			curveScale3.AddKey(0.431f, z);
			curveScale3.AddKey(0.441f, 0);
			curveScale3.AddKey(0.458f, 0);
			curveScale3.AddKey(0.468f, z);
			curveScale3.AddKey(0.488f, z);
			curveScale3.AddKey(0.508f, 0);
			curveScale3.AddKey(0.552f, 0);
			curveScale3.AddKey(0.562f, z);
			curveScale3.AddKey(0.582f, z);
			curveScale3.AddKey(0.602f, 0);
			curveScale3.AddKey(0.646f, 0);
			curveScale3.AddKey(0.656f, z);
			curveScale3.AddKey(0.676f, z);
			curveScale3.AddKey(0.696f, 0);
			curveScale3.AddKey(0.740f, 0);
			curveScale3.AddKey(0.750f, z);
			curveScale3.AddKey(0.770f, z);
			curveScale3.AddKey(0.790f, 0);
			curveScale3.AddKey(0.833f, 0);
			curveScale3.AddKey(0.843f, z);
			curveScale3.AddKey(0.863f, z);
			curveScale3.AddKey(0.883f, 0);
			curveScale3.AddKey(0.927f, 0);
			curveScale3.AddKey(0.937f, z);
			curveScale3.AddKey(0.957f, z);
			curveScale3.AddKey(0.977f, 0);
			curveScale3.AddKey(1.021f, 0);
			curveScale3.AddKey(1.031f, z);
			curveScale3.AddKey(1.051f, z);
			curveScale3.AddKey(1.071f, 0);
			curveScale3.AddKey(1.5f, 0);
			
			// Clips are marked legacy because they are played through the legacy Animation
			// component, and SetCurve on a clip built at runtime needs a legacy clip. The empty
			// path targets the object that owns the component. Alpha is bound through GUITexture's
			// "m_Color.a". localScale.x and .y share one curve so the marker grows and shrinks
			// uniformly, and z scale is left alone.
			clipStep1 = new AnimationClip();
			clipStep1.legacy = true;
			clipStep1.SetCurve("", typeof(GUITexture), "m_Color.a", curve); 
			clipStep1.SetCurve("", typeof(Transform), "localScale.x", curveScale);
			clipStep1.SetCurve("", typeof(Transform), "localScale.y", curveScale);
			
			// Step two's clip uses the curve pair that includes the .421 and .468 flashes.
			clipStep2 = new AnimationClip();
			clipStep2.legacy = true;
			clipStep2.SetCurve("", typeof(GUITexture), "m_Color.a", curve2); 
			clipStep2.SetCurve("", typeof(Transform), "localScale.x", curveScale2);
			clipStep2.SetCurve("", typeof(Transform), "localScale.y", curveScale2);
			
			
			// Step three's clip uses the longest curve pair, covering all twelve kick times of
			// Full's third block.
			clipStep3 = new AnimationClip();
			clipStep3.legacy = true;
			clipStep3.SetCurve("", typeof(GUITexture), "m_Color.a", curve3); 
			clipStep3.SetCurve("", typeof(Transform), "localScale.x", curveScale3);
			clipStep3.SetCurve("", typeof(Transform), "localScale.y", curveScale3);
		
			// All nine Animation components register their clips under "step1", "step2" and
			// "step3". One name therefore selects the matching step on every object. Each wrap
			// mode is set after the clip is added because the AnimationState for a name only
			// exists once AddClip has run. Loop makes the clip repeat every 1.5 s until another is
			// played.
			kAnim.AddClip(clipStep1, "step1");
			kickColorChange.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
			kAnim.AddClip(clipStep2, "step2");
			kickColorChange.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
			kAnim.AddClip(clipStep3, "step3");
			kickColorChange.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
			
			
			//snares
		
			AnimationCurve curveS = new AnimationCurve();
			// Snare alpha: one hit at .375, the time of Full's TrackA call in its first two
			// blocks. The ramp begins .02 s early (0 at .355, 1 at .375), holds .05 s to .425 and
			// fades by .475. It starts at 0, unlike the kick curves, because there is no snare hit
			// at time 0.
			curveS.AddKey(0, 0); //time 1
            curveS.AddKey(0.355f, 0);
			curveS.AddKey(0.375f, 1); //3
            curveS.AddKey(0.425f, 1);
			curveS.AddKey(0.475f, 0);
			curveS.AddKey(1.5f, 0);
			
			// Scale partner of curveS with identical key times. It peaks at a literal 0.04 rather
			// than z.
			AnimationCurve animationCurveY1 = new AnimationCurve(); 
			animationCurveY1.AddKey(0, 0); //time 1
            animationCurveY1.AddKey(0.355f, 0);
			animationCurveY1.AddKey(0.375f, 0.04f); //3
            animationCurveY1.AddKey(0.425f, 0.04f);
			animationCurveY1.AddKey(0.475f, 0);
			animationCurveY1.AddKey(1.5f, 0);

			// Adds a second identical hit at 1.125 (0 at 1.105, 1 at 1.125 and 1.175, 0 at 1.225).
			// This matches Full's third block, whose TrackA hits are at .375 and 1.125, i.e. .375
			// + .75.
			AnimationCurve curveS2 = new AnimationCurve();
			curveS2.AddKey(0, 0); //time 1
            curveS2.AddKey(0.355f, 0);
			curveS2.AddKey(0.375f, 1); //3
            curveS2.AddKey(0.425f, 1);
			curveS2.AddKey(0.475f, 0);
			curveS2.AddKey(1.105f, 0);
			curveS2.AddKey(1.125f, 1);
			curveS2.AddKey(1.175f, 1);
			curveS2.AddKey(1.225f, 0);
			curveS2.AddKey(1.5f, 0);
			
			AnimationCurve animationCurveY2 = new AnimationCurve();
			animationCurveY2.AddKey(0, 0); //time 1
            animationCurveY2.AddKey(0.355f, 0);
			animationCurveY2.AddKey(0.375f, 0.04f); //3
            animationCurveY2.AddKey(0.425f, 0.04f);
			animationCurveY2.AddKey(0.475f, 0);
			animationCurveY2.AddKey(1.105f, 0);
			animationCurveY2.AddKey(1.125f, 0.04f);
			animationCurveY2.AddKey(1.175f, 0.04f);
			animationCurveY2.AddKey(1.225f, 0);
			animationCurveY2.AddKey(1.5f, 0);
			
			// Snare clips use the same bindings as the kick clips: alpha plus uniform x/y scale on
			// the object that owns the Animation.
			clip1Step1 = new AnimationClip();
			clip1Step1.legacy = true;
			clip1Step1.SetCurve("", typeof(GUITexture), "m_Color.a", curveS);
			clip1Step1.SetCurve("", typeof(Transform), "localScale.x", animationCurveY1);
			clip1Step1.SetCurve("", typeof(Transform), "localScale.y", animationCurveY1);
			
			clip1Step2 = new AnimationClip();
			clip1Step2.legacy = true;
			clip1Step2.SetCurve("", typeof(GUITexture), "m_Color.a", curveS2);
			clip1Step2.SetCurve("", typeof(Transform), "localScale.x", animationCurveY2);
			clip1Step2.SetCurve("", typeof(Transform), "localScale.y", animationCurveY2);

			// step1 and step2 share clip1Step1 because Full's first two blocks have the same
			// single TrackA hit at .375. Only step3 gets the two-hit clip. Each name still gets
			// its own AnimationState, so each wrap mode is set separately.
			sAnim.AddClip(clip1Step1, "step1");
			snareColorChange.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
			sAnim.AddClip(clip1Step1, "step2");
			snareColorChange.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
			sAnim.AddClip(clip1Step2, "step3");
			snareColorChange.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
			
			//hihat
		
			AnimationCurve curveH = new AnimationCurve();
			// Hihat alpha: hits at 0, .375 and .75, the TrackB times shared by Full's first two
			// blocks. The first hit starts lit, holds to .05 and fades by .1. The others ramp up
			// in .02 s (.355 to .375, .73 to .75), hold .05 s and fade over .05 s.
			curveH.AddKey(0, 1); //time 1
			curveH.AddKey(0.05f, 1.0f);
            curveH.AddKey(0.1f, 0); //2
			curveH.AddKey(0.355f, 0);
			curveH.AddKey(0.375f, 1); //3
            curveH.AddKey(0.425f, 1);
			curveH.AddKey(0.475f, 0);
			curveH.AddKey(0.73f, 0);
			curveH.AddKey(0.75f, 1);
			curveH.AddKey(0.8f, 1);
			curveH.AddKey(0.85f, 0);
			curveH.AddKey(1.5f, 0);
			
			// Scale partner of curveH, key for key, peaking at a literal .04.
			AnimationCurve animationCurveH11 = new AnimationCurve(); 
			animationCurveH11.AddKey(0, .04f); //time 1
			animationCurveH11.AddKey(0.05f, .04f);
            animationCurveH11.AddKey(0.1f, 0); //2
			animationCurveH11.AddKey(0.355f, 0);
			animationCurveH11.AddKey(0.375f, .04f); //3
            animationCurveH11.AddKey(0.425f, .04f);
			animationCurveH11.AddKey(0.475f, 0);
			animationCurveH11.AddKey(0.73f, 0);
			animationCurveH11.AddKey(0.75f, 0.04f);
			animationCurveH11.AddKey(0.8f, 0.04f);
			animationCurveH11.AddKey(0.85f, 0);
			animationCurveH11.AddKey(1.5f, 0);
			
			// Adds a fourth hit at 1.125 (1.105, 1.125, 1.175, 1.225), matching the TrackB call
			// Full's third block adds at 1.125.
			AnimationCurve curveH1 = new AnimationCurve();
			curveH1.AddKey(0, 1); //time 1
			curveH1.AddKey(0.05f, 1.0f);
            curveH1.AddKey(0.1f, 0); //2
			curveH1.AddKey(0.355f, 0);
			curveH1.AddKey(0.375f, 1); //3
            curveH1.AddKey(0.425f, 1);
			curveH1.AddKey(0.475f, 0);
			curveH1.AddKey(0.73f, 0);
			curveH1.AddKey(0.75f, 1);
			curveH1.AddKey(0.8f, 1);
			curveH1.AddKey(0.85f, 0);
			curveH1.AddKey(1.105f, 0);
			curveH1.AddKey(1.125f, 1);
			curveH1.AddKey(1.175f, 1);
			curveH1.AddKey(1.225f, 0);
			curveH1.AddKey(1.5f, 0);
			
			
			
			// Scale partner of curveH1, including the 1.125 hit.
			AnimationCurve animationCurveH31 = new AnimationCurve(); 
			animationCurveH31.AddKey(0, .04f); //time 1
			animationCurveH31.AddKey(0.05f, .04f);
            animationCurveH31.AddKey(0.1f, 0); //2
			animationCurveH31.AddKey(0.355f, 0);
			animationCurveH31.AddKey(0.375f, .04f); //3
            animationCurveH31.AddKey(0.425f, .04f);
			animationCurveH31.AddKey(0.475f, 0);
			animationCurveH31.AddKey(0.73f, 0);
			animationCurveH31.AddKey(0.75f, .04f);
			animationCurveH31.AddKey(0.8f, .04f);
			animationCurveH31.AddKey(0.85f, 0);
			animationCurveH31.AddKey(1.105f, 0);
			animationCurveH31.AddKey(1.125f, .04f);
			animationCurveH31.AddKey(1.175f, .04f);
			animationCurveH31.AddKey(1.225f, 0);
			animationCurveH31.AddKey(1.5f, 0);
			
			
			// Hihat clips bind alpha and uniform scale the same way as the kick and snare clips.
			clip2Step1 = new AnimationClip();
			clip2Step1.legacy = true;
			clip2Step1.SetCurve("", typeof(GUITexture), "m_Color.a", curveH);
			clip2Step1.SetCurve("", typeof(Transform), "localScale.x", animationCurveH11);
			clip2Step1.SetCurve("", typeof(Transform), "localScale.y", animationCurveH11);
			
			clip2Step3 = new AnimationClip();
			clip2Step3.legacy = true;
			clip2Step3.SetCurve("", typeof(GUITexture), "m_Color.a", curveH1);
			clip2Step3.SetCurve("", typeof(Transform), "localScale.x", animationCurveH31);
			clip2Step3.SetCurve("", typeof(Transform), "localScale.y", animationCurveH31);

			// As with the snare, step1 and step2 share a clip because Full's TrackB times do not
			// change between its first two blocks.
			hAnim.AddClip(clip2Step1, "step1");
			hihatColorChange.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
			hAnim.AddClip(clip2Step1, "step2");
			hihatColorChange.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
			hAnim.AddClip(clip2Step3, "step3");
			hihatColorChange.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
			
			//lefts
		
		ksRotX = new Keyframe[6];
        // One keyframe array per quaternion component. Every array gets the same times, so the
        // four curves describe one rotation at each key; a time in one array but not another would
        // mix components of two poses. Each array's length must equal the number of keys filled,
        // because an unfilled slot stays a default Keyframe at time 0 with value 0.
        ksRotY = new Keyframe[6];
        ksRotZ = new Keyframe[6];
        ksRotW = new Keyframe[6];
         	
			
			// Left stick path for step one. It holds srl until .075, moves to srul by .275 and
			// reaches srdl exactly at .375, the snare hit time. It is back at srl by .525 and
			// holds there until 1.5, so the loop restarts from the same pose.
			ksRotX[0] = new Keyframe(0f, srl.x); //starting position
			ksRotY[0] = new Keyframe(0f, srl.y); 
			ksRotZ[0] = new Keyframe(0f, srl.z);
			ksRotW[0] = new Keyframe(0f, srl.w);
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
         	
		// Each curve drives one component of localRotation below, and each component is
		// interpolated on its own between the keys.
		AnimationCurve curveRX = new AnimationCurve(ksRotX);
        AnimationCurve curveRY = new AnimationCurve(ksRotY);
        AnimationCurve curveRZ = new AnimationCurve(ksRotZ);
        AnimationCurve curveRW = new AnimationCurve(ksRotW);
			
			clip4Step1 = new AnimationClip();
			clip4Step1.legacy = true;
			clip4Step1.SetCurve("", typeof(Transform), "localRotation.x", curveRX);
			clip4Step1.SetCurve("", typeof(Transform), "localRotation.y", curveRY);
			clip4Step1.SetCurve("", typeof(Transform), "localRotation.z", curveRZ);
			clip4Step1.SetCurve("", typeof(Transform), "localRotation.w", curveRW);
			

		//second step
		
		ksRotX = new Keyframe[10];
        // Fresh arrays are allocated rather than overwriting the old ones, so the keys already
        // used for clip4Step1 are left untouched. In the ten keys, the first five repeat step one.
        // Keys 5 to 8 repeat the same move shifted by .75 s (.825, 1.025, 1.125, 1.275), so srdl
        // also lands at 1.125, the second snare hit in curveS2.
        ksRotY = new Keyframe[10];
        ksRotZ = new Keyframe[10];
        ksRotW = new Keyframe[10];
         	
			
			ksRotX[0] = new Keyframe(0f, srl.x); //starting position
			ksRotY[0] = new Keyframe(0f, srl.y); 
			ksRotZ[0] = new Keyframe(0f, srl.z);
			ksRotW[0] = new Keyframe(0f, srl.w);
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
         	
			// The local curve variables are reused. clip4Step1 was already given the earlier
			// curves before these assignments.
			curveRX = new AnimationCurve(ksRotX);
			curveRY = new AnimationCurve(ksRotY);
			curveRZ = new AnimationCurve(ksRotZ);
			curveRW = new AnimationCurve(ksRotW);
			
			clip4Step3 = new AnimationClip();
			clip4Step3.legacy = true;
			clip4Step3.SetCurve("", typeof(Transform), "localRotation.x", curveRX);
			clip4Step3.SetCurve("", typeof(Transform), "localRotation.y", curveRY);
			clip4Step3.SetCurve("", typeof(Transform), "localRotation.z", curveRZ);
			clip4Step3.SetCurve("", typeof(Transform), "localRotation.w", curveRW);
			
			// step1 and step2 share clip4Step1 for the same reason the snare clips do: the snare
			// time is unchanged in Full's first two blocks.
			lsAnim.AddClip(clip4Step1, "step1");
			leftStick.gameObject.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
			lsAnim.AddClip(clip4Step1, "step2");
			leftStick.gameObject.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
			lsAnim.AddClip(clip4Step3, "step3");
			leftStick.gameObject.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
			
			//rights
		
		
		ksRotX1 = new Keyframe[12];
        // Right stick, 12 keys. It is at hrdr at 0, .375, .75 and 1.5, the hihat times, with 1.5
        // meeting the next loop's 0. Between hits it passes through hrr and then hrur. For
        // example, after the .375 hit it is at hrr by .525, hrur by .65 and hrdr again at .75.
        // After .75 it holds hrr from .9 to 1.2 and climbs to hrur at 1.4.
        ksRotY1 = new Keyframe[12];
        ksRotZ1 = new Keyframe[12];
        ksRotW1 = new Keyframe[12];
         	
			// First and last keys use the same pose, so the Loop wrap has no jump at the 1.5 s
			// seam.
			ksRotX1[0] = new Keyframe(0f, hrdr.x); //starting position
			ksRotY1[0] = new Keyframe(0f, hrdr.y); 
			ksRotZ1[0] = new Keyframe(0f, hrdr.z);
         	ksRotW1[0] = new Keyframe(0f, hrdr.w);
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
			ksRotX1[8] = new Keyframe(0.9f, hrr.x);
			ksRotY1[8] = new Keyframe(0.9f, hrr.y);  
			ksRotZ1[8] = new Keyframe(0.9f, hrr.z);
			ksRotW1[8] = new Keyframe(0.9f, hrr.w);
			ksRotX1[9] = new Keyframe(1.2f, hrr.x);
			ksRotY1[9] = new Keyframe(1.2f, hrr.y);  
			ksRotZ1[9] = new Keyframe(1.2f, hrr.z);
			ksRotW1[9] = new Keyframe(1.2f, hrr.w);
			ksRotX1[10] = new Keyframe(1.4f, hrur.x);
			ksRotY1[10] = new Keyframe(1.4f, hrur.y);  
			ksRotZ1[10] = new Keyframe(1.4f, hrur.z);
			ksRotW1[10] = new Keyframe(1.4f, hrur.w);
			ksRotX1[11] = new Keyframe(1.5f, hrdr.x);
			ksRotY1[11] = new Keyframe(1.5f, hrdr.y);  
			ksRotZ1[11] = new Keyframe(1.5f, hrdr.z);
			ksRotW1[11] = new Keyframe(1.5f, hrdr.w);
         	
			// These curves feed clip3Step1 and are replaced below by step three's curves.
			AnimationCurve curveR1X = new AnimationCurve(ksRotX1);
			AnimationCurve curveR1Y = new AnimationCurve(ksRotY1);
			AnimationCurve curveR1Z = new AnimationCurve(ksRotZ1);
			AnimationCurve curveR1W = new AnimationCurve(ksRotW1);
        
			
			clip3Step1 = new AnimationClip();
			clip3Step1.legacy = true;
			clip3Step1.SetCurve("", typeof(Transform), "localRotation.x", curveR1X);
			clip3Step1.SetCurve("", typeof(Transform), "localRotation.y", curveR1Y);
			clip3Step1.SetCurve("", typeof(Transform), "localRotation.z", curveR1Z);
			clip3Step1.SetCurve("", typeof(Transform), "localRotation.w", curveR1W);
			
			//second step
		
		
		ksRotX1 = new Keyframe[14];
        // Step three, 14 keys, adds the hit at 1.125. After .75 it goes to hrr at .85, hrur at
        // 1.025, hrdr at 1.125, hrr at 1.275, hrur at 1.4 and hrdr at 1.5. The .85 key takes the
        // place of step one's .9, and the long hrr hold to 1.2 is dropped.
        ksRotY1 = new Keyframe[14];
        ksRotZ1 = new Keyframe[14];
        ksRotW1 = new Keyframe[14];
         	
			ksRotX1[0] = new Keyframe(0f, hrdr.x); //starting position
			ksRotY1[0] = new Keyframe(0f, hrdr.y); 
			ksRotZ1[0] = new Keyframe(0f, hrdr.z);
         	ksRotW1[0] = new Keyframe(0f, hrdr.w);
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
			ksRotX1[11] = new Keyframe(1.275f, hrr.x);
			ksRotY1[11] = new Keyframe(1.275f, hrr.y);  
			ksRotZ1[11] = new Keyframe(1.275f, hrr.z);
			ksRotW1[11] = new Keyframe(1.275f, hrr.w);
			ksRotX1[12] = new Keyframe(1.4f, hrur.x);
			ksRotY1[12] = new Keyframe(1.4f, hrur.y);  
			ksRotZ1[12] = new Keyframe(1.4f, hrur.z);
			ksRotW1[12] = new Keyframe(1.4f, hrur.w);
			ksRotX1[13] = new Keyframe(1.5f, hrdr.x);
			ksRotY1[13] = new Keyframe(1.5f, hrdr.y);  
			ksRotZ1[13] = new Keyframe(1.5f, hrdr.z);
			ksRotW1[13] = new Keyframe(1.5f, hrdr.w);
         	
			curveR1X = new AnimationCurve(ksRotX1);
			curveR1Y = new AnimationCurve(ksRotY1);
			curveR1Z = new AnimationCurve(ksRotZ1);
			curveR1W = new AnimationCurve(ksRotW1);
			
			clip3Step3 = new AnimationClip();
			clip3Step3.legacy = true;
			clip3Step3.SetCurve("", typeof(Transform), "localRotation.x", curveR1X);
			clip3Step3.SetCurve("", typeof(Transform), "localRotation.y", curveR1Y);
			clip3Step3.SetCurve("", typeof(Transform), "localRotation.z", curveR1Z);
			clip3Step3.SetCurve("", typeof(Transform), "localRotation.w", curveR1W);
			
			// As with the snare and left stick, step1 and step2 share one clip because the hihat
			// times only change in step three.
			rsAnim.AddClip(clip3Step1, "step1");
			rightStick.gameObject.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
			rsAnim.AddClip(clip3Step1, "step2");
			rightStick.gameObject.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
			rsAnim.AddClip(clip3Step3, "step3");
			rightStick.gameObject.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
						
						
			//kpls
			
				float kp0 = 0f;
				// Key times for the right pedal and beater. Each down key falls on a hit time from
				// Full: kp3 .187, kp6 .421, kp9 .562, kp12 .75 and kp15 .937, plus 0 and 1.5. The
				// foot is back up .07 s after a hit (kp3 .187 to kp4 .257) and each down stroke
				// takes .05 s (kp8 .512 to kp9 .562). The left foot's times below cover the other
				// six hits.
				float kp1 = .07f;
				float kp2 = .137f;
        		        float kp3 = .187f;
				float kp4 = .257f;
        		        float kp5 = .371f; 
        		        float kp6 = .421f;
				float kp7 = .491f;
				float kp8 = .512f;
				float kp9 = .562f;
				float kp10 = .632f;
				float kp11 = .7f;
				float kp12 = .75f;
				float kp13 = .82f;
				float kp14 = .887f;
				float kp15 = .937f;
				float kp16 = 1.007f;
		
		// Step one right pedal, 10 keys. Downs are at 0, .187, .562 and 1.5. It skips kp5 to kp7,
		// the .421 hit that only appears from step two. After kp4 the pedal is held up until kp8,
		// so it rests between the .187 and .562 hits.
		ksRotX2 = new Keyframe[10];
        	ksRotY2 = new Keyframe[10];
        	ksRotZ2 = new Keyframe[10];
        	ksRotW2 = new Keyframe[10];
         	
			// Starts down at 0 for the hit at time 0. The same pose at 1.5 closes the loop, so the
			// restart lands on that hit.
			ksRotX2[0] = new Keyframe(kp0, RPD.x); //starting position
			ksRotY2[0] = new Keyframe(kp0, RPD.y); 
			ksRotZ2[0] = new Keyframe(kp0, RPD.z);
			ksRotW2[0] = new Keyframe(kp0, RPD.w);
         	
			ksRotX2[1] = new Keyframe(kp1, RPU.x);
			ksRotY2[1] = new Keyframe(kp1, RPU.y);  
			ksRotZ2[1] = new Keyframe(kp1, RPU.z);
			ksRotW2[1] = new Keyframe(kp1, RPU.w);
         		
			ksRotX2[2] = new Keyframe(kp2, RPU.x);
			ksRotY2[2] = new Keyframe(kp2, RPU.y);  
			ksRotZ2[2] = new Keyframe(kp2, RPU.z);
			ksRotW2[2] = new Keyframe(kp2, RPU.w);
         		
			ksRotX2[3] = new Keyframe(kp3, RPD.x);
			ksRotY2[3] = new Keyframe(kp3, RPD.y);  
			ksRotZ2[3] = new Keyframe(kp3, RPD.z);
			ksRotW2[3] = new Keyframe(kp3, RPD.w);
         			
			ksRotX2[4] = new Keyframe(kp4, RPU.x);
			ksRotY2[4] = new Keyframe(kp4, RPU.y);  
			ksRotZ2[4] = new Keyframe(kp4, RPU.z);
			ksRotW2[4] = new Keyframe(kp4, RPU.w);
         		
			ksRotX2[5] = new Keyframe(kp8, RPU.x);
			ksRotY2[5] = new Keyframe(kp8, RPU.y);  
			ksRotZ2[5] = new Keyframe(kp8, RPU.z);
			ksRotW2[5] = new Keyframe(kp8, RPU.w);
         			
			ksRotX2[6] = new Keyframe(kp9, RPD.x);
			ksRotY2[6] = new Keyframe(kp9, RPD.y);  
			ksRotZ2[6] = new Keyframe(kp9, RPD.z);
			ksRotW2[6] = new Keyframe(kp9, RPD.w);
         		
			ksRotX2[7] = new Keyframe(kp10, RPU.x);
			ksRotY2[7] = new Keyframe(kp10, RPU.y);  
			ksRotZ2[7] = new Keyframe(kp10, RPU.z);
			ksRotW2[7] = new Keyframe(kp10, RPU.w);
         		
			// Held up from kp10 .632 until 1.45 and down by 1.5. The stroke into the bar-start hit
			// therefore takes .05 s, like every other down stroke.
			ksRotX2[8] = new Keyframe(1.45f, RPU.x);
			ksRotY2[8] = new Keyframe(1.45f, RPU.y);  
			ksRotZ2[8] = new Keyframe(1.45f, RPU.z);
			ksRotW2[8] = new Keyframe(1.45f, RPU.w);
			ksRotX2[9] = new Keyframe(1.5f, RPD.x);
			ksRotY2[9] = new Keyframe(1.5f, RPD.y);  
			ksRotZ2[9] = new Keyframe(1.5f, RPD.z);
			ksRotW2[9] = new Keyframe(1.5f, RPD.w);
         	
			AnimationCurve curveX1 = new AnimationCurve(ksRotX2);
			AnimationCurve curveY1 = new AnimationCurve(ksRotY2);
			AnimationCurve curveZ1 = new AnimationCurve(ksRotZ2);
			AnimationCurve curveW1 = new AnimationCurve(ksRotW2);
			
			clipKPLStep1 = new AnimationClip();
			clipKPLStep1.legacy = true;
			clipKPLStep1.SetCurve("", typeof(Transform), "localRotation.x", curveX1);
			clipKPLStep1.SetCurve("", typeof(Transform), "localRotation.y", curveY1);
			clipKPLStep1.SetCurve("", typeof(Transform), "localRotation.z", curveZ1);
			clipKPLStep1.SetCurve("", typeof(Transform), "localRotation.w", curveW1);
			
			//step 2-3
			
			ksRotX2 = new Keyframe[13];
        	// Step two, 13 keys. It adds kp5 .371 up, kp6 .421 down and kp7 .491 up for the hit
        	// Full's second block adds at .421.
        	ksRotY2 = new Keyframe[13];
        	ksRotZ2 = new Keyframe[13];
        	ksRotW2 = new Keyframe[13];
         	
			ksRotX2[0] = new Keyframe(kp0, RPD.x); //starting position
			ksRotY2[0] = new Keyframe(kp0, RPD.y); 
			ksRotZ2[0] = new Keyframe(kp0, RPD.z);
			ksRotW2[0] = new Keyframe(kp0, RPD.w);
         	
			ksRotX2[1] = new Keyframe(kp1, RPU.x);
			ksRotY2[1] = new Keyframe(kp1, RPU.y);  
			ksRotZ2[1] = new Keyframe(kp1, RPU.z);
			ksRotW2[1] = new Keyframe(kp1, RPU.w);
         		
			ksRotX2[2] = new Keyframe(kp2, RPU.x);
			ksRotY2[2] = new Keyframe(kp2, RPU.y);  
			ksRotZ2[2] = new Keyframe(kp2, RPU.z);
			ksRotW2[2] = new Keyframe(kp2, RPU.w);
         		
			ksRotX2[3] = new Keyframe(kp3, RPD.x);
			ksRotY2[3] = new Keyframe(kp3, RPD.y);  
			ksRotZ2[3] = new Keyframe(kp3, RPD.z);
			ksRotW2[3] = new Keyframe(kp3, RPD.w);
         			
			ksRotX2[4] = new Keyframe(kp4, RPU.x);
			ksRotY2[4] = new Keyframe(kp4, RPU.y);  
			ksRotZ2[4] = new Keyframe(kp4, RPU.z);
			ksRotW2[4] = new Keyframe(kp4, RPU.w);
         		
			ksRotX2[5] = new Keyframe(kp5, RPU.x);
			ksRotY2[5] = new Keyframe(kp5, RPU.y);  
			ksRotZ2[5] = new Keyframe(kp5, RPU.z);
			ksRotW2[5] = new Keyframe(kp5, RPU.w);
         			
			ksRotX2[6] = new Keyframe(kp6, RPD.x);
			ksRotY2[6] = new Keyframe(kp6, RPD.y);  
			ksRotZ2[6] = new Keyframe(kp6, RPD.z);
			ksRotW2[6] = new Keyframe(kp6, RPD.w);
         		
			ksRotX2[7] = new Keyframe(kp7, RPU.x);
			ksRotY2[7] = new Keyframe(kp7, RPU.y);  
			ksRotZ2[7] = new Keyframe(kp7, RPU.z);
			ksRotW2[7] = new Keyframe(kp7, RPU.w);
         		
			ksRotX2[8] = new Keyframe(kp8, RPU.x);
			ksRotY2[8] = new Keyframe(kp8, RPU.y);  
			ksRotZ2[8] = new Keyframe(kp8, RPU.z);
			ksRotW2[8] = new Keyframe(kp8, RPU.w);
         			
			ksRotX2[9] = new Keyframe(kp9, RPD.x);
			ksRotY2[9] = new Keyframe(kp9, RPD.y);  
			ksRotZ2[9] = new Keyframe(kp9, RPD.z);
			ksRotW2[9] = new Keyframe(kp9, RPD.w);
         		
			ksRotX2[10] = new Keyframe(kp10, RPU.x);
			ksRotY2[10] = new Keyframe(kp10, RPU.y);  
			ksRotZ2[10] = new Keyframe(kp10, RPU.z);
			ksRotW2[10] = new Keyframe(kp10, RPU.w);
         		
			ksRotX2[11] = new Keyframe(1.45f, RPU.x);
			ksRotY2[11] = new Keyframe(1.45f, RPU.y);  
			ksRotZ2[11] = new Keyframe(1.45f, RPU.z);
			ksRotW2[11] = new Keyframe(1.45f, RPU.w);
			ksRotX2[12] = new Keyframe(1.5f, RPD.x);
			ksRotY2[12] = new Keyframe(1.5f, RPD.y);  
			ksRotZ2[12] = new Keyframe(1.5f, RPD.z);
			ksRotW2[12] = new Keyframe(1.5f, RPD.w);
         	
			curveX1 = new AnimationCurve(ksRotX2);
			curveY1 = new AnimationCurve(ksRotY2);
			curveZ1 = new AnimationCurve(ksRotZ2);
			curveW1 = new AnimationCurve(ksRotW2);
			
			clipKPLStep2 = new AnimationClip();
			clipKPLStep2.legacy = true;
			clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.x", curveX1);
			clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.y", curveY1);
			clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.z", curveZ1);
			clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.w", curveW1);
		
			// Step three, 19 keys. It adds kp11 to kp16 for the hits at .75 and .937, each with
			// the same .05 s down and .07 s up spacing.
			ksRotX2 = new Keyframe[19];
        	ksRotY2 = new Keyframe[19];
        	ksRotZ2 = new Keyframe[19];
        	ksRotW2 = new Keyframe[19];
         	
			ksRotX2[0] = new Keyframe(kp0, RPD.x); //starting position
			ksRotY2[0] = new Keyframe(kp0, RPD.y); 
			ksRotZ2[0] = new Keyframe(kp0, RPD.z);
			ksRotW2[0] = new Keyframe(kp0, RPD.w);
         	
			ksRotX2[1] = new Keyframe(kp1, RPU.x);
			ksRotY2[1] = new Keyframe(kp1, RPU.y);  
			ksRotZ2[1] = new Keyframe(kp1, RPU.z);
			ksRotW2[1] = new Keyframe(kp1, RPU.w);
         		
			ksRotX2[2] = new Keyframe(kp2, RPU.x);
			ksRotY2[2] = new Keyframe(kp2, RPU.y);  
			ksRotZ2[2] = new Keyframe(kp2, RPU.z);
			ksRotW2[2] = new Keyframe(kp2, RPU.w);
         		
			ksRotX2[3] = new Keyframe(kp3, RPD.x);
			ksRotY2[3] = new Keyframe(kp3, RPD.y);  
			ksRotZ2[3] = new Keyframe(kp3, RPD.z);
			ksRotW2[3] = new Keyframe(kp3, RPD.w);
         			
			ksRotX2[4] = new Keyframe(kp4, RPU.x);
			ksRotY2[4] = new Keyframe(kp4, RPU.y);  
			ksRotZ2[4] = new Keyframe(kp4, RPU.z);
			ksRotW2[4] = new Keyframe(kp4, RPU.w);
         		
			ksRotX2[5] = new Keyframe(kp5, RPU.x);
			ksRotY2[5] = new Keyframe(kp5, RPU.y);  
			ksRotZ2[5] = new Keyframe(kp5, RPU.z);
			ksRotW2[5] = new Keyframe(kp5, RPU.w);
         			
			ksRotX2[6] = new Keyframe(kp6, RPD.x);
			ksRotY2[6] = new Keyframe(kp6, RPD.y);  
			ksRotZ2[6] = new Keyframe(kp6, RPD.z);
			ksRotW2[6] = new Keyframe(kp6, RPD.w);
         		
			ksRotX2[7] = new Keyframe(kp7, RPU.x);
			ksRotY2[7] = new Keyframe(kp7, RPU.y);  
			ksRotZ2[7] = new Keyframe(kp7, RPU.z);
			ksRotW2[7] = new Keyframe(kp7, RPU.w);
         		
			ksRotX2[8] = new Keyframe(kp8, RPU.x);
			ksRotY2[8] = new Keyframe(kp8, RPU.y);  
			ksRotZ2[8] = new Keyframe(kp8, RPU.z);
			ksRotW2[8] = new Keyframe(kp8, RPU.w);
         			
			ksRotX2[9] = new Keyframe(kp9, RPD.x);
			ksRotY2[9] = new Keyframe(kp9, RPD.y);  
			ksRotZ2[9] = new Keyframe(kp9, RPD.z);
			ksRotW2[9] = new Keyframe(kp9, RPD.w);
         		
			ksRotX2[10] = new Keyframe(kp10, RPU.x);
			ksRotY2[10] = new Keyframe(kp10, RPU.y);  
			ksRotZ2[10] = new Keyframe(kp10, RPU.z);
			ksRotW2[10] = new Keyframe(kp10, RPU.w);
         		
			ksRotX2[11] = new Keyframe(kp11, RPU.x);
			ksRotY2[11] = new Keyframe(kp11, RPU.y);  
			ksRotZ2[11] = new Keyframe(kp11, RPU.z);
			ksRotW2[11] = new Keyframe(kp11, RPU.w);
         			
			ksRotX2[12] = new Keyframe(kp12, RPD.x);
			ksRotY2[12] = new Keyframe(kp12, RPD.y);  
			ksRotZ2[12] = new Keyframe(kp12, RPD.z);
			ksRotW2[12] = new Keyframe(kp12, RPD.w);
         		
			ksRotX2[13] = new Keyframe(kp13, RPU.x);
			ksRotY2[13] = new Keyframe(kp13, RPU.y);  
			ksRotZ2[13] = new Keyframe(kp13, RPU.z);
			ksRotW2[13] = new Keyframe(kp13, RPU.w);
         		
			ksRotX2[14] = new Keyframe(kp14, RPU.x);
			ksRotY2[14] = new Keyframe(kp14, RPU.y);  
			ksRotZ2[14] = new Keyframe(kp14, RPU.z);
			ksRotW2[14] = new Keyframe(kp14, RPU.w);
         			
			ksRotX2[15] = new Keyframe(kp15, RPD.x);
			ksRotY2[15] = new Keyframe(kp15, RPD.y);  
			ksRotZ2[15] = new Keyframe(kp15, RPD.z);
			ksRotW2[15] = new Keyframe(kp15, RPD.w);
         		
			ksRotX2[16] = new Keyframe(kp16, RPU.x);
			ksRotY2[16] = new Keyframe(kp16, RPU.y);  
			ksRotZ2[16] = new Keyframe(kp16, RPU.z);
			ksRotW2[16] = new Keyframe(kp16, RPU.w);
         		
			ksRotX2[17] = new Keyframe(1.45f, RPU.x);
			ksRotY2[17] = new Keyframe(1.45f, RPU.y);  
			ksRotZ2[17] = new Keyframe(1.45f, RPU.z);
			ksRotW2[17] = new Keyframe(1.45f, RPU.w);
			ksRotX2[18] = new Keyframe(1.5f, RPD.x);
			ksRotY2[18] = new Keyframe(1.5f, RPD.y);  
			ksRotZ2[18] = new Keyframe(1.5f, RPD.z);
			ksRotW2[18] = new Keyframe(1.5f, RPD.w);
         	
			curveX1 = new AnimationCurve(ksRotX2);
			curveY1 = new AnimationCurve(ksRotY2);
			curveZ1 = new AnimationCurve(ksRotZ2);
			curveW1 = new AnimationCurve(ksRotW2);
			
			clipKPLStep3 = new AnimationClip();
			clipKPLStep3.legacy = true;
			clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.x", curveX1);
			clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.y", curveY1);
			clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.z", curveZ1);
			clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.w", curveW1);
		
			// Unlike the stick, snare and hihat objects, the pedal gets a different clip for every
			// step, because its hit pattern changes in each of Full's three blocks.
			kpRAnim.AddClip(clipKPLStep1, "step1");
			kickPedalR.gameObject.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
			kpRAnim.AddClip(clipKPLStep2, "step2");
			kickPedalR.gameObject.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
			kpRAnim.AddClip(clipKPLStep3, "step3");
			kickPedalR.gameObject.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
			
			// Right beater, step one: the same key times as the right pedal with RBD and RBU in
			// place of RPD and RPU, so beater and pedal move together. A time changed in one set
			// must be changed in the matching beater or pedal set.
			ksRotX3 = new Keyframe[10];
        	ksRotY3 = new Keyframe[10];
        	ksRotZ3 = new Keyframe[10];
        	ksRotW3 = new Keyframe[10];
         	
			ksRotX3[0] = new Keyframe(kp0, RBD.x); //starting position
			ksRotY3[0] = new Keyframe(kp0, RBD.y); 
			ksRotZ3[0] = new Keyframe(kp0, RBD.z);
			ksRotW3[0] = new Keyframe(kp0, RBD.w);
         	
			ksRotX3[1] = new Keyframe(kp1, RBU.x);
			ksRotY3[1] = new Keyframe(kp1, RBU.y);  
			ksRotZ3[1] = new Keyframe(kp1, RBU.z);
			ksRotW3[1] = new Keyframe(kp1, RBU.w);
         		
			ksRotX3[2] = new Keyframe(kp2, RBU.x);
			ksRotY3[2] = new Keyframe(kp2, RBU.y);  
			ksRotZ3[2] = new Keyframe(kp2, RBU.z);
			ksRotW3[2] = new Keyframe(kp2, RBU.w);
         		
			ksRotX3[3] = new Keyframe(kp3, RBD.x);
			ksRotY3[3] = new Keyframe(kp3, RBD.y);  
			ksRotZ3[3] = new Keyframe(kp3, RBD.z);
			ksRotW3[3] = new Keyframe(kp3, RBD.w);
         			
			ksRotX3[4] = new Keyframe(kp4, RBU.x);
			ksRotY3[4] = new Keyframe(kp4, RBU.y);  
			ksRotZ3[4] = new Keyframe(kp4, RBU.z);
			ksRotW3[4] = new Keyframe(kp4, RBU.w);
         		
			ksRotX3[5] = new Keyframe(kp8, RBU.x);
			ksRotY3[5] = new Keyframe(kp8, RBU.y);  
			ksRotZ3[5] = new Keyframe(kp8, RBU.z);
			ksRotW3[5] = new Keyframe(kp8, RBU.w);
         			
			ksRotX3[6] = new Keyframe(kp9, RBD.x);
			ksRotY3[6] = new Keyframe(kp9, RBD.y);  
			ksRotZ3[6] = new Keyframe(kp9, RBD.z);
			ksRotW3[6] = new Keyframe(kp9, RBD.w);
         		
			ksRotX3[7] = new Keyframe(kp10, RBU.x);
			ksRotY3[7] = new Keyframe(kp10, RBU.y);  
			ksRotZ3[7] = new Keyframe(kp10, RBU.z);
			ksRotW3[7] = new Keyframe(kp10, RBU.w);
         		
			ksRotX3[8] = new Keyframe(1.45f, RBU.x);
			ksRotY3[8] = new Keyframe(1.45f, RBU.y);  
			ksRotZ3[8] = new Keyframe(1.45f, RBU.z);
			ksRotW3[8] = new Keyframe(1.45f, RBU.w);
			ksRotX3[9] = new Keyframe(1.5f, RBD.x);
			ksRotY3[9] = new Keyframe(1.5f, RBD.y);  
			ksRotZ3[9] = new Keyframe(1.5f, RBD.z);
			ksRotW3[9] = new Keyframe(1.5f, RBD.w);
         	
			AnimationCurve curveX2 = new AnimationCurve(ksRotX3);
			AnimationCurve curveY2 = new AnimationCurve(ksRotY3);
			AnimationCurve curveZ2 = new AnimationCurve(ksRotZ3);
			AnimationCurve curveW2 = new AnimationCurve(ksRotW3);
        	
			clipKBLStep1 = new AnimationClip();
			clipKBLStep1.legacy = true;
			clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.x", curveX2);
			clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.y", curveY2);
			clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.z", curveZ2);
			clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.w", curveW2);
			
			//step 2-3
			
			ksRotX3 = new Keyframe[13];
        	// Step two beater, 13 keys: the same .421 additions as the pedal's step two clip.
        	ksRotY3 = new Keyframe[13];
        	ksRotZ3 = new Keyframe[13];
        	ksRotW3 = new Keyframe[13];
         	
			ksRotX3[0] = new Keyframe(kp0, RBD.x); //starting position
			ksRotY3[0] = new Keyframe(kp0, RBD.y); 
			ksRotZ3[0] = new Keyframe(kp0, RBD.z);
			ksRotW3[0] = new Keyframe(kp0, RBD.w);
         	
			ksRotX3[1] = new Keyframe(kp1, RBU.x);
			ksRotY3[1] = new Keyframe(kp1, RBU.y);  
			ksRotZ3[1] = new Keyframe(kp1, RBU.z);
			ksRotW3[1] = new Keyframe(kp1, RBU.w);
         		
			ksRotX3[2] = new Keyframe(kp2, RBU.x);
			ksRotY3[2] = new Keyframe(kp2, RBU.y);  
			ksRotZ3[2] = new Keyframe(kp2, RBU.z);
			ksRotW3[2] = new Keyframe(kp2, RBU.w);
         		
			ksRotX3[3] = new Keyframe(kp3, RBD.x);
			ksRotY3[3] = new Keyframe(kp3, RBD.y);  
			ksRotZ3[3] = new Keyframe(kp3, RBD.z);
			ksRotW3[3] = new Keyframe(kp3, RBD.w);
         			
			ksRotX3[4] = new Keyframe(kp4, RBU.x);
			ksRotY3[4] = new Keyframe(kp4, RBU.y);  
			ksRotZ3[4] = new Keyframe(kp4, RBU.z);
			ksRotW3[4] = new Keyframe(kp4, RBU.w);
         		
			ksRotX3[5] = new Keyframe(kp5, RBU.x);
			ksRotY3[5] = new Keyframe(kp5, RBU.y);  
			ksRotZ3[5] = new Keyframe(kp5, RBU.z);
			ksRotW3[5] = new Keyframe(kp5, RBU.w);
         			
			ksRotX3[6] = new Keyframe(kp6, RBD.x);
			ksRotY3[6] = new Keyframe(kp6, RBD.y);  
			ksRotZ3[6] = new Keyframe(kp6, RBD.z);
			ksRotW3[6] = new Keyframe(kp6, RBD.w);
         		
			ksRotX3[7] = new Keyframe(kp7, RBU.x);
			ksRotY3[7] = new Keyframe(kp7, RBU.y);  
			ksRotZ3[7] = new Keyframe(kp7, RBU.z);
			ksRotW3[7] = new Keyframe(kp7, RBU.w);
         		
			ksRotX3[8] = new Keyframe(kp8, RBU.x);
			ksRotY3[8] = new Keyframe(kp8, RBU.y);  
			ksRotZ3[8] = new Keyframe(kp8, RBU.z);
			ksRotW3[8] = new Keyframe(kp8, RBU.w);
         			
			ksRotX3[9] = new Keyframe(kp9, RBD.x);
			ksRotY3[9] = new Keyframe(kp9, RBD.y);  
			ksRotZ3[9] = new Keyframe(kp9, RBD.z);
			ksRotW3[9] = new Keyframe(kp9, RBD.w);
         		
			ksRotX3[10] = new Keyframe(kp10, RBU.x);
			ksRotY3[10] = new Keyframe(kp10, RBU.y);  
			ksRotZ3[10] = new Keyframe(kp10, RBU.z);
			ksRotW3[10] = new Keyframe(kp10, RBU.w);
         		
			ksRotX3[11] = new Keyframe(1.45f, RBU.x);
			ksRotY3[11] = new Keyframe(1.45f, RBU.y);  
			ksRotZ3[11] = new Keyframe(1.45f, RBU.z);
			ksRotW3[11] = new Keyframe(1.45f, RBU.w);
			ksRotX3[12] = new Keyframe(1.5f, RBD.x);
			ksRotY3[12] = new Keyframe(1.5f, RBD.y);  
			ksRotZ3[12] = new Keyframe(1.5f, RBD.z);
			ksRotW3[12] = new Keyframe(1.5f, RBD.w);
         	
			curveX2 = new AnimationCurve(ksRotX3);
			curveY2 = new AnimationCurve(ksRotY3);
			curveZ2 = new AnimationCurve(ksRotZ3);
			curveW2 = new AnimationCurve(ksRotW3);
        	
			clipKBLStep2 = new AnimationClip();
			clipKBLStep2.legacy = true;
			clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.x", curveX2);
			clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.y", curveY2);
			clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.z", curveZ2);
			clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.w", curveW2);
		
			
			// Step three beater, 19 keys, mirroring the pedal's step three times.
			ksRotX3 = new Keyframe[19];
        	ksRotY3 = new Keyframe[19];
        	ksRotZ3 = new Keyframe[19];
        	ksRotW3 = new Keyframe[19];
         	
			ksRotX3[0] = new Keyframe(kp0, RBD.x); //starting position
			ksRotY3[0] = new Keyframe(kp0, RBD.y); 
			ksRotZ3[0] = new Keyframe(kp0, RBD.z);
			ksRotW3[0] = new Keyframe(kp0, RBD.w);
         	
			ksRotX3[1] = new Keyframe(kp1, RBU.x);
			ksRotY3[1] = new Keyframe(kp1, RBU.y);  
			ksRotZ3[1] = new Keyframe(kp1, RBU.z);
			ksRotW3[1] = new Keyframe(kp1, RBU.w);
         		
			ksRotX3[2] = new Keyframe(kp2, RBU.x);
			ksRotY3[2] = new Keyframe(kp2, RBU.y);  
			ksRotZ3[2] = new Keyframe(kp2, RBU.z);
			ksRotW3[2] = new Keyframe(kp2, RBU.w);
         		
			ksRotX3[3] = new Keyframe(kp3, RBD.x);
			ksRotY3[3] = new Keyframe(kp3, RBD.y);  
			ksRotZ3[3] = new Keyframe(kp3, RBD.z);
			ksRotW3[3] = new Keyframe(kp3, RBD.w);
         			
			ksRotX3[4] = new Keyframe(kp4, RBU.x);
			ksRotY3[4] = new Keyframe(kp4, RBU.y);  
			ksRotZ3[4] = new Keyframe(kp4, RBU.z);
			ksRotW3[4] = new Keyframe(kp4, RBU.w);
         		
			ksRotX3[5] = new Keyframe(kp5, RBU.x);
			ksRotY3[5] = new Keyframe(kp5, RBU.y);  
			ksRotZ3[5] = new Keyframe(kp5, RBU.z);
			ksRotW3[5] = new Keyframe(kp5, RBU.w);
         			
			ksRotX3[6] = new Keyframe(kp6, RBD.x);
			ksRotY3[6] = new Keyframe(kp6, RBD.y);  
			ksRotZ3[6] = new Keyframe(kp6, RBD.z);
			ksRotW3[6] = new Keyframe(kp6, RBD.w);
         		
			ksRotX3[7] = new Keyframe(kp7, RBU.x);
			ksRotY3[7] = new Keyframe(kp7, RBU.y);  
			ksRotZ3[7] = new Keyframe(kp7, RBU.z);
			ksRotW3[7] = new Keyframe(kp7, RBU.w);
         		
			ksRotX3[8] = new Keyframe(kp8, RBU.x);
			ksRotY3[8] = new Keyframe(kp8, RBU.y);  
			ksRotZ3[8] = new Keyframe(kp8, RBU.z);
			ksRotW3[8] = new Keyframe(kp8, RBU.w);
         			
			ksRotX3[9] = new Keyframe(kp9, RBD.x);
			ksRotY3[9] = new Keyframe(kp9, RBD.y);  
			ksRotZ3[9] = new Keyframe(kp9, RBD.z);
			ksRotW3[9] = new Keyframe(kp9, RBD.w);
         		
			ksRotX3[10] = new Keyframe(kp10, RBU.x);
			ksRotY3[10] = new Keyframe(kp10, RBU.y);  
			ksRotZ3[10] = new Keyframe(kp10, RBU.z);
			ksRotW3[10] = new Keyframe(kp10, RBU.w);
         		
			ksRotX3[11] = new Keyframe(kp11, RBU.x);
			ksRotY3[11] = new Keyframe(kp11, RBU.y);  
			ksRotZ3[11] = new Keyframe(kp11, RBU.z);
			ksRotW3[11] = new Keyframe(kp11, RBU.w);
         			
			ksRotX3[12] = new Keyframe(kp12, RBD.x);
			ksRotY3[12] = new Keyframe(kp12, RBD.y);  
			ksRotZ3[12] = new Keyframe(kp12, RBD.z);
			ksRotW3[12] = new Keyframe(kp12, RBD.w);
         		
			ksRotX3[13] = new Keyframe(kp13, RBU.x);
			ksRotY3[13] = new Keyframe(kp13, RBU.y);  
			ksRotZ3[13] = new Keyframe(kp13, RBU.z);
			ksRotW3[13] = new Keyframe(kp13, RBU.w);
         		
			ksRotX3[14] = new Keyframe(kp14, RBU.x);
			ksRotY3[14] = new Keyframe(kp14, RBU.y);  
			ksRotZ3[14] = new Keyframe(kp14, RBU.z);
			ksRotW3[14] = new Keyframe(kp14, RBU.w);
         			
			ksRotX3[15] = new Keyframe(kp15, RBD.x);
			ksRotY3[15] = new Keyframe(kp15, RBD.y);  
			ksRotZ3[15] = new Keyframe(kp15, RBD.z);
			ksRotW3[15] = new Keyframe(kp15, RBD.w);
         		
			ksRotX3[16] = new Keyframe(kp16, RBU.x);
			ksRotY3[16] = new Keyframe(kp16, RBU.y);  
			ksRotZ3[16] = new Keyframe(kp16, RBU.z);
			ksRotW3[16] = new Keyframe(kp16, RBU.w);
         		
			ksRotX3[17] = new Keyframe(1.45f, RBU.x);
			ksRotY3[17] = new Keyframe(1.45f, RBU.y);  
			ksRotZ3[17] = new Keyframe(1.45f, RBU.z);
			ksRotW3[17] = new Keyframe(1.45f, RBU.w);
			ksRotX3[18] = new Keyframe(1.5f, RBD.x);
			ksRotY3[18] = new Keyframe(1.5f, RBD.y);  
			ksRotZ3[18] = new Keyframe(1.5f, RBD.z);
			ksRotW3[18] = new Keyframe(1.5f, RBD.w);
         	
			curveX2 = new AnimationCurve(ksRotX3);
			curveY2 = new AnimationCurve(ksRotY3);
			curveZ2 = new AnimationCurve(ksRotZ3);
			curveW2 = new AnimationCurve(ksRotW3);
        	
			clipKBLStep3 = new AnimationClip();
			clipKBLStep3.legacy = true;
			clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.x", curveX2);
			clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.y", curveY2);
			clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.z", curveZ2);
			clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.w", curveW2);
		
			// Registered on the right beater under the same three names as the pedal, so the two
			// play matching steps together.
			kbRAnim.AddClip(clipKBLStep1, "step1");
			kickBeaterR.gameObject.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
			kbRAnim.AddClip(clipKBLStep2, "step2");
			kickBeaterR.gameObject.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
			kbRAnim.AddClip(clipKBLStep3, "step3");
			kickBeaterR.gameObject.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
			
			
			//start
						
			float k1 = .043f;
			// Key times for the left pedal and beater. The down keys are k2 .093, k5 .281, k8
			// .468, k11 .656, k14 .843 and k17 1.031, the six hit times the right foot does not
			// take. Each down is preceded by an up key .05 s earlier (k1 .043) and followed by one
			// .07 s later (k3 .163). k19 is the 1.5 bar end.
			float k2 = .093f;
	                float k3 = .163f;
			float k4 = .231f;
	                float k5 = .281f;
	                float k6 = .351f;
	                float k7 = .418f;
	                float k8 = .468f;
	                float k9 =  .538f;
	                float k10 = .606f;
	                float k11 = .656f;
	                float k12 = .726f;
	                float k13 = .793f;
	                float k14 = .843f;
	                float k15 = .913f;
	                float k16 = .981f;
	                float k17 = 1.031f;
	                float k18 = 1.101f;
	                float k19 = 1.5f;
			
			// Step one left pedal, 11 keys. Downs are at .093, .281 and .656, and the pedal is
			// held up from k12 .726 to 1.5. It starts and ends on LPU because the left foot has no
			// hit at time 0. k7 to k9 are skipped, since the .468 hit only appears from step two.
			ksRotX4 = new Keyframe[11];
        	ksRotY4 = new Keyframe[11];
        	ksRotZ4 = new Keyframe[11];
        	ksRotW4 = new Keyframe[11];
         	
			ksRotX4[0] = new Keyframe(0f, LPU.x); //starting position
			ksRotY4[0] = new Keyframe(0f, LPU.y); 
			ksRotZ4[0] = new Keyframe(0f, LPU.z);
			ksRotW4[0] = new Keyframe(0f, LPU.w);
         	
			ksRotX4[1] = new Keyframe(k1, LPU.x);
			ksRotY4[1] = new Keyframe(k1, LPU.y);  
			ksRotZ4[1] = new Keyframe(k1, LPU.z);
			ksRotW4[1] = new Keyframe(k1, LPU.w);
         		
			ksRotX4[2] = new Keyframe(k2, LPD.x);
			ksRotY4[2] = new Keyframe(k2, LPD.y);  
			ksRotZ4[2] = new Keyframe(k2, LPD.z);
			ksRotW4[2] = new Keyframe(k2, LPD.w);
         		
			ksRotX4[3] = new Keyframe(k3, LPU.x);
			ksRotY4[3] = new Keyframe(k3, LPU.y);  
			ksRotZ4[3] = new Keyframe(k3, LPU.z);
			ksRotW4[3] = new Keyframe(k3, LPU.w);
         			
			ksRotX4[4] = new Keyframe(k4, LPU.x);
			ksRotY4[4] = new Keyframe(k4, LPU.y);  
			ksRotZ4[4] = new Keyframe(k4, LPU.z);
			ksRotW4[4] = new Keyframe(k4, LPU.w);
         		
			ksRotX4[5] = new Keyframe(k5, LPD.x);
			ksRotY4[5] = new Keyframe(k5, LPD.y);  
			ksRotZ4[5] = new Keyframe(k5, LPD.z);
			ksRotW4[5] = new Keyframe(k5, LPD.w);
         			
			ksRotX4[6] = new Keyframe(k6, LPU.x);
			ksRotY4[6] = new Keyframe(k6, LPU.y);  
			ksRotZ4[6] = new Keyframe(k6, LPU.z);
			ksRotW4[6] = new Keyframe(k6, LPU.w);
         		
			ksRotX4[7] = new Keyframe(k10, LPU.x);
			ksRotY4[7] = new Keyframe(k10, LPU.y);  
			ksRotZ4[7] = new Keyframe(k10, LPU.z);
			ksRotW4[7] = new Keyframe(k10, LPU.w);
         		
			ksRotX4[8] = new Keyframe(k11, LPD.x);
			ksRotY4[8] = new Keyframe(k11, LPD.y);  
			ksRotZ4[8] = new Keyframe(k11, LPD.z);
			ksRotW4[8] = new Keyframe(k11, LPD.w);
         			
			ksRotX4[9] = new Keyframe(k12, LPU.x);
			ksRotY4[9] = new Keyframe(k12, LPU.y);  
			ksRotZ4[9] = new Keyframe(k12, LPU.z);
			ksRotW4[9] = new Keyframe(k12, LPU.w);
         		
			ksRotX4[10] = new Keyframe(1.5f, LPU.x);
			ksRotY4[10] = new Keyframe(1.5f, LPU.y);  
			ksRotZ4[10] = new Keyframe(1.5f, LPU.z);
			ksRotW4[10] = new Keyframe(1.5f, LPU.w);
         	
			AnimationCurve curveR4X = new AnimationCurve(ksRotX4);
			AnimationCurve curveR4Y = new AnimationCurve(ksRotY4);
			AnimationCurve curveR4Z = new AnimationCurve(ksRotZ4);
			AnimationCurve curveR4W = new AnimationCurve(ksRotW4);
        	
			// clipKPLStep1 held the right pedal's step-one clip, which was already added to
			// kpRAnim above. It now holds the left pedal's clip. After Start, all six clipKPL and
			// clipKBL fields refer to the left-foot clips.
			clipKPLStep1 = new AnimationClip();
			clipKPLStep1.legacy = true;
			clipKPLStep1.SetCurve("", typeof(Transform), "localRotation.x", curveR4X);
			clipKPLStep1.SetCurve("", typeof(Transform), "localRotation.y", curveR4Y);
			clipKPLStep1.SetCurve("", typeof(Transform), "localRotation.z", curveR4Z);
			clipKPLStep1.SetCurve("", typeof(Transform), "localRotation.w", curveR4W);
			
			//step 2-3
			
			ksRotX4 = new Keyframe[14];
        	// Step two left pedal, 14 keys. It adds k7 .418 up, k8 .468 down and k9 .538 up for
        	// the hit Full's second block adds at .468.
        	ksRotY4 = new Keyframe[14];
        	ksRotZ4 = new Keyframe[14];
        	ksRotW4 = new Keyframe[14];
         	
			ksRotX4[0] = new Keyframe(0f, LPU.x); //starting position
			ksRotY4[0] = new Keyframe(0f, LPU.y); 
			ksRotZ4[0] = new Keyframe(0f, LPU.z);
			ksRotW4[0] = new Keyframe(0f, LPU.w);
         	
			ksRotX4[1] = new Keyframe(k1, LPU.x);
			ksRotY4[1] = new Keyframe(k1, LPU.y);  
			ksRotZ4[1] = new Keyframe(k1, LPU.z);
			ksRotW4[1] = new Keyframe(k1, LPU.w);
         		
			ksRotX4[2] = new Keyframe(k2, LPD.x);
			ksRotY4[2] = new Keyframe(k2, LPD.y);  
			ksRotZ4[2] = new Keyframe(k2, LPD.z);
			ksRotW4[2] = new Keyframe(k2, LPD.w);
         		
			ksRotX4[3] = new Keyframe(k3, LPU.x);
			ksRotY4[3] = new Keyframe(k3, LPU.y);  
			ksRotZ4[3] = new Keyframe(k3, LPU.z);
			ksRotW4[3] = new Keyframe(k3, LPU.w);
         			
			ksRotX4[4] = new Keyframe(k4, LPU.x);
			ksRotY4[4] = new Keyframe(k4, LPU.y);  
			ksRotZ4[4] = new Keyframe(k4, LPU.z);
			ksRotW4[4] = new Keyframe(k4, LPU.w);
         		
			ksRotX4[5] = new Keyframe(k5, LPD.x);
			ksRotY4[5] = new Keyframe(k5, LPD.y);  
			ksRotZ4[5] = new Keyframe(k5, LPD.z);
			ksRotW4[5] = new Keyframe(k5, LPD.w);
         			
			ksRotX4[6] = new Keyframe(k6, LPU.x);
			ksRotY4[6] = new Keyframe(k6, LPU.y);  
			ksRotZ4[6] = new Keyframe(k6, LPU.z);
			ksRotW4[6] = new Keyframe(k6, LPU.w);
         		
			ksRotX4[7] = new Keyframe(k7, LPU.x);
			ksRotY4[7] = new Keyframe(k7, LPU.y);  
			ksRotZ4[7] = new Keyframe(k7, LPU.z);
			ksRotW4[7] = new Keyframe(k7, LPU.w);
         		
			ksRotX4[8] = new Keyframe(k8, LPD.x);
			ksRotY4[8] = new Keyframe(k8, LPD.y);  
			ksRotZ4[8] = new Keyframe(k8, LPD.z);
			ksRotW4[8] = new Keyframe(k8, LPD.w);
         			
			ksRotX4[9] = new Keyframe(k9, LPU.x);
			ksRotY4[9] = new Keyframe(k9, LPU.y);  
			ksRotZ4[9] = new Keyframe(k9, LPU.z);
			ksRotW4[9] = new Keyframe(k9, LPU.w);
         		
			ksRotX4[10] = new Keyframe(k10, LPU.x);
			ksRotY4[10] = new Keyframe(k10, LPU.y);  
			ksRotZ4[10] = new Keyframe(k10, LPU.z);
			ksRotW4[10] = new Keyframe(k10, LPU.w);
         		
			ksRotX4[11] = new Keyframe(k11, LPD.x);
			ksRotY4[11] = new Keyframe(k11, LPD.y);  
			ksRotZ4[11] = new Keyframe(k11, LPD.z);
			ksRotW4[11] = new Keyframe(k11, LPD.w);
         			
			ksRotX4[12] = new Keyframe(k12, LPU.x);
			ksRotY4[12] = new Keyframe(k12, LPU.y);  
			ksRotZ4[12] = new Keyframe(k12, LPU.z);
			ksRotW4[12] = new Keyframe(k12, LPU.w);
         		
			ksRotX4[13] = new Keyframe(1.5f, LPU.x);
			ksRotY4[13] = new Keyframe(1.5f, LPU.y);  
			ksRotZ4[13] = new Keyframe(1.5f, LPU.z);
			ksRotW4[13] = new Keyframe(1.5f, LPU.w);
         	
			curveR4X = new AnimationCurve(ksRotX4);
			curveR4Y = new AnimationCurve(ksRotY4);
			curveR4Z = new AnimationCurve(ksRotZ4);
			curveR4W = new AnimationCurve(ksRotW4);
        	
			clipKPLStep2 = new AnimationClip();
			clipKPLStep2.legacy = true;
			clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.x", curveR4X);
			clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.y", curveR4Y);
			clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.z", curveR4Z);
			clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.w", curveR4W);	
			
			// Step three left pedal, 20 keys. It adds k13 to k18 for the hits at .843 and 1.031,
			// and k19 holds LPU to the 1.5 bar end.
			ksRotX4 = new Keyframe[20];
        	ksRotY4 = new Keyframe[20];
        	ksRotZ4 = new Keyframe[20];
        	ksRotW4 = new Keyframe[20];
         	
			ksRotX4[0] = new Keyframe(0f, LPU.x); //starting position
			ksRotY4[0] = new Keyframe(0f, LPU.y); 
			ksRotZ4[0] = new Keyframe(0f, LPU.z);
			ksRotW4[0] = new Keyframe(0f, LPU.w);
         	
			ksRotX4[1] = new Keyframe(k1, LPU.x);
			ksRotY4[1] = new Keyframe(k1, LPU.y);  
			ksRotZ4[1] = new Keyframe(k1, LPU.z);
			ksRotW4[1] = new Keyframe(k1, LPU.w);
         		
			ksRotX4[2] = new Keyframe(k2, LPD.x);
			ksRotY4[2] = new Keyframe(k2, LPD.y);  
			ksRotZ4[2] = new Keyframe(k2, LPD.z);
			ksRotW4[2] = new Keyframe(k2, LPD.w);
         		
			ksRotX4[3] = new Keyframe(k3, LPU.x);
			ksRotY4[3] = new Keyframe(k3, LPU.y);  
			ksRotZ4[3] = new Keyframe(k3, LPU.z);
			ksRotW4[3] = new Keyframe(k3, LPU.w);
         			
			ksRotX4[4] = new Keyframe(k4, LPU.x);
			ksRotY4[4] = new Keyframe(k4, LPU.y);  
			ksRotZ4[4] = new Keyframe(k4, LPU.z);
			ksRotW4[4] = new Keyframe(k4, LPU.w);
         		
			ksRotX4[5] = new Keyframe(k5, LPD.x);
			ksRotY4[5] = new Keyframe(k5, LPD.y);  
			ksRotZ4[5] = new Keyframe(k5, LPD.z);
			ksRotW4[5] = new Keyframe(k5, LPD.w);
         			
			ksRotX4[6] = new Keyframe(k6, LPU.x);
			ksRotY4[6] = new Keyframe(k6, LPU.y);  
			ksRotZ4[6] = new Keyframe(k6, LPU.z);
			ksRotW4[6] = new Keyframe(k6, LPU.w);
         		
			ksRotX4[7] = new Keyframe(k7, LPU.x);
			ksRotY4[7] = new Keyframe(k7, LPU.y);  
			ksRotZ4[7] = new Keyframe(k7, LPU.z);
			ksRotW4[7] = new Keyframe(k7, LPU.w);
         		
			ksRotX4[8] = new Keyframe(k8, LPD.x);
			ksRotY4[8] = new Keyframe(k8, LPD.y);  
			ksRotZ4[8] = new Keyframe(k8, LPD.z);
			ksRotW4[8] = new Keyframe(k8, LPD.w);
         			
			ksRotX4[9] = new Keyframe(k9, LPU.x);
			ksRotY4[9] = new Keyframe(k9, LPU.y);  
			ksRotZ4[9] = new Keyframe(k9, LPU.z);
			ksRotW4[9] = new Keyframe(k9, LPU.w);
         		
			ksRotX4[10] = new Keyframe(k10, LPU.x);
			ksRotY4[10] = new Keyframe(k10, LPU.y);  
			ksRotZ4[10] = new Keyframe(k10, LPU.z);
			ksRotW4[10] = new Keyframe(k10, LPU.w);
         		
			ksRotX4[11] = new Keyframe(k11, LPD.x);
			ksRotY4[11] = new Keyframe(k11, LPD.y);  
			ksRotZ4[11] = new Keyframe(k11, LPD.z);
			ksRotW4[11] = new Keyframe(k11, LPD.w);
         			
			ksRotX4[12] = new Keyframe(k12, LPU.x);
			ksRotY4[12] = new Keyframe(k12, LPU.y);  
			ksRotZ4[12] = new Keyframe(k12, LPU.z);
			ksRotW4[12] = new Keyframe(k12, LPU.w);
         		
			ksRotX4[13] = new Keyframe(k13, LPU.x);
			ksRotY4[13] = new Keyframe(k13, LPU.y);  
			ksRotZ4[13] = new Keyframe(k13, LPU.z);
			ksRotW4[13] = new Keyframe(k13, LPU.w);
         		
			ksRotX4[14] = new Keyframe(k14, LPD.x);
			ksRotY4[14] = new Keyframe(k14, LPD.y);  
			ksRotZ4[14] = new Keyframe(k14, LPD.z);
			ksRotW4[14] = new Keyframe(k14, LPD.w);
         			
			ksRotX4[15] = new Keyframe(k15, LPU.x);
			ksRotY4[15] = new Keyframe(k15, LPU.y);  
			ksRotZ4[15] = new Keyframe(k15, LPU.z);
			ksRotW4[15] = new Keyframe(k15, LPU.w);
         		
			ksRotX4[16] = new Keyframe(k16, LPU.x);
			ksRotY4[16] = new Keyframe(k16, LPU.y);  
			ksRotZ4[16] = new Keyframe(k16, LPU.z);
			ksRotW4[16] = new Keyframe(k16, LPU.w);
         		
			ksRotX4[17] = new Keyframe(k17, LPD.x);
			ksRotY4[17] = new Keyframe(k17, LPD.y);  
			ksRotZ4[17] = new Keyframe(k17, LPD.z);
			ksRotW4[17] = new Keyframe(k17, LPD.w);
         			
			ksRotX4[18] = new Keyframe(k18, LPU.x);
			ksRotY4[18] = new Keyframe(k18, LPU.y);  
			ksRotZ4[18] = new Keyframe(k18, LPU.z);
			ksRotW4[18] = new Keyframe(k18, LPU.w);
         		
			ksRotX4[19] = new Keyframe(k19, LPU.x);
			ksRotY4[19] = new Keyframe(k19, LPU.y);  
			ksRotZ4[19] = new Keyframe(k19, LPU.z);
			ksRotW4[19] = new Keyframe(k19, LPU.w);
         	
			curveR4X = new AnimationCurve(ksRotX4);
			curveR4Y = new AnimationCurve(ksRotY4);
			curveR4Z = new AnimationCurve(ksRotZ4);
			curveR4W = new AnimationCurve(ksRotW4);
        	
			clipKPLStep3 = new AnimationClip();
			clipKPLStep3.legacy = true;
			clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.x", curveR4X);
			clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.y", curveR4Y);
			clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.z", curveR4Z);
			clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.w", curveR4W);	
			
			// The left pedal gets its own clip per step, as the right one does, because its hits
			// change in each block.
			kpLAnim.AddClip(clipKPLStep1, "step1");
			kickPedalL.gameObject.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
			kpLAnim.AddClip(clipKPLStep2, "step2");
			kickPedalL.gameObject.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
			kpLAnim.AddClip(clipKPLStep3, "step3");
			kickPedalL.gameObject.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
			
			// Left beater: the same k times as the left pedal with LBU and LBD, so the beater
			// follows the pedal. The clipKBL fields are reassigned from the right beater's clips
			// in the same way as the pedal fields.
			ksRotX5 = new Keyframe[11];
        	ksRotY5 = new Keyframe[11];
        	ksRotZ5 = new Keyframe[11];
        	ksRotW5 = new Keyframe[11];
         	
			ksRotX5[0] = new Keyframe(0f, LBU.x); //starting position
			ksRotY5[0] = new Keyframe(0f, LBU.y); 
			ksRotZ5[0] = new Keyframe(0f, LBU.z);
			ksRotW5[0] = new Keyframe(0f, LBU.w);
         	
			ksRotX5[1] = new Keyframe(k1, LBU.x);
			ksRotY5[1] = new Keyframe(k1, LBU.y);  
			ksRotZ5[1] = new Keyframe(k1, LBU.z);
			ksRotW5[1] = new Keyframe(k1, LBU.w);
         		
			ksRotX5[2] = new Keyframe(k2, LBD.x);
			ksRotY5[2] = new Keyframe(k2, LBD.y);  
			ksRotZ5[2] = new Keyframe(k2, LBD.z);
			ksRotW5[2] = new Keyframe(k2, LBD.w);
         		
			ksRotX5[3] = new Keyframe(k3, LBU.x);
			ksRotY5[3] = new Keyframe(k3, LBU.y);  
			ksRotZ5[3] = new Keyframe(k3, LBU.z);
			ksRotW5[3] = new Keyframe(k3, LBU.w);
         			
			ksRotX5[4] = new Keyframe(k4, LBU.x);
			ksRotY5[4] = new Keyframe(k4, LBU.y);  
			ksRotZ5[4] = new Keyframe(k4, LBU.z);
			ksRotW5[4] = new Keyframe(k4, LBU.w);
         		
			ksRotX5[5] = new Keyframe(k5, LBD.x);
			ksRotY5[5] = new Keyframe(k5, LBD.y);  
			ksRotZ5[5] = new Keyframe(k5, LBD.z);
			ksRotW5[5] = new Keyframe(k5, LBD.w);
         			
			ksRotX5[6] = new Keyframe(k6, LBU.x);
			ksRotY5[6] = new Keyframe(k6, LBU.y);  
			ksRotZ5[6] = new Keyframe(k6, LBU.z);
			ksRotW5[6] = new Keyframe(k6, LBU.w);
         		
			ksRotX5[7] = new Keyframe(k10, LBU.x);
			ksRotY5[7] = new Keyframe(k10, LBU.y);  
			ksRotZ5[7] = new Keyframe(k10, LBU.z);
			ksRotW5[7] = new Keyframe(k10, LBU.w);
         		
			ksRotX5[8] = new Keyframe(k11, LBD.x);
			ksRotY5[8] = new Keyframe(k11, LBD.y);  
			ksRotZ5[8] = new Keyframe(k11, LBD.z);
			ksRotW5[8] = new Keyframe(k11, LBD.w);
         			
			ksRotX5[9] = new Keyframe(k12, LBU.x);
			ksRotY5[9] = new Keyframe(k12, LBU.y);  
			ksRotZ5[9] = new Keyframe(k12, LBU.z);
			ksRotW5[9] = new Keyframe(k12, LBU.w);
         		
			ksRotX5[10] = new Keyframe(1.5f, LBU.x);
			ksRotY5[10] = new Keyframe(1.5f, LBU.y);  
			ksRotZ5[10] = new Keyframe(1.5f, LBU.z);
			ksRotW5[10] = new Keyframe(1.5f, LBU.w);
         	
			AnimationCurve curveR5X = new AnimationCurve(ksRotX5);
			AnimationCurve curveR5Y = new AnimationCurve(ksRotY5);
			AnimationCurve curveR5Z = new AnimationCurve(ksRotZ5);
			AnimationCurve curveR5W = new AnimationCurve(ksRotW5);
        	
			clipKBLStep1 = new AnimationClip();
			clipKBLStep1.legacy = true;
			clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.x", curveR5X);
			clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.y", curveR5Y);
			clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.z", curveR5Z);
			clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.w", curveR5W);	
			
			//step2
			
			ksRotX5 = new Keyframe[14];
        	// Step two left beater, 14 keys, mirroring the left pedal's .468 additions.
        	ksRotY5 = new Keyframe[14];
        	ksRotZ5 = new Keyframe[14];
        	ksRotW5 = new Keyframe[14];
         	
			ksRotX5[0] = new Keyframe(0f, LBU.x); //starting position
			ksRotY5[0] = new Keyframe(0f, LBU.y); 
			ksRotZ5[0] = new Keyframe(0f, LBU.z);
			ksRotW5[0] = new Keyframe(0f, LBU.w);
         	
			ksRotX5[1] = new Keyframe(k1, LBU.x);
			ksRotY5[1] = new Keyframe(k1, LBU.y);  
			ksRotZ5[1] = new Keyframe(k1, LBU.z);
			ksRotW5[1] = new Keyframe(k1, LBU.w);
         		
			ksRotX5[2] = new Keyframe(k2, LBD.x);
			ksRotY5[2] = new Keyframe(k2, LBD.y);  
			ksRotZ5[2] = new Keyframe(k2, LBD.z);
			ksRotW5[2] = new Keyframe(k2, LBD.w);
         		
			ksRotX5[3] = new Keyframe(k3, LBU.x);
			ksRotY5[3] = new Keyframe(k3, LBU.y);  
			ksRotZ5[3] = new Keyframe(k3, LBU.z);
			ksRotW5[3] = new Keyframe(k3, LBU.w);
         			
			ksRotX5[4] = new Keyframe(k4, LBU.x);
			ksRotY5[4] = new Keyframe(k4, LBU.y);  
			ksRotZ5[4] = new Keyframe(k4, LBU.z);
			ksRotW5[4] = new Keyframe(k4, LBU.w);
         		
			ksRotX5[5] = new Keyframe(k5, LBD.x);
			ksRotY5[5] = new Keyframe(k5, LBD.y);  
			ksRotZ5[5] = new Keyframe(k5, LBD.z);
			ksRotW5[5] = new Keyframe(k5, LBD.w);
         			
			ksRotX5[6] = new Keyframe(k6, LBU.x);
			ksRotY5[6] = new Keyframe(k6, LBU.y);  
			ksRotZ5[6] = new Keyframe(k6, LBU.z);
			ksRotW5[6] = new Keyframe(k6, LBU.w);
         		
			ksRotX5[7] = new Keyframe(k7, LBU.x);
			ksRotY5[7] = new Keyframe(k7, LBU.y);  
			ksRotZ5[7] = new Keyframe(k7, LBU.z);
			ksRotW5[7] = new Keyframe(k7, LBU.w);
         		
			ksRotX5[8] = new Keyframe(k8, LBD.x);
			ksRotY5[8] = new Keyframe(k8, LBD.y);  
			ksRotZ5[8] = new Keyframe(k8, LBD.z);
			ksRotW5[8] = new Keyframe(k8, LBD.w);
         			
			ksRotX5[9] = new Keyframe(k9, LBU.x);
			ksRotY5[9] = new Keyframe(k9, LBU.y);  
			ksRotZ5[9] = new Keyframe(k9, LBU.z);
			ksRotW5[9] = new Keyframe(k9, LBU.w);
         		
			ksRotX5[10] = new Keyframe(k10, LBU.x);
			ksRotY5[10] = new Keyframe(k10, LBU.y);  
			ksRotZ5[10] = new Keyframe(k10, LBU.z);
			ksRotW5[10] = new Keyframe(k10, LBU.w);
         		
			ksRotX5[11] = new Keyframe(k11, LBD.x);
			ksRotY5[11] = new Keyframe(k11, LBD.y);  
			ksRotZ5[11] = new Keyframe(k11, LBD.z);
			ksRotW5[11] = new Keyframe(k11, LBD.w);
         			
			ksRotX5[12] = new Keyframe(k12, LBU.x);
			ksRotY5[12] = new Keyframe(k12, LBU.y);  
			ksRotZ5[12] = new Keyframe(k12, LBU.z);
			ksRotW5[12] = new Keyframe(k12, LBU.w);
         		
			ksRotX5[13] = new Keyframe(1.5f, LBU.x);
			ksRotY5[13] = new Keyframe(1.5f, LBU.y);  
			ksRotZ5[13] = new Keyframe(1.5f, LBU.z);
			ksRotW5[13] = new Keyframe(1.5f, LBU.w);
         	
			curveR5X = new AnimationCurve(ksRotX5);
			curveR5Y = new AnimationCurve(ksRotY5);
			curveR5Z = new AnimationCurve(ksRotZ5);
			curveR5W = new AnimationCurve(ksRotW5);
        	
			clipKBLStep2 = new AnimationClip();
			clipKBLStep2.legacy = true;
			clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.x", curveR5X);
			clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.y", curveR5Y);
			clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.z", curveR5Z);
			clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.w", curveR5W);
			
			
			// Step three left beater, 20 keys, mirroring the left pedal's step three times.
			ksRotX5 = new Keyframe[20];
        	ksRotY5 = new Keyframe[20];
        	ksRotZ5 = new Keyframe[20];
        	ksRotW5 = new Keyframe[20];
         	
			ksRotX5[0] = new Keyframe(0f, LBU.x); //starting position
			ksRotY5[0] = new Keyframe(0f, LBU.y); 
			ksRotZ5[0] = new Keyframe(0f, LBU.z);
			ksRotW5[0] = new Keyframe(0f, LBU.w);
         	
			ksRotX5[1] = new Keyframe(k1, LBU.x);
			ksRotY5[1] = new Keyframe(k1, LBU.y);  
			ksRotZ5[1] = new Keyframe(k1, LBU.z);
			ksRotW5[1] = new Keyframe(k1, LBU.w);
         		
			ksRotX5[2] = new Keyframe(k2, LBD.x);
			ksRotY5[2] = new Keyframe(k2, LBD.y);  
			ksRotZ5[2] = new Keyframe(k2, LBD.z);
			ksRotW5[2] = new Keyframe(k2, LBD.w);
         		
			ksRotX5[3] = new Keyframe(k3, LBU.x);
			ksRotY5[3] = new Keyframe(k3, LBU.y);  
			ksRotZ5[3] = new Keyframe(k3, LBU.z);
			ksRotW5[3] = new Keyframe(k3, LBU.w);
         			
			ksRotX5[4] = new Keyframe(k4, LBU.x);
			ksRotY5[4] = new Keyframe(k4, LBU.y);  
			ksRotZ5[4] = new Keyframe(k4, LBU.z);
			ksRotW5[4] = new Keyframe(k4, LBU.w);
         		
			ksRotX5[5] = new Keyframe(k5, LBD.x);
			ksRotY5[5] = new Keyframe(k5, LBD.y);  
			ksRotZ5[5] = new Keyframe(k5, LBD.z);
			ksRotW5[5] = new Keyframe(k5, LBD.w);
         			
			ksRotX5[6] = new Keyframe(k6, LBU.x);
			ksRotY5[6] = new Keyframe(k6, LBU.y);  
			ksRotZ5[6] = new Keyframe(k6, LBU.z);
			ksRotW5[6] = new Keyframe(k6, LBU.w);
         		
			ksRotX5[7] = new Keyframe(k7, LBU.x);
			ksRotY5[7] = new Keyframe(k7, LBU.y);  
			ksRotZ5[7] = new Keyframe(k7, LBU.z);
			ksRotW5[7] = new Keyframe(k7, LBU.w);
         		
			ksRotX5[8] = new Keyframe(k8, LBD.x);
			ksRotY5[8] = new Keyframe(k8, LBD.y);  
			ksRotZ5[8] = new Keyframe(k8, LBD.z);
			ksRotW5[8] = new Keyframe(k8, LBD.w);
         			
			ksRotX5[9] = new Keyframe(k9, LBU.x);
			ksRotY5[9] = new Keyframe(k9, LBU.y);  
			ksRotZ5[9] = new Keyframe(k9, LBU.z);
			ksRotW5[9] = new Keyframe(k9, LBU.w);
         		
			ksRotX5[10] = new Keyframe(k10, LBU.x);
			ksRotY5[10] = new Keyframe(k10, LBU.y);  
			ksRotZ5[10] = new Keyframe(k10, LBU.z);
			ksRotW5[10] = new Keyframe(k10, LBU.w);
         		
			ksRotX5[11] = new Keyframe(k11, LBD.x);
			ksRotY5[11] = new Keyframe(k11, LBD.y);  
			ksRotZ5[11] = new Keyframe(k11, LBD.z);
			ksRotW5[11] = new Keyframe(k11, LBD.w);
         			
			ksRotX5[12] = new Keyframe(k12, LBU.x);
			ksRotY5[12] = new Keyframe(k12, LBU.y);  
			ksRotZ5[12] = new Keyframe(k12, LBU.z);
			ksRotW5[12] = new Keyframe(k12, LBU.w);
         		
			ksRotX5[13] = new Keyframe(k13, LBU.x);
			ksRotY5[13] = new Keyframe(k13, LBU.y);  
			ksRotZ5[13] = new Keyframe(k13, LBU.z);
			ksRotW5[13] = new Keyframe(k13, LBU.w);
         		
			ksRotX5[14] = new Keyframe(k14, LBD.x);
			ksRotY5[14] = new Keyframe(k14, LBD.y);  
			ksRotZ5[14] = new Keyframe(k14, LBD.z);
			ksRotW5[14] = new Keyframe(k14, LBD.w);
         			
			ksRotX5[15] = new Keyframe(k15, LBU.x);
			ksRotY5[15] = new Keyframe(k15, LBU.y);  
			ksRotZ5[15] = new Keyframe(k15, LBU.z);
			ksRotW5[15] = new Keyframe(k15, LBU.w);
         		
			ksRotX5[16] = new Keyframe(k16, LBU.x);
			ksRotY5[16] = new Keyframe(k16, LBU.y);  
			ksRotZ5[16] = new Keyframe(k16, LBU.z);
			ksRotW5[16] = new Keyframe(k16, LBU.w);
         		
			ksRotX5[17] = new Keyframe(k17, LBD.x);
			ksRotY5[17] = new Keyframe(k17, LBD.y);  
			ksRotZ5[17] = new Keyframe(k17, LBD.z);
			ksRotW5[17] = new Keyframe(k17, LBD.w);
         			
			ksRotX5[18] = new Keyframe(k18, LBU.x);
			ksRotY5[18] = new Keyframe(k18, LBU.y);  
			ksRotZ5[18] = new Keyframe(k18, LBU.z);
			ksRotW5[18] = new Keyframe(k18, LBU.w);
         		
			ksRotX5[19] = new Keyframe(k19, LBU.x);
			ksRotY5[19] = new Keyframe(k19, LBU.y);  
			ksRotZ5[19] = new Keyframe(k19, LBU.z);
			ksRotW5[19] = new Keyframe(k19, LBU.w);
         	
			curveR5X = new AnimationCurve(ksRotX5);
			curveR5Y = new AnimationCurve(ksRotY5);
			curveR5Z = new AnimationCurve(ksRotZ5);
			curveR5W = new AnimationCurve(ksRotW5);
        	
			clipKBLStep3 = new AnimationClip();
			clipKBLStep3.legacy = true;
			clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.x", curveR5X);
			clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.y", curveR5Y);
			clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.z", curveR5Z);
			clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.w", curveR5W);
			
			// Registered under the same step names as the left pedal, so the two play together.
			kbLAnim.AddClip(clipKBLStep1, "step1");
			kickBeaterL.gameObject.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
			kbLAnim.AddClip(clipKBLStep2, "step2");
			kickBeaterL.gameObject.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
			kbLAnim.AddClip(clipKBLStep3, "step3");
			kickBeaterL.gameObject.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
    }
	
	/// <summary>
	/// Writes the 1.5 s set as three blocks into PCMBufferStepOneF, TwoF and ThreeF. Each block
	/// contains every hit of the one before plus some new ones. Three call kinds are used. The
	/// plain call's times match the kick marker curves, TrackA's the snare curves and TrackB's the
	/// hihat curves, so the audio and the clips built in Start line up on the same 1.5 s bar.
	/// </summary>
	void Full()
	{
		// Each block begins by pointing SSref.PCMAll at that step's buffer. The composite calls
		// that follow take only a time and a level, and this assignment is the only thing that
		// differs between blocks.
		SSref.PCMAll = SSref.PCMBufferStepOneF;

		// Levels on the plain track are 1, except .6 on the hits at .093 and .281. Each of those
		// falls about .09 s after a level-1 hit.
		SSref.CompositeSampleOntoTrack(0f, 1f);
		SSref.CompositeSampleOntoTrack(.093f, .6f);
		SSref.CompositeSampleOntoTrack(.187f, 1f);
		SSref.CompositeSampleOntoTrack(.281f, .6f);
		SSref.CompositeSampleOntoTrack(.562f, 1f);
		SSref.CompositeSampleOntoTrack(.656f, 1f);

		// A single TrackA hit at .375, the time the snare curve and the left stick's srdl key are
		// built around.
		SSref.CompositeSampleOntoTrackA(.375f, 1f);

		// TrackB hits at 0, .375 and .75, all at .7. These are the hihat curve times and the right
		// stick's hrdr keys.
		SSref.CompositeSampleOntoTrackB(0f, .7f);
		SSref.CompositeSampleOntoTrackB(.375f, .7f);
		SSref.CompositeSampleOntoTrackB(.75f, .7f);

		SSref.PCMAll = SSref.PCMBufferStepTwoF;
		
		SSref.CompositeSampleOntoTrack(0f, 1f);
		SSref.CompositeSampleOntoTrack(.093f, .6f);
		SSref.CompositeSampleOntoTrack(.187f, 1f);
		SSref.CompositeSampleOntoTrack(.281f, .6f);
		
		// The two hits this block adds at .421 (level 1) and .468 (level .6). curve2, the right
		// foot's kp6 and the left foot's k8 all key on these times.
		SSref.CompositeSampleOntoTrack(.421f, 1f);
		SSref.CompositeSampleOntoTrack(.468f, .6f);

		SSref.CompositeSampleOntoTrack(.562f, 1f);
		SSref.CompositeSampleOntoTrack(.656f, 1f);

		SSref.CompositeSampleOntoTrackA(.375f, 1f);

		SSref.CompositeSampleOntoTrackB(0f, .7f);
		SSref.CompositeSampleOntoTrackB(.375f, .7f);
		SSref.CompositeSampleOntoTrackB(.75f, .7f);

		// The first eight plain hits repeat block two. The next four, at .75, .843, .937 and
		// 1.031, are block one's 0, .093, .187 and .281 shifted by .75, with levels 1, .6, 1 and
		// 1.
		SSref.PCMAll = SSref.PCMBufferStepThreeF;

		SSref.CompositeSampleOntoTrack(0f, 1f);
		SSref.CompositeSampleOntoTrack(.093f, .6f);
		SSref.CompositeSampleOntoTrack(.187f, 1f);
		SSref.CompositeSampleOntoTrack(.281f, .6f);
		SSref.CompositeSampleOntoTrack(.421f, 1f);
		SSref.CompositeSampleOntoTrack(.468f, .6f);
		SSref.CompositeSampleOntoTrack(.562f, 1f);
		SSref.CompositeSampleOntoTrack(.656f, 1f);
		SSref.CompositeSampleOntoTrack(.75f, 1f);
		SSref.CompositeSampleOntoTrack(.843f, .6f);
		SSref.CompositeSampleOntoTrack(.937f, 1f);
		SSref.CompositeSampleOntoTrack(1.031f, 1f);

		// TrackA gains a hit at 1.125 (.375 + .75) and TrackB gains one at 1.125, matching the
		// second hits in curveS2 and curveH1.
		SSref.CompositeSampleOntoTrackA(.375f, 1f);
		SSref.CompositeSampleOntoTrackA(1.125f, 1f);

		SSref.CompositeSampleOntoTrackB(0f, .7f);
		SSref.CompositeSampleOntoTrackB(.375f, .7f);
		SSref.CompositeSampleOntoTrackB(.75f, .7f);
		SSref.CompositeSampleOntoTrackB(1.125f, .7f);
	}
	
	/// <summary>
	/// Same three-block pattern as Full(), written into the T buffers through the Track2 calls,
	/// with every time scaled by 4/3 and rounded to the millisecond. For example, .093 becomes
	/// .125, .187 becomes .25, .281 becomes .375, .375 becomes .5, .562 becomes .75 and .75 becomes
	/// 1. Levels are unchanged, and the bar is the 2 s trackDuration2.
	/// </summary>
	void Third()
	{
		SSref.PCMAll = SSref.PCMBufferStepOneT;

		// Block one at 4/3 scale: the plain hits at 0, .125, .25, .375, .75 and .875 are Full's 0
		// through .656 scaled.
		SSref.CompositeSampleOntoTrack2(0f, 1f);
		SSref.CompositeSampleOntoTrack2(.125f, .6f);
		SSref.CompositeSampleOntoTrack2(.25f, 1f);
		SSref.CompositeSampleOntoTrack2(.375f, .6f);
		SSref.CompositeSampleOntoTrack2(.75f, 1f);
		SSref.CompositeSampleOntoTrack2(.875f, 1f);
		
		// The snare-side hit at .5 is Full's .375 scaled by 4/3. TrackB's 0, .5 and 1 are Full's
		// 0, .375 and .75 scaled.
		SSref.CompositeSampleOntoTrack2A(.5f, 1f);
		
		SSref.CompositeSampleOntoTrack2B(0f, .7f);
		SSref.CompositeSampleOntoTrack2B(.5f, .7f);
		SSref.CompositeSampleOntoTrack2B(1f, .7f);
		
		SSref.PCMAll = SSref.PCMBufferStepTwoT;

		SSref.CompositeSampleOntoTrack2(0f, 1f);
		SSref.CompositeSampleOntoTrack2(.125f, .6f);
		SSref.CompositeSampleOntoTrack2(.25f, 1f);
		SSref.CompositeSampleOntoTrack2(.375f, .6f);
		
		// .421 × 4/3 = .561, written as .562. .468 × 4/3 = .624, written as .625.
		SSref.CompositeSampleOntoTrack2(.562f, 1f);
		SSref.CompositeSampleOntoTrack2(.625f, .6f);

		SSref.CompositeSampleOntoTrack2(.75f, 1f);
		SSref.CompositeSampleOntoTrack2(.875f, 1f);
		
		SSref.CompositeSampleOntoTrack2A(.5f, 1f);
		
		SSref.CompositeSampleOntoTrack2B(0f, .7f);
		SSref.CompositeSampleOntoTrack2B(.5f, .7f);
		SSref.CompositeSampleOntoTrack2B(1f, .7f);

		// The block-three additions at 1, 1.125, 1.25 and 1.375 are Full's .75, .843, .937 and
		// 1.031 scaled by 4/3 (1, 1.124, 1.249, 1.375).
		SSref.PCMAll = SSref.PCMBufferStepThreeT;

		SSref.CompositeSampleOntoTrack2(0f, 1f);
		SSref.CompositeSampleOntoTrack2(.125f, .6f);
		SSref.CompositeSampleOntoTrack2(.25f, 1f);
		SSref.CompositeSampleOntoTrack2(.375f, .6f);
		SSref.CompositeSampleOntoTrack2(.562f, 1f);
		SSref.CompositeSampleOntoTrack2(.625f, .6f);
		SSref.CompositeSampleOntoTrack2(.75f, 1f);
		SSref.CompositeSampleOntoTrack2(.875f, 1f);
		SSref.CompositeSampleOntoTrack2(1f, 1f);
		SSref.CompositeSampleOntoTrack2(1.125f, .6f);
		SSref.CompositeSampleOntoTrack2(1.25f, 1f);
		SSref.CompositeSampleOntoTrack2(1.375f, 1f);

		// TrackA and TrackB gain hits at 1.5, Full's 1.125 scaled by 4/3. They sit .5 s before the
		// end of the 2 s bar.
		SSref.CompositeSampleOntoTrack2A(.5f, 1f);
		SSref.CompositeSampleOntoTrack2A(1.5f, 1f);

		SSref.CompositeSampleOntoTrack2B(0f, .7f);
		SSref.CompositeSampleOntoTrack2B(.5f, .7f);
		SSref.CompositeSampleOntoTrack2B(1f, .7f);
		SSref.CompositeSampleOntoTrack2B(1.5f, .7f);
	}
	
	/// <summary>
	/// Same three-block pattern as Full(), written into the H buffers through the Track3 calls,
	/// with every time doubled and rounded. For example, .093 becomes .187, .281 becomes .562, .562
	/// becomes 1.125, .656 becomes 1.312 and .375 becomes .75. Levels are unchanged, and the bar is
	/// the 3 s trackDuration3.
	/// </summary>
	void Half()
	{
		SSref.PCMAll = SSref.PCMBufferStepOneH;

		// Block one at double time: plain hits at 0, .187, .375, .562, 1.125 and 1.312.
		SSref.CompositeSampleOntoTrack3(0f, 1f);
		SSref.CompositeSampleOntoTrack3(.187f, .6f);
		SSref.CompositeSampleOntoTrack3(.375f, 1f);
		SSref.CompositeSampleOntoTrack3(.562f, .6f);
		SSref.CompositeSampleOntoTrack3(1.125f, 1f);
		SSref.CompositeSampleOntoTrack3(1.312f, 1f);
		
		// TrackA at .75 and TrackB at 0, .75 and 1.5 are Full's .375 and 0, .375, .75 doubled.
		SSref.CompositeSampleOntoTrack3A(.75f, 1f);
		
		SSref.CompositeSampleOntoTrack3B(0f, .7f);
		SSref.CompositeSampleOntoTrack3B(.75f, .7f);
		SSref.CompositeSampleOntoTrack3B(1.5f, .7f);
		
		SSref.PCMAll = SSref.PCMBufferStepTwoH;

		SSref.CompositeSampleOntoTrack3(0f, 1f);
		SSref.CompositeSampleOntoTrack3(.187f, .6f);
		SSref.CompositeSampleOntoTrack3(.375f, 1f);
		SSref.CompositeSampleOntoTrack3(.562f, .6f);
		
		// .421 × 2 = .842, written as .843. .468 × 2 = .936, written as .937.
		SSref.CompositeSampleOntoTrack3(.843f, 1f);
		SSref.CompositeSampleOntoTrack3(.937f, .6f);

		SSref.CompositeSampleOntoTrack3(1.125f, 1f);
		SSref.CompositeSampleOntoTrack3(1.312f, 1f);
		
		SSref.CompositeSampleOntoTrack3A(.75f, 1f);
		
		SSref.CompositeSampleOntoTrack3B(0f, .7f);
		SSref.CompositeSampleOntoTrack3B(.75f, .7f);
		SSref.CompositeSampleOntoTrack3B(1.5f, .7f);

		// The block-three extras at 1.687, 1.875 and 2.062 are Full's .843, .937 and 1.031 doubled
		// (1.686, 1.874, 2.062).
		SSref.PCMAll = SSref.PCMBufferStepThreeH;

		SSref.CompositeSampleOntoTrack3(0f, 1f);
		SSref.CompositeSampleOntoTrack3(.187f, .6f);
		SSref.CompositeSampleOntoTrack3(.375f, 1f);
		SSref.CompositeSampleOntoTrack3(.562f, .6f);
		SSref.CompositeSampleOntoTrack3(.843f, 1f);
		SSref.CompositeSampleOntoTrack3(.937f, .6f);
		SSref.CompositeSampleOntoTrack3(1.125f, 1f);
		SSref.CompositeSampleOntoTrack3(1.312f, 1f);
		// 1.5 here is the doubled .75, so it is not the track end. At half tempo it is a kick at
		// volume 1, as Full() uses for the .75 kick.
		SSref.CompositeSampleOntoTrack3(1.5f, 1f);
		SSref.CompositeSampleOntoTrack3(1.687f, .6f);
		SSref.CompositeSampleOntoTrack3(1.875f, 1f);
		SSref.CompositeSampleOntoTrack3(2.062f, 1f);
		
		// TrackA and TrackB gain hits at 2.25, Full's 1.125 doubled. That is the latest hit in the
		// 3 s bar.
		SSref.CompositeSampleOntoTrack3A(.75f, 1f);
		SSref.CompositeSampleOntoTrack3A(2.25f, 1f);

		SSref.CompositeSampleOntoTrack3B(0f, .7f);
		SSref.CompositeSampleOntoTrack3B(.75f, .7f);
		SSref.CompositeSampleOntoTrack3B(1.5f, .7f);
		SSref.CompositeSampleOntoTrack3B(2.25f, .7f);
		// Assign is scheduled 0.05 s later rather than called here. Start calls Third() right
		// after this method returns, so the delay lets the T buffers be written before Assign
		// runs. The string must keep matching the method name below.
		Invoke ("Assign", .05f);
	}
	
	/// <summary>
	/// Runs once, after all nine buffers (three per variant) have been composited.
	/// </summary>
	void Assign()
	{
		// Passes 1, the same index Awake passed to TrackDurAssign.
		SSref.Assign(1);
	}
}
