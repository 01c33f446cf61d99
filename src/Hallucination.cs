/*
 * Builds one drum pattern as both audio and animation. Awake raises the flags on each drum and
 * stick animator and, when the pattern starts at time zero, copies the stick and kick-pedal start
 * poses into shared static fields. Start composites kick, snare and hi-hat samples through SSref
 * on three sets of tracks (Full, Half, Third), then builds flash curves for the kick, snare and
 * hi-hat pads and quaternion and position keyframe arrays for both sticks and both pedals, handing
 * each to animControl. Every time list is a fixed pattern about 1.5 long that is moved by
 * CombineBeats.timeBeinningF when that offset is non-zero. CombineBeats.isCombine decides whether
 * extra keys carry the poses over to values stored in CombineBeats. Start ends with
 * AnimInfoReceived, and a delayed Assign finishes the audio side.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;

public class Hallucination : BaseFillsNew{

	/// <summary>
	/// Receives every curve and keyframe array built in Start plus the AnimInfoReceived and
	/// AudioCreated signals; it must be assigned before Start runs, because its first use there
	/// throws a NullReferenceException if it is null.
	/// </summary>
	public AnimationControl animControl;
	/// <summary>
	/// curve holds the kick pad flash with values 0 and 1, and curve90 holds a copy on the same key
	/// times with values 0 and z; the two are passed together to AssignKick once every key is in.
	/// </summary>
	private AnimationCurve curve = new AnimationCurve ();
	private AnimationCurve curve90 = new AnimationCurve ();
	/// <summary>
	/// curve1 and curve10 are the snare pair, keyed 0/1 and 0/x on identical times and passed
	/// together to AssignSnare.
	/// </summary>
	private AnimationCurve curve1 = new AnimationCurve ();
	private AnimationCurve curve10 = new AnimationCurve ();
	/// <summary>
	/// curve2 and curve20 are the hi-hat pair, keyed 0/1 and 0/x; unlike the snare pair they start
	/// at their high value at time 0, because the hi-hat pattern opens on a hit.
	/// </summary>
	private AnimationCurve curve2 = new AnimationCurve ();
	private AnimationCurve curve20 = new AnimationCurve ();
	//This determines the opacity of each flash
	private float z = .04f;
	//This determines the opacity of each flash
	private float x = .05f;


	/// <summary>
	/// Runs before this object's Start, so the animator flags and the published start poses are in
	/// place before any curve or keyframe array is built.
	/// </summary>
	private void Awake()
	{
		// Track duration is assigned only when the pattern plays on its own; in combine mode this
		// step is skipped and the duration is left untouched here.
		if (CombineBeats.isCombine == false) 
		{
			SSref.TrackDurAssign (0);
		}
		// Marks each drum and stick animator as used by this pattern; this code only ever sets
		// these statics to true and never clears them.
		KickAnim.isKick = true;
		SnareAnim.isSnare = true;
		HihatAnim.isHihat = true;
		RightStickAnimationScript.isRstickUsed = true;
		LeftStickAnimationScript.isLstickUsed = true;
		KickThreeDAnimL.isKickL = true;
		KickThreeDAnimR.isKickR = true;

		// Set is called before any pose field such as spl, srl, hpr or hrur is read, both in the
		// copies below and in Start, so this call has to stay ahead of them.
		Set ();

		// Exact float comparison: only a pattern whose timeBeinningF is exactly 0 publishes its
		// start poses, and a pattern placed later in a combined sequence leaves the shared values
		// as they are.
		if (CombineBeats.timeBeinningF == 0f) 
		{
			// The left stick publishes its rest position spl and rest rotation srl, while the
			// right stick publishes hpr with the up rotation hrur.
			LeftStickAnimationScript.LSstartingPos = spl;
			LeftStickAnimationScript.LSstartingRot = srl;
			RightStickAnimationScript.RSstartingPos = hpr;
			RightStickAnimationScript.RSstartingRot = hrur;
			// All four pedal parts publish their up rotations (LPU, LBU, RPU, RBU) as start
			// rotations on ManagerN.
			ManagerN.kpLStartRot = LPU;
			ManagerN.kbLStartRot = LBU;
			ManagerN.kpRStartRot = RPU;
			ManagerN.kbRStartRot = RBU;
		}
    }

    /// <summary>
    /// Order of work: audio first through Full, Half and Third, then the kick, snare and hi-hat
    /// curves, then left stick, right stick, right pedal and left pedal keyframes; AnimInfoReceived
    /// is called only after every Assign* call has supplied its data.
    /// </summary>
    void Start ()
	{
		Full ();
		Half ();
		Third ();
		// Offset of this pattern inside a combined sequence; when it is 0 no times are shifted and
		// no holding keys are added before the pattern.
		float futureStart = CombineBeats.timeBeinningF;
		// Entries 0 to 47 come in groups of four (on, on, off, off): 0 rises to full, .02 ends the
		// hold, .04 is back to zero and .083 holds zero until the next rise at .093, so each flash
		// stays lit for about .01 to .02 and ramps over a similar span.
		float[] localBeat = new float[50];
		localBeat [0] = 0;
		localBeat [1] = .02f;
		localBeat [2] = .04f;
		localBeat [3] = .083f;
		localBeat [4] = .093f;
		localBeat [5] = .103f;
		localBeat [6] = .113f;
		localBeat [7] = .13f;
		localBeat [8] = .14f;
		localBeat [9] = .15f;
		localBeat [10] = .16f;
		localBeat [11] = .177f;
		localBeat [12] = .187f;
		localBeat [13] = .207f;
		localBeat [14] = .227f;
		localBeat [15] = .271f;
		localBeat [16] = .281f;
		localBeat [17] = .301f;
		localBeat [18] = .321f;
		localBeat [19] = .458f;
		localBeat [20] = .468f;
		localBeat [21] = .478f;
		localBeat [22] = .488f;
		localBeat [23] = .505f;
		localBeat [24] = .515f;
		localBeat [25] = .525f;
		localBeat [26] = .535f;
		localBeat [27] = .552f;
		localBeat [28] = .562f;
		localBeat [29] = .572f;
		localBeat [30] = .582f;
		localBeat [31] = .646f;
		localBeat [32] = .656f;
		localBeat [33] = .666f;
		localBeat [34] = .676f;
		localBeat [35] = .74f;
		localBeat [36] = .75f;
		localBeat [37] = .76f;
		localBeat [38] = .77f;
		localBeat [39] = .833f;
		localBeat [40] = .843f;
		localBeat [41] = .853f;
		localBeat [42] = .863f;
		localBeat [43] = 1.021f;
		localBeat [44] = 1.031f;
		localBeat [45] = 1.051f;
		localBeat [46] = 1.071f;
		// Entry 47 closes the pattern at 1.5; the rising entries 0, 4, 8 ... 44 (0, .093, .14,
		// .187, .281, .468, .515, .562, .656, .75, .843, 1.031) are exactly Full's twelve kick
		// sample times, so every flash starts on a kick hit.
		localBeat [47] = 1.5f;
		// End of the whole combined sequence, 1.5 per pattern, for example 3.0 when totalToCombine
		// is 2; it is an absolute time and is never shifted.
		localBeat [48] = 1.5f * CombineBeats.totalToCombine;
		// Only used when futureStart is non-zero; with futureStart 3 this is 2.98, just before the
		// shifted first flash.
		localBeat [49] = futureStart - .02f;
		if (futureStart != 0f) 
		{
			// Length - 2 stops before entries 48 and 49, which are already absolute; with
			// futureStart 3, entry 4 becomes 3.093 while entries 48 and 49 keep their computed
			// values.
			for (int i = 0; i < localBeat.Length - 2; i++)
			{
				localBeat [i] = localBeat [i] + futureStart;
			}
			// Zero keys at time 0 and at futureStart - .02 keep the pad dark during earlier
			// patterns; without the second one the curve would ramp slowly from 0 at time 0 all
			// the way up to the first flash, and the .02 gap gives the first flash the same short
			// rise as the others.
			curve.AddKey (0, 0);
			curve90.AddKey (0, 0);
			curve.AddKey (localBeat [49], 0);
			curve90.AddKey (localBeat [49], 0);
		}

		// In combine mode a zero key at the end of the sequence keeps the pad dark after this
		// pattern; AnimationCurve.AddKey does not add a key whose time already exists, so with
		// totalToCombine 1 and no offset this key and entry 47 at 1.5 end up as a single key.
		if (CombineBeats.isCombine) 
		{
			curve.AddKey (localBeat [48], 0);
			curve90.AddKey (localBeat [48], 0);
		}

		//KickPad
		curve.AddKey (localBeat [0], 1);
		// AddKey places keys by their time, so the call order only matters when two keys share a
		// time: the first one added at that time is kept.
		curve.AddKey (localBeat [1], 1);
		curve.AddKey (localBeat [2], 0);
		curve.AddKey (localBeat [3], 0);
		curve.AddKey (localBeat [4], 1);
		curve.AddKey (localBeat [5], 1);
		curve.AddKey (localBeat [6], 0);
		curve.AddKey (localBeat [7], 0);
		curve.AddKey (localBeat [8], 1);
		curve.AddKey (localBeat [9], 1);
		curve.AddKey (localBeat [10], 0);
		curve.AddKey (localBeat [11], 0);
		curve.AddKey (localBeat [12], 1);
		curve.AddKey (localBeat [13], 1);
		curve.AddKey (localBeat [14], 0);
		curve.AddKey (localBeat [15], 0);
		curve.AddKey (localBeat [16], 1);
		curve.AddKey (localBeat [17], 1);
		curve.AddKey (localBeat [18], 0);
		curve.AddKey (localBeat [19], 0);
		curve.AddKey (localBeat [20], 1);
		curve.AddKey (localBeat [21], 1);
		curve.AddKey (localBeat [22], 0);
		curve.AddKey (localBeat [23], 0);
		curve.AddKey (localBeat [24], 1);
		curve.AddKey (localBeat [25], 1);
		curve.AddKey (localBeat [26], 0);
		curve.AddKey (localBeat [27], 0);
		curve.AddKey (localBeat [28], 1);
		curve.AddKey (localBeat [29], 1);
		curve.AddKey (localBeat [30], 0);
		curve.AddKey (localBeat [31], 0);
		curve.AddKey (localBeat [32], 1);
		curve.AddKey (localBeat [33], 1);
		curve.AddKey (localBeat [34], 0);
		curve.AddKey (localBeat [35], 0);
		curve.AddKey (localBeat [36], 1);
		curve.AddKey (localBeat [37], 1);
		curve.AddKey (localBeat [38], 0);
		curve.AddKey (localBeat [39], 0);
		curve.AddKey (localBeat [40], 1);
		curve.AddKey (localBeat [41], 1);
		curve.AddKey (localBeat [42], 0);
		curve.AddKey (localBeat [43], 0);
		curve.AddKey (localBeat [44], 1);
		curve.AddKey (localBeat [45], 1);
		curve.AddKey (localBeat [46], 0);
		curve.AddKey (localBeat [47], 0);
		//kick Pad trans
		curve90.AddKey (localBeat [0], z);
		// Same key times as curve with the lit value scaled down to z, giving a fainter copy of
		// every kick flash.
		curve90.AddKey (localBeat [1], z);
		curve90.AddKey (localBeat [2], 0);
		curve90.AddKey (localBeat [3], 0);
		curve90.AddKey (localBeat [4], z);
		curve90.AddKey (localBeat [5], z);
		curve90.AddKey (localBeat [6], 0);
		curve90.AddKey (localBeat [7], 0);
		curve90.AddKey (localBeat [8], z);
		curve90.AddKey (localBeat [9], z);
		curve90.AddKey (localBeat [10], 0);
		curve90.AddKey (localBeat [11], 0);
		curve90.AddKey (localBeat [12], z);
		curve90.AddKey (localBeat [13], z);
		curve90.AddKey (localBeat [14], 0);
		curve90.AddKey (localBeat [15], 0);
		curve90.AddKey (localBeat [16], z);
		curve90.AddKey (localBeat [17], z);
		curve90.AddKey (localBeat [18], 0);
		curve90.AddKey (localBeat [19], 0);
		curve90.AddKey (localBeat [20], z);
		curve90.AddKey (localBeat [21], z);
		curve90.AddKey (localBeat [22], 0);
		curve90.AddKey (localBeat [23], 0);
		curve90.AddKey (localBeat [24], z);
		curve90.AddKey (localBeat [25], z);
		curve90.AddKey (localBeat [26], 0);
		curve90.AddKey (localBeat [27], 0);
		curve90.AddKey (localBeat [28], z);
		curve90.AddKey (localBeat [29], z);
		curve90.AddKey (localBeat [30], 0);
		curve90.AddKey (localBeat [31], 0);
		curve90.AddKey (localBeat [32], z);
		curve90.AddKey (localBeat [33], z);
		curve90.AddKey (localBeat [34], 0);
		curve90.AddKey (localBeat [35], 0);
		curve90.AddKey (localBeat [36], z);
		curve90.AddKey (localBeat [37], z);
		curve90.AddKey (localBeat [38], 0);
		curve90.AddKey (localBeat [39], 0);
		curve90.AddKey (localBeat [40], z);
		curve90.AddKey (localBeat [41], z);
		curve90.AddKey (localBeat [42], 0);
		curve90.AddKey (localBeat [43], 0);
		curve90.AddKey (localBeat [44], z);
		curve90.AddKey (localBeat [45], z);
		curve90.AddKey (localBeat [46], 0);
		curve90.AddKey (localBeat [47], 0);

		// Called only after both kick curves have all their keys.
		animControl.AssignKick (curve, curve90);
		//SnarePad
		float[] localBeat1 = new float[12];
		// Snare flash times: dark until .355, full at .375 (Full's first snare hit), held to .425,
		// dark again at .475; the second flash repeats the shape exactly .75 later, from 1.105 to
		// 1.225.
		localBeat1 [0] = 0;
		localBeat1 [1] = .355f;
		localBeat1 [2] = .375f;
		localBeat1 [3] = .425f;
		localBeat1 [4] = .475f;
		localBeat1 [5] = 1.105f;
		localBeat1 [6] = 1.125f;
		localBeat1 [7] = 1.175f;
		localBeat1 [8] = 1.225f;
		localBeat1 [9] = 1.5f;
		// Entry 10 is a fixed 3 instead of depending on totalToCombine, and entry 11 is the
		// pre-start hold; both sit at the end so the shifting loop below can skip them with Length
		// - 2.
		localBeat1 [10] = 3f; 
		localBeat1 [11] = futureStart - .02f;
		if (futureStart != 0f) 
		{
			// Example with futureStart 1.5: entry 2 moves from .375 to 1.875 and entry 11 stays at
			// 1.48, so the hold key sits .02 before the start of the pattern.
			for (int i = 0; i < localBeat1.Length - 2; i++) 
			{
				localBeat1 [i] = localBeat1 [i] + futureStart;
			}
			curve1.AddKey (0, 0);
			curve10.AddKey (0, 0);
			curve1.AddKey (localBeat1 [11], 0);
			curve10.AddKey (localBeat1 [11], 0);
		}

		// In combine mode the snare curves get a zero key at absolute time 3 to keep the pad dark
		// after the pattern.
		if (CombineBeats.isCombine) 
		{
			curve1.AddKey (localBeat1 [10], 0);
			curve10.AddKey (localBeat1 [10], 0);
		}

		//Snare Pad
		curve1.AddKey (localBeat1 [0], 0);
		curve1.AddKey (localBeat1 [1], 0);
		curve1.AddKey (localBeat1 [2], 1);
		curve1.AddKey (localBeat1 [3], 1);
		curve1.AddKey (localBeat1 [4], 0);
		curve1.AddKey (localBeat1 [5], 0);
		curve1.AddKey (localBeat1 [6], 1);
		curve1.AddKey (localBeat1 [7], 1);
		curve1.AddKey (localBeat1 [8], 0);
		curve1.AddKey (localBeat1 [9], 0);
		//snare pad Trans
		curve10.AddKey (localBeat1 [0], 0);
		// Same times as curve1, with x as the lit value for the fainter snare flash.
		curve10.AddKey (localBeat1 [1], 0);
		curve10.AddKey (localBeat1 [2], x);
		curve10.AddKey (localBeat1 [3], x);
		curve10.AddKey (localBeat1 [4], 0);
		curve10.AddKey (localBeat1 [5], 0);
		curve10.AddKey (localBeat1 [6], x);
		curve10.AddKey (localBeat1 [7], x);
		curve10.AddKey (localBeat1 [8], 0);
		curve10.AddKey (localBeat1 [9], 0);

		// Called only after both snare curves have all their keys.
		animControl.AssignSnare (curve1, curve10);
		//HiHatPad
		float[] localBeat2 = new float[18];
		// Hi-hat flashes every .375 (0, .375, .75, 1.125), matching Full's hi-hat samples; each
		// stays lit for .05, and the first rises at time 0 itself with no ramp, while the later
		// ones ramp up over .02 (.355 to .375).
		localBeat2 [0] = 0;
		localBeat2 [1] = .05f;
		localBeat2 [2] = .1f;
		localBeat2 [3] = .355f;
		localBeat2 [4] = .375f;
		localBeat2 [5] = .425f;
		localBeat2 [6] = .475f;
		localBeat2 [7] = .73f;
		localBeat2 [8] = .75f;
		localBeat2 [9] = .8f;
		localBeat2 [10] = .85f;
		localBeat2 [11] = 1.105f;
		localBeat2 [12] = 1.125f;
		localBeat2 [13] = 1.175f;
		localBeat2 [14] = 1.225f;
		localBeat2 [15] = 1.5f;
		// Same sequence end as the kick pad, 1.5 times totalToCombine, kept absolute.
		localBeat2 [16] = 1.5f * CombineBeats.totalToCombine;
		localBeat2 [17] = futureStart - .02f;
		// Length - 2 leaves entries 16 and 17 as absolute times, the same scheme as the kick and
		// snare lists.
		if (futureStart != 0f) 
		{
			for (int i = 0; i < localBeat2.Length - 2; i++)
			{
				localBeat2 [i] = localBeat2 [i] + futureStart;
			}
			curve2.AddKey (0, 0);
			curve20.AddKey (0, 0);
			curve2.AddKey (localBeat2 [17], 0);
			curve20.AddKey (localBeat2 [17], 0);
		}

		// Combine mode adds a zero key at the sequence end so the hi-hat pad stays dark after this
		// pattern.
		if (CombineBeats.isCombine) 
		{
			curve2.AddKey (localBeat2 [16], 0);
			curve20.AddKey (localBeat2 [16], 0);
		}
		//HiHat Pad
		curve2.AddKey (localBeat2 [0], 1);
		curve2.AddKey (localBeat2 [1], 1);
		curve2.AddKey (localBeat2 [2], 0);
		curve2.AddKey (localBeat2 [3], 0);
		curve2.AddKey (localBeat2 [4], 1);
		curve2.AddKey (localBeat2 [5], 1);
		curve2.AddKey (localBeat2 [6], 0);
		curve2.AddKey (localBeat2 [7], 0);
		curve2.AddKey (localBeat2 [8], 1);
		curve2.AddKey (localBeat2 [9], 1);
		curve2.AddKey (localBeat2 [10], 0);
		curve2.AddKey (localBeat2 [11], 0);
		curve2.AddKey (localBeat2 [12], 1);
		curve2.AddKey (localBeat2 [13], 1);
		curve2.AddKey (localBeat2 [14], 0);
		curve2.AddKey (localBeat2 [15], 0);
		//HiHat Trans
		curve20.AddKey (localBeat2 [0], x);
		// Begins at x instead of 0, so the faint hi-hat flash is already lit when the pattern
		// starts.
		curve20.AddKey (localBeat2 [1], x);
		curve20.AddKey (localBeat2 [2], 0);
		curve20.AddKey (localBeat2 [3], 0);
		curve20.AddKey (localBeat2 [4], x);
		curve20.AddKey (localBeat2 [5], x);
		curve20.AddKey (localBeat2 [6], 0);
		curve20.AddKey (localBeat2 [7], 0);
		curve20.AddKey (localBeat2 [8], x);
		curve20.AddKey (localBeat2 [9], x);
		curve20.AddKey (localBeat2 [10], 0);
		curve20.AddKey (localBeat2 [11], 0);
		curve20.AddKey (localBeat2 [12], x);
		curve20.AddKey (localBeat2 [13], x);
		curve20.AddKey (localBeat2 [14], 0);
		curve20.AddKey (localBeat2 [15], 0);

		// Called only after both hi-hat curves have all their keys.
		animControl.AssignHihat (curve2, curve20);

		// Left stick rotation arrays get one slot per key: 9 pattern keys (slots 0 to 8) plus one
		// closing key without combining (10), two closing keys when combining (11), and one more
		// at index 11 for a hold at time 0 when the pattern is offset (12).
		if (CombineBeats.isCombine)
		{
			if (futureStart != 0f) 
			{
				ksRotX = new Keyframe [12];
				ksRotY = new Keyframe [12];
				ksRotZ = new Keyframe [12];
				ksRotW = new Keyframe [12];
			} 
			else 
			{
				ksRotX = new Keyframe [11];
				ksRotY = new Keyframe [11];
				ksRotZ = new Keyframe [11];
				ksRotW = new Keyframe [11];
			}
			// Position keys are written only in combine mode, where the stick also moves to a new
			// place at the end of the pattern.
			ksPosX = new Keyframe [2];
			ksPosY = new Keyframe [2];
			ksPosZ = new Keyframe [2];
		} 
		else 
		{
			// Outside combine mode ksPosX, ksPosY and ksPosZ are not reallocated here and are
			// still passed to animControl below with whatever they already hold.
			ksRotX = new Keyframe [10];
			ksRotY = new Keyframe [10];
			ksRotZ = new Keyframe [10];
			ksRotW = new Keyframe [10];
		}
		//Left Stick
		float[] localBeat3 = new float[13];
		// Left stick rotations: rest srl at 0 and .075, up srul at .275, down srdl at .375 on the
		// first snare hit, rest again at .525; the same swing repeats .75 later (.825, 1.025,
		// 1.125, 1.275), reaching srdl on the second snare hit at 1.125.
		localBeat3 [0] = 0f;
		localBeat3 [1] = .075f;
		localBeat3 [2] = .275f;
		localBeat3 [3] = .375f;
		localBeat3 [4] = .525f;
		localBeat3 [5] = .825f;
		localBeat3 [6] = 1.025f;
		localBeat3 [7] = 1.125f;
		localBeat3 [8] = 1.275f;
		localBeat3 [9] = 1.4f;
		localBeat3 [10] = 1.5f;
		// Entries 11 and 12 sit at the end so the shifting loop can skip them with Length - 2.
		localBeat3 [11] = futureStart - .02f;
		localBeat3 [12] = 1.5f * CombineBeats.totalToCombine;
		if (futureStart != 0)
		{
			for (int i = 0; i < localBeat3.Length - 2; i++)
			{
				localBeat3 [i] = localBeat3 [i] + futureStart;
			}
			// Slot 11 holds srl at time 0; slot 0 also holds srl at the shifted start and both
			// keys have zero tangents, so the stick stays at rest until the shifted pattern
			// begins.
			ksRotX [11] = new Keyframe (0, srl.x);
			ksRotY [11] = new Keyframe (0, srl.y);
			ksRotZ [11] = new Keyframe (0, srl.z);
			ksRotW [11] = new Keyframe (0, srl.w);
		}

		if (CombineBeats.isCombine)
		{
			ksPosX [0] = new Keyframe (localBeat3 [0], spl.x);
			ksPosY [0] = new Keyframe (localBeat3 [0], spl.y);
			ksPosZ [0] = new Keyframe (localBeat3 [0], spl.z);

			ksPosX [1] = new Keyframe (localBeat3 [1], spl.x);
			ksPosY [1] = new Keyframe (localBeat3 [1], spl.y);
			ksPosZ [1] = new Keyframe (localBeat3 [1], spl.z);
		}

		// Slot n of the X, Y, Z and W arrays always carries one component of the same rotation at
		// the same time, so the four arrays stay index-aligned and any edit has to change all four
		// together.
		ksRotX [0] = new Keyframe (localBeat3 [0], srl.x);
		ksRotY [0] = new Keyframe (localBeat3 [0], srl.y);
		ksRotZ [0] = new Keyframe (localBeat3 [0], srl.z);
		ksRotW [0] = new Keyframe (localBeat3 [0], srl.w);

		ksRotX [1] = new Keyframe (localBeat3 [1], srl.x);
		ksRotY [1] = new Keyframe (localBeat3 [1], srl.y);
		ksRotZ [1] = new Keyframe (localBeat3 [1], srl.z);
		ksRotW [1] = new Keyframe (localBeat3 [1], srl.w);

		// srul and srdl are the raised and lowered rotations of one swing; each pair is followed
		// by a return to srl.
		ksRotX [2] = new Keyframe (localBeat3 [2], srul.x);
		ksRotY [2] = new Keyframe (localBeat3 [2], srul.y);
		ksRotZ [2] = new Keyframe (localBeat3 [2], srul.z);
		ksRotW [2] = new Keyframe (localBeat3 [2], srul.w);

		ksRotX [3] = new Keyframe (localBeat3 [3], srdl.x);
		ksRotY [3] = new Keyframe (localBeat3 [3], srdl.y);
		ksRotZ [3] = new Keyframe (localBeat3 [3], srdl.z);
		ksRotW [3] = new Keyframe (localBeat3 [3], srdl.w);

		ksRotX [4] = new Keyframe (localBeat3 [4], srl.x);
		ksRotY [4] = new Keyframe (localBeat3 [4], srl.y);
		ksRotZ [4] = new Keyframe (localBeat3 [4], srl.z);
		ksRotW [4] = new Keyframe (localBeat3 [4], srl.w);

		ksRotX [5] = new Keyframe (localBeat3 [5], srl.x);
		ksRotY [5] = new Keyframe (localBeat3 [5], srl.y);
		ksRotZ [5] = new Keyframe (localBeat3 [5], srl.z);
		ksRotW [5] = new Keyframe (localBeat3 [5], srl.w);

		ksRotX [6] = new Keyframe (localBeat3 [6], srul.x);
		ksRotY [6] = new Keyframe (localBeat3 [6], srul.y);
		ksRotZ [6] = new Keyframe (localBeat3 [6], srul.z);
		ksRotW [6] = new Keyframe (localBeat3 [6], srul.w);

		ksRotX [7] = new Keyframe (localBeat3 [7], srdl.x);
		ksRotY [7] = new Keyframe (localBeat3 [7], srdl.y);
		ksRotZ [7] = new Keyframe (localBeat3 [7], srdl.z);
		ksRotW [7] = new Keyframe (localBeat3 [7], srdl.w);

		ksRotX [8] = new Keyframe (localBeat3 [8], srl.x);
		ksRotY [8] = new Keyframe (localBeat3 [8], srl.y);
		ksRotZ [8] = new Keyframe (localBeat3 [8], srl.z);
		ksRotW [8] = new Keyframe (localBeat3 [8], srl.w);
		//Queue up next animations Rot first
		if (!CombineBeats.isCombine)
		{
			ksRotX [9] = new Keyframe (localBeat3 [10], srl.x);
			ksRotY [9] = new Keyframe (localBeat3 [10], srl.y);
			ksRotZ [9] = new Keyframe (localBeat3 [10], srl.z);
			ksRotW [9] = new Keyframe (localBeat3 [10], srl.w);
		}
		else if (futureStart == 0)
		{
			ksPosX [0] = new Keyframe (localBeat3 [8], spl.x);
			ksPosY [0] = new Keyframe (localBeat3 [8], spl.y);
			ksPosZ [0] = new Keyframe (localBeat3 [8], spl.z);

			ksPosX [1] = new Keyframe (localBeat3 [10], CombineBeats.leftStickCombPOS.x);
			ksPosY [1] = new Keyframe (localBeat3 [10], CombineBeats.leftStickCombPOS.y);
			ksPosZ [1] = new Keyframe (localBeat3 [10], CombineBeats.leftStickCombPOS.z);

			ksRotX [9] = new Keyframe (localBeat3 [9], CombineBeats.leftStickCombFinishU.x);
			ksRotY [9] = new Keyframe (localBeat3 [9], CombineBeats.leftStickCombFinishU.y);
			ksRotZ [9] = new Keyframe (localBeat3 [9], CombineBeats.leftStickCombFinishU.z);
			ksRotW [9] = new Keyframe (localBeat3 [9], CombineBeats.leftStickCombFinishU.w);

			ksRotX [10] = new Keyframe (localBeat3 [10], CombineBeats.leftStickCombFinishD.x);
			ksRotY [10] = new Keyframe (localBeat3 [10], CombineBeats.leftStickCombFinishD.y);
			ksRotZ [10] = new Keyframe (localBeat3 [10], CombineBeats.leftStickCombFinishD.z);
			ksRotW [10] = new Keyframe (localBeat3 [10], CombineBeats.leftStickCombFinishD.w);
		}
		else
		{
			ksPosX [0] = new Keyframe (localBeat3 [8], spl.x);
			ksPosY [0] = new Keyframe (localBeat3 [8], spl.y);
			ksPosZ [0] = new Keyframe (localBeat3 [8], spl.z);

			ksPosX [1] = new Keyframe (localBeat3 [10], CombineBeats.leftStickCombPOS2.x);
			ksPosY [1] = new Keyframe (localBeat3 [10], CombineBeats.leftStickCombPOS2.y);
			ksPosZ [1] = new Keyframe (localBeat3 [10], CombineBeats.leftStickCombPOS2.z);

			ksRotX [9] = new Keyframe (localBeat3 [9], CombineBeats.leftStickCombFinishU2.x);
			ksRotY [9] = new Keyframe (localBeat3 [9], CombineBeats.leftStickCombFinishU2.y);
			ksRotZ [9] = new Keyframe (localBeat3 [9], CombineBeats.leftStickCombFinishU2.z);
			ksRotW [9] = new Keyframe (localBeat3 [9], CombineBeats.leftStickCombFinishU2.w);

			ksRotX [10] = new Keyframe (localBeat3 [10], CombineBeats.leftStickCombFinishD2.x);
			ksRotY [10] = new Keyframe (localBeat3 [10], CombineBeats.leftStickCombFinishD2.y);
			ksRotZ [10] = new Keyframe (localBeat3 [10], CombineBeats.leftStickCombFinishD2.z);
			ksRotW [10] = new Keyframe (localBeat3 [10], CombineBeats.leftStickCombFinishD2.w);
		}
		// Each rotation is split over two calls, X/Y in AssignLStickP1 and Z/W in AssignLStickP2,
		// and each position over AssignLStickPOS (X/Y) and AssignLStickPOS2 (Z).
		animControl.AssignLStickP1 (ksRotX, ksRotY);
		animControl.AssignLStickP2 (ksRotZ, ksRotW);
		animControl.AssignLStickPOS (ksPosX, ksPosY);
		animControl.AssignLStickPOS2 (ksPosZ);
		//Right Stick
		if (CombineBeats.isCombine) 
		{
			if (futureStart != 0) 
			{
				ksRotX1 = new Keyframe [17];
				ksRotY1 = new Keyframe [17];
				ksRotZ1 = new Keyframe [17];
				ksRotW1 = new Keyframe [17];
			} 
			else 
			{
				ksRotX1 = new Keyframe [16];
				ksRotY1 = new Keyframe [16];
				ksRotZ1 = new Keyframe [16];
				ksRotW1 = new Keyframe [16];
			}
			ksPosX1 = new Keyframe [3];
			ksPosY1 = new Keyframe [3];
			ksPosZ1 = new Keyframe [3];
		} 
		else 
		{
			ksRotX1 = new Keyframe [16];
			ksRotY1 = new Keyframe [16];
			ksRotZ1 = new Keyframe [16];
			ksRotW1 = new Keyframe [16];
		}

		float[] localBeat4 = new float[18];
		// Right stick cycle every .375: down hrdr at 0, rest hrr at .15 and .175, up hrur at .275,
		// down again at .375; the down keys at 0, .375, .75 and 1.125 match Full's hi-hat hits.
		localBeat4 [0] = 0f;
		localBeat4 [1] = .15f;
		localBeat4 [2] = .175f;
		localBeat4 [3] = .275f;
		localBeat4 [4] = .375f;
		localBeat4 [5] = .525f;
		localBeat4 [6] = .55f;
		localBeat4 [7] = .65f;
		localBeat4 [8] = .75f;
		localBeat4 [9] = .9f;
		localBeat4 [10] = .925f;
		localBeat4 [11] = 1.025f;
		localBeat4 [12] = 1.125f;
		localBeat4 [13] = 1.275f;
		localBeat4 [14] = 1.4f;
		localBeat4 [15] = 1.5f;
		// Entries 16 and 17 are placed last so the Length - 2 loop leaves them unshifted.
		localBeat4 [16] = futureStart - .02f;
		localBeat4 [17] = 1.5f * CombineBeats.totalToCombine;
		if (futureStart != 0)
		{
			for (int i = 0; i < localBeat4.Length - 2; i++)
			{
				localBeat4 [i] = localBeat4 [i] + futureStart;
			}
			// Slot 16 holds hrr at time 0 while slot 0 holds hrdr at the shifted start, so during
			// the wait the rotation moves from hrr toward hrdr instead of staying still.
			ksRotX1 [16] = new Keyframe (0, hrr.x);
			ksRotY1 [16] = new Keyframe (0, hrr.y);
			ksRotZ1 [16] = new Keyframe (0, hrr.z);
			ksRotW1 [16] = new Keyframe (0, hrr.w);
		}

		// Slots 0 to 13 repeat hrdr, hrr, hrr, hrur; the X/Y/Z/W arrays stay index-aligned like
		// the left stick's.
		ksRotX1 [0] = new Keyframe (localBeat4 [0], hrdr.x);
		ksRotY1 [0] = new Keyframe (localBeat4 [0], hrdr.y);
		ksRotZ1 [0] = new Keyframe (localBeat4 [0], hrdr.z);
		ksRotW1 [0] = new Keyframe (localBeat4 [0], hrdr.w);

		ksRotX1 [1] = new Keyframe (localBeat4 [1], hrr.x);
		ksRotY1 [1] = new Keyframe (localBeat4 [1], hrr.y);
		ksRotZ1 [1] = new Keyframe (localBeat4 [1], hrr.z);
		ksRotW1 [1] = new Keyframe (localBeat4 [1], hrr.w);

		ksRotX1 [2] = new Keyframe (localBeat4 [2], hrr.x);
		ksRotY1 [2] = new Keyframe (localBeat4 [2], hrr.y);
		ksRotZ1 [2] = new Keyframe (localBeat4 [2], hrr.z);
		ksRotW1 [2] = new Keyframe (localBeat4 [2], hrr.w);

		ksRotX1 [3] = new Keyframe (localBeat4 [3], hrur.x);
		ksRotY1 [3] = new Keyframe (localBeat4 [3], hrur.y);
		ksRotZ1 [3] = new Keyframe (localBeat4 [3], hrur.z);
		ksRotW1 [3] = new Keyframe (localBeat4 [3], hrur.w);

		ksRotX1 [4] = new Keyframe (localBeat4 [4], hrdr.x);
		ksRotY1 [4] = new Keyframe (localBeat4 [4], hrdr.y);
		ksRotZ1 [4] = new Keyframe (localBeat4 [4], hrdr.z);
		ksRotW1 [4] = new Keyframe (localBeat4 [4], hrdr.w);

		ksRotX1 [5] = new Keyframe (localBeat4 [5], hrr.x);
		ksRotY1 [5] = new Keyframe (localBeat4 [5], hrr.y);
		ksRotZ1 [5] = new Keyframe (localBeat4 [5], hrr.z);
		ksRotW1 [5] = new Keyframe (localBeat4 [5], hrr.w);

		ksRotX1 [6] = new Keyframe (localBeat4 [6], hrr.x);
		ksRotY1 [6] = new Keyframe (localBeat4 [6], hrr.y);
		ksRotZ1 [6] = new Keyframe (localBeat4 [6], hrr.z);
		ksRotW1 [6] = new Keyframe (localBeat4 [6], hrr.w);

		ksRotX1 [7] = new Keyframe (localBeat4 [7], hrur.x);
		ksRotY1 [7] = new Keyframe (localBeat4 [7], hrur.y);
		ksRotZ1 [7] = new Keyframe (localBeat4 [7], hrur.z);
		ksRotW1 [7] = new Keyframe (localBeat4 [7], hrur.w);

		ksRotX1 [8] = new Keyframe (localBeat4 [8], hrdr.x);
		ksRotY1 [8] = new Keyframe (localBeat4 [8], hrdr.y);
		ksRotZ1 [8] = new Keyframe (localBeat4 [8], hrdr.z);
		ksRotW1 [8] = new Keyframe (localBeat4 [8], hrdr.w);

		ksRotX1 [9] = new Keyframe (localBeat4 [9], hrr.x);
		ksRotY1 [9] = new Keyframe (localBeat4 [9], hrr.y);
		ksRotZ1 [9] = new Keyframe (localBeat4 [9], hrr.z);
		ksRotW1 [9] = new Keyframe (localBeat4 [9], hrr.w);

		ksRotX1 [10] = new Keyframe (localBeat4 [10], hrr.x);
		ksRotY1 [10] = new Keyframe (localBeat4 [10], hrr.y);
		ksRotZ1 [10] = new Keyframe (localBeat4 [10], hrr.z);
		ksRotW1 [10] = new Keyframe (localBeat4 [10], hrr.w);

		ksRotX1 [11] = new Keyframe (localBeat4 [11], hrur.x);
		ksRotY1 [11] = new Keyframe (localBeat4 [11], hrur.y);
		ksRotZ1 [11] = new Keyframe (localBeat4 [11], hrur.z);
		ksRotW1 [11] = new Keyframe (localBeat4 [11], hrur.w);

		ksRotX1 [12] = new Keyframe (localBeat4 [12], hrdr.x);
		ksRotY1 [12] = new Keyframe (localBeat4 [12], hrdr.y);
		ksRotZ1 [12] = new Keyframe (localBeat4 [12], hrdr.z);
		ksRotW1 [12] = new Keyframe (localBeat4 [12], hrdr.w);

		ksRotX1 [13] = new Keyframe (localBeat4 [13], hrr.x);
		ksRotY1 [13] = new Keyframe (localBeat4 [13], hrr.y);
		ksRotZ1 [13] = new Keyframe (localBeat4 [13], hrr.z);
		ksRotW1 [13] = new Keyframe (localBeat4 [13], hrr.w);
		//Queue up next animations Rot First
		if (!CombineBeats.isCombine)
		{
			ksRotX1 [14] = new Keyframe (localBeat4 [14], hrur.x);
			ksRotY1 [14] = new Keyframe (localBeat4 [14], hrur.y);
			ksRotZ1 [14] = new Keyframe (localBeat4 [14], hrur.z);
			ksRotW1 [14] = new Keyframe (localBeat4 [14], hrur.w);

			ksRotX1 [15] = new Keyframe (localBeat4 [15], hrdr.x);
			ksRotY1 [15] = new Keyframe (localBeat4 [15], hrdr.y);
			ksRotZ1 [15] = new Keyframe (localBeat4 [15], hrdr.z);
			ksRotW1 [15] = new Keyframe (localBeat4 [15], hrdr.w);
		}
		else if (futureStart == 0)
		{
			ksPosX1 [0] = new Keyframe (localBeat4 [0], hpr.x);
			ksPosY1 [0] = new Keyframe (localBeat4 [0], hpr.y);
			ksPosZ1 [0] = new Keyframe (localBeat4 [0], hpr.z);

			ksPosX1 [1] = new Keyframe (localBeat4 [13], hpr.x);
			ksPosY1 [1] = new Keyframe (localBeat4 [13], hpr.y);
			ksPosZ1 [1] = new Keyframe (localBeat4 [13], hpr.z);

			ksPosX1 [2] = new Keyframe (localBeat4 [15], CombineBeats.rightStickCombPOS.x);
			ksPosY1 [2] = new Keyframe (localBeat4 [15], CombineBeats.rightStickCombPOS.y);
			ksPosZ1 [2] = new Keyframe (localBeat4 [15], CombineBeats.rightStickCombPOS.z);

			ksRotX1 [14] = new Keyframe (localBeat4 [14], CombineBeats.rightStickCombFinishU.x);
			ksRotY1 [14] = new Keyframe (localBeat4 [14], CombineBeats.rightStickCombFinishU.y);
			ksRotZ1 [14] = new Keyframe (localBeat4 [14], CombineBeats.rightStickCombFinishU.z);
			ksRotW1 [14] = new Keyframe (localBeat4 [14], CombineBeats.rightStickCombFinishU.w);

			ksRotX1 [15] = new Keyframe (localBeat4 [15], CombineBeats.rightStickCombFinishD.x);
			ksRotY1 [15] = new Keyframe (localBeat4 [15], CombineBeats.rightStickCombFinishD.y);
			ksRotZ1 [15] = new Keyframe (localBeat4 [15], CombineBeats.rightStickCombFinishD.z);
			ksRotW1 [15] = new Keyframe (localBeat4 [15], CombineBeats.rightStickCombFinishD.w);
		}
		else
		{
			ksPosX1 [0] = new Keyframe (localBeat4 [0], hpr.x);
			ksPosY1 [0] = new Keyframe (localBeat4 [0], hpr.y);
			ksPosZ1 [0] = new Keyframe (localBeat4 [0], hpr.z);

			ksPosX1 [1] = new Keyframe (localBeat4 [13], hpr.x);
			ksPosY1 [1] = new Keyframe (localBeat4 [13], hpr.y);
			ksPosZ1 [1] = new Keyframe (localBeat4 [13], hpr.z);

			ksPosX1 [2] = new Keyframe (localBeat4 [15], CombineBeats.rightStickCombPOS2.x);
			ksPosY1 [2] = new Keyframe (localBeat4 [15], CombineBeats.rightStickCombPOS2.y);
			ksPosZ1 [2] = new Keyframe (localBeat4 [15], CombineBeats.rightStickCombPOS2.z);

			ksRotX1 [14] = new Keyframe (localBeat4 [14], CombineBeats.rightStickCombFinishU2.x);
			ksRotY1 [14] = new Keyframe (localBeat4 [14], CombineBeats.rightStickCombFinishU2.y);
			ksRotZ1 [14] = new Keyframe (localBeat4 [14], CombineBeats.rightStickCombFinishU2.z);
			ksRotW1 [14] = new Keyframe (localBeat4 [14], CombineBeats.rightStickCombFinishU2.w);

			ksRotX1 [15] = new Keyframe (localBeat4 [15], CombineBeats.rightStickCombFinishD2.x);
			ksRotY1 [15] = new Keyframe (localBeat4 [15], CombineBeats.rightStickCombFinishD2.y);
			ksRotZ1 [15] = new Keyframe (localBeat4 [15], CombineBeats.rightStickCombFinishD2.z);
			ksRotW1 [15] = new Keyframe (localBeat4 [15], CombineBeats.rightStickCombFinishD2.w);
		}
		// Same split as the left stick: X/Y, then Z/W, then position X/Y and Z.
		animControl.AssignRStickP1 (ksRotX1, ksRotY1);
		animControl.AssignRStickP2 (ksRotZ1, ksRotW1);
		animControl.AssignRStickPOS (ksPosX1, ksPosY1);
		animControl.AssignRStickPOS2 (ksPosZ1);
		//Kick Pad Right Raw
		if (CombineBeats.isCombine)
		{
			ksRotX2 = new Keyframe [17];
			ksRotY2 = new Keyframe [17];
			ksRotZ2 = new Keyframe [17];
			ksRotW2 = new Keyframe [17];
		}
		else 
		{
			ksRotX2 = new Keyframe [16];
			ksRotY2 = new Keyframe [16];
			ksRotZ2 = new Keyframe [16];
			ksRotW2 = new Keyframe [16];
		}

		float[] localBeat5 = new float[17];
		// Right pedal goes down (RPD) at 0, .093, .187, .468, .562 and .75 and up (RPU) between
		// hits; the left pedal below takes .14, .281, .515, .656, .843 and 1.031, so the two
		// pedals share Full's twelve kick times between them.
		localBeat5 [0] = 0f;
		localBeat5 [1] = .046f;
		localBeat5 [2] = .093f;
		localBeat5 [3] = .147f;
		localBeat5 [4] = .187f;
		localBeat5 [5] = .257f;
		localBeat5 [6] = .418f;
		localBeat5 [7] = .468f;
		localBeat5 [8] = .522f;
		localBeat5 [9] = .562f;
		localBeat5 [10] = .632f;
		localBeat5 [11] = .7f;
		localBeat5 [12] = .75f;
		localBeat5 [13] = .82f;
		localBeat5 [14] = 1.45f;
		localBeat5 [15] = 1.5f;
		// Fixed absolute time 3, kept out of the shift.
		localBeat5 [16] = 3f;
		// This loop uses Length - 1, so only entry 16 stays unshifted; with futureStart 1.5, entry
		// 15 becomes 3.0 and coincides with entry 16.
		if (futureStart != 0) 
		{
			for (int i = 0; i < localBeat5.Length - 1; i++)
			{
				localBeat5 [i] = localBeat5 [i] + futureStart;
			}
			ksRotX2 [16] = new Keyframe (localBeat5 [16], RPD.x);
			ksRotY2 [16] = new Keyframe (localBeat5 [16], RPD.y);
			ksRotZ2 [16] = new Keyframe (localBeat5 [16], RPD.z);
			ksRotW2 [16] = new Keyframe (localBeat5 [16], RPD.w);
		}

		// In combine mode slot 16 is therefore always RPD at time 3, whether or not the pattern is
		// offset.
		if (CombineBeats.isCombine && futureStart == 0) 
		{
			ksRotX2 [16] = new Keyframe (localBeat5 [16], RPD.x);
			ksRotY2 [16] = new Keyframe (localBeat5 [16], RPD.y);
			ksRotZ2 [16] = new Keyframe (localBeat5 [16], RPD.z);
			ksRotW2 [16] = new Keyframe (localBeat5 [16], RPD.w);
		}

		ksRotX2 [0] = new Keyframe (localBeat5 [0], RPD.x);
		ksRotY2 [0] = new Keyframe (localBeat5 [0], RPD.y);
		ksRotZ2 [0] = new Keyframe (localBeat5 [0], RPD.z);
		ksRotW2 [0] = new Keyframe (localBeat5 [0], RPD.w);

		ksRotX2 [1] = new Keyframe (localBeat5 [1], RPU.x);
		ksRotY2 [1] = new Keyframe (localBeat5 [1], RPU.y);
		ksRotZ2 [1] = new Keyframe (localBeat5 [1], RPU.z);
		ksRotW2 [1] = new Keyframe (localBeat5 [1], RPU.w);

		ksRotX2 [2] = new Keyframe (localBeat5 [2], RPD.x);
		ksRotY2 [2] = new Keyframe (localBeat5 [2], RPD.y);
		ksRotZ2 [2] = new Keyframe (localBeat5 [2], RPD.z);
		ksRotW2 [2] = new Keyframe (localBeat5 [2], RPD.w);

		ksRotX2 [3] = new Keyframe (localBeat5 [3], RPU.x);
		ksRotY2 [3] = new Keyframe (localBeat5 [3], RPU.y);
		ksRotZ2 [3] = new Keyframe (localBeat5 [3], RPU.z);
		ksRotW2 [3] = new Keyframe (localBeat5 [3], RPU.w);

		ksRotX2 [4] = new Keyframe (localBeat5 [4], RPD.x);
		ksRotY2 [4] = new Keyframe (localBeat5 [4], RPD.y);
		ksRotZ2 [4] = new Keyframe (localBeat5 [4], RPD.z);
		ksRotW2 [4] = new Keyframe (localBeat5 [4], RPD.w);

		ksRotX2 [5] = new Keyframe (localBeat5 [5], RPU.x);
		ksRotY2 [5] = new Keyframe (localBeat5 [5], RPU.y);
		ksRotZ2 [5] = new Keyframe (localBeat5 [5], RPU.z);
		ksRotW2 [5] = new Keyframe (localBeat5 [5], RPU.w);

		ksRotX2 [6] = new Keyframe (localBeat5 [6], RPU.x);
		ksRotY2 [6] = new Keyframe (localBeat5 [6], RPU.y);
		ksRotZ2 [6] = new Keyframe (localBeat5 [6], RPU.z);
		ksRotW2 [6] = new Keyframe (localBeat5 [6], RPU.w);

		ksRotX2 [7] = new Keyframe (localBeat5 [7], RPD.x);
		ksRotY2 [7] = new Keyframe (localBeat5 [7], RPD.y);
		ksRotZ2 [7] = new Keyframe (localBeat5 [7], RPD.z);
		ksRotW2 [7] = new Keyframe (localBeat5 [7], RPD.w);

		ksRotX2 [8] = new Keyframe (localBeat5 [8], RPU.x);
		ksRotY2 [8] = new Keyframe (localBeat5 [8], RPU.y);
		ksRotZ2 [8] = new Keyframe (localBeat5 [8], RPU.z);
		ksRotW2 [8] = new Keyframe (localBeat5 [8], RPU.w);

		ksRotX2 [9] = new Keyframe (localBeat5 [9], RPD.x);
		ksRotY2 [9] = new Keyframe (localBeat5 [9], RPD.y);
		ksRotZ2 [9] = new Keyframe (localBeat5 [9], RPD.z);
		ksRotW2 [9] = new Keyframe (localBeat5 [9], RPD.w);

		ksRotX2 [10] = new Keyframe (localBeat5 [10], RPU.x);
		ksRotY2 [10] = new Keyframe (localBeat5 [10], RPU.y);
		ksRotZ2 [10] = new Keyframe (localBeat5 [10], RPU.z);
		ksRotW2 [10] = new Keyframe (localBeat5 [10], RPU.w);

		ksRotX2 [11] = new Keyframe (localBeat5 [11], RPU.x);
		ksRotY2 [11] = new Keyframe (localBeat5 [11], RPU.y);
		ksRotZ2 [11] = new Keyframe (localBeat5 [11], RPU.z);
		ksRotW2 [11] = new Keyframe (localBeat5 [11], RPU.w);

		ksRotX2 [12] = new Keyframe (localBeat5 [12], RPD.x);
		ksRotY2 [12] = new Keyframe (localBeat5 [12], RPD.y);
		ksRotZ2 [12] = new Keyframe (localBeat5 [12], RPD.z);
		ksRotW2 [12] = new Keyframe (localBeat5 [12], RPD.w);

		ksRotX2 [13] = new Keyframe (localBeat5 [13], RPU.x);
		ksRotY2 [13] = new Keyframe (localBeat5 [13], RPU.y);
		ksRotZ2 [13] = new Keyframe (localBeat5 [13], RPU.z);
		ksRotW2 [13] = new Keyframe (localBeat5 [13], RPU.w);
		//Queue up next animations Pos First
		ksRotX2 [14] = new Keyframe (localBeat5 [14], RPU.x);
		ksRotY2 [14] = new Keyframe (localBeat5 [14], RPU.y);
		ksRotZ2 [14] = new Keyframe (localBeat5 [14], RPU.z);
		ksRotW2 [14] = new Keyframe (localBeat5 [14], RPU.w);

		// kdR chooses the closing pose at 1.5, down when true and up when false; the non-combine
		// override below always writes RPD, so kdR only changes the result when combining.
		if (CombineBeats.kdR)
		{
			ksRotX2 [15] = new Keyframe (localBeat5 [15], RPD.x);
			ksRotY2 [15] = new Keyframe (localBeat5 [15], RPD.y);
			ksRotZ2 [15] = new Keyframe (localBeat5 [15], RPD.z);
			ksRotW2 [15] = new Keyframe (localBeat5 [15], RPD.w);
		}
		else
		{
			ksRotX2 [15] = new Keyframe (localBeat5 [15], RPU.x);
			ksRotY2 [15] = new Keyframe (localBeat5 [15], RPU.y);
			ksRotZ2 [15] = new Keyframe (localBeat5 [15], RPU.z);
			ksRotW2 [15] = new Keyframe (localBeat5 [15], RPU.w);
		}

		// Runs after the kdR choice on purpose, so a single pattern always ends with the pedal
		// down.
		if (!CombineBeats.isCombine)
		{
			ksRotX2 [15] = new Keyframe (localBeat5 [15], RPD.x);
			ksRotY2 [15] = new Keyframe (localBeat5 [15], RPD.y);
			ksRotZ2 [15] = new Keyframe (localBeat5 [15], RPD.z);
			ksRotW2 [15] = new Keyframe (localBeat5 [15], RPD.w);
		}
		// Rotation components go over in two calls, X/Y then Z/W.
		animControl.AssignKickRP1 (ksRotX2, ksRotY2);
		animControl.AssignKickRP2 (ksRotZ2, ksRotW2);
		//Kick Pad Right Beater
		if (CombineBeats.isCombine)
		{
			// Right beater arrays use the same sizes and slot layout as the right pedal arrays
			// above.
			ksRotX3 = new Keyframe [17];
			ksRotY3 = new Keyframe [17];
			ksRotZ3 = new Keyframe [17];
			ksRotW3 = new Keyframe [17];
		}
		else 
		{
			ksRotX3 = new Keyframe [16];
			ksRotY3 = new Keyframe [16];
			ksRotZ3 = new Keyframe [16];
			ksRotW3 = new Keyframe [16];
		}

		// localBeat5 was already shifted in the pedal block and is reused as it is; shifting it
		// again here would double the offset.
		if (futureStart != 0) 
		{
			ksRotX3 [16] = new Keyframe (localBeat5 [16], RBD.x);
			ksRotY3 [16] = new Keyframe (localBeat5 [16], RBD.y);
			ksRotZ3 [16] = new Keyframe (localBeat5 [16], RBD.z);
			ksRotW3 [16] = new Keyframe (localBeat5 [16], RBD.w);
		}

		if (CombineBeats.isCombine && futureStart == 0) 
		{
			ksRotX3 [16] = new Keyframe (localBeat5 [16], RBD.x);
			ksRotY3 [16] = new Keyframe (localBeat5 [16], RBD.y);
			ksRotZ3 [16] = new Keyframe (localBeat5 [16], RBD.z);
			ksRotW3 [16] = new Keyframe (localBeat5 [16], RBD.w);
		}

		// Beater keys follow the pedal keys slot for slot, with RBD/RBU in place of RPD/RPU.
		ksRotX3 [0] = new Keyframe (localBeat5 [0], RBD.x);
		ksRotY3 [0] = new Keyframe (localBeat5 [0], RBD.y);
		ksRotZ3 [0] = new Keyframe (localBeat5 [0], RBD.z);
		ksRotW3 [0] = new Keyframe (localBeat5 [0], RBD.w);

		ksRotX3 [1] = new Keyframe (localBeat5 [1], RBU.x);
		ksRotY3 [1] = new Keyframe (localBeat5 [1], RBU.y);
		ksRotZ3 [1] = new Keyframe (localBeat5 [1], RBU.z);
		ksRotW3 [1] = new Keyframe (localBeat5 [1], RBU.w);

		ksRotX3 [2] = new Keyframe (localBeat5 [2], RBD.x);
		ksRotY3 [2] = new Keyframe (localBeat5 [2], RBD.y);
		ksRotZ3 [2] = new Keyframe (localBeat5 [2], RBD.z);
		ksRotW3 [2] = new Keyframe (localBeat5 [2], RBD.w);

		ksRotX3 [3] = new Keyframe (localBeat5 [3], RBU.x);
		ksRotY3 [3] = new Keyframe (localBeat5 [3], RBU.y);
		ksRotZ3 [3] = new Keyframe (localBeat5 [3], RBU.z);
		ksRotW3 [3] = new Keyframe (localBeat5 [3], RBU.w);

		ksRotX3 [4] = new Keyframe (localBeat5 [4], RBD.x);
		ksRotY3 [4] = new Keyframe (localBeat5 [4], RBD.y);
		ksRotZ3 [4] = new Keyframe (localBeat5 [4], RBD.z);
		ksRotW3 [4] = new Keyframe (localBeat5 [4], RBD.w);

		ksRotX3 [5] = new Keyframe (localBeat5 [5], RBU.x);
		ksRotY3 [5] = new Keyframe (localBeat5 [5], RBU.y);
		ksRotZ3 [5] = new Keyframe (localBeat5 [5], RBU.z);
		ksRotW3 [5] = new Keyframe (localBeat5 [5], RBU.w);

		ksRotX3 [6] = new Keyframe (localBeat5 [6], RBU.x);
		ksRotY3 [6] = new Keyframe (localBeat5 [6], RBU.y);
		ksRotZ3 [6] = new Keyframe (localBeat5 [6], RBU.z);
		ksRotW3 [6] = new Keyframe (localBeat5 [6], RBU.w);

		ksRotX3 [7] = new Keyframe (localBeat5 [7], RBD.x);
		ksRotY3 [7] = new Keyframe (localBeat5 [7], RBD.y);
		ksRotZ3 [7] = new Keyframe (localBeat5 [7], RBD.z);
		ksRotW3 [7] = new Keyframe (localBeat5 [7], RBD.w);

		ksRotX3 [8] = new Keyframe (localBeat5 [8], RBU.x);
		ksRotY3 [8] = new Keyframe (localBeat5 [8], RBU.y);
		ksRotZ3 [8] = new Keyframe (localBeat5 [8], RBU.z);
		ksRotW3 [8] = new Keyframe (localBeat5 [8], RBU.w);

		ksRotX3 [9] = new Keyframe (localBeat5 [9], RBD.x);
		ksRotY3 [9] = new Keyframe (localBeat5 [9], RBD.y);
		ksRotZ3 [9] = new Keyframe (localBeat5 [9], RBD.z);
		ksRotW3 [9] = new Keyframe (localBeat5 [9], RBD.w);

		ksRotX3 [10] = new Keyframe (localBeat5 [10], RBU.x);
		ksRotY3 [10] = new Keyframe (localBeat5 [10], RBU.y);
		ksRotZ3 [10] = new Keyframe (localBeat5 [10], RBU.z);
		ksRotW3 [10] = new Keyframe (localBeat5 [10], RBU.w);

		ksRotX3 [11] = new Keyframe (localBeat5 [11], RBU.x);
		ksRotY3 [11] = new Keyframe (localBeat5 [11], RBU.y);
		ksRotZ3 [11] = new Keyframe (localBeat5 [11], RBU.z);
		ksRotW3 [11] = new Keyframe (localBeat5 [11], RBU.w);

		ksRotX3 [12] = new Keyframe (localBeat5 [12], RBD.x);
		ksRotY3 [12] = new Keyframe (localBeat5 [12], RBD.y);
		ksRotZ3 [12] = new Keyframe (localBeat5 [12], RBD.z);
		ksRotW3 [12] = new Keyframe (localBeat5 [12], RBD.w);

		ksRotX3 [13] = new Keyframe (localBeat5 [13], RBU.x);
		ksRotY3 [13] = new Keyframe (localBeat5 [13], RBU.y);
		ksRotZ3 [13] = new Keyframe (localBeat5 [13], RBU.z);
		ksRotW3 [13] = new Keyframe (localBeat5 [13], RBU.w);

		ksRotX3 [14] = new Keyframe (localBeat5 [14], RBU.x);
		ksRotY3 [14] = new Keyframe (localBeat5 [14], RBU.y);
		ksRotZ3 [14] = new Keyframe (localBeat5 [14], RBU.z);
		ksRotW3 [14] = new Keyframe (localBeat5 [14], RBU.w);

		// Same rule as the pedal: kdR sets the closing pose only in combine mode, because the next
		// check forces RBD otherwise.
		if (CombineBeats.kdR) 
		{
			ksRotX3 [15] = new Keyframe (localBeat5 [15], RBD.x);
			ksRotY3 [15] = new Keyframe (localBeat5 [15], RBD.y);
			ksRotZ3 [15] = new Keyframe (localBeat5 [15], RBD.z);
			ksRotW3 [15] = new Keyframe (localBeat5 [15], RBD.w);
		} 
		else 
		{
			ksRotX3 [15] = new Keyframe (localBeat5 [15], RBU.x);
			ksRotY3 [15] = new Keyframe (localBeat5 [15], RBU.y);
			ksRotZ3 [15] = new Keyframe (localBeat5 [15], RBU.z);
			ksRotW3 [15] = new Keyframe (localBeat5 [15], RBU.w);
		}

		if (!CombineBeats.isCombine)
		{
			ksRotX3 [15] = new Keyframe (localBeat5 [15], RBD.x);
			ksRotY3 [15] = new Keyframe (localBeat5 [15], RBD.y);
			ksRotZ3 [15] = new Keyframe (localBeat5 [15], RBD.z);
			ksRotW3 [15] = new Keyframe (localBeat5 [15], RBD.w);
		}

		// Beater rotation components go over as X/Y, then Z/W.
		animControl.AssignKickRB1 (ksRotX3, ksRotY3);
		animControl.AssignKickRB2 (ksRotZ3, ksRotW3);

		//Kick Pad Left Raw
		if (CombineBeats.isCombine)
		{
			// Left pedal arrays: 20 slots for the pattern, plus index 20 in combine mode.
			ksRotX4 = new Keyframe [21];
			ksRotY4 = new Keyframe [21];
			ksRotZ4 = new Keyframe [21];
			ksRotW4 = new Keyframe [21];
		}
		else 
		{
			ksRotX4 = new Keyframe [20];
			ksRotY4 = new Keyframe [20];
			ksRotZ4 = new Keyframe [20];
			ksRotW4 = new Keyframe [20];
		}
		float[] localBeat6 = new float[21];
		// Each left pedal hit is three keys: up just before (.1), down on the hit (.14), up after
		// (.21); hits land at .14, .281, .515, .656, .843 and 1.031, the kick times the right
		// pedal does not take.
		localBeat6 [0] = 0;
		localBeat6 [1] = .1f;
		localBeat6 [2] = .14f;
		localBeat6 [3] = .21f;
		localBeat6 [4] = .231f;
		localBeat6 [5] = .281f;
		localBeat6 [6] = .351f;
		localBeat6 [7] = .465f;
		localBeat6 [8] = .515f;
		localBeat6 [9] = .585f;
		localBeat6 [10] = .606f;
		localBeat6 [11] = .656f;
		localBeat6 [12] = .726f;
		localBeat6 [13] = .793f;
		localBeat6 [14] = .843f;
		localBeat6 [15] = .913f;
		localBeat6 [16] = .981f;
		localBeat6 [17] = 1.031f;
		localBeat6 [18] = 1.101f;
		localBeat6 [19] = 1.5f;
		// Fixed absolute time 3, left unshifted by the Length - 1 loop.
		localBeat6 [20] = 3f;
		if (futureStart != 0) 
		{
			for (int i = 0; i < localBeat6.Length - 1; i++)
			{
				localBeat6 [i] = localBeat6 [i] + futureStart;
			}
			// With an offset, slot 20 holds LPU at time 0, matching the LPU key at the shifted
			// start, so the pedal stays up until the pattern begins.
			ksRotX4 [20] = new Keyframe (0, LPU.x);
			ksRotY4 [20] = new Keyframe (0, LPU.y);
			ksRotZ4 [20] = new Keyframe (0, LPU.z);
			ksRotW4 [20] = new Keyframe (0, LPU.w);
		}
		// Combine with no offset puts slot 20 at absolute time 3 instead, holding the pedal up
		// after this pattern.
		if (CombineBeats.isCombine && futureStart == 0) 
		{
			ksRotX4 [20] = new Keyframe (localBeat6 [20], LPU.x);
			ksRotY4 [20] = new Keyframe (localBeat6 [20], LPU.y);
			ksRotZ4 [20] = new Keyframe (localBeat6 [20], LPU.z);
			ksRotW4 [20] = new Keyframe (localBeat6 [20], LPU.w);
		}

		ksRotX4 [0] = new Keyframe (localBeat6 [0], LPU.x);
		ksRotY4 [0] = new Keyframe (localBeat6 [0], LPU.y);
		ksRotZ4 [0] = new Keyframe (localBeat6 [0], LPU.z);
		ksRotW4 [0] = new Keyframe (localBeat6 [0], LPU.w);

		ksRotX4 [1] = new Keyframe (localBeat6 [1], LPU.x);
		ksRotY4 [1] = new Keyframe (localBeat6 [1], LPU.y);
		ksRotZ4 [1] = new Keyframe (localBeat6 [1], LPU.z);
		ksRotW4 [1] = new Keyframe (localBeat6 [1], LPU.w);

		ksRotX4 [2] = new Keyframe (localBeat6 [2], LPD.x);
		ksRotY4 [2] = new Keyframe (localBeat6 [2], LPD.y);
		ksRotZ4 [2] = new Keyframe (localBeat6 [2], LPD.z);
		ksRotW4 [2] = new Keyframe (localBeat6 [2], LPD.w);

		ksRotX4 [3] = new Keyframe (localBeat6 [3], LPU.x);
		ksRotY4 [3] = new Keyframe (localBeat6 [3], LPU.y);
		ksRotZ4 [3] = new Keyframe (localBeat6 [3], LPU.z);
		ksRotW4 [3] = new Keyframe (localBeat6 [3], LPU.w);

		ksRotX4 [4] = new Keyframe (localBeat6 [4], LPU.x);
		ksRotY4 [4] = new Keyframe (localBeat6 [4], LPU.y);
		ksRotZ4 [4] = new Keyframe (localBeat6 [4], LPU.z);
		ksRotW4 [4] = new Keyframe (localBeat6 [4], LPU.w);

		ksRotX4 [5] = new Keyframe (localBeat6 [5], LPD.x);
		ksRotY4 [5] = new Keyframe (localBeat6 [5], LPD.y);
		ksRotZ4 [5] = new Keyframe (localBeat6 [5], LPD.z);
		ksRotW4 [5] = new Keyframe (localBeat6 [5], LPD.w);

		ksRotX4 [6] = new Keyframe (localBeat6 [6], LPU.x);
		ksRotY4 [6] = new Keyframe (localBeat6 [6], LPU.y);
		ksRotZ4 [6] = new Keyframe (localBeat6 [6], LPU.z);
		ksRotW4 [6] = new Keyframe (localBeat6 [6], LPU.w);

		ksRotX4 [7] = new Keyframe (localBeat6 [7], LPU.x);
		ksRotY4 [7] = new Keyframe (localBeat6 [7], LPU.y);
		ksRotZ4 [7] = new Keyframe (localBeat6 [7], LPU.z);
		ksRotW4 [7] = new Keyframe (localBeat6 [7], LPU.w);

		ksRotX4 [8] = new Keyframe (localBeat6 [8], LPD.x);
		ksRotY4 [8] = new Keyframe (localBeat6 [8], LPD.y);
		ksRotZ4 [8] = new Keyframe (localBeat6 [8], LPD.z);
		ksRotW4 [8] = new Keyframe (localBeat6 [8], LPD.w);

		ksRotX4 [9] = new Keyframe (localBeat6 [9], LPU.x);
		ksRotY4 [9] = new Keyframe (localBeat6 [9], LPU.y);
		ksRotZ4 [9] = new Keyframe (localBeat6 [9], LPU.z);
		ksRotW4 [9] = new Keyframe (localBeat6 [9], LPU.w);

		ksRotX4 [10] = new Keyframe (localBeat6 [10], LPU.x);
		ksRotY4 [10] = new Keyframe (localBeat6 [10], LPU.y);
		ksRotZ4 [10] = new Keyframe (localBeat6 [10], LPU.z);
		ksRotW4 [10] = new Keyframe (localBeat6 [10], LPU.w);

		ksRotX4 [11] = new Keyframe (localBeat6 [11], LPD.x);
		ksRotY4 [11] = new Keyframe (localBeat6 [11], LPD.y);
		ksRotZ4 [11] = new Keyframe (localBeat6 [11], LPD.z);
		ksRotW4 [11] = new Keyframe (localBeat6 [11], LPD.w);

		ksRotX4 [12] = new Keyframe (localBeat6 [12], LPU.x);
		ksRotY4 [12] = new Keyframe (localBeat6 [12], LPU.y);
		ksRotZ4 [12] = new Keyframe (localBeat6 [12], LPU.z);
		ksRotW4 [12] = new Keyframe (localBeat6 [12], LPU.w);

		ksRotX4 [13] = new Keyframe (localBeat6 [13], LPU.x);
		ksRotY4 [13] = new Keyframe (localBeat6 [13], LPU.y);
		ksRotZ4 [13] = new Keyframe (localBeat6 [13], LPU.z);
		ksRotW4 [13] = new Keyframe (localBeat6 [13], LPU.w);

		ksRotX4 [14] = new Keyframe (localBeat6 [14], LPD.x);
		ksRotY4 [14] = new Keyframe (localBeat6 [14], LPD.y);
		ksRotZ4 [14] = new Keyframe (localBeat6 [14], LPD.z);
		ksRotW4 [14] = new Keyframe (localBeat6 [14], LPD.w);

		ksRotX4 [15] = new Keyframe (localBeat6 [15], LPU.x);
		ksRotY4 [15] = new Keyframe (localBeat6 [15], LPU.y);
		ksRotZ4 [15] = new Keyframe (localBeat6 [15], LPU.z);
		ksRotW4 [15] = new Keyframe (localBeat6 [15], LPU.w);

		ksRotX4 [16] = new Keyframe (localBeat6 [16], LPU.x);
		ksRotY4 [16] = new Keyframe (localBeat6 [16], LPU.y);
		ksRotZ4 [16] = new Keyframe (localBeat6 [16], LPU.z);
		ksRotW4 [16] = new Keyframe (localBeat6 [16], LPU.w);

		ksRotX4 [17] = new Keyframe (localBeat6 [17], LPD.x);
		ksRotY4 [17] = new Keyframe (localBeat6 [17], LPD.y);
		ksRotZ4 [17] = new Keyframe (localBeat6 [17], LPD.z);
		ksRotW4 [17] = new Keyframe (localBeat6 [17], LPD.w);

		ksRotX4 [18] = new Keyframe (localBeat6 [18], LPU.x);
		ksRotY4 [18] = new Keyframe (localBeat6 [18], LPU.y);
		ksRotZ4 [18] = new Keyframe (localBeat6 [18], LPU.z);
		ksRotW4 [18] = new Keyframe (localBeat6 [18], LPU.w);

		// Slot 19 keeps the pedal up at 1.5 in every mode; the left side has no kdL choice.
		ksRotX4 [19] = new Keyframe (localBeat6 [19], LPU.x);
		ksRotY4 [19] = new Keyframe (localBeat6 [19], LPU.y);
		ksRotZ4 [19] = new Keyframe (localBeat6 [19], LPU.z);
		ksRotW4 [19] = new Keyframe (localBeat6 [19], LPU.w);
		// Left pedal rotation components go over as X/Y, then Z/W.
		animControl.AssignKickLP1 (ksRotX4, ksRotY4);
		animControl.AssignKickLP2 (ksRotZ4, ksRotW4);

		//Kick Pad Left Beater
		if (CombineBeats.isCombine)
		{
			// Left beater arrays mirror the left pedal sizes and slots, using LBU and LBD.
			ksRotX5 = new Keyframe [21];
			ksRotY5 = new Keyframe [21];
			ksRotZ5 = new Keyframe [21];
			ksRotW5 = new Keyframe [21];
		}
		else 
		{
			ksRotX5 = new Keyframe [20];
			ksRotY5 = new Keyframe [20];
			ksRotZ5 = new Keyframe [20];
			ksRotW5 = new Keyframe [20];
		}

		// localBeat6 is already shifted here, so the beater keys reuse those times; slot 20 at
		// time 0 holds LBU through the wait.
		if (futureStart != 0) 
		{
			ksRotX5 [20] = new Keyframe (0, LBU.x);
			ksRotY5 [20] = new Keyframe (0, LBU.y);
			ksRotZ5 [20] = new Keyframe (0, LBU.z);
			ksRotW5 [20] = new Keyframe (0, LBU.w);
		}

		if (CombineBeats.isCombine && futureStart == 0) 
		{
			ksRotX5 [20] = new Keyframe (localBeat6 [20], LBU.x);
			ksRotY5 [20] = new Keyframe (localBeat6 [20], LBU.y);
			ksRotZ5 [20] = new Keyframe (localBeat6 [20], LBU.z);
			ksRotW5 [20] = new Keyframe (localBeat6 [20], LBU.w);
		}

		// Slots 0 to 19 follow the left pedal keys one for one.
		ksRotX5 [0] = new Keyframe (localBeat6 [0], LBU.x);
		ksRotY5 [0] = new Keyframe (localBeat6 [0], LBU.y);
		ksRotZ5 [0] = new Keyframe (localBeat6 [0], LBU.z);
		ksRotW5 [0] = new Keyframe (localBeat6 [0], LBU.w);

		ksRotX5 [1] = new Keyframe (localBeat6 [1], LBU.x);
		ksRotY5 [1] = new Keyframe (localBeat6 [1], LBU.y);
		ksRotZ5 [1] = new Keyframe (localBeat6 [1], LBU.z);
		ksRotW5 [1] = new Keyframe (localBeat6 [1], LBU.w);

		ksRotX5 [2] = new Keyframe (localBeat6 [2], LBD.x);
		ksRotY5 [2] = new Keyframe (localBeat6 [2], LBD.y);
		ksRotZ5 [2] = new Keyframe (localBeat6 [2], LBD.z);
		ksRotW5 [2] = new Keyframe (localBeat6 [2], LBD.w);

		ksRotX5 [3] = new Keyframe (localBeat6 [3], LBU.x);
		ksRotY5 [3] = new Keyframe (localBeat6 [3], LBU.y);
		ksRotZ5 [3] = new Keyframe (localBeat6 [3], LBU.z);
		ksRotW5 [3] = new Keyframe (localBeat6 [3], LBU.w);

		ksRotX5 [4] = new Keyframe (localBeat6 [4], LBU.x);
		ksRotY5 [4] = new Keyframe (localBeat6 [4], LBU.y);
		ksRotZ5 [4] = new Keyframe (localBeat6 [4], LBU.z);
		ksRotW5 [4] = new Keyframe (localBeat6 [4], LBU.w);

		ksRotX5 [5] = new Keyframe (localBeat6 [5], LBD.x);
		ksRotY5 [5] = new Keyframe (localBeat6 [5], LBD.y);
		ksRotZ5 [5] = new Keyframe (localBeat6 [5], LBD.z);
		ksRotW5 [5] = new Keyframe (localBeat6 [5], LBD.w);

		ksRotX5 [6] = new Keyframe (localBeat6 [6], LBU.x);
		ksRotY5 [6] = new Keyframe (localBeat6 [6], LBU.y);
		ksRotZ5 [6] = new Keyframe (localBeat6 [6], LBU.z);
		ksRotW5 [6] = new Keyframe (localBeat6 [6], LBU.w);

		ksRotX5 [7] = new Keyframe (localBeat6 [7], LBU.x);
		ksRotY5 [7] = new Keyframe (localBeat6 [7], LBU.y);
		ksRotZ5 [7] = new Keyframe (localBeat6 [7], LBU.z);
		ksRotW5 [7] = new Keyframe (localBeat6 [7], LBU.w);

		ksRotX5 [8] = new Keyframe (localBeat6 [8], LBD.x);
		ksRotY5 [8] = new Keyframe (localBeat6 [8], LBD.y);
		ksRotZ5 [8] = new Keyframe (localBeat6 [8], LBD.z);
		ksRotW5 [8] = new Keyframe (localBeat6 [8], LBD.w);

		ksRotX5 [9] = new Keyframe (localBeat6 [9], LBU.x);
		ksRotY5 [9] = new Keyframe (localBeat6 [9], LBU.y);
		ksRotZ5 [9] = new Keyframe (localBeat6 [9], LBU.z);
		ksRotW5 [9] = new Keyframe (localBeat6 [9], LBU.w);

		ksRotX5 [10] = new Keyframe (localBeat6 [10], LBU.x);
		ksRotY5 [10] = new Keyframe (localBeat6 [10], LBU.y);
		ksRotZ5 [10] = new Keyframe (localBeat6 [10], LBU.z);
		ksRotW5 [10] = new Keyframe (localBeat6 [10], LBU.w);

		ksRotX5 [11] = new Keyframe (localBeat6 [11], LBD.x);
		ksRotY5 [11] = new Keyframe (localBeat6 [11], LBD.y);
		ksRotZ5 [11] = new Keyframe (localBeat6 [11], LBD.z);
		ksRotW5 [11] = new Keyframe (localBeat6 [11], LBD.w);

		ksRotX5 [12] = new Keyframe (localBeat6 [12], LBU.x);
		ksRotY5 [12] = new Keyframe (localBeat6 [12], LBU.y);
		ksRotZ5 [12] = new Keyframe (localBeat6 [12], LBU.z);
		ksRotW5 [12] = new Keyframe (localBeat6 [12], LBU.w);

		ksRotX5 [13] = new Keyframe (localBeat6 [13], LBU.x);
		ksRotY5 [13] = new Keyframe (localBeat6 [13], LBU.y);
		ksRotZ5 [13] = new Keyframe (localBeat6 [13], LBU.z);
		ksRotW5 [13] = new Keyframe (localBeat6 [13], LBU.w);

		ksRotX5 [14] = new Keyframe (localBeat6 [14], LBD.x);
		ksRotY5 [14] = new Keyframe (localBeat6 [14], LBD.y);
		ksRotZ5 [14] = new Keyframe (localBeat6 [14], LBD.z);
		ksRotW5 [14] = new Keyframe (localBeat6 [14], LBD.w);

		ksRotX5 [15] = new Keyframe (localBeat6 [15], LBU.x);
		ksRotY5 [15] = new Keyframe (localBeat6 [15], LBU.y);
		ksRotZ5 [15] = new Keyframe (localBeat6 [15], LBU.z);
		ksRotW5 [15] = new Keyframe (localBeat6 [15], LBU.w);

		ksRotX5 [16] = new Keyframe (localBeat6 [16], LBU.x);
		ksRotY5 [16] = new Keyframe (localBeat6 [16], LBU.y);
		ksRotZ5 [16] = new Keyframe (localBeat6 [16], LBU.z);
		ksRotW5 [16] = new Keyframe (localBeat6 [16], LBU.w);

		ksRotX5 [17] = new Keyframe (localBeat6 [17], LBD.x);
		ksRotY5 [17] = new Keyframe (localBeat6 [17], LBD.y);
		ksRotZ5 [17] = new Keyframe (localBeat6 [17], LBD.z);
		ksRotW5 [17] = new Keyframe (localBeat6 [17], LBD.w);

		ksRotX5 [18] = new Keyframe (localBeat6 [18], LBU.x);
		ksRotY5 [18] = new Keyframe (localBeat6 [18], LBU.y);
		ksRotZ5 [18] = new Keyframe (localBeat6 [18], LBU.z);
		ksRotW5 [18] = new Keyframe (localBeat6 [18], LBU.w);

		ksRotX5 [19] = new Keyframe (localBeat6 [19], LBU.x);
		ksRotY5 [19] = new Keyframe (localBeat6 [19], LBU.y);
		ksRotZ5 [19] = new Keyframe (localBeat6 [19], LBU.z);
		ksRotW5 [19] = new Keyframe (localBeat6 [19], LBU.w);
		// Left beater rotation components go over as X/Y, then Z/W.
		animControl.AssignKickLB1 (ksRotX5, ksRotY5);
		animControl.AssignKickLB2 (ksRotZ5, ksRotW5);
		// Once every array is built, the shared pedal flags are set to kdR true and kdL false, and
		// these are the values the next read of CombineBeats.kdR sees.
		CombineBeats.kdR = true;
		CombineBeats.kdL = false;
		// Last call of Start, made after every Assign* call has handed over its curves or
		// keyframes.
		animControl.AnimInfoReceived ();
	}

	private void Full ()
	{
		// PCMAll is pointed at PCMBuffer before any sample is composited; Half and Third do the
		// same with their own buffers, and Start calls Third last, so PCMAll ends as PCMBuffer2.
		SSref.PCMAll = SSref.PCMBuffer;
		float[] localBeat7 = new float[12];
		// Kick sample times; each equals the rising key of one kick pad flash in Start, so sound
		// and flash line up as long as both lists change together.
		localBeat7 [0] = 0f;
		localBeat7 [1] = .093f;
		localBeat7 [2] = .14f;
		localBeat7 [3] = .187f;
		localBeat7 [4] = .281f;
		localBeat7 [5] = .468f;
		localBeat7 [6] = .515f;
		localBeat7 [7] = .562f;
		localBeat7 [8] = .656f;
		localBeat7 [9] = .75f;
		localBeat7 [10] = .843f;
		localBeat7 [11] = 1.031f;

		// Same offset Start uses for the curves; every entry is moved because none of these times
		// is absolute.
		float futureStart = CombineBeats.timeBeinningF;
		if (futureStart != 0f)
		{
			for (int j = 0; j < localBeat7.Length; j++) 
			{
				localBeat7 [j] = localBeat7 [j] + futureStart;
			}
		}
		// Kick volumes alternate 1 and .6, starting loud at time 0.
		SSref.CompositeSampleOntoTrack (localBeat7 [0], 1f);
		SSref.CompositeSampleOntoTrack (localBeat7 [1], .6f);
		SSref.CompositeSampleOntoTrack (localBeat7 [2], 1f);
		SSref.CompositeSampleOntoTrack (localBeat7 [3], .6f);
		SSref.CompositeSampleOntoTrack (localBeat7 [4], 1f);
		SSref.CompositeSampleOntoTrack (localBeat7 [5], .6f);
		SSref.CompositeSampleOntoTrack (localBeat7 [6], 1f);
		SSref.CompositeSampleOntoTrack (localBeat7 [7], .6f);
		SSref.CompositeSampleOntoTrack (localBeat7 [8], 1f);
		SSref.CompositeSampleOntoTrack (localBeat7 [9], .6f);
		SSref.CompositeSampleOntoTrack (localBeat7 [10], 1f);
		SSref.CompositeSampleOntoTrack (localBeat7 [11], .6f);
		//snare
		float[] localBeat8 = new float[2];
		// Snare hits at .375 and 1.125, the same times as the left stick's down keys and the snare
		// flashes.
		localBeat8 [0] = .375f;
		localBeat8 [1] = 1.125f;
		if (futureStart != 0f)
		{
			for (int j = 0; j < localBeat8.Length; j++) 
			{
				localBeat8 [j] = localBeat8 [j] + futureStart;
			}
		}

		// Both snare hits go onto TrackA at full volume.
		SSref.CompositeSampleOntoTrackA (localBeat8 [0], 1f);
		SSref.CompositeSampleOntoTrackA (localBeat8 [1], 1f);

		//hhpesal
		float[] localBeat9 = new float[4];
		// Hi-hat hits every .375, matching the hi-hat flashes and the right stick's down keys.
		localBeat9 [0] = 0f;
		localBeat9 [1] = .375f;
		localBeat9 [2] = .75f;
		localBeat9 [3] = 1.125f;
		if (futureStart != 0f)
		{
			for (int j = 0; j < localBeat9.Length; j++) 
			{
				localBeat9 [j] = localBeat9 [j] + futureStart;
			}
		}
		// All four hi-hat hits go onto TrackB at volume .7.
		SSref.CompositeSampleOntoTrackB (localBeat9 [0], .7f);
		SSref.CompositeSampleOntoTrackB (localBeat9 [1], .7f);
		SSref.CompositeSampleOntoTrackB (localBeat9 [2], .7f);
		SSref.CompositeSampleOntoTrackB (localBeat9 [3], .7f);
	}

	/// <summary>
	/// Same three-part layout on the Track2 calls with PCMBuffer2 and offset timeBeinningT; each
	/// time is about 4/3 of Full's, for example .093 becomes .125, .375 becomes .5 and 1.031
	/// becomes 1.375.
	/// </summary>
	private void Third ()
	{
		SSref.PCMAll = SSref.PCMBuffer2;
		float[] localBeat7 = new float[12];
		localBeat7 [0] = 0f;
		localBeat7 [1] = .125f;
		localBeat7 [2] = .187f;
		localBeat7 [3] = .250f;
		localBeat7 [4] = .375f;
		localBeat7 [5] = .625f;
		localBeat7 [6] = .687f;
		localBeat7 [7] = .750f;
		localBeat7 [8] = .875f;
		localBeat7 [9] = 1f;
		localBeat7 [10] = 1.125f;
		localBeat7 [11] = 1.375f;

		// Uses its own offset, timeBeinningT, so these samples move independently of the animation
		// keys, which follow timeBeinningF.
		float futureStart = CombineBeats.timeBeinningT;
		if (futureStart != 0f)
		{
			for (int j = 0; j < localBeat7.Length; j++) 
			{
				localBeat7 [j] = localBeat7 [j] + futureStart;
			}
		}
		// Kick hits on Track2, again alternating volume 1 and .6.
		SSref.CompositeSampleOntoTrack2 (localBeat7 [0], 1f);
		SSref.CompositeSampleOntoTrack2 (localBeat7 [1], .6f);
		SSref.CompositeSampleOntoTrack2 (localBeat7 [2], 1f);
		SSref.CompositeSampleOntoTrack2 (localBeat7 [3], .6f);
		SSref.CompositeSampleOntoTrack2 (localBeat7 [4], 1f);
		SSref.CompositeSampleOntoTrack2 (localBeat7 [5], .6f);
		SSref.CompositeSampleOntoTrack2 (localBeat7 [6], 1f);
		SSref.CompositeSampleOntoTrack2 (localBeat7 [7], .6f);
		SSref.CompositeSampleOntoTrack2 (localBeat7 [8], 1f);
		SSref.CompositeSampleOntoTrack2 (localBeat7 [9], .6f);
		SSref.CompositeSampleOntoTrack2 (localBeat7 [10], 1f);
		SSref.CompositeSampleOntoTrack2 (localBeat7 [11], .6f);
		//snare
		float[] localBeat8 = new float[2];
		// Snare at .5 and 1.5, that is 4/3 of .375 and 1.125.
		localBeat8 [0] = .5f;
		localBeat8 [1] = 1.5f;
		if (futureStart != 0f)
		{
			for (int j = 0; j < localBeat8.Length; j++) 
			{
				localBeat8 [j] = localBeat8 [j] + futureStart;
			}
		}

		SSref.CompositeSampleOntoTrack2A (localBeat8 [0], 1f);
		SSref.CompositeSampleOntoTrack2A (localBeat8 [1], 1f);

		//hh
		float[] localBeat9 = new float[4];
		// Hi-hat every .5 instead of every .375.
		localBeat9 [0] = 0f;
		localBeat9 [1] = .5f;
		localBeat9 [2] = 1f;
		localBeat9 [3] = 1.5f;
		if (futureStart != 0f)
		{
			for (int j = 0; j < localBeat9.Length; j++) 
			{
				localBeat9 [j] = localBeat9 [j] + futureStart;
			}
		}
		SSref.CompositeSampleOntoTrack2B (localBeat9 [0], .7f);
		SSref.CompositeSampleOntoTrack2B (localBeat9 [1], .7f);
		SSref.CompositeSampleOntoTrack2B (localBeat9 [2], .7f);
		SSref.CompositeSampleOntoTrack2B (localBeat9 [3], .7f);
	}

	/// <summary>
	/// Same layout on the Track3 calls with PCMBuffer3 and offset timeBeinningH; every time is
	/// about twice Full's, for example .093 becomes .187, .375 becomes .75 and 1.031 becomes 2.062.
	/// </summary>
	private void Half ()
	{
		SSref.PCMAll = SSref.PCMBuffer3;
		float[] localBeat7 = new float[12];
		localBeat7 [0] = 0f;
		localBeat7 [1] = .187f;
		localBeat7 [2] = .281f;
		localBeat7 [3] = .375f;
		localBeat7 [4] = .562f;
		localBeat7 [5] = .937f;
		localBeat7 [6] = 1.031f;
		localBeat7 [7] = 1.125f;
		localBeat7 [8] = 1.312f;
		localBeat7 [9] = 1.5f;
		localBeat7 [10] = 1.687f;
		localBeat7 [11] = 2.062f;
		// Third and Half each read their own offset, so any of the three sets can be shifted
		// without moving the others.
		float futureStart = CombineBeats.timeBeinningH;
		if (futureStart != 0f)
		{
			for (int j = 0; j < localBeat7.Length; j++) 
			{
				localBeat7 [j] = localBeat7 [j] + futureStart;
			}
		}
		// Kick hits on Track3, alternating volume 1 and .6.
		SSref.CompositeSampleOntoTrack3 (localBeat7 [0], 1f);
		SSref.CompositeSampleOntoTrack3 (localBeat7 [1], .6f);
		SSref.CompositeSampleOntoTrack3 (localBeat7 [2], 1f);
		SSref.CompositeSampleOntoTrack3 (localBeat7 [3], .6f);
		SSref.CompositeSampleOntoTrack3 (localBeat7 [4], 1f);
		SSref.CompositeSampleOntoTrack3 (localBeat7 [5], .6f);
		SSref.CompositeSampleOntoTrack3 (localBeat7 [6], 1f);
		SSref.CompositeSampleOntoTrack3 (localBeat7 [7], .6f);
		SSref.CompositeSampleOntoTrack3 (localBeat7 [8], 1f);
		SSref.CompositeSampleOntoTrack3 (localBeat7 [9], .6f);
		SSref.CompositeSampleOntoTrack3 (localBeat7 [10], 1f);
		SSref.CompositeSampleOntoTrack3 (localBeat7 [11], .6f);
		//snare
		float[] localBeat8 = new float[2];
		// Snare at .75 and 2.25, twice Full's .375 and 1.125.
		localBeat8 [0] = .75f;
		localBeat8 [1] = 2.25f;
		if (futureStart != 0f)
		{
			for (int j = 0; j < localBeat8.Length; j++) 
			{
				localBeat8 [j] = localBeat8 [j] + futureStart;
			}
		}

		SSref.CompositeSampleOntoTrack3A (localBeat8 [0], 1f);
		SSref.CompositeSampleOntoTrack3A (localBeat8 [1], 1f);

		//hh
		float[] localBeat9 = new float[4];
		// Hi-hat every .75, twice Full's spacing.
		localBeat9 [0] = 0f;
		localBeat9 [1] = .75f;
		localBeat9 [2] = 1.5f;
		localBeat9 [3] = 2.25f;
		if (futureStart != 0f)
		{
			for (int j = 0; j < localBeat9.Length; j++) 
			{
				localBeat9 [j] = localBeat9 [j] + futureStart;
			}
		}
		SSref.CompositeSampleOntoTrack3B (localBeat9 [0], .7f);
		SSref.CompositeSampleOntoTrack3B (localBeat9 [1], .7f);
		SSref.CompositeSampleOntoTrack3B (localBeat9 [2], .7f);
		SSref.CompositeSampleOntoTrack3B (localBeat9 [3], .7f);

		// Unity's Invoke calls Assign by name after .05 seconds, so it runs after Start has
		// returned and after Third has composited its samples; renaming Assign without changing
		// this string means it is never called.
		Invoke ("Assign", .05f);
    }

    /// <summary>
    /// Runs once after the .05 delay set in Half, when all three track sets have been composited.
    /// </summary>
    private void Assign()
    {
        // SSref.Assign(0) is called in every mode before the combine check.
        SSref.Assign(0);

        // Outside combine mode Assign(0) is called a second time; in combine mode animControl is
        // told the audio exists instead.
        if (!CombineBeats.isCombine)
        {
            SSref.Assign(0);
        }
        else
        {
            // Only the combine path sends AudioCreated, so a pattern playing alone never makes
            // this call.
            animControl.AudioCreated();
        }
    }
}
