/*
 * Sets up one drum pattern for both audio and animation. Awake marks the drum, stick and
 * kick-pedal animations as used, runs the inherited Set() and, when CombineBeats.timeBeinningF is
 * 0, stores the stick and pedal starting poses in static fields. Start first composites the audio
 * hits through SSref at three time scales (Full, Half, Third). It then builds AnimationCurves and
 * Keyframe arrays on Full's time grid, hands them to animControl and ends with AnimInfoReceived. A
 * non-zero CombineBeats offset shifts each time list, and CombineBeats.isCombine picks between a
 * closing pose and keys taken from CombineBeats.
 */
using UnityEngine;

/// <summary>
/// The pose fields (t1pl, srl, RPU and the rest), the ks* Keyframe array fields, SSref and Set()
/// used below all come from BaseFillsNew.
/// </summary>
public class Stampede : BaseFillsNew
{
	/// <summary>
	/// Public, so Unity serializes it and it can be set in the Inspector. It must be set before
	/// Awake runs, since Awake writes its stick flags and Start passes it every curve and key
	/// array.
	/// </summary>
	public AnimationControl animControl;
	/// <summary>
	/// One pair of curves per instrument: curve/curve90 for the kick, curve1/curve10 for the snare,
	/// curve4/curve40 for tom 1 and curve3/curve30 for tom 2. Within each pair the first peaks at 1
	/// and the second at z or x.
	/// </summary>
	AnimationCurve curve = new AnimationCurve(), curve90 = new AnimationCurve(), curve1 = new AnimationCurve(), curve10 = new AnimationCurve(), curve4 = new AnimationCurve(), curve40 = new AnimationCurve(), curve3 = new AnimationCurve(), curve30 = new AnimationCurve();
	/// <summary>
	/// Peak values for the second curve of each pair: z (0.04) for the kick's curve90, and x (0.05)
	/// for the snare's and both toms' second curves.
	/// </summary>
	float z = 0.04f, x = 0.05f;

	/// <summary>
	/// Unity runs Awake before Start for this component, so the flags and starting poses set here
	/// are in place before Start builds any keys.
	/// </summary>
	void Awake ()
	{
		// Only a pattern outside combined mode calls TrackDurAssign, with argument 0. In combined
		// mode the call is skipped.
		if (!CombineBeats.isCombine)
		{
			SSref.TrackDurAssign(0);
		}
		
		// Sets eight static flags, one per animated part. Being static, they are shared by every
		// instance of those classes rather than held by this object.
		KickAnim.isKick = true;
		SnareAnim.isSnare = true; 
		Tom1Anim.isTom1 = true; 
		Tom2Anim.isTom2 = true;
		RightStickAnimationScript.isRstickUsed = true; 
		LeftStickAnimationScript.isLstickUsed = true;
		KickThreeDAnimL.isKickL = true;
		KickThreeDAnimR.isKickR = true;

		// Inherited from BaseFillsNew. The pose fields copied just below are read only after it
		// has run.
		Set ();

		// Only a pattern that starts at time 0 records its poses as the starting ones: t1pl/t1rul
		// for the left stick and t2pr/t2rur for the right. An offset pattern leaves these static
		// values as they were.
		if (CombineBeats.timeBeinningF == 0f)
		{
			LeftStickAnimationScript.LSstartingPos = t1pl;
			LeftStickAnimationScript.LSstartingRot = t1rul;
			RightStickAnimationScript.RSstartingPos = t2pr;
			RightStickAnimationScript.RSstartingRot = t2rur;
			
			// The four pedal poses copied here are the same ones Start puts in the time-0 rest
			// slots of the pedal key arrays when the pattern is offset.
			ManagerN.kpLStartRot = LPU;
			ManagerN.kbLStartRot = LBU;
			ManagerN.kpRStartRot = RPU;
			ManagerN.kbRStartRot = RBU;
		}

		// Starting state: the left stick is flagged moving and the right stick is not. Start
		// overwrites the right-stick flag from CombineBeats.isCombine.
		animControl.isRightStickMoving = false;
		animControl.isLeftStickMoving = true;
	}

	/// <summary>
	/// Builds everything in a fixed order. Audio comes first (Full, Half, Third), then the kick,
	/// snare, tom 1 and tom 2 curves. Next come the left-stick, right-stick, right-pedal pair and
	/// left-pedal pair key arrays, and AnimInfoReceived comes last. Every animation time below lies
	/// on Full's grid and is shifted by CombineBeats.timeBeinningF.
	/// </summary>
	void Start ()
	{
		// In combined mode the right stick is flagged moving as well. Otherwise it stays false, as
		// Awake left it.
		if (CombineBeats.isCombine)
		{
			animControl.isRightStickMoving = true;
		}
		
		else
		{
			animControl.isRightStickMoving = false;
		}
		
		// All three audio passes run synchronously here. Half's delayed Invoke of Assign can
		// therefore fire only after this whole method, including AnimInfoReceived, has finished.
		Full();
		Half();
		Third();

		// The animation uses only Full's offset. The Half and Third offsets are read only inside
		// their own audio methods.
		float overall = CombineBeats.timeBeinningF;




		// Replaced with a fresh curve before any key is added. The other seven curves are used as
		// the field initializers created them.
		curve = new AnimationCurve();
		// Indices 0 to 59 hold fifteen groups of four kick keys. In each group the first time is a
		// hit from Full's kickTimes (0, .093, .187 ... 1.312), the next two are 0.02 and 0.04
		// after it, and the fourth is 0.02 before the following hit; index 59 is 1.5. Index 60 is
		// 1.5 * totalToCombine, used only in combined mode, and index 61 lies 0.02 before the
		// offset.
		float[] kickTripT1Times = { 0f, .02f, .04f, .073f, .093f, .113f, .133f, .167f, .187f, .207f, .227f, .261f, .281f, .301f, .321f, .355f, .375f, .395f, .415f,
			.448f, .468f, .488f, .508f, .542f, .562f, .582f, .602f, .636f, .656f, .676f, .696f, .73f, .75f, .77f, .79f, .823f, .843f, .863f, .883f, .917f, .937f, .957f, .977f,
			1.011f, 1.031f, 1.051f, 1.071f, 1.105f, 1.125f, 1.145f, 1.165f, 1.198f, 1.218f, 1.238f, 1.258f, 1.292f, 1.312f, 1.332f, 1.352f, 1.5f, 1.5f * CombineBeats.totalToCombine, overall - .02f };
		// With a non-zero offset the pattern moves later. Two extra keys hold both kick curves at
		// 0 from time 0 until just before it starts.
		if (overall != 0f)
		{
			// Stops at Length - 2, so indices 60 and 61 are not shifted. Index 61 already includes
			// the offset, and index 60 stays at 1.5 * totalToCombine.
			for (int i = 0; i < kickTripT1Times.Length - 2; i++)
			{
				kickTripT1Times[i] += overall;
			}
			
			curve.AddKey(0f, 0f);
			curve90.AddKey(0f, 0f);
			
			// Example with offset 1.5: this key is at 1.48 with value 0, and the shifted index 0
			// puts the first hit at 1.5 with value 1. The curve therefore leaves 0 only in the
			// last 0.02 s before the pattern.
			curve.AddKey(kickTripT1Times[61], 0f);
			curve90.AddKey(kickTripT1Times[61], 0f);
		}
		
		// Adds a 0 key at the unshifted 1.5 * totalToCombine. AddKey adds nothing when a key
		// already exists at that time. For example, offset 1.5 with totalToCombine 2 puts this key
		// at 3.0, where the shifted index 59 (1.5 + 1.5) also lands; both are 0, so the later call
		// changes nothing.
		if (CombineBeats.isCombine)
		{
			curve.AddKey(kickTripT1Times[60], 0f);
			curve90.AddKey(kickTripT1Times[60], 0f);
		}
		// Each hit holds 1 from the hit time to 0.02 s after it, reaches 0 by 0.04 s after it and
		// stays 0 until 0.02 s before the next hit. Trace for the second hit: 0 at .073, 1 at .093
		// and .113, 0 at .133 and .167, then 1 again at .187. AddKey(time, value) computes smooth
		// tangents itself, so the curve between keys is smoothed rather than straight.
		curve.AddKey(kickTripT1Times[0], 1f);
		curve.AddKey(kickTripT1Times[1], 1f);
		curve.AddKey(kickTripT1Times[2], 0f);
		curve.AddKey(kickTripT1Times[3], 0f);
		curve.AddKey(kickTripT1Times[4], 1f);
		curve.AddKey(kickTripT1Times[5], 1f);
		curve.AddKey(kickTripT1Times[6], 0f);
		curve.AddKey(kickTripT1Times[7], 0f);
		curve.AddKey(kickTripT1Times[8], 1f);
		curve.AddKey(kickTripT1Times[9], 1f);
		curve.AddKey(kickTripT1Times[10], 0f);
		curve.AddKey(kickTripT1Times[11], 0f);
		curve.AddKey(kickTripT1Times[12], 1f);
		curve.AddKey(kickTripT1Times[13], 1f);
		curve.AddKey(kickTripT1Times[14], 0f);
		curve.AddKey(kickTripT1Times[15], 0f);
		curve.AddKey(kickTripT1Times[16], 1f);
		curve.AddKey(kickTripT1Times[17], 1f);
		curve.AddKey(kickTripT1Times[18], 0f);
		curve.AddKey(kickTripT1Times[19], 0f);
		curve.AddKey(kickTripT1Times[20], 1f);
		curve.AddKey(kickTripT1Times[21], 1f);
		curve.AddKey(kickTripT1Times[22], 0f);
		curve.AddKey(kickTripT1Times[23], 0f);
		curve.AddKey(kickTripT1Times[24], 1f);
		curve.AddKey(kickTripT1Times[25], 1f);
		curve.AddKey(kickTripT1Times[26], 0f);
		curve.AddKey(kickTripT1Times[27], 0f);
		curve.AddKey(kickTripT1Times[28], 1f);
		curve.AddKey(kickTripT1Times[29], 1f);
		curve.AddKey(kickTripT1Times[30], 0f);
		curve.AddKey(kickTripT1Times[31], 0f);
		curve.AddKey(kickTripT1Times[32], 1f);
		curve.AddKey(kickTripT1Times[33], 1f);
		curve.AddKey(kickTripT1Times[34], 0f);
		curve.AddKey(kickTripT1Times[35], 0f);
		curve.AddKey(kickTripT1Times[36], 1f);
		curve.AddKey(kickTripT1Times[37], 1f);
		curve.AddKey(kickTripT1Times[38], 0f);
		curve.AddKey(kickTripT1Times[39], 0f);
		curve.AddKey(kickTripT1Times[40], 1f);
		curve.AddKey(kickTripT1Times[41], 1f);
		curve.AddKey(kickTripT1Times[42], 0f);
		curve.AddKey(kickTripT1Times[43], 0f);
		curve.AddKey(kickTripT1Times[44], 1f);
		curve.AddKey(kickTripT1Times[45], 1f);
		curve.AddKey(kickTripT1Times[46], 0f);
		curve.AddKey(kickTripT1Times[47], 0f);
		curve.AddKey(kickTripT1Times[48], 1f);
		curve.AddKey(kickTripT1Times[49], 1f);
		curve.AddKey(kickTripT1Times[50], 0f);
		curve.AddKey(kickTripT1Times[51], 0f);
		curve.AddKey(kickTripT1Times[52], 1f);
		curve.AddKey(kickTripT1Times[53], 1f);
		curve.AddKey(kickTripT1Times[54], 0f);
		curve.AddKey(kickTripT1Times[55], 0f);
		curve.AddKey(kickTripT1Times[56], 1f);
		curve.AddKey(kickTripT1Times[57], 1f);
		curve.AddKey(kickTripT1Times[58], 0f);
		curve.AddKey(kickTripT1Times[59], 0f);

		// Same key times as curve, with z (0.04) wherever curve has 1, so every key of curve90 is
		// the matching key of curve times 0.04.
		curve90.AddKey(kickTripT1Times[0], z);
		curve90.AddKey(kickTripT1Times[1], z);
		curve90.AddKey(kickTripT1Times[2], 0f);
		curve90.AddKey(kickTripT1Times[3], 0f);
		curve90.AddKey(kickTripT1Times[4], z);
		curve90.AddKey(kickTripT1Times[5], z);
		curve90.AddKey(kickTripT1Times[6], 0f);
		curve90.AddKey(kickTripT1Times[7], 0f);
		curve90.AddKey(kickTripT1Times[8], z);
		curve90.AddKey(kickTripT1Times[9], z);
		curve90.AddKey(kickTripT1Times[10], 0f);
		curve90.AddKey(kickTripT1Times[11], 0f);
		curve90.AddKey(kickTripT1Times[12], z);
		curve90.AddKey(kickTripT1Times[13], z);
		curve90.AddKey(kickTripT1Times[14], 0f);
		curve90.AddKey(kickTripT1Times[15], 0f);
		curve90.AddKey(kickTripT1Times[16], z);
		curve90.AddKey(kickTripT1Times[17], z);
		curve90.AddKey(kickTripT1Times[18], 0f);
		curve90.AddKey(kickTripT1Times[19], 0f);
		curve90.AddKey(kickTripT1Times[20], z);
		curve90.AddKey(kickTripT1Times[21], z);
		curve90.AddKey(kickTripT1Times[22], 0f);
		curve90.AddKey(kickTripT1Times[23], 0f);
		curve90.AddKey(kickTripT1Times[24], z);
		curve90.AddKey(kickTripT1Times[25], z);
		curve90.AddKey(kickTripT1Times[26], 0f);
		curve90.AddKey(kickTripT1Times[27], 0f);
		curve90.AddKey(kickTripT1Times[28], z);
		curve90.AddKey(kickTripT1Times[29], z);
		curve90.AddKey(kickTripT1Times[30], 0f);
		curve90.AddKey(kickTripT1Times[31], 0f);
		curve90.AddKey(kickTripT1Times[32], z);
		curve90.AddKey(kickTripT1Times[33], z);
		curve90.AddKey(kickTripT1Times[34], 0f);
		curve90.AddKey(kickTripT1Times[35], 0f);
		curve90.AddKey(kickTripT1Times[36], z);
		curve90.AddKey(kickTripT1Times[37], z);
		curve90.AddKey(kickTripT1Times[38], 0f);
		curve90.AddKey(kickTripT1Times[39], 0f);
		curve90.AddKey(kickTripT1Times[40], z);
		curve90.AddKey(kickTripT1Times[41], z);
		curve90.AddKey(kickTripT1Times[42], 0f);
		curve90.AddKey(kickTripT1Times[43], 0f);
		curve90.AddKey(kickTripT1Times[44], z);
		curve90.AddKey(kickTripT1Times[45], z);
		curve90.AddKey(kickTripT1Times[46], 0f);
		curve90.AddKey(kickTripT1Times[47], 0f);
		curve90.AddKey(kickTripT1Times[48], z);
		curve90.AddKey(kickTripT1Times[49], z);
		curve90.AddKey(kickTripT1Times[50], 0f);
		curve90.AddKey(kickTripT1Times[51], 0f);
		curve90.AddKey(kickTripT1Times[52], z);
		curve90.AddKey(kickTripT1Times[53], z);
		curve90.AddKey(kickTripT1Times[54], 0f);
		curve90.AddKey(kickTripT1Times[55], 0f);
		curve90.AddKey(kickTripT1Times[56], z);
		curve90.AddKey(kickTripT1Times[57], z);
		curve90.AddKey(kickTripT1Times[58], 0f);
		curve90.AddKey(kickTripT1Times[59], 0f);
		
		// The kick pair is handed over as soon as it is complete. The snare and tom pairs below
		// follow the same build-then-assign order.
		animControl.AssignKick (curve, curve90);


		// Indices 0 to 13 are snare keys around the three snare hits from Full (.375, 1.125,
		// 1.312), and index 14 is a fixed 3 used only in combined mode. No "offset - .02" entry is
		// needed here: the first two keys are already 0, so the curve stays 0 up to .355 past the
		// offset.
		float[] snareTripT1Times = { 0f, .355f, .375f, .425f, .475f, 1.105f, 1.125f, 1.175f, 1.225f, 1.292f, 1.312f, 1.362f, 1.412f, 1.5f , 3f };
		if (overall != 0f)
		{
			// Length - 1 leaves index 14 at 3, unshifted.
			for (int i = 0; i < snareTripT1Times.Length - 1; i++)
			{
				snareTripT1Times[i] += overall;
			}
			
			curve1.AddKey(0f, 0f);
			curve10.AddKey(0f, 0f);
		}
		
		// Adds a 0 key at the fixed time 3. With offset 1.5 the shifted index 13 (1.5 + 1.5) also
		// falls on 3.0, and the later AddKey there adds nothing, since both values are 0.
		if (CombineBeats.isCombine)
		{
			curve1.AddKey(snareTripT1Times[14], 0f);
			curve10.AddKey(snareTripT1Times[14], 0f);
		}
		
		// Around each hit the value is 0 at 0.02 s before it, 1 at the hit and at 0.05 s after,
		// and 0 again 0.1 s after. Trace for the first hit: 0 at .355, 1 at .375 and .425, 0 at
		// .475, then flat 0 until 1.105.
		curve1.AddKey(snareTripT1Times[0], 0f);
		curve1.AddKey(snareTripT1Times[1], 0f);
		curve1.AddKey(snareTripT1Times[2], 1f);
		curve1.AddKey(snareTripT1Times[3], 1f);
		curve1.AddKey(snareTripT1Times[4], 0f);
		curve1.AddKey(snareTripT1Times[5], 0f);
		curve1.AddKey(snareTripT1Times[6], 1f);
		curve1.AddKey(snareTripT1Times[7], 1f);
		curve1.AddKey(snareTripT1Times[8], 0f);
		curve1.AddKey(snareTripT1Times[9], 0f);
		curve1.AddKey(snareTripT1Times[10], 1f);
		curve1.AddKey(snareTripT1Times[11], 1f);
		curve1.AddKey(snareTripT1Times[12], 0f);
		curve1.AddKey(snareTripT1Times[13], 0f);


		// Same times as curve1, with x (0.05) as the peak.
		curve10.AddKey(snareTripT1Times[0], 0f);
		curve10.AddKey(snareTripT1Times[1], 0f);
		curve10.AddKey(snareTripT1Times[2], x);
		curve10.AddKey(snareTripT1Times[3], x);
		curve10.AddKey(snareTripT1Times[4], 0f);
		curve10.AddKey(snareTripT1Times[5], 0f);
		curve10.AddKey(snareTripT1Times[6], x);
		curve10.AddKey(snareTripT1Times[7], x);
		curve10.AddKey(snareTripT1Times[8], 0f);
		curve10.AddKey(snareTripT1Times[9], 0f);
		curve10.AddKey(snareTripT1Times[10], x);
		curve10.AddKey(snareTripT1Times[11], x);
		curve10.AddKey(snareTripT1Times[12], 0f);
		curve10.AddKey(snareTripT1Times[13], 0f);

		animControl.AssignSnare (curve1, curve10);


		// Indices 0 to 7 are tom 1 keys around its two hits from Full (0 and .75). Index 8 is 1.5
		// * totalToCombine for combined mode, and index 9 lies 0.02 before the offset; the loop
		// leaves both unshifted.
		float[] tom1TripT1Times = { 0f, .05f, .1f, .73f, .75f, .8f, .85f, 1.5f, 1.5f * CombineBeats.totalToCombine , overall - .02f };
		if (overall != 0f)
		{
			for (int i = 0; i < tom1TripT1Times.Length - 2; i++)
			{
				tom1TripT1Times[i] += overall;
			}
			
			curve4.AddKey(0f, 0f);
			curve40.AddKey(0f, 0f);
			
			// As for the kick: with offset 1.5 this puts a 0 key at 1.48, just before the first
			// shifted hit at 1.5.
			curve4.AddKey(tom1TripT1Times[9], 0f);
			curve40.AddKey(tom1TripT1Times[9], 0f);
		}
		
		if (CombineBeats.isCombine)
		{
			// The same unshifted 0 key at 1.5 * totalToCombine as the kick curves get.
			curve4.AddKey(tom1TripT1Times[8], 0f);
			curve40.AddKey(tom1TripT1Times[8], 0f);
		}
		
		// Each tom 1 hit holds 1 from the hit to 0.05 s after it and falls to 0 by 0.1 s after.
		// Trace: 1 at 0 and .05, 0 at .1; 0 at .73, 1 at .75 and .8, 0 at .85; then 0 at 1.5.
		curve4.AddKey(tom1TripT1Times[0], 1f);
		curve4.AddKey(tom1TripT1Times[1], 1f);
		curve4.AddKey(tom1TripT1Times[2], 0f);
		curve4.AddKey(tom1TripT1Times[3], 0f);
		curve4.AddKey(tom1TripT1Times[4], 1f);
		curve4.AddKey(tom1TripT1Times[5], 1f);
		curve4.AddKey(tom1TripT1Times[6], 0f);
		curve4.AddKey(tom1TripT1Times[7], 0f);
		
		// Same times with x (0.05) as the peak.
		curve40.AddKey(tom1TripT1Times[0], x);
		curve40.AddKey(tom1TripT1Times[1], x);
		curve40.AddKey(tom1TripT1Times[2], 0f);
		curve40.AddKey(tom1TripT1Times[3], 0f);
		curve40.AddKey(tom1TripT1Times[4], x);
		curve40.AddKey(tom1TripT1Times[5], x);
		curve40.AddKey(tom1TripT1Times[6], 0f);
		curve40.AddKey(tom1TripT1Times[7], 0f);

		animControl.AssignTom1 (curve4, curve40);


		// Indices 0 to 31 hold eight groups of four tom 2 keys around Full's eight tom 2 hits (0,
		// .187 ... 1.312). They are timed like the kick groups: hit, +0.02, +0.04 and 0.02 before
		// the next hit, with 1.5 closing the last group. Index 32 is 1.5 * totalToCombine, and
		// index 33 lies 0.02 before the offset.
		float[] tom2TripT1Times = { 0f, .02f, .04f, .167f, .187f, .207f, .227f, .355f, .375f, .395f, .415f, .542f, .562f, .582f, .602f, .73f, .75f, .77f, .79f, .917f, .937f,
			.957f, .977f, 1.105f, 1.125f, 1.145f, 1.165f, 1.292f, 1.312f, 1.332f, 1.352f, 1.5f, 1.5f * CombineBeats.totalToCombine, overall - .02f };
		if (overall != 0f)
		{
			for (int i = 0; i < tom2TripT1Times.Length - 2; i++)
			{
				tom2TripT1Times[i] += overall;
			}
			
			curve3.AddKey(0f, 0f);
			curve30.AddKey(0f, 0f);
			
			// A 0 key at offset minus 0.02, so the curves rise only in the last 0.02 s before the
			// first shifted hit.
			curve3.AddKey(tom2TripT1Times[33], 0f);
			curve30.AddKey(tom2TripT1Times[33], 0f);
		}
		
		if (CombineBeats.isCombine)
		{
			// The unshifted 0 key at 1.5 * totalToCombine, as for the kick and tom 1.
			curve3.AddKey(tom2TripT1Times[32], 0f);
			curve30.AddKey(tom2TripT1Times[32], 0f);
		}
		
		// Values follow the kick layout: 1 at indices 4k and 4k+1, 0 at 4k+2 and 4k+3. Example: 0
		// at .167, 1 at .187 and .207, 0 at .227.
		curve3.AddKey(tom2TripT1Times[0], 1f);
		curve3.AddKey(tom2TripT1Times[1], 1f);
		curve3.AddKey(tom2TripT1Times[2], 0f);
		curve3.AddKey(tom2TripT1Times[3], 0f);
		curve3.AddKey(tom2TripT1Times[4], 1f);
		curve3.AddKey(tom2TripT1Times[5], 1f);
		curve3.AddKey(tom2TripT1Times[6], 0f);
		curve3.AddKey(tom2TripT1Times[7], 0f);
		curve3.AddKey(tom2TripT1Times[8], 1f);
		curve3.AddKey(tom2TripT1Times[9], 1f);
		curve3.AddKey(tom2TripT1Times[10], 0f);
		curve3.AddKey(tom2TripT1Times[11], 0f);
		curve3.AddKey(tom2TripT1Times[12], 1f);
		curve3.AddKey(tom2TripT1Times[13], 1f);
		curve3.AddKey(tom2TripT1Times[14], 0f);
		curve3.AddKey(tom2TripT1Times[15], 0f);
		curve3.AddKey(tom2TripT1Times[16], 1f);
		curve3.AddKey(tom2TripT1Times[17], 1f);
		curve3.AddKey(tom2TripT1Times[18], 0f);
		curve3.AddKey(tom2TripT1Times[19], 0f);
		curve3.AddKey(tom2TripT1Times[20], 1f);
		curve3.AddKey(tom2TripT1Times[21], 1f);
		curve3.AddKey(tom2TripT1Times[22], 0f);
		curve3.AddKey(tom2TripT1Times[23], 0f);
		curve3.AddKey(tom2TripT1Times[24], 1f);
		curve3.AddKey(tom2TripT1Times[25], 1f);
		curve3.AddKey(tom2TripT1Times[26], 0f);
		curve3.AddKey(tom2TripT1Times[27], 0f);
		curve3.AddKey(tom2TripT1Times[28], 1f);
		curve3.AddKey(tom2TripT1Times[29], 1f);
		curve3.AddKey(tom2TripT1Times[30], 0f);
		curve3.AddKey(tom2TripT1Times[31], 0f);

		// Same times as curve3, with x (0.05) as the peak.
		curve30.AddKey(tom2TripT1Times[0], x);
		curve30.AddKey(tom2TripT1Times[1], x);
		curve30.AddKey(tom2TripT1Times[2], 0f);
		curve30.AddKey(tom2TripT1Times[3], 0f);
		curve30.AddKey(tom2TripT1Times[4], x);
		curve30.AddKey(tom2TripT1Times[5], x);
		curve30.AddKey(tom2TripT1Times[6], 0f);
		curve30.AddKey(tom2TripT1Times[7], 0f);
		curve30.AddKey(tom2TripT1Times[8], x);
		curve30.AddKey(tom2TripT1Times[9], x);
		curve30.AddKey(tom2TripT1Times[10], 0f);
		curve30.AddKey(tom2TripT1Times[11], 0f);
		curve30.AddKey(tom2TripT1Times[12], x);
		curve30.AddKey(tom2TripT1Times[13], x);
		curve30.AddKey(tom2TripT1Times[14], 0f);
		curve30.AddKey(tom2TripT1Times[15], 0f);
		curve30.AddKey(tom2TripT1Times[16], x);
		curve30.AddKey(tom2TripT1Times[17], x);
		curve30.AddKey(tom2TripT1Times[18], 0f);
		curve30.AddKey(tom2TripT1Times[19], 0f);
		curve30.AddKey(tom2TripT1Times[20], x);
		curve30.AddKey(tom2TripT1Times[21], x);
		curve30.AddKey(tom2TripT1Times[22], 0f);
		curve30.AddKey(tom2TripT1Times[23], 0f);
		curve30.AddKey(tom2TripT1Times[24], x);
		curve30.AddKey(tom2TripT1Times[25], x);
		curve30.AddKey(tom2TripT1Times[26], 0f);
		curve30.AddKey(tom2TripT1Times[27], 0f);
		curve30.AddKey(tom2TripT1Times[28], x);
		curve30.AddKey(tom2TripT1Times[29], x);
		curve30.AddKey(tom2TripT1Times[30], 0f);
		curve30.AddKey(tom2TripT1Times[31], 0f);

		animControl.AssignTom2 (curve3, curve30);
		
		// Left stick key counts. Rotation uses slots 0 to 13, plus slot 14 for the time-0 rest key
		// when the fill is offset. Position uses 0 to 8 standalone. When combined it also uses
		// slot 9 for the hand-off position, plus slot 10 for the time-0 rest key when offset.
		if (CombineBeats.isCombine)
		{
			if (overall != 0f)
			{
				ksRotX = new Keyframe[15];
				ksRotY = new Keyframe[15];
				ksRotZ = new Keyframe[15];
				ksRotW = new Keyframe[15];
				ksPosX = new Keyframe[11];
				ksPosY = new Keyframe[11];
				ksPosZ = new Keyframe[11];
			}
			
			else
			{
				ksRotX = new Keyframe[14];
				ksRotY = new Keyframe[14];
				ksRotZ = new Keyframe[14];
				ksRotW = new Keyframe[14];
				ksPosX = new Keyframe[10];
				ksPosY = new Keyframe[10];
				ksPosZ = new Keyframe[10];
			}
		}
		
		else
		{
			ksRotX = new Keyframe[14];
			ksRotY = new Keyframe[14];
			ksRotZ = new Keyframe[14];
			ksRotW = new Keyframe[14];
			ksPosX = new Keyframe[9];
			ksPosY = new Keyframe[9];
			ksPosZ = new Keyframe[9];
		}
		
		// Indices 0 to 13 are left-stick rotation times, ending at 1.5. Indices 14 to 17 (.325,
		// .7, 1.075, 1.32) are extra position times that fall between them. Combined mode also
		// uses index 11 (1.312) for a position key.
		float[] triplet1Times = { 0f, .1f, .275f, .375f, .505f, .65f, .75f, .825f, 1.025f, 1.125f, 1.225f, 1.312f, 1.4f, 1.5f, .325f, .7f, 1.075f, 1.32f };
		if (overall != 0f)
		{
			// Shifts every entry, the extra position times included, since this list has no
			// unshifted tail entries.
			for (int i = 0; i < triplet1Times.Length; i++)
			{
				triplet1Times[i] += overall;
			}
			
			// When offset, slot 14 (rotation) and slot 10 (position) hold the snare pose at time 0.
			// The stick then waits at that pose until the fill starts.
			ksRotX[14] = new Keyframe (0f, srl.x);
			ksRotY[14] = new Keyframe (0f, srl.y);
			ksRotZ[14] = new Keyframe (0f, srl.z);
			ksRotW[14] = new Keyframe (0f, srl.w);
			
			ksPosX[10] = new Keyframe (0f, spl.x);
			ksPosY[10] = new Keyframe (0f, spl.y);
			ksPosZ[10] = new Keyframe (0f, spl.z);
		}
		
		// Position slots 0 and 1 both hold t1pl, at 0 and .1, so the stick stays put while the
		// first rotation keys play.
		ksPosX[0] = new Keyframe (triplet1Times[0], t1pl.x);
		ksPosY[0] = new Keyframe (triplet1Times[0], t1pl.y);
		ksPosZ[0] = new Keyframe (triplet1Times[0], t1pl.z);
		
		ksPosX[1] = new Keyframe (triplet1Times[1], t1pl.x);
		ksPosY[1] = new Keyframe (triplet1Times[1], t1pl.y);
		ksPosZ[1] = new Keyframe (triplet1Times[1], t1pl.z);
		
		// Rotation keys move between the t1r* and sr* poses. The t1rdl keys at 0 and .75 fall on
		// Full's tom 1 hit times, and the srdl keys at .375, 1.125 and 1.312 fall on Full's snare
		// hit times. The other keys lie between those hits.
		ksRotX[0] = new Keyframe (triplet1Times[0], t1rdl.x);
		ksRotY[0] = new Keyframe (triplet1Times[0], t1rdl.y);
		ksRotZ[0] = new Keyframe (triplet1Times[0], t1rdl.z);
		ksRotW[0] = new Keyframe (triplet1Times[0], t1rdl.w);

		ksRotX[1] = new Keyframe (triplet1Times[1], t1rl.x);
		ksRotY[1] = new Keyframe (triplet1Times[1], t1rl.y);
		ksRotZ[1] = new Keyframe (triplet1Times[1], t1rl.z);
		ksRotW[1] = new Keyframe (triplet1Times[1], t1rl.w);

		ksRotX[2] = new Keyframe (triplet1Times[2], srul.x);
		ksRotY[2] = new Keyframe (triplet1Times[2], srul.y);
		ksRotZ[2] = new Keyframe (triplet1Times[2], srul.z);
		ksRotW[2] = new Keyframe (triplet1Times[2], srul.w);

		// Position reaches spl at .325, 0.05 s before the srdl key at .375, and holds it until
		// .505.
		ksPosX[2] = new Keyframe (triplet1Times[14], spl.x);
		ksPosY[2] = new Keyframe (triplet1Times[14], spl.y);
		ksPosZ[2] = new Keyframe (triplet1Times[14], spl.z);

		ksPosX[3] = new Keyframe (triplet1Times[4], spl.x);
		ksPosY[3] = new Keyframe (triplet1Times[4], spl.y);
		ksPosZ[3] = new Keyframe (triplet1Times[4], spl.z);

		ksRotX[3] = new Keyframe (triplet1Times[3], srdl.x);
		ksRotY[3] = new Keyframe (triplet1Times[3], srdl.y);
		ksRotZ[3] = new Keyframe (triplet1Times[3], srdl.z);
		ksRotW[3] = new Keyframe (triplet1Times[3], srdl.w);

		ksRotX[4] = new Keyframe (triplet1Times[4], srl.x);
		ksRotY[4] = new Keyframe (triplet1Times[4], srl.y);
		ksRotZ[4] = new Keyframe (triplet1Times[4], srl.z);
		ksRotW[4] = new Keyframe (triplet1Times[4], srl.w);

		ksRotX[5] = new Keyframe (triplet1Times[5], t1rul.x);
		ksRotY[5] = new Keyframe (triplet1Times[5], t1rul.y);
		ksRotZ[5] = new Keyframe (triplet1Times[5], t1rul.z);
		ksRotW[5] = new Keyframe (triplet1Times[5], t1rul.w);

		// Back at t1pl by .7, 0.05 s before the t1rdl key at .75, and held until .825.
		ksPosX[4] = new Keyframe (triplet1Times[15], t1pl.x);
		ksPosY[4] = new Keyframe (triplet1Times[15], t1pl.y);
		ksPosZ[4] = new Keyframe (triplet1Times[15], t1pl.z);

		ksPosX[5] = new Keyframe (triplet1Times[7], t1pl.x);
		ksPosY[5] = new Keyframe (triplet1Times[7], t1pl.y);
		ksPosZ[5] = new Keyframe (triplet1Times[7], t1pl.z);

		ksRotX[6] = new Keyframe (triplet1Times[6], t1rdl.x);
		ksRotY[6] = new Keyframe (triplet1Times[6], t1rdl.y);
		ksRotZ[6] = new Keyframe (triplet1Times[6], t1rdl.z);
		ksRotW[6] = new Keyframe (triplet1Times[6], t1rdl.w);
		
		ksRotX[7] = new Keyframe (triplet1Times[7], t1rl.x);
		ksRotY[7] = new Keyframe (triplet1Times[7], t1rl.y);
		ksRotZ[7] = new Keyframe (triplet1Times[7], t1rl.z);
		ksRotW[7] = new Keyframe (triplet1Times[7], t1rl.w);
		
		ksRotX[8] = new Keyframe (triplet1Times[8], srul.x);
		ksRotY[8] = new Keyframe (triplet1Times[8], srul.y);
		ksRotZ[8] = new Keyframe (triplet1Times[8], srul.z);
		ksRotW[8] = new Keyframe (triplet1Times[8], srul.w);
		
		// spl again at 1.075, 0.05 s before the srdl key at 1.125.
		ksPosX[6] = new Keyframe (triplet1Times[16], spl.x);
		ksPosY[6] = new Keyframe (triplet1Times[16], spl.y);
		ksPosZ[6] = new Keyframe (triplet1Times[16], spl.z);

		ksRotX[9] = new Keyframe (triplet1Times[9], srdl.x);
		ksRotY[9] = new Keyframe (triplet1Times[9], srdl.y);
		ksRotZ[9] = new Keyframe (triplet1Times[9], srdl.z);
		ksRotW[9] = new Keyframe (triplet1Times[9], srdl.w);
		
		ksRotX[10] = new Keyframe (triplet1Times[10], srul.x);
		ksRotY[10] = new Keyframe (triplet1Times[10], srul.y);
		ksRotZ[10] = new Keyframe (triplet1Times[10], srul.z);
		ksRotW[10] = new Keyframe (triplet1Times[10], srul.w);

		// spl held at 1.32. Both combined branches also put spl in slot 8 at 1.312, so there the
		// array order is not time order: 1.32 sits in slot 7 and 1.312 in slot 8.
		ksPosX[7] = new Keyframe (triplet1Times[17], spl.x);
		ksPosY[7] = new Keyframe (triplet1Times[17], spl.y);
		ksPosZ[7] = new Keyframe (triplet1Times[17], spl.z);
		
		ksRotX[11] = new Keyframe (triplet1Times[11], srdl.x);
		ksRotY[11] = new Keyframe (triplet1Times[11], srdl.y);
		ksRotZ[11] = new Keyframe (triplet1Times[11], srdl.z);
		ksRotW[11] = new Keyframe (triplet1Times[11], srdl.w);
		
		// Ending outside combined mode: rotation goes to t1rul at 1.4 and t1rdl at 1.5, and
		// position slot 8 returns to t1pl at 1.5. The stick therefore finishes on the same
		// t1rdl/t1pl pose it started on at time 0.
		if (!CombineBeats.isCombine)
		{
			ksPosX[8] = new Keyframe (triplet1Times[13], t1pl.x);
			ksPosY[8] = new Keyframe (triplet1Times[13], t1pl.y);
			ksPosZ[8] = new Keyframe (triplet1Times[13], t1pl.z);
			
			ksRotX[12] = new Keyframe (triplet1Times[12], t1rul.x);
			ksRotY[12] = new Keyframe (triplet1Times[12], t1rul.y);
			ksRotZ[12] = new Keyframe (triplet1Times[12], t1rul.z);
			ksRotW[12] = new Keyframe (triplet1Times[12], t1rul.w);
			
			ksRotX[13] = new Keyframe (triplet1Times[13], t1rdl.x);
			ksRotY[13] = new Keyframe (triplet1Times[13], t1rdl.y);
			ksRotZ[13] = new Keyframe (triplet1Times[13], t1rdl.z);
			ksRotW[13] = new Keyframe (triplet1Times[13], t1rdl.w);
		}
		
		else if (overall == 0f)
		{
			// Combined with no offset: the last two rotation keys and position slot 9 are taken
			// from CombineBeats' leftStickComb fields instead of t1 poses. The stick thus ends on
			// whatever pose those static fields hold at 1.5.
			ksPosX[8] = new Keyframe (triplet1Times[11], spl.x);
			ksPosY[8] = new Keyframe (triplet1Times[11], spl.y);
			ksPosZ[8] = new Keyframe (triplet1Times[11], spl.z);
			
			ksPosX[9] = new Keyframe (triplet1Times[13], CombineBeats.leftStickCombPOS.x);
			ksPosY[9] = new Keyframe (triplet1Times[13], CombineBeats.leftStickCombPOS.y);
			ksPosZ[9] = new Keyframe (triplet1Times[13], CombineBeats.leftStickCombPOS.z);
			
			ksRotX[12] = new Keyframe (triplet1Times[12], CombineBeats.leftStickCombFinishU.x);
			ksRotY[12] = new Keyframe (triplet1Times[12], CombineBeats.leftStickCombFinishU.y);
			ksRotZ[12] = new Keyframe (triplet1Times[12], CombineBeats.leftStickCombFinishU.z);
			ksRotW[12] = new Keyframe (triplet1Times[12], CombineBeats.leftStickCombFinishU.w);
			
			ksRotX[13] = new Keyframe (triplet1Times[13], CombineBeats.leftStickCombFinishD.x);
			ksRotY[13] = new Keyframe (triplet1Times[13], CombineBeats.leftStickCombFinishD.y);
			ksRotZ[13] = new Keyframe (triplet1Times[13], CombineBeats.leftStickCombFinishD.z);
			ksRotW[13] = new Keyframe (triplet1Times[13], CombineBeats.leftStickCombFinishD.w);
		}
		
		else
		{
			// Combined with an offset: the same layout, but read from the ...2 versions of the
			// leftStickComb fields. The times are already shifted, so with offset 1.5 these keys
			// land at 2.812 (1.312 + 1.5), 2.9 and 3.0.
			ksPosX[8] = new Keyframe (triplet1Times[11], spl.x);
			ksPosY[8] = new Keyframe (triplet1Times[11], spl.y);
			ksPosZ[8] = new Keyframe (triplet1Times[11], spl.z);
			
			ksPosX[9] = new Keyframe (triplet1Times[13], CombineBeats.leftStickCombPOS2.x);
			ksPosY[9] = new Keyframe (triplet1Times[13], CombineBeats.leftStickCombPOS2.y);
			ksPosZ[9] = new Keyframe (triplet1Times[13], CombineBeats.leftStickCombPOS2.z);
			
			ksRotX[12] = new Keyframe (triplet1Times[12], CombineBeats.leftStickCombFinishU2.x);
			ksRotY[12] = new Keyframe (triplet1Times[12], CombineBeats.leftStickCombFinishU2.y);
			ksRotZ[12] = new Keyframe (triplet1Times[12], CombineBeats.leftStickCombFinishU2.z);
			ksRotW[12] = new Keyframe (triplet1Times[12], CombineBeats.leftStickCombFinishU2.w);
			
			ksRotX[13] = new Keyframe (triplet1Times[13], CombineBeats.leftStickCombFinishD2.x);
			ksRotY[13] = new Keyframe (triplet1Times[13], CombineBeats.leftStickCombFinishD2.y);
			ksRotZ[13] = new Keyframe (triplet1Times[13], CombineBeats.leftStickCombFinishD2.z);
			ksRotW[13] = new Keyframe (triplet1Times[13], CombineBeats.leftStickCombFinishD2.w);
		}
		
		// Rotation goes out as two calls, X with Y and then Z with W. Position goes out as X with
		// Y and then Z alone.
		animControl.AssignLStickP1 (ksRotX, ksRotY);
		animControl.AssignLStickP2 (ksRotZ, ksRotW);
		
		animControl.AssignLStickPOS (ksPosX, ksPosY);
		animControl.AssignLStickPOS2 (ksPosZ);

		// Right-stick rotation fills slots 0 to 16, plus slot 17 for the time-0 rest key when
		// combined and offset. Position arrays are allocated only in combined mode, with three
		// slots.
		if (CombineBeats.isCombine)
		{
			if (overall != 0f)
			{
				ksRotX1 = new Keyframe[18];
				ksRotY1 = new Keyframe[18];
				ksRotZ1 = new Keyframe[18];
				ksRotW1 = new Keyframe[18];
			}
			
			else
			{
				ksRotX1 = new Keyframe[17];
				ksRotY1 = new Keyframe[17];
				ksRotZ1 = new Keyframe[17];
				ksRotW1 = new Keyframe[17];
			}
			
			// Three position keys: t2pr at the shifted start, t2pr again at 1.312, and a
			// rightStickComb position at 1.5.
			ksPosX1 = new Keyframe[3];
			ksPosY1 = new Keyframe[3];
			ksPosZ1 = new Keyframe[3];
		}
		
		else
		{
			// Outside combined mode only the rotation arrays are rebuilt. The ksPosX1, ksPosY1 and
			// ksPosZ1 fields are passed to animControl below as they already are.
			ksRotX1 = new Keyframe[17];
			ksRotY1 = new Keyframe[17];
			ksRotZ1 = new Keyframe[17];
			ksRotW1 = new Keyframe[17];
		}
		
		// Indices 0 to 16 are right-stick rotation times, ending at 1.5. The loop's Length - 2
		// bound leaves the last two entries as they are.
		float[] triplet2Times = { 0f, .1f, .187f, .287f, .375f, .475f, .562f, .662f, .75f, .85f, .937f, 1.037f, 1.125f, 1.225f, 1.312f, 1.412f, 1.5f, overall - .08f, 1.5f * CombineBeats.totalToCombine };
		if (overall != 0f)
		{
			for (int i = 0; i < triplet2Times.Length - 2; i++)
			{
				triplet2Times[i] += overall;
			}
			
			// Slot 17 holds t2rr at time 0, so the right stick rests on that pose until the first
			// shifted key.
			ksRotX1[17] = new Keyframe (0f, t2rr.x);
			ksRotY1[17] = new Keyframe (0f, t2rr.y);
			ksRotZ1[17] = new Keyframe (0f, t2rr.z);
			ksRotW1[17] = new Keyframe (0f, t2rr.w);
		}

		// Slots 0 to 14 alternate t2rdr (even slots) and t2rur (odd slots). The t2rdr times 0,
		// .187, .375 ... 1.312 equal Full's tom 2 hit times, and each t2rur key comes 0.1 s after
		// the t2rdr key before it (.1, .287 ... 1.412).
		ksRotX1[0] = new Keyframe (triplet2Times[0], t2rdr.x);
		ksRotY1[0] = new Keyframe (triplet2Times[0], t2rdr.y);
		ksRotZ1[0] = new Keyframe (triplet2Times[0], t2rdr.z);
		ksRotW1[0] = new Keyframe (triplet2Times[0], t2rdr.w);
		
		ksRotX1[1] = new Keyframe (triplet2Times[1], t2rur.x);
		ksRotY1[1] = new Keyframe (triplet2Times[1], t2rur.y);
		ksRotZ1[1] = new Keyframe (triplet2Times[1], t2rur.z);
		ksRotW1[1] = new Keyframe (triplet2Times[1], t2rur.w);
		
		ksRotX1[2] = new Keyframe (triplet2Times[2], t2rdr.x);
		ksRotY1[2] = new Keyframe (triplet2Times[2], t2rdr.y);
		ksRotZ1[2] = new Keyframe (triplet2Times[2], t2rdr.z);
		ksRotW1[2] = new Keyframe (triplet2Times[2], t2rdr.w);
		
		ksRotX1[3] = new Keyframe (triplet2Times[3], t2rur.x);
		ksRotY1[3] = new Keyframe (triplet2Times[3], t2rur.y);
		ksRotZ1[3] = new Keyframe (triplet2Times[3], t2rur.z);
		ksRotW1[3] = new Keyframe (triplet2Times[3], t2rur.w);
		
		ksRotX1[4] = new Keyframe (triplet2Times[4], t2rdr.x);
		ksRotY1[4] = new Keyframe (triplet2Times[4], t2rdr.y);
		ksRotZ1[4] = new Keyframe (triplet2Times[4], t2rdr.z);
		ksRotW1[4] = new Keyframe (triplet2Times[4], t2rdr.w);
		
		ksRotX1[5] = new Keyframe (triplet2Times[5], t2rur.x);
		ksRotY1[5] = new Keyframe (triplet2Times[5], t2rur.y);
		ksRotZ1[5] = new Keyframe (triplet2Times[5], t2rur.z);
		ksRotW1[5] = new Keyframe (triplet2Times[5], t2rur.w);

		ksRotX1[6] = new Keyframe (triplet2Times[6], t2rdr.x);
		ksRotY1[6] = new Keyframe (triplet2Times[6], t2rdr.y);
		ksRotZ1[6] = new Keyframe (triplet2Times[6], t2rdr.z);
		ksRotW1[6] = new Keyframe (triplet2Times[6], t2rdr.w);
		
		ksRotX1[7] = new Keyframe (triplet2Times[7], t2rur.x);
		ksRotY1[7] = new Keyframe (triplet2Times[7], t2rur.y);
		ksRotZ1[7] = new Keyframe (triplet2Times[7], t2rur.z);
		ksRotW1[7] = new Keyframe (triplet2Times[7], t2rur.w);
		
		ksRotX1[8] = new Keyframe (triplet2Times[8], t2rdr.x);
		ksRotY1[8] = new Keyframe (triplet2Times[8], t2rdr.y);
		ksRotZ1[8] = new Keyframe (triplet2Times[8], t2rdr.z);
		ksRotW1[8] = new Keyframe (triplet2Times[8], t2rdr.w);
		
		ksRotX1[9] = new Keyframe (triplet2Times[9], t2rur.x);
		ksRotY1[9] = new Keyframe (triplet2Times[9], t2rur.y);
		ksRotZ1[9] = new Keyframe (triplet2Times[9], t2rur.z);
		ksRotW1[9] = new Keyframe (triplet2Times[9], t2rur.w);
		
		ksRotX1[10] = new Keyframe (triplet2Times[10], t2rdr.x);
		ksRotY1[10] = new Keyframe (triplet2Times[10], t2rdr.y);
		ksRotZ1[10] = new Keyframe (triplet2Times[10], t2rdr.z);
		ksRotW1[10] = new Keyframe (triplet2Times[10], t2rdr.w);
		
		ksRotX1[11] = new Keyframe (triplet2Times[11], t2rur.x);
		ksRotY1[11] = new Keyframe (triplet2Times[11], t2rur.y);
		ksRotZ1[11] = new Keyframe (triplet2Times[11], t2rur.z);
		ksRotW1[11] = new Keyframe (triplet2Times[11], t2rur.w);
		
		ksRotX1[12] = new Keyframe (triplet2Times[12], t2rdr.x);
		ksRotY1[12] = new Keyframe (triplet2Times[12], t2rdr.y);
		ksRotZ1[12] = new Keyframe (triplet2Times[12], t2rdr.z);
		ksRotW1[12] = new Keyframe (triplet2Times[12], t2rdr.w);
		
		ksRotX1[13] = new Keyframe (triplet2Times[13], t2rur.x);
		ksRotY1[13] = new Keyframe (triplet2Times[13], t2rur.y);
		ksRotZ1[13] = new Keyframe (triplet2Times[13], t2rur.z);
		ksRotW1[13] = new Keyframe (triplet2Times[13], t2rur.w);
		
		ksRotX1[14] = new Keyframe (triplet2Times[14], t2rdr.x);
		ksRotY1[14] = new Keyframe (triplet2Times[14], t2rdr.y);
		ksRotZ1[14] = new Keyframe (triplet2Times[14], t2rdr.z);
		ksRotW1[14] = new Keyframe (triplet2Times[14], t2rdr.w);
		
		// Outside combined mode the alternation closes with t2rur at 1.412 and t2rdr at 1.5, so
		// the right stick ends on the pose it started with.
		if (!CombineBeats.isCombine)	
		{
			ksRotX1[15] = new Keyframe (triplet2Times[15], t2rur.x);
			ksRotY1[15] = new Keyframe (triplet2Times[15], t2rur.y);
			ksRotZ1[15] = new Keyframe (triplet2Times[15], t2rur.z);
			ksRotW1[15] = new Keyframe (triplet2Times[15], t2rur.w);

			ksRotX1[16] = new Keyframe (triplet2Times[16], t2rdr.x);
			ksRotY1[16] = new Keyframe (triplet2Times[16], t2rdr.y);
			ksRotZ1[16] = new Keyframe (triplet2Times[16], t2rdr.z);
			ksRotW1[16] = new Keyframe (triplet2Times[16], t2rdr.w);
		}
		
		else if (overall == 0f)
		{
			// Combined with no offset: position holds t2pr until 1.312 and moves to
			// rightStickCombPOS at 1.5. Rotation slots 15 and 16 take rightStickCombFinishU and
			// rightStickCombFinishD at 1.412 and 1.5 instead of the t2 poses.
			ksPosX1[0] = new Keyframe (triplet2Times[0], t2pr.x);
			ksPosY1[0] = new Keyframe (triplet2Times[0], t2pr.y);
			ksPosZ1[0] = new Keyframe (triplet2Times[0], t2pr.z);
			
			ksPosX1[1] = new Keyframe (triplet2Times[14], t2pr.x);
			ksPosY1[1] = new Keyframe (triplet2Times[14], t2pr.y);
			ksPosZ1[1] = new Keyframe (triplet2Times[14], t2pr.z);
			
			ksPosX1[2] = new Keyframe (triplet2Times[16], CombineBeats.rightStickCombPOS.x);
			ksPosY1[2] = new Keyframe (triplet2Times[16], CombineBeats.rightStickCombPOS.y);
			ksPosZ1[2] = new Keyframe (triplet2Times[16], CombineBeats.rightStickCombPOS.z);
			
			ksRotX1[15] = new Keyframe (triplet2Times[15], CombineBeats.rightStickCombFinishU.x);
			ksRotY1[15] = new Keyframe (triplet2Times[15], CombineBeats.rightStickCombFinishU.y);
			ksRotZ1[15] = new Keyframe (triplet2Times[15], CombineBeats.rightStickCombFinishU.z);
			ksRotW1[15] = new Keyframe (triplet2Times[15], CombineBeats.rightStickCombFinishU.w);
			
			ksRotX1[16] = new Keyframe (triplet2Times[16], CombineBeats.rightStickCombFinishD.x);
			ksRotY1[16] = new Keyframe (triplet2Times[16], CombineBeats.rightStickCombFinishD.y);
			ksRotZ1[16] = new Keyframe (triplet2Times[16], CombineBeats.rightStickCombFinishD.z);
			ksRotW1[16] = new Keyframe (triplet2Times[16], CombineBeats.rightStickCombFinishD.w);
		}
		
		else
		{
			// The offset version of the branch above, reading the ...2 fields. With offset 1.5 the
			// three position keys fall at 1.5, 2.812 and 3.0.
			ksPosX1[0] = new Keyframe (triplet2Times[0], t2pr.x);
			ksPosY1[0] = new Keyframe (triplet2Times[0], t2pr.y);
			ksPosZ1[0] = new Keyframe (triplet2Times[0], t2pr.z);
			
			ksPosX1[1] = new Keyframe (triplet2Times[14], t2pr.x);
			ksPosY1[1] = new Keyframe (triplet2Times[14], t2pr.y);
			ksPosZ1[1] = new Keyframe (triplet2Times[14], t2pr.z);
			
			ksPosX1[2] = new Keyframe (triplet2Times[16], CombineBeats.rightStickCombPOS2.x);
			ksPosY1[2] = new Keyframe (triplet2Times[16], CombineBeats.rightStickCombPOS2.y);
			ksPosZ1[2] = new Keyframe (triplet2Times[16], CombineBeats.rightStickCombPOS2.z);
			
			ksRotX1[15] = new Keyframe (triplet2Times[15], CombineBeats.rightStickCombFinishU2.x);
			ksRotY1[15] = new Keyframe (triplet2Times[15], CombineBeats.rightStickCombFinishU2.y);
			ksRotZ1[15] = new Keyframe (triplet2Times[15], CombineBeats.rightStickCombFinishU2.z);
			ksRotW1[15] = new Keyframe (triplet2Times[15], CombineBeats.rightStickCombFinishU2.w);
			
			ksRotX1[16] = new Keyframe (triplet2Times[16], CombineBeats.rightStickCombFinishD2.x);
			ksRotY1[16] = new Keyframe (triplet2Times[16], CombineBeats.rightStickCombFinishD2.y);
			ksRotZ1[16] = new Keyframe (triplet2Times[16], CombineBeats.rightStickCombFinishD2.z);
			ksRotW1[16] = new Keyframe (triplet2Times[16], CombineBeats.rightStickCombFinishD2.w);
		}
		
		// Same X/Y then Z/W split as the left stick, for rotation and then position.
		animControl.AssignRStickP1 (ksRotX1, ksRotY1);
		animControl.AssignRStickP2 (ksRotZ1, ksRotW1);
		
		animControl.AssignRStickPOS (ksPosX1, ksPosY1);
		animControl.AssignRStickPOS2 (ksPosZ1);


		// 25 slots (0 to 24) outside combined mode, and one more in combined mode for slot 25.
		if (CombineBeats.isCombine)
		{
			ksRotX2 = new Keyframe[26];
			ksRotY2 = new Keyframe[26];
			ksRotZ2 = new Keyframe[26];
			ksRotW2 = new Keyframe[26];
		}
		
		else
		{
			ksRotX2 = new Keyframe[25];
			ksRotY2 = new Keyframe[25];
			ksRotZ2 = new Keyframe[25];
			ksRotW2 = new Keyframe[25];
		}
		
		
		
		// Indices 0 to 24 are right-pedal times. Every third entry (0, .187 ... 1.5) gets a D
		// pose, and the two entries between get the U pose, 0.07 s after the D time and 0.05 s
		// before the next. Index 25 is offset * totalToCombine and is not shifted.
		float[] kickTripT2Times = { 0f, .07f, .137f, .187f, .257f, .325f, .375f, .445f, .512f, .562f, .632f, .7f, .75f, .82f, .887f, .937f, 1.007f, 1.075f, 1.125f, 1.195f,
			1.262f, 1.312f, 1.382f, 1.45f, 1.5f, overall * CombineBeats.totalToCombine };
		if (overall != 0f)
		{
			// Shifts indices 0 to 24 once. This same array also times the RB keys below, so it
			// must not be shifted again there.
			for (int i = 0; i < kickTripT2Times.Length - 1; i++)
			{
				kickTripT2Times[i] += overall;
			}
			
			// When offset, slot 25 holds RPU at time 0, so the pedal stays on RPU until the first
			// shifted key.
			ksRotX2[25] = new Keyframe (0f, RPU.x);
			ksRotY2[25] = new Keyframe (0f, RPU.y);
			ksRotZ2[25] = new Keyframe (0f, RPU.z);
			ksRotW2[25] = new Keyframe (0f, RPU.w);
		}
		
		// Combined with no offset: index 25 is 0 * totalToCombine = 0, so this RPD key lands at
		// time 0, the same time and pose as slot 0.
		if (CombineBeats.isCombine && overall == 0f)
		{
			ksRotX2[25] = new Keyframe (kickTripT2Times[25], RPD.x);
			ksRotY2[25] = new Keyframe (kickTripT2Times[25], RPD.y);
			ksRotZ2[25] = new Keyframe (kickTripT2Times[25], RPD.z);
			ksRotW2[25] = new Keyframe (kickTripT2Times[25], RPD.w);
		}
		
		// The RPD keys at 0, .187, .375, .562, .75, .937, 1.125 and 1.312 match the even-numbered
		// entries of Full's kickTimes. The U pairs fill the gaps; for example: RPD at .187, RPU at
		// .257 and .325, RPD at .375.
		ksRotX2[0] = new Keyframe (kickTripT2Times[0], RPD.x);
		ksRotY2[0] = new Keyframe (kickTripT2Times[0], RPD.y);
		ksRotZ2[0] = new Keyframe (kickTripT2Times[0], RPD.z);
		ksRotW2[0] = new Keyframe (kickTripT2Times[0], RPD.w);
		
		ksRotX2[1] = new Keyframe (kickTripT2Times[1], RPU.x);
		ksRotY2[1] = new Keyframe (kickTripT2Times[1], RPU.y);
		ksRotZ2[1] = new Keyframe (kickTripT2Times[1], RPU.z);
		ksRotW2[1] = new Keyframe (kickTripT2Times[1], RPU.w);
		
		ksRotX2[2] = new Keyframe (kickTripT2Times[2], RPU.x);
		ksRotY2[2] = new Keyframe (kickTripT2Times[2], RPU.y);
		ksRotZ2[2] = new Keyframe (kickTripT2Times[2], RPU.z);
		ksRotW2[2] = new Keyframe (kickTripT2Times[2], RPU.w);
		
		ksRotX2[3] = new Keyframe (kickTripT2Times[3], RPD.x);
		ksRotY2[3] = new Keyframe (kickTripT2Times[3], RPD.y);
		ksRotZ2[3] = new Keyframe (kickTripT2Times[3], RPD.z);
		ksRotW2[3] = new Keyframe (kickTripT2Times[3], RPD.w);
		
		ksRotX2[4] = new Keyframe (kickTripT2Times[4], RPU.x);
		ksRotY2[4] = new Keyframe (kickTripT2Times[4], RPU.y);
		ksRotZ2[4] = new Keyframe (kickTripT2Times[4], RPU.z);
		ksRotW2[4] = new Keyframe (kickTripT2Times[4], RPU.w);
		
		ksRotX2[5] = new Keyframe (kickTripT2Times[5], RPU.x);
		ksRotY2[5] = new Keyframe (kickTripT2Times[5], RPU.y);
		ksRotZ2[5] = new Keyframe (kickTripT2Times[5], RPU.z);
		ksRotW2[5] = new Keyframe (kickTripT2Times[5], RPU.w);
		
		ksRotX2[6] = new Keyframe (kickTripT2Times[6], RPD.x);
		ksRotY2[6] = new Keyframe (kickTripT2Times[6], RPD.y);
		ksRotZ2[6] = new Keyframe (kickTripT2Times[6], RPD.z);
		ksRotW2[6] = new Keyframe (kickTripT2Times[6], RPD.w);
		
		ksRotX2[7] = new Keyframe (kickTripT2Times[7], RPU.x);
		ksRotY2[7] = new Keyframe (kickTripT2Times[7], RPU.y);
		ksRotZ2[7] = new Keyframe (kickTripT2Times[7], RPU.z);
		ksRotW2[7] = new Keyframe (kickTripT2Times[7], RPU.w);
		
		ksRotX2[8] = new Keyframe (kickTripT2Times[8], RPU.x);
		ksRotY2[8] = new Keyframe (kickTripT2Times[8], RPU.y);
		ksRotZ2[8] = new Keyframe (kickTripT2Times[8], RPU.z);
		ksRotW2[8] = new Keyframe (kickTripT2Times[8], RPU.w);
		
		ksRotX2[9] = new Keyframe (kickTripT2Times[9], RPD.x);
		ksRotY2[9] = new Keyframe (kickTripT2Times[9], RPD.y);
		ksRotZ2[9] = new Keyframe (kickTripT2Times[9], RPD.z);
		ksRotW2[9] = new Keyframe (kickTripT2Times[9], RPD.w);
		
		ksRotX2[10] = new Keyframe (kickTripT2Times[10], RPU.x);
		ksRotY2[10] = new Keyframe (kickTripT2Times[10], RPU.y);
		ksRotZ2[10] = new Keyframe (kickTripT2Times[10], RPU.z);
		ksRotW2[10] = new Keyframe (kickTripT2Times[10], RPU.w);
		
		ksRotX2[11] = new Keyframe (kickTripT2Times[11], RPU.x);
		ksRotY2[11] = new Keyframe (kickTripT2Times[11], RPU.y);
		ksRotZ2[11] = new Keyframe (kickTripT2Times[11], RPU.z);
		ksRotW2[11] = new Keyframe (kickTripT2Times[11], RPU.w);
		
		ksRotX2[12] = new Keyframe (kickTripT2Times[12], RPD.x);
		ksRotY2[12] = new Keyframe (kickTripT2Times[12], RPD.y);
		ksRotZ2[12] = new Keyframe (kickTripT2Times[12], RPD.z);
		ksRotW2[12] = new Keyframe (kickTripT2Times[12], RPD.w);
		
		ksRotX2[13] = new Keyframe (kickTripT2Times[13], RPU.x);
		ksRotY2[13] = new Keyframe (kickTripT2Times[13], RPU.y);
		ksRotZ2[13] = new Keyframe (kickTripT2Times[13], RPU.z);
		ksRotW2[13] = new Keyframe (kickTripT2Times[13], RPU.w);
		ksRotX2[14] = new Keyframe (kickTripT2Times[14], RPU.x);
		ksRotY2[14] = new Keyframe (kickTripT2Times[14], RPU.y);
		ksRotZ2[14] = new Keyframe (kickTripT2Times[14], RPU.z);
		ksRotW2[14] = new Keyframe (kickTripT2Times[14], RPU.w);
		
		ksRotX2[15] = new Keyframe (kickTripT2Times[15], RPD.x);
		ksRotY2[15] = new Keyframe (kickTripT2Times[15], RPD.y);
		ksRotZ2[15] = new Keyframe (kickTripT2Times[15], RPD.z);
		ksRotW2[15] = new Keyframe (kickTripT2Times[15], RPD.w);

		ksRotX2[16] = new Keyframe (kickTripT2Times[16], RPU.x);
		ksRotY2[16] = new Keyframe (kickTripT2Times[16], RPU.y);
		ksRotZ2[16] = new Keyframe (kickTripT2Times[16], RPU.z);
		ksRotW2[16] = new Keyframe (kickTripT2Times[16], RPU.w);

		ksRotX2[17] = new Keyframe (kickTripT2Times[17], RPU.x);
		ksRotY2[17] = new Keyframe (kickTripT2Times[17], RPU.y);
		ksRotZ2[17] = new Keyframe (kickTripT2Times[17], RPU.z);
		ksRotW2[17] = new Keyframe (kickTripT2Times[17], RPU.w);

		ksRotX2[18] = new Keyframe (kickTripT2Times[18], RPD.x);
		ksRotY2[18] = new Keyframe (kickTripT2Times[18], RPD.y);
		ksRotZ2[18] = new Keyframe (kickTripT2Times[18], RPD.z);
		ksRotW2[18] = new Keyframe (kickTripT2Times[18], RPD.w);

		ksRotX2[19] = new Keyframe (kickTripT2Times[19], RPU.x);
		ksRotY2[19] = new Keyframe (kickTripT2Times[19], RPU.y);
		ksRotZ2[19] = new Keyframe (kickTripT2Times[19], RPU.z);
		ksRotW2[19] = new Keyframe (kickTripT2Times[19], RPU.w);

		ksRotX2[20] = new Keyframe (kickTripT2Times[20], RPU.x);
		ksRotY2[20] = new Keyframe (kickTripT2Times[20], RPU.y);
		ksRotZ2[20] = new Keyframe (kickTripT2Times[20], RPU.z);
		ksRotW2[20] = new Keyframe (kickTripT2Times[20], RPU.w);

		ksRotX2[21] = new Keyframe (kickTripT2Times[21], RPD.x);
		ksRotY2[21] = new Keyframe (kickTripT2Times[21], RPD.y);
		ksRotZ2[21] = new Keyframe (kickTripT2Times[21], RPD.z);
		ksRotW2[21] = new Keyframe (kickTripT2Times[21], RPD.w);

		ksRotX2[22] = new Keyframe (kickTripT2Times[22], RPU.x);
		ksRotY2[22] = new Keyframe (kickTripT2Times[22], RPU.y);
		ksRotZ2[22] = new Keyframe (kickTripT2Times[22], RPU.z);
		ksRotW2[22] = new Keyframe (kickTripT2Times[22], RPU.w);

		ksRotX2[23] = new Keyframe (kickTripT2Times[23], RPU.x);
		ksRotY2[23] = new Keyframe (kickTripT2Times[23], RPU.y);
		ksRotZ2[23] = new Keyframe (kickTripT2Times[23], RPU.z);
		ksRotW2[23] = new Keyframe (kickTripT2Times[23], RPU.w);

		// Slot 24 at 1.5 follows CombineBeats.kdR: RPD when it is true, RPU when it is false.
		if (CombineBeats.kdR)
		{
			ksRotX2[24] = new Keyframe (kickTripT2Times[24], RPD.x);
			ksRotY2[24] = new Keyframe (kickTripT2Times[24], RPD.y);
			ksRotZ2[24] = new Keyframe (kickTripT2Times[24], RPD.z);
			ksRotW2[24] = new Keyframe (kickTripT2Times[24], RPD.w);
		}
		else
		{
			ksRotX2[24] = new Keyframe (kickTripT2Times[24], RPU.x);
			ksRotY2[24] = new Keyframe (kickTripT2Times[24], RPU.y);
			ksRotZ2[24] = new Keyframe (kickTripT2Times[24], RPU.z);
			ksRotW2[24] = new Keyframe (kickTripT2Times[24], RPU.w);
		}

		// Outside combined mode this overrides the kdR choice, so such a pattern always ends on
		// RPD at 1.5.
		if (!CombineBeats.isCombine)
		{
			ksRotX2[24] = new Keyframe (kickTripT2Times[24], RPD.x);
			ksRotY2[24] = new Keyframe (kickTripT2Times[24], RPD.y);
			ksRotZ2[24] = new Keyframe (kickTripT2Times[24], RPD.z);
			ksRotW2[24] = new Keyframe (kickTripT2Times[24], RPD.w);
		}
		
		// Passed in the same X/Y then Z/W split as the stick rotations.
		animControl.AssignKickRP1 (ksRotX2, ksRotY2);
		animControl.AssignKickRP2 (ksRotZ2, ksRotW2);

		// Same slot counts as the RP arrays: 25, or 26 in combined mode.
		if (CombineBeats.isCombine)
		{
			ksRotX3 = new Keyframe[26];
			ksRotY3 = new Keyframe[26];
			ksRotZ3 = new Keyframe[26];
			ksRotW3 = new Keyframe[26];
		}
		
		else
		{
			ksRotX3 = new Keyframe[25];
			ksRotY3 = new Keyframe[25];
			ksRotZ3 = new Keyframe[25];
			ksRotW3 = new Keyframe[25];
		}

		// When offset, slot 25 holds RBU at time 0, mirroring the RPU rest key.
		if (overall != 0f)
		{
			ksRotX3[25] = new Keyframe (0f, RBU.x);
			ksRotY3[25] = new Keyframe (0f, RBU.y);
			ksRotZ3[25] = new Keyframe (0f, RBU.z);
			ksRotW3[25] = new Keyframe (0f, RBU.w);
		}

		// Combined with no offset this key also resolves to time 0 (0 * totalToCombine), with RBD
		// like slot 0.
		if (CombineBeats.isCombine && overall == 0f)
		{
			ksRotX3[25] = new Keyframe (kickTripT2Times[25], RBD.x);
			ksRotY3[25] = new Keyframe (kickTripT2Times[25], RBD.y);
			ksRotZ3[25] = new Keyframe (kickTripT2Times[25], RBD.z);
			ksRotW3[25] = new Keyframe (kickTripT2Times[25], RBD.w);
		}

		// Reuses kickTripT2Times as already shifted above, so every RB key shares its time with an
		// RP key. RBD takes every third time and RBU the others.
		ksRotX3[0] = new Keyframe (kickTripT2Times[0], RBD.x);
		ksRotY3[0] = new Keyframe (kickTripT2Times[0], RBD.y);
		ksRotZ3[0] = new Keyframe (kickTripT2Times[0], RBD.z);
		ksRotW3[0] = new Keyframe (kickTripT2Times[0], RBD.w);
		
		ksRotX3[1] = new Keyframe (kickTripT2Times[1], RBU.x);
		ksRotY3[1] = new Keyframe (kickTripT2Times[1], RBU.y);
		ksRotZ3[1] = new Keyframe (kickTripT2Times[1], RBU.z);
		ksRotW3[1] = new Keyframe (kickTripT2Times[1], RBU.w);
		
		ksRotX3[2] = new Keyframe (kickTripT2Times[2], RBU.x);
		ksRotY3[2] = new Keyframe (kickTripT2Times[2], RBU.y);
		ksRotZ3[2] = new Keyframe (kickTripT2Times[2], RBU.z);
		ksRotW3[2] = new Keyframe (kickTripT2Times[2], RBU.w);
		
		ksRotX3[3] = new Keyframe (kickTripT2Times[3], RBD.x);
		ksRotY3[3] = new Keyframe (kickTripT2Times[3], RBD.y);
		ksRotZ3[3] = new Keyframe (kickTripT2Times[3], RBD.z);
		ksRotW3[3] = new Keyframe (kickTripT2Times[3], RBD.w);
		
		ksRotX3[4] = new Keyframe (kickTripT2Times[4], RBU.x);
		ksRotY3[4] = new Keyframe (kickTripT2Times[4], RBU.y);
		ksRotZ3[4] = new Keyframe (kickTripT2Times[4], RBU.z);
		ksRotW3[4] = new Keyframe (kickTripT2Times[4], RBU.w);
		
		ksRotX3[5] = new Keyframe (kickTripT2Times[5], RBU.x);
		ksRotY3[5] = new Keyframe (kickTripT2Times[5], RBU.y);
		ksRotZ3[5] = new Keyframe (kickTripT2Times[5], RBU.z);
		ksRotW3[5] = new Keyframe (kickTripT2Times[5], RBU.w);
		
		ksRotX3[6] = new Keyframe (kickTripT2Times[6], RBD.x);
		ksRotY3[6] = new Keyframe (kickTripT2Times[6], RBD.y);
		ksRotZ3[6] = new Keyframe (kickTripT2Times[6], RBD.z);
		ksRotW3[6] = new Keyframe (kickTripT2Times[6], RBD.w);
		
		ksRotX3[7] = new Keyframe (kickTripT2Times[7], RBU.x);
		ksRotY3[7] = new Keyframe (kickTripT2Times[7], RBU.y);
		ksRotZ3[7] = new Keyframe (kickTripT2Times[7], RBU.z);
		ksRotW3[7] = new Keyframe (kickTripT2Times[7], RBU.w);
		
		ksRotX3[8] = new Keyframe (kickTripT2Times[8], RBU.x);
		ksRotY3[8] = new Keyframe (kickTripT2Times[8], RBU.y);
		ksRotZ3[8] = new Keyframe (kickTripT2Times[8], RBU.z);
		ksRotW3[8] = new Keyframe (kickTripT2Times[8], RBU.w);
		
		ksRotX3[9] = new Keyframe (kickTripT2Times[9], RBD.x);
		ksRotY3[9] = new Keyframe (kickTripT2Times[9], RBD.y);
		ksRotZ3[9] = new Keyframe (kickTripT2Times[9], RBD.z);
		ksRotW3[9] = new Keyframe (kickTripT2Times[9], RBD.w);
		
		ksRotX3[10] = new Keyframe (kickTripT2Times[10], RBU.x);
		ksRotY3[10] = new Keyframe (kickTripT2Times[10], RBU.y);
		ksRotZ3[10] = new Keyframe (kickTripT2Times[10], RBU.z);
		ksRotW3[10] = new Keyframe (kickTripT2Times[10], RBU.w);
		
		ksRotX3[11] = new Keyframe (kickTripT2Times[11], RBU.x);
		ksRotY3[11] = new Keyframe (kickTripT2Times[11], RBU.y);
		ksRotZ3[11] = new Keyframe (kickTripT2Times[11], RBU.z);
		ksRotW3[11] = new Keyframe (kickTripT2Times[11], RBU.w);
		
		ksRotX3[12] = new Keyframe (kickTripT2Times[12], RBD.x);
		ksRotY3[12] = new Keyframe (kickTripT2Times[12], RBD.y);
		ksRotZ3[12] = new Keyframe (kickTripT2Times[12], RBD.z);
		ksRotW3[12] = new Keyframe (kickTripT2Times[12], RBD.w);
		
		ksRotX3[13] = new Keyframe (kickTripT2Times[13], RBU.x);
		ksRotY3[13] = new Keyframe (kickTripT2Times[13], RBU.y);
		ksRotZ3[13] = new Keyframe (kickTripT2Times[13], RBU.z);
		ksRotW3[13] = new Keyframe (kickTripT2Times[13], RBU.w);
		ksRotX3[14] = new Keyframe (kickTripT2Times[14], RBU.x);
		ksRotY3[14] = new Keyframe (kickTripT2Times[14], RBU.y);
		ksRotZ3[14] = new Keyframe (kickTripT2Times[14], RBU.z);
		ksRotW3[14] = new Keyframe (kickTripT2Times[14], RBU.w);
		
		ksRotX3[15] = new Keyframe (kickTripT2Times[15], RBD.x);
		ksRotY3[15] = new Keyframe (kickTripT2Times[15], RBD.y);
		ksRotZ3[15] = new Keyframe (kickTripT2Times[15], RBD.z);
		ksRotW3[15] = new Keyframe (kickTripT2Times[15], RBD.w);
		
		ksRotX3[16] = new Keyframe (kickTripT2Times[16], RBU.x);
		ksRotY3[16] = new Keyframe (kickTripT2Times[16], RBU.y);
		ksRotZ3[16] = new Keyframe (kickTripT2Times[16], RBU.z);
		ksRotW3[16] = new Keyframe (kickTripT2Times[16], RBU.w);
		
		ksRotX3[17] = new Keyframe (kickTripT2Times[17], RBU.x);
		ksRotY3[17] = new Keyframe (kickTripT2Times[17], RBU.y);
		ksRotZ3[17] = new Keyframe (kickTripT2Times[17], RBU.z);
		ksRotW3[17] = new Keyframe (kickTripT2Times[17], RBU.w);
		
		ksRotX3[18] = new Keyframe (kickTripT2Times[18], RBD.x);
		ksRotY3[18] = new Keyframe (kickTripT2Times[18], RBD.y);
		ksRotZ3[18] = new Keyframe (kickTripT2Times[18], RBD.z);
		ksRotW3[18] = new Keyframe (kickTripT2Times[18], RBD.w);
		
		ksRotX3[19] = new Keyframe (kickTripT2Times[19], RBU.x);
		ksRotY3[19] = new Keyframe (kickTripT2Times[19], RBU.y);
		ksRotZ3[19] = new Keyframe (kickTripT2Times[19], RBU.z);
		ksRotW3[19] = new Keyframe (kickTripT2Times[19], RBU.w);
		
		ksRotX3[20] = new Keyframe (kickTripT2Times[20], RBU.x);
		ksRotY3[20] = new Keyframe (kickTripT2Times[20], RBU.y);
		ksRotZ3[20] = new Keyframe (kickTripT2Times[20], RBU.z);
		ksRotW3[20] = new Keyframe (kickTripT2Times[20], RBU.w);
		
		ksRotX3[21] = new Keyframe (kickTripT2Times[21], RBD.x);
		ksRotY3[21] = new Keyframe (kickTripT2Times[21], RBD.y);
		ksRotZ3[21] = new Keyframe (kickTripT2Times[21], RBD.z);
		ksRotW3[21] = new Keyframe (kickTripT2Times[21], RBD.w);
		
		ksRotX3[22] = new Keyframe (kickTripT2Times[22], RBU.x);
		ksRotY3[22] = new Keyframe (kickTripT2Times[22], RBU.y);
		ksRotZ3[22] = new Keyframe (kickTripT2Times[22], RBU.z);
		ksRotW3[22] = new Keyframe (kickTripT2Times[22], RBU.w);
		
		ksRotX3[23] = new Keyframe (kickTripT2Times[23], RBU.x);
		ksRotY3[23] = new Keyframe (kickTripT2Times[23], RBU.y);
		ksRotZ3[23] = new Keyframe (kickTripT2Times[23], RBU.z);
		ksRotW3[23] = new Keyframe (kickTripT2Times[23], RBU.w);
		
		// Slot 24 follows kdR exactly as for the RP arrays.
		if (CombineBeats.kdR)
		{
			ksRotX3[24] = new Keyframe (kickTripT2Times[24], RBD.x);
			ksRotY3[24] = new Keyframe (kickTripT2Times[24], RBD.y);
			ksRotZ3[24] = new Keyframe (kickTripT2Times[24], RBD.z);
			ksRotW3[24] = new Keyframe (kickTripT2Times[24], RBD.w);
		}
		else
		{
			ksRotX3[24] = new Keyframe (kickTripT2Times[24], RBU.x);
			ksRotY3[24] = new Keyframe (kickTripT2Times[24], RBU.y);
			ksRotZ3[24] = new Keyframe (kickTripT2Times[24], RBU.z);
			ksRotW3[24] = new Keyframe (kickTripT2Times[24], RBU.w);
		}

		// Outside combined mode the pattern always ends on RBD, as it does on RPD.
		if (!CombineBeats.isCombine)
		{
			ksRotX3[24] = new Keyframe (kickTripT2Times[24], RBD.x);
			ksRotY3[24] = new Keyframe (kickTripT2Times[24], RBD.y);
			ksRotZ3[24] = new Keyframe (kickTripT2Times[24], RBD.z);
			ksRotW3[24] = new Keyframe (kickTripT2Times[24], RBD.w);
		}
		
		// The RB pair is passed in the same two calls as the RP pair.
		animControl.AssignKickRB1 (ksRotX3, ksRotY3);
		animControl.AssignKickRB2 (ksRotZ3, ksRotW3);
		
		// 23 slots (0 to 22) outside combined mode, and 24 in combined mode.
		if (CombineBeats.isCombine)
		{
			ksRotX4 = new Keyframe[24];
			ksRotY4 = new Keyframe[24];
			ksRotZ4 = new Keyframe[24];
			ksRotW4 = new Keyframe[24];
		}
		
		else
		{
			ksRotX4 = new Keyframe[23];
			ksRotY4 = new Keyframe[23];
			ksRotZ4 = new Keyframe[23];
			ksRotW4 = new Keyframe[23];
		}


		// Indices 0 to 22 are left-pedal times. Entries 2, 5, 8 ... 20 (.093, .281, .468, .656,
		// .843, 1.031, 1.218) equal the odd-numbered entries of Full's kickTimes and get the D
		// pose; the others get U, for example U at .351 and .418 between D at .281 and .468. Index
		// 22 is 1.5, and index 23 is offset * totalToCombine.
		float[] kickTripT3Times = { 0f, .043f, .093f, .143f, .231f, .281f, .351f, .418f, .468f, .538f, .606f, .656f, .726f, .793f, .843f, .913f, .981f, 1.031f, 1.111f, 1.168f,
			1.218f, 1.288f, 1.5f, overall * CombineBeats.totalToCombine };
		
		if (overall != 0f)
		{
			// Length - 1 leaves index 23 unshifted. The LB keys below reuse this array as shifted
			// here.
			for (int i = 0; i < kickTripT3Times.Length - 1; i++)
			{
				kickTripT3Times[i] += overall;
			}
			
			// When offset, slot 23 holds LPU at time 0 until the first shifted key.
			ksRotX4[23] = new Keyframe (0f, LPU.x);
			ksRotY4[23] = new Keyframe (0f, LPU.y);
			ksRotZ4[23] = new Keyframe (0f, LPU.z);
			ksRotW4[23] = new Keyframe (0f, LPU.w);
		}
		
		// Combined with no offset, index 23 is 0 * totalToCombine = 0, so this is LPU at time 0,
		// like slot 0.
		if (CombineBeats.isCombine && overall == 0f)
		{
			ksRotX4[23] = new Keyframe (kickTripT3Times[23], LPU.x);
			ksRotY4[23] = new Keyframe (kickTripT3Times[23], LPU.y);
			ksRotZ4[23] = new Keyframe (kickTripT3Times[23], LPU.z);
			ksRotW4[23] = new Keyframe (kickTripT3Times[23], LPU.w);
		}
		
		// The left pedal starts on LPU and first reaches LPD at .093, whereas the right pedal
		// starts on RPD at 0. Between them the two pedals cover all fifteen kick hits in Full.
		ksRotX4[0] = new Keyframe (kickTripT3Times[0], LPU.x);
		ksRotY4[0] = new Keyframe (kickTripT3Times[0], LPU.y);
		ksRotZ4[0] = new Keyframe (kickTripT3Times[0], LPU.z);
		ksRotW4[0] = new Keyframe (kickTripT3Times[0], LPU.w);
		
		ksRotX4[1] = new Keyframe (kickTripT3Times[1], LPU.x);
		ksRotY4[1] = new Keyframe (kickTripT3Times[1], LPU.y);
		ksRotZ4[1] = new Keyframe (kickTripT3Times[1], LPU.z);
		ksRotW4[1] = new Keyframe (kickTripT3Times[1], LPU.w);
		
		ksRotX4[2] = new Keyframe (kickTripT3Times[2], LPD.x);
		ksRotY4[2] = new Keyframe (kickTripT3Times[2], LPD.y);
		ksRotZ4[2] = new Keyframe (kickTripT3Times[2], LPD.z);
		ksRotW4[2] = new Keyframe (kickTripT3Times[2], LPD.w);
		
		ksRotX4[3] = new Keyframe (kickTripT3Times[3], LPU.x);
		ksRotY4[3] = new Keyframe (kickTripT3Times[3], LPU.y);
		ksRotZ4[3] = new Keyframe (kickTripT3Times[3], LPU.z);
		ksRotW4[3] = new Keyframe (kickTripT3Times[3], LPU.w);
		
		ksRotX4[4] = new Keyframe (kickTripT3Times[4], LPU.x);
		ksRotY4[4] = new Keyframe (kickTripT3Times[4], LPU.y);
		ksRotZ4[4] = new Keyframe (kickTripT3Times[4], LPU.z);
		ksRotW4[4] = new Keyframe (kickTripT3Times[4], LPU.w);
		
		ksRotX4[5] = new Keyframe (kickTripT3Times[5], LPD.x);
		ksRotY4[5] = new Keyframe (kickTripT3Times[5], LPD.y);
		ksRotZ4[5] = new Keyframe (kickTripT3Times[5], LPD.z);
		ksRotW4[5] = new Keyframe (kickTripT3Times[5], LPD.w);
		
		ksRotX4[6] = new Keyframe (kickTripT3Times[6], LPU.x);
		ksRotY4[6] = new Keyframe (kickTripT3Times[6], LPU.y);
		ksRotZ4[6] = new Keyframe (kickTripT3Times[6], LPU.z);
		ksRotW4[6] = new Keyframe (kickTripT3Times[6], LPU.w);
		
		ksRotX4[7] = new Keyframe (kickTripT3Times[7], LPU.x);
		ksRotY4[7] = new Keyframe (kickTripT3Times[7], LPU.y);
		ksRotZ4[7] = new Keyframe (kickTripT3Times[7], LPU.z);
		ksRotW4[7] = new Keyframe (kickTripT3Times[7], LPU.w);
		
		ksRotX4[8] = new Keyframe (kickTripT3Times[8], LPD.x);
		ksRotY4[8] = new Keyframe (kickTripT3Times[8], LPD.y);
		ksRotZ4[8] = new Keyframe (kickTripT3Times[8], LPD.z);
		ksRotW4[8] = new Keyframe (kickTripT3Times[8], LPD.w);
		
		ksRotX4[9] = new Keyframe (kickTripT3Times[9], LPU.x);
		ksRotY4[9] = new Keyframe (kickTripT3Times[9], LPU.y);
		ksRotZ4[9] = new Keyframe (kickTripT3Times[9], LPU.z);
		ksRotW4[9] = new Keyframe (kickTripT3Times[9], LPU.w);
		
		ksRotX4[10] = new Keyframe (kickTripT3Times[10], LPU.x);
		ksRotY4[10] = new Keyframe (kickTripT3Times[10], LPU.y);
		ksRotZ4[10] = new Keyframe (kickTripT3Times[10], LPU.z);
		ksRotW4[10] = new Keyframe (kickTripT3Times[10], LPU.w);
		
		ksRotX4[11] = new Keyframe (kickTripT3Times[11], LPD.x);
		ksRotY4[11] = new Keyframe (kickTripT3Times[11], LPD.y);
		ksRotZ4[11] = new Keyframe (kickTripT3Times[11], LPD.z);
		ksRotW4[11] = new Keyframe (kickTripT3Times[11], LPD.w);
		
		ksRotX4[12] = new Keyframe (kickTripT3Times[12], LPU.x);
		ksRotY4[12] = new Keyframe (kickTripT3Times[12], LPU.y);
		ksRotZ4[12] = new Keyframe (kickTripT3Times[12], LPU.z);
		ksRotW4[12] = new Keyframe (kickTripT3Times[12], LPU.w);
		
		ksRotX4[13] = new Keyframe (kickTripT3Times[13], LPU.x);
		ksRotY4[13] = new Keyframe (kickTripT3Times[13], LPU.y);
		ksRotZ4[13] = new Keyframe (kickTripT3Times[13], LPU.z);
		ksRotW4[13] = new Keyframe (kickTripT3Times[13], LPU.w);
		
		ksRotX4[14] = new Keyframe (kickTripT3Times[14], LPD.x);
		ksRotY4[14] = new Keyframe (kickTripT3Times[14], LPD.y);
		ksRotZ4[14] = new Keyframe (kickTripT3Times[14], LPD.z);
		ksRotW4[14] = new Keyframe (kickTripT3Times[14], LPD.w);
		
		ksRotX4[15] = new Keyframe (kickTripT3Times[15], LPU.x);
		ksRotY4[15] = new Keyframe (kickTripT3Times[15], LPU.y);
		ksRotZ4[15] = new Keyframe (kickTripT3Times[15], LPU.z);
		ksRotW4[15] = new Keyframe (kickTripT3Times[15], LPU.w);
		
		ksRotX4[16] = new Keyframe (kickTripT3Times[16], LPU.x);
		ksRotY4[16] = new Keyframe (kickTripT3Times[16], LPU.y);
		ksRotZ4[16] = new Keyframe (kickTripT3Times[16], LPU.z);
		ksRotW4[16] = new Keyframe (kickTripT3Times[16], LPU.w);
		
		ksRotX4[17] = new Keyframe (kickTripT3Times[17], LPD.x);
		ksRotY4[17] = new Keyframe (kickTripT3Times[17], LPD.y);
		ksRotZ4[17] = new Keyframe (kickTripT3Times[17], LPD.z);
		ksRotW4[17] = new Keyframe (kickTripT3Times[17], LPD.w);
		
		ksRotX4[18] = new Keyframe (kickTripT3Times[18], LPU.x);
		ksRotY4[18] = new Keyframe (kickTripT3Times[18], LPU.y);
		ksRotZ4[18] = new Keyframe (kickTripT3Times[18], LPU.z);
		ksRotW4[18] = new Keyframe (kickTripT3Times[18], LPU.w);
		
		ksRotX4[19] = new Keyframe (kickTripT3Times[19], LPU.x);
		ksRotY4[19] = new Keyframe (kickTripT3Times[19], LPU.y);
		ksRotZ4[19] = new Keyframe (kickTripT3Times[19], LPU.z);
		ksRotW4[19] = new Keyframe (kickTripT3Times[19], LPU.w);
		
		ksRotX4[20] = new Keyframe (kickTripT3Times[20], LPD.x);
		ksRotY4[20] = new Keyframe (kickTripT3Times[20], LPD.y);
		ksRotZ4[20] = new Keyframe (kickTripT3Times[20], LPD.z);
		ksRotW4[20] = new Keyframe (kickTripT3Times[20], LPD.w);
		
		ksRotX4[21] = new Keyframe (kickTripT3Times[21], LPU.x);
		ksRotY4[21] = new Keyframe (kickTripT3Times[21], LPU.y);
		ksRotZ4[21] = new Keyframe (kickTripT3Times[21], LPU.z);
		ksRotW4[21] = new Keyframe (kickTripT3Times[21], LPU.w);
		
		// Slot 22 at 1.5 follows kdL. Unlike the right pedal there is no override outside combined
		// mode, so kdL decides this key in both modes.
		if (CombineBeats.kdL)
		{
			ksRotX4[22] = new Keyframe (kickTripT3Times[22], LPD.x);
			ksRotY4[22] = new Keyframe (kickTripT3Times[22], LPD.y);
			ksRotZ4[22] = new Keyframe (kickTripT3Times[22], LPD.z);
			ksRotW4[22] = new Keyframe (kickTripT3Times[22], LPD.w);
		}
		else
		{
			ksRotX4[22] = new Keyframe (kickTripT3Times[22], LPU.x);
			ksRotY4[22] = new Keyframe (kickTripT3Times[22], LPU.y);
			ksRotZ4[22] = new Keyframe (kickTripT3Times[22], LPU.z);
			ksRotW4[22] = new Keyframe (kickTripT3Times[22], LPU.w);
		}
		
		// Passed in the same X/Y then Z/W split as the right-pedal arrays.
		animControl.AssignKickLP1 (ksRotX4, ksRotY4);
		animControl.AssignKickLP2 (ksRotZ4, ksRotW4);
		
		// Same slot counts as the LP arrays: 23, or 24 in combined mode.
		if (CombineBeats.isCombine)
		{
			ksRotX5 = new Keyframe[24];
			ksRotY5 = new Keyframe[24];
			ksRotZ5 = new Keyframe[24];
			ksRotW5 = new Keyframe[24];
		}
		
		else
		{
			ksRotX5 = new Keyframe[23];
			ksRotY5 = new Keyframe[23];
			ksRotZ5 = new Keyframe[23];
			ksRotW5 = new Keyframe[23];
		}
		
		
		// When offset, slot 23 holds LBU at time 0.
		if (overall != 0f)
		{
			ksRotX5[23] = new Keyframe (0f, LBU.x);
			ksRotY5[23] = new Keyframe (0f, LBU.y);
			ksRotZ5[23] = new Keyframe (0f, LBU.z);
			ksRotW5[23] = new Keyframe (0f, LBU.w);
		}

		// Combined with no offset, this resolves to LBU at time 0, the same as slot 0.
		if (CombineBeats.isCombine && overall == 0f)
		{
			ksRotX5[23] = new Keyframe (kickTripT3Times[23], LBU.x);
			ksRotY5[23] = new Keyframe (kickTripT3Times[23], LBU.y);
			ksRotZ5[23] = new Keyframe (kickTripT3Times[23], LBU.z);
			ksRotW5[23] = new Keyframe (kickTripT3Times[23], LBU.w);
		}
		
		// Uses the shifted kickTripT3Times again, so LBD falls at exactly the LPD times and LBU
		// everywhere else.
		ksRotX5[0] = new Keyframe (kickTripT3Times[0], LBU.x);
		ksRotY5[0] = new Keyframe (kickTripT3Times[0], LBU.y);
		ksRotZ5[0] = new Keyframe (kickTripT3Times[0], LBU.z);
		ksRotW5[0] = new Keyframe (kickTripT3Times[0], LBU.w);
		
		ksRotX5[1] = new Keyframe (kickTripT3Times[1], LBU.x);
		ksRotY5[1] = new Keyframe (kickTripT3Times[1], LBU.y);
		ksRotZ5[1] = new Keyframe (kickTripT3Times[1], LBU.z);
		ksRotW5[1] = new Keyframe (kickTripT3Times[1], LBU.w);
		
		ksRotX5[2] = new Keyframe (kickTripT3Times[2], LBD.x);
		ksRotY5[2] = new Keyframe (kickTripT3Times[2], LBD.y);
		ksRotZ5[2] = new Keyframe (kickTripT3Times[2], LBD.z);
		ksRotW5[2] = new Keyframe (kickTripT3Times[2], LBD.w);
		
		ksRotX5[3] = new Keyframe (kickTripT3Times[3], LBU.x);
		ksRotY5[3] = new Keyframe (kickTripT3Times[3], LBU.y);
		ksRotZ5[3] = new Keyframe (kickTripT3Times[3], LBU.z);
		ksRotW5[3] = new Keyframe (kickTripT3Times[3], LBU.w);
		
		ksRotX5[4] = new Keyframe (kickTripT3Times[4], LBU.x);
		ksRotY5[4] = new Keyframe (kickTripT3Times[4], LBU.y);
		ksRotZ5[4] = new Keyframe (kickTripT3Times[4], LBU.z);
		ksRotW5[4] = new Keyframe (kickTripT3Times[4], LBU.w);
		
		ksRotX5[5] = new Keyframe (kickTripT3Times[5], LBD.x);
		ksRotY5[5] = new Keyframe (kickTripT3Times[5], LBD.y);
		ksRotZ5[5] = new Keyframe (kickTripT3Times[5], LBD.z);
		ksRotW5[5] = new Keyframe (kickTripT3Times[5], LBD.w);
		
		ksRotX5[6] = new Keyframe (kickTripT3Times[6], LBU.x);
		ksRotY5[6] = new Keyframe (kickTripT3Times[6], LBU.y);
		ksRotZ5[6] = new Keyframe (kickTripT3Times[6], LBU.z);
		ksRotW5[6] = new Keyframe (kickTripT3Times[6], LBU.w);
		
		ksRotX5[7] = new Keyframe (kickTripT3Times[7], LBU.x);
		ksRotY5[7] = new Keyframe (kickTripT3Times[7], LBU.y);
		ksRotZ5[7] = new Keyframe (kickTripT3Times[7], LBU.z);
		ksRotW5[7] = new Keyframe (kickTripT3Times[7], LBU.w);
		
		ksRotX5[8] = new Keyframe (kickTripT3Times[8], LBD.x);
		ksRotY5[8] = new Keyframe (kickTripT3Times[8], LBD.y);
		ksRotZ5[8] = new Keyframe (kickTripT3Times[8], LBD.z);
		ksRotW5[8] = new Keyframe (kickTripT3Times[8], LBD.w);
		
		ksRotX5[9] = new Keyframe (kickTripT3Times[9], LBU.x);
		ksRotY5[9] = new Keyframe (kickTripT3Times[9], LBU.y);
		ksRotZ5[9] = new Keyframe (kickTripT3Times[9], LBU.z);
		ksRotW5[9] = new Keyframe (kickTripT3Times[9], LBU.w);
		
		ksRotX5[10] = new Keyframe (kickTripT3Times[10], LBU.x);
		ksRotY5[10] = new Keyframe (kickTripT3Times[10], LBU.y);
		ksRotZ5[10] = new Keyframe (kickTripT3Times[10], LBU.z);
		ksRotW5[10] = new Keyframe (kickTripT3Times[10], LBU.w);
		
		ksRotX5[11] = new Keyframe (kickTripT3Times[11], LBD.x);
		ksRotY5[11] = new Keyframe (kickTripT3Times[11], LBD.y);
		ksRotZ5[11] = new Keyframe (kickTripT3Times[11], LBD.z);
		ksRotW5[11] = new Keyframe (kickTripT3Times[11], LBD.w);
		
		ksRotX5[12] = new Keyframe (kickTripT3Times[12], LBU.x);
		ksRotY5[12] = new Keyframe (kickTripT3Times[12], LBU.y);
		ksRotZ5[12] = new Keyframe (kickTripT3Times[12], LBU.z);
		ksRotW5[12] = new Keyframe (kickTripT3Times[12], LBU.w);
		
		ksRotX5[13] = new Keyframe (kickTripT3Times[13], LBU.x);
		ksRotY5[13] = new Keyframe (kickTripT3Times[13], LBU.y);
		ksRotZ5[13] = new Keyframe (kickTripT3Times[13], LBU.z);
		ksRotW5[13] = new Keyframe (kickTripT3Times[13], LBU.w);
		
		ksRotX5[14] = new Keyframe (kickTripT3Times[14], LBD.x);
		ksRotY5[14] = new Keyframe (kickTripT3Times[14], LBD.y);
		ksRotZ5[14] = new Keyframe (kickTripT3Times[14], LBD.z);
		ksRotW5[14] = new Keyframe (kickTripT3Times[14], LBD.w);
		
		ksRotX5[15] = new Keyframe (kickTripT3Times[15], LBU.x);
		ksRotY5[15] = new Keyframe (kickTripT3Times[15], LBU.y);
		ksRotZ5[15] = new Keyframe (kickTripT3Times[15], LBU.z);
		ksRotW5[15] = new Keyframe (kickTripT3Times[15], LBU.w);
		
		ksRotX5[16] = new Keyframe (kickTripT3Times[16], LBU.x);
		ksRotY5[16] = new Keyframe (kickTripT3Times[16], LBU.y);
		ksRotZ5[16] = new Keyframe (kickTripT3Times[16], LBU.z);
		ksRotW5[16] = new Keyframe (kickTripT3Times[16], LBU.w);
		
		ksRotX5[17] = new Keyframe (kickTripT3Times[17], LBD.x);
		ksRotY5[17] = new Keyframe (kickTripT3Times[17], LBD.y);
		ksRotZ5[17] = new Keyframe (kickTripT3Times[17], LBD.z);
		ksRotW5[17] = new Keyframe (kickTripT3Times[17], LBD.w);
		
		ksRotX5[18] = new Keyframe (kickTripT3Times[18], LBU.x);
		ksRotY5[18] = new Keyframe (kickTripT3Times[18], LBU.y);
		ksRotZ5[18] = new Keyframe (kickTripT3Times[18], LBU.z);
		ksRotW5[18] = new Keyframe (kickTripT3Times[18], LBU.w);
		
		ksRotX5[19] = new Keyframe (kickTripT3Times[19], LBU.x);
		ksRotY5[19] = new Keyframe (kickTripT3Times[19], LBU.y);
		ksRotZ5[19] = new Keyframe (kickTripT3Times[19], LBU.z);
		ksRotW5[19] = new Keyframe (kickTripT3Times[19], LBU.w);
		
		ksRotX5[20] = new Keyframe (kickTripT3Times[20], LBD.x);
		ksRotY5[20] = new Keyframe (kickTripT3Times[20], LBD.y);
		ksRotZ5[20] = new Keyframe (kickTripT3Times[20], LBD.z);
		ksRotW5[20] = new Keyframe (kickTripT3Times[20], LBD.w);
		
		ksRotX5[21] = new Keyframe (kickTripT3Times[21], LBU.x);
		ksRotY5[21] = new Keyframe (kickTripT3Times[21], LBU.y);
		ksRotZ5[21] = new Keyframe (kickTripT3Times[21], LBU.z);
		ksRotW5[21] = new Keyframe (kickTripT3Times[21], LBU.w);
		
		// Slot 22 follows kdL here as well.
		if (CombineBeats.kdL)
		{
			ksRotX5[22] = new Keyframe (kickTripT3Times[22], LBD.x);
			ksRotY5[22] = new Keyframe (kickTripT3Times[22], LBD.y);
			ksRotZ5[22] = new Keyframe (kickTripT3Times[22], LBD.z);
			ksRotW5[22] = new Keyframe (kickTripT3Times[22], LBD.w);
		}
		else
		{
			ksRotX5[22] = new Keyframe (kickTripT3Times[22], LBU.x);
			ksRotY5[22] = new Keyframe (kickTripT3Times[22], LBU.y);
			ksRotZ5[22] = new Keyframe (kickTripT3Times[22], LBU.z);
			ksRotW5[22] = new Keyframe (kickTripT3Times[22], LBU.w);
		}
		
		// The last pedal pair goes to animControl before the flags below change.
		animControl.AssignKickLB1 (ksRotX5, ksRotY5);
		animControl.AssignKickLB2 (ksRotZ5, ksRotW5);
		
		// Runs only after all four pedal arrays have read the flags. kdR becomes true and kdL
		// false in the static CombineBeats state, and any later reader sees these values rather
		// than the ones this pattern started with.
		CombineBeats.kdR = true;
		CombineBeats.kdL = false;
		
		// Called last, once every curve and key array has been passed to animControl.
		animControl.AnimInfoReceived();
	}

	/// <summary>
	/// Composites this pattern's hits at Full's scale (kicks about 0.094 s apart), offset by
	/// CombineBeats.timeBeinningF. These are the same times Start builds the animation keys on.
	/// </summary>
	void Full ()
	{
		// PCMAll points at PCMBuffer before any composite call here. Half and Third each point it
		// at their own buffer the same way.
		SSref.PCMAll = SSref.PCMBuffer;
		
		// 15 kick hits, from 0 to 1.312.
		float[] kickTimes = { 0f, .093f, .187f, .281f, .375f, .468f, .562f, .656f, .75f, .843f, .937f, 1.031f, 1.125f, 1.218f, 1.312f };
		// Read again here rather than passed in. It is the same value Start later uses for its
		// animation times.
		float overall = CombineBeats.timeBeinningF;
		
		// Every entry is shifted, so with offset 1.5 the kicks run from 1.5 to 2.812.
		if (overall != 0f)
		{
			for (int i = 0; i < kickTimes.Length; i++)
			{
				kickTimes[i] += overall;
			}
		}
		
		// Kick level alternates 1 and .6. Even entries (the RPD times in Start) get 1, and odd
		// entries (the LPD times) get .6.
		SSref.CompositeSampleOntoTrack (kickTimes[0], 1f);
		SSref.CompositeSampleOntoTrack (kickTimes[1], .6f);
		SSref.CompositeSampleOntoTrack (kickTimes[2], 1f);
		SSref.CompositeSampleOntoTrack (kickTimes[3], .6f);
		SSref.CompositeSampleOntoTrack (kickTimes[4], 1f);
		SSref.CompositeSampleOntoTrack (kickTimes[5], .6f);
		SSref.CompositeSampleOntoTrack (kickTimes[6], 1f);
		SSref.CompositeSampleOntoTrack (kickTimes[7], .6f);
		SSref.CompositeSampleOntoTrack (kickTimes[8], 1f);
		SSref.CompositeSampleOntoTrack (kickTimes[9], .6f);
		SSref.CompositeSampleOntoTrack (kickTimes[10], 1f);
		SSref.CompositeSampleOntoTrack (kickTimes[11], .6f);
		SSref.CompositeSampleOntoTrack (kickTimes[12], 1f);
		SSref.CompositeSampleOntoTrack (kickTimes[13], .6f);
		SSref.CompositeSampleOntoTrack (kickTimes[14], 1f);
		
		// Three snare hits, each composited at level 1 through the A variant.
		float[] snareTimes = { .375f, 1.125f, 1.312f };
		
		if (overall != 0f)
		{
			for (int i = 0; i < snareTimes.Length; i++)
			{
				snareTimes[i] += overall;
			}
		}
		
		// The snare times after any shift; with offset 1.5 they are 1.875, 2.625 and 2.812.
		SSref.CompositeSampleOntoTrackA (snareTimes[0], 1f);
		SSref.CompositeSampleOntoTrackA (snareTimes[1], 1f);
		SSref.CompositeSampleOntoTrackA (snareTimes[2], 1f);
		
		// Two tom 1 hits, each at level .6 through the E variant.
		float[] tom1Times = { 0f, .75f };
		
		if (overall != 0f)
		{
			for (int i = 0; i < tom1Times.Length; i++)
			{
				tom1Times[i] += overall;
			}
		}
		
		SSref.CompositeSampleOntoTrackE (tom1Times[0], .6f);
		SSref.CompositeSampleOntoTrackE (tom1Times[1], .6f);
		
		// Eight tom 2 hits, alternating levels .9 and .7 through the F variant.
		float[] tom2Times = { 0f, .187f, .375f, .562f, .75f, .937f, 1.125f, 1.312f };
		
		if (overall != 0f)
		{
			for (int i = 0; i < tom2Times.Length; i++)
			{
				tom2Times[i] += overall;
			}
		}
		
		SSref.CompositeSampleOntoTrackF (tom2Times[0], .9f);
		SSref.CompositeSampleOntoTrackF (tom2Times[1], .7f);
		SSref.CompositeSampleOntoTrackF (tom2Times[2], .9f);
		SSref.CompositeSampleOntoTrackF (tom2Times[3], .7f);
		SSref.CompositeSampleOntoTrackF (tom2Times[4], .9f);
		SSref.CompositeSampleOntoTrackF (tom2Times[5], .7f);
		SSref.CompositeSampleOntoTrackF (tom2Times[6], .9f);
		SSref.CompositeSampleOntoTrackF (tom2Times[7], .7f);
	}
	/// <summary>
	/// The same hits as Full on a grid stretched by 4/3 (kicks every .125 s), composited into
	/// PCMBuffer2 through the ...2 variants and offset by CombineBeats.timeBeinningT.
	/// </summary>
	void Third ()
	{
		SSref.PCMAll = SSref.PCMBuffer2;
		
		// Each time is Full's time times 4/3. Snare example: .375 becomes .5, 1.125 becomes 1.5
		// and 1.312 becomes 1.75, so the pattern ends at 1.75 instead of 1.312.
		float[] kickTimes = { 0f, .125f, .25f, .375f, .5f, .625f, .75f, .875f, 1f, 1.125f, 1.25f, 1.375f, 1.5f, 1.625f, 1.75f };
		// timeBeinningT is this scale's own offset, separate from the F offset that Start's
		// animation uses.
		float overall = CombineBeats.timeBeinningT;
		
		if (overall != 0f)
		{
			for (int i = 0; i < kickTimes.Length; i++)
			{
				kickTimes[i] += overall;
			}
		}
		
		// Same 1 / .6 kick alternation as Full.
		SSref.CompositeSampleOntoTrack2 (kickTimes[0], 1f);
		SSref.CompositeSampleOntoTrack2 (kickTimes[1], .6f);
		SSref.CompositeSampleOntoTrack2 (kickTimes[2], 1f);
		SSref.CompositeSampleOntoTrack2 (kickTimes[3], .6f);
		SSref.CompositeSampleOntoTrack2 (kickTimes[4], 1f);
		SSref.CompositeSampleOntoTrack2 (kickTimes[5], .6f);
		SSref.CompositeSampleOntoTrack2 (kickTimes[6], 1f);
		SSref.CompositeSampleOntoTrack2 (kickTimes[7], .6f);
		SSref.CompositeSampleOntoTrack2 (kickTimes[8], 1f);
		SSref.CompositeSampleOntoTrack2 (kickTimes[9], .6f);
		SSref.CompositeSampleOntoTrack2 (kickTimes[10], 1f);
		SSref.CompositeSampleOntoTrack2 (kickTimes[11], .6f);
		SSref.CompositeSampleOntoTrack2 (kickTimes[12], 1f);
		SSref.CompositeSampleOntoTrack2 (kickTimes[13], .6f);
		SSref.CompositeSampleOntoTrack2 (kickTimes[14], 1f);
		
		// Snare times scaled by 4/3 from Full's .375, 1.125 and 1.312.
		float[] snareTimes = { .5f, 1.5f, 1.75f };
		
		if (overall != 0f)
		{
			for (int i = 0; i < snareTimes.Length; i++)
			{
				snareTimes[i] += overall;
			}
		}
		
		SSref.CompositeSampleOntoTrack2A (snareTimes[0], 1f);
		SSref.CompositeSampleOntoTrack2A (snareTimes[1], 1f);
		SSref.CompositeSampleOntoTrack2A (snareTimes[2], 1f);
		
		// Tom 1 at 0 and 1, that is Full's .75 times 4/3.
		float[] tom1Times = { 0f, 1f };
		
		if (overall != 0f)
		{
			for (int i = 0; i < tom1Times.Length; i++)
			{
				tom1Times[i] += overall;
			}
		}
		
		SSref.CompositeSampleOntoTrack2E (tom1Times[0], .6f);
		SSref.CompositeSampleOntoTrack2E (tom1Times[1], .6f);
		
		// Tom 2 every .25 s, with the same .9 / .7 levels as Full.
		float[] tom2Times = { 0f, .25f, .5f, .75f, 1f, 1.25f, 1.5f, 1.75f };
		
		if (overall != 0f)
		{
			for (int i = 0; i < tom2Times.Length; i++)
			{
				tom2Times[i] += overall;
			}
		}
		
		SSref.CompositeSampleOntoTrack2F (tom2Times[0], .9f);
		SSref.CompositeSampleOntoTrack2F (tom2Times[1], .7f);
		SSref.CompositeSampleOntoTrack2F (tom2Times[2], .9f);
		SSref.CompositeSampleOntoTrack2F (tom2Times[3], .7f);
		SSref.CompositeSampleOntoTrack2F (tom2Times[4], .9f);
		SSref.CompositeSampleOntoTrack2F (tom2Times[5], .7f);
		SSref.CompositeSampleOntoTrack2F (tom2Times[6], .9f);
		SSref.CompositeSampleOntoTrack2F (tom2Times[7], .7f);
	}
	/// <summary>
	/// The same hits as Full on a grid stretched by 2 (kicks every .1875 s), composited into
	/// PCMBuffer3 through the ...3 variants and offset by CombineBeats.timeBeinningH. It then
	/// schedules Assign.
	/// </summary>
	void Half ()
	{
		SSref.PCMAll = SSref.PCMBuffer3;
		
		// Each time is twice Full's: .093 becomes .187, .375 becomes .75 and 1.312 becomes 2.625.
		float[] kickTimes = { 0f, .187f, .375f, .562f, .75f, .937f, 1.125f, 1.312f, 1.5f, 1.687f, 1.875f, 2.062f, 2.25f, 2.437f, 2.625f };
		// timeBeinningH is this scale's own offset.
		float overall = CombineBeats.timeBeinningH;
		
		if (overall != 0f)
		{
			for (int i = 0; i < kickTimes.Length; i++)
			{
				kickTimes[i] += overall;
			}
		}
		
		// Same 1 / .6 kick alternation as Full.
		SSref.CompositeSampleOntoTrack3 (kickTimes[0], 1f);
		SSref.CompositeSampleOntoTrack3 (kickTimes[1], .6f);
		SSref.CompositeSampleOntoTrack3 (kickTimes[2], 1f);
		SSref.CompositeSampleOntoTrack3 (kickTimes[3], .6f);
		SSref.CompositeSampleOntoTrack3 (kickTimes[4], 1f);
		SSref.CompositeSampleOntoTrack3 (kickTimes[5], .6f);
		SSref.CompositeSampleOntoTrack3 (kickTimes[6], 1f);
		SSref.CompositeSampleOntoTrack3 (kickTimes[7], .6f);
		SSref.CompositeSampleOntoTrack3 (kickTimes[8], 1f);
		SSref.CompositeSampleOntoTrack3 (kickTimes[9], .6f);
		SSref.CompositeSampleOntoTrack3 (kickTimes[10], 1f);
		SSref.CompositeSampleOntoTrack3 (kickTimes[11], .6f);
		SSref.CompositeSampleOntoTrack3 (kickTimes[12], 1f);
		SSref.CompositeSampleOntoTrack3 (kickTimes[13], .6f);
		SSref.CompositeSampleOntoTrack3 (kickTimes[14], 1f);
		
		// Snare times at twice Full's .375, 1.125 and 1.312.
		float[] snareTimes = { .75f, 2.25f, 2.625f };
		
		if (overall != 0f)
		{
			for (int i = 0; i < snareTimes.Length; i++)
			{
				snareTimes[i] += overall;
			}
		}
		
		SSref.CompositeSampleOntoTrack3A (snareTimes[0], 1f);
		SSref.CompositeSampleOntoTrack3A (snareTimes[1], 1f);
		SSref.CompositeSampleOntoTrack3A (snareTimes[2], 1f);
		
		// Tom 1 at 0 and 1.5, that is Full's .75 doubled.
		float[] tom1Times = { 0f, 1.5f };
		
		if (overall != 0f)
		{
			for (int i = 0; i < tom1Times.Length; i++)
			{
				tom1Times[i] += overall;
			}
		}
		
		SSref.CompositeSampleOntoTrack3E (tom1Times[0], .6f);
		SSref.CompositeSampleOntoTrack3E (tom1Times[1], .6f);
		
		// Tom 2 every .375 s, with the same .9 / .7 levels as Full.
		float[] tom2Times = { 0f, .375f, .75f, 1.125f, 1.5f, 1.875f, 2.25f, 2.625f };
		
		if (overall != 0f)
		{
			for (int i = 0; i < tom2Times.Length; i++)
			{
				tom2Times[i] += overall;
			}
		}
		
		SSref.CompositeSampleOntoTrack3F (tom2Times[0], .9f);
		SSref.CompositeSampleOntoTrack3F (tom2Times[1], .7f);
		SSref.CompositeSampleOntoTrack3F (tom2Times[2], .9f);
		SSref.CompositeSampleOntoTrack3F (tom2Times[3], .7f);
		SSref.CompositeSampleOntoTrack3F (tom2Times[4], .9f);
		SSref.CompositeSampleOntoTrack3F (tom2Times[5], .7f);
		SSref.CompositeSampleOntoTrack3F (tom2Times[6], .9f);
		SSref.CompositeSampleOntoTrack3F (tom2Times[7], .7f);
		
		// Invoke finds Assign by its name and calls it after 0.05 s, so renaming Assign means
		// changing this string too. Half runs inside Start, so Assign fires only after Third and
		// the rest of Start have finished.
		Invoke ("Assign", .05f);
	}

	/// <summary>
	/// Finishes the audio side once all three scales are composited. Outside combined mode it calls
	/// SSref.Assign(0); in combined mode it only tells animControl that the audio exists.
	/// </summary>
	void Assign ()
	{
		if (!CombineBeats.isCombine)
		{
			SSref.Assign (0);
		}
		
		else
		{
			// In combined mode this runs after AnimInfoReceived, since Start finished before the
			// delayed Invoke fired.
			animControl.AudioCreated ();
		}
	}
}
