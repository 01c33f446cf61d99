/*
 * Builds one drum pattern as audio and as matching animation data. Full, Half and Third each
 * composite the same kick, snare and hihat hits into their own sample buffer: Full at base times,
 * Half at twice those times, Third at 4/3 of them, each shifted by its own beginning offset. Start
 * then turns Full's hit times into kick, snare and hihat pulse curves, stick rotation and position
 * keyframes, and pedal rotation keyframes, and hands each set to animControl. Static CombineBeats
 * fields (isCombine, timeBeinningF, totalToCombine, kdR) decide array sizes, time offsets and end
 * keys throughout. Awake runs first, then Start, and Assign runs 0.05 seconds after Half schedules
 * it.
 */
using UnityEngine;

public class LongJump : BaseFillsNew {


	/// <summary>
	/// Receives every curve and keyframe array built in Start, then AnimInfoReceived; in combine
	/// mode Assign also calls its AudioCreated. It must be assigned before Start runs.
	/// </summary>
	public AnimationControl animControl;

	/// <summary>
	/// Kick pulse pair: curve peaks at 1 and curve90 peaks at z, on the same key times.
	/// </summary>
	AnimationCurve curve = new AnimationCurve();
	AnimationCurve curve90 = new AnimationCurve();

	/// <summary>
	/// Snare pulse pair: curve1 peaks at 1 and curve10 peaks at x.
	/// </summary>
	AnimationCurve curve1 = new AnimationCurve();
	AnimationCurve curve10 = new AnimationCurve();

	/// <summary>
	/// Hihat pulse pair: curve2 peaks at 1 and curve20 peaks at x.
	/// </summary>
	AnimationCurve curve2 = new AnimationCurve();
	AnimationCurve curve20 = new AnimationCurve();

	/// <summary>
	/// Peak value of curve90; x below is the peak of curve10 and curve20.
	/// </summary>
	float z = 0.04f;
	float x = 0.05f;

	/// <summary>
	/// Sets the shared flags and start poses before any Start runs, so Start's keyframes and the
	/// published poses come from the same values filled in by Set.
	/// </summary>
	void Awake() {
		// TrackDurAssign(0) is called only when this pattern plays alone; in combine mode it is
		// skipped here.
		if (!CombineBeats.isCombine) {
			SSref.TrackDurAssign (0);
		}

		// Marks every drum and stick animation as used by this pattern.
		KickAnim.isKick = true;
		SnareAnim.isSnare = true;
		HihatAnim.isHihat = true;

		RightStickAnimationScript.isRstickUsed = true;
		LeftStickAnimationScript.isLstickUsed = true;

		KickThreeDAnimL.isKickL = true;
		KickThreeDAnimR.isKickR = true;

		// Set must run before spl, srl, hpr, hrur and the pedal rotations are read below and in
		// Start.
		Set ();

		// Only the pattern starting at time zero publishes its opening stick and pedal poses as
		// the shared starting poses; a pattern placed later leaves them as they are.
		if (CombineBeats.timeBeinningF == 0) {
			LeftStickAnimationScript.LSstartingPos = spl;
			LeftStickAnimationScript.LSstartingRot = srl;

			RightStickAnimationScript.RSstartingPos = hpr;
			RightStickAnimationScript.RSstartingRot = hrur;


			ManagerN.kpLStartRot = LPU;
			ManagerN.kbLStartRot = LBU;
			ManagerN.kpRStartRot = RPU;
			ManagerN.kbRStartRot = RBU;

		}
	}


	/// <summary>
	/// Composites the audio first, then builds every animation track in a fixed order: kick, snare
	/// and hihat curves, left stick, right stick, right pedal pair, left pedal pair. Then it
	/// updates the pedal flags and signals animControl. Every curve time comes from timeBeinningF
	/// only, so the animation follows Full's timing and not Half's or Third's.
	/// </summary>
	void Start () {
		Full ();
		Half ();
		Third ();

		// Offset of this pattern on the shared timeline; zero means it starts at the very
		// beginning.
		float secondBegin = CombineBeats.timeBeinningF;


		// Four times per pulse: ramp start, hit, end of hold, back to zero. Hits sit at 0, 0.25,
		// 0.75, 0.875 and 1.0, the kick times in Full, and 1.5 closes the pattern. The last two
		// entries are the combined end time and the point just before this pattern starts.
		float[] k = { 0, 0.02f, 0.03f, 0.23f, 0.25f, 0.27f, 0.29f, 0.73f, 0.75f, 0.77f, 0.79f,  0.855f, 0.875f, 0.895f, 0.915f, 0.98f, 1, 1.02f, 1.04f, 1.50f, 
								1.5f * CombineBeats.totalToCombine, (secondBegin - 0.02f)};

		if (secondBegin != 0) {
				// Length - 2 keeps the last two entries absolute. With secondBegin 1.5, k[0]
				// becomes 1.5, k[4] becomes 1.75 and k[19] becomes 3.0, while k[21] stays at 1.48.
				for (int i = 0; i < k.Length - 2; i++) {
					k [i] += secondBegin;
				}

			//add zero points to make sure not to use values not in timeline in order to ensure ends

			curve.AddKey (0, 0);
			curve90.AddKey (0, 0);

			// Zero keys at 0 and just before the pattern start hold the curve at zero on the empty
			// lead-in, so interpolation cannot reach back from the first hit.
			curve.AddKey (k [21], 0);
			curve90.AddKey (k [21], 0);
		}

		// Zero key at the combined end time keeps the curve flat after this pattern. If that time
		// equals k[19], AddKey keeps whichever key was added first; both are zero.
		if (CombineBeats.isCombine) {
			//add zero points to make sure not to use values not in timeline in order to ensure ends

			curve.AddKey (k [20], 0);
			curve90.AddKey (k [20], 0);
		}

		// Each pulse is 1 at the hit and holds for 0.02, drops to 0 by 0.01 or 0.02 later, and
		// rises again from 0.02 before the next hit. Example: 0.23→0, 0.25→1, 0.27→1, 0.29→0.
		curve.AddKey (k [0], 1);
		curve.AddKey (k [1], 1);
		curve.AddKey (k [2], 0);

		curve.AddKey (k [3], 0);
		curve.AddKey (k [4], 1);
		curve.AddKey (k [5], 1);
		curve.AddKey (k [6], 0);

		curve.AddKey (k [7], 0);
		curve.AddKey (k [8], 1);
		curve.AddKey (k [9], 1);
		curve.AddKey (k [10], 0);

		curve.AddKey (k [11], 0);
		curve.AddKey (k [12], 1);
		curve.AddKey (k [13], 1);
		curve.AddKey (k [14], 0);

		curve.AddKey (k [15], 0);
		curve.AddKey (k [16], 1);
		curve.AddKey (k [17], 1);
		curve.AddKey (k [18], 0);

		curve.AddKey (k [19], 0);

		// Same times as curve, with peaks scaled to z, so both curves rise and fall together.
		curve90.AddKey ( k[0], z);
		curve90.AddKey ( k[1], z);
		curve90.AddKey ( k[2], 0);

		curve90.AddKey ( k[3], 0);
		curve90.AddKey ( k[4], z);
		curve90.AddKey ( k[5], z);
		curve90.AddKey ( k[6], 0);

		curve90.AddKey ( k[7], 0);
		curve90.AddKey ( k[8], z);
		curve90.AddKey ( k[9], z);
		curve90.AddKey ( k[10], 0);

		curve90.AddKey ( k[11], 0);
		curve90.AddKey ( k[12], z);
		curve90.AddKey ( k[13], z);
		curve90.AddKey ( k[14], 0);

		curve90.AddKey ( k[15], 0);
		curve90.AddKey ( k[16], z);
		curve90.AddKey ( k[17], z);
		curve90.AddKey ( k[18], 0);

		curve90.AddKey ( k[19], 0);




		// The kick pair is handed over together; the order of arguments must stay curve, then
		// curve90.
		animControl.AssignKick (curve, curve90);




		// Snare hits at 0.375, 0.625 and 1.125, which match Full's snare times. Each rises from
		// 0.02 before the hit, holds for 0.05 and falls over the next 0.05. Entry 14 is a fixed
		// 3.00 end time rather than one derived from totalToCombine.
		float[] k1 = { 0, 0.355f, 0.375f, 0.425f, 0.475f, 0.605f, 0.625f, 0.675f, 0.725f, 1.105f, 1.125f, 1.175f, 1.225f, 1.50f, 3.00f, (secondBegin - 0.02f)};

		if (secondBegin != 0) {
			// Again the last two entries, the end time and the pre-start point, are left
			// unshifted.
			for (int i = 0; i < k1.Length - 2; i++) {
				k1 [i] += secondBegin;
			}

			//add zero points to make sure not to use values not in timeline in order to ensure ends

			curve1.AddKey (0, 0);
			curve10.AddKey (0, 0);

			curve1.AddKey (k1 [15], 0);
			curve10.AddKey (k1 [15], 0);
		}
		// In combine mode a zero key at 3.00 ends the snare curves.
		if (CombineBeats.isCombine) {
			//add zero points to make sure not to use values not in timeline in order to ensure ends

			curve1.AddKey (k1 [14], 0);
			curve10.AddKey (k1 [14], 0);
		}

		// Starts at 0 because the snare's first hit is not at the pattern start. Example: 0.355→0,
		// 0.375→1, 0.425→1, 0.475→0.
		curve1.AddKey (k1 [0], 0); 
		curve1.AddKey (k1 [1], 0);
		curve1.AddKey (k1 [2], 1); 

		curve1.AddKey (k1 [3], 1);
		curve1.AddKey (k1 [4], 0);
		curve1.AddKey (k1 [5], 0);
		curve1.AddKey (k1 [6], 1);

		curve1.AddKey (k1 [7], 1); 
		curve1.AddKey (k1 [8], 0);
		curve1.AddKey (k1 [9], 0);
		curve1.AddKey (k1 [10], 1);

		curve1.AddKey (k1 [11], 1);
		curve1.AddKey (k1 [12], 0);
		curve1.AddKey (k1 [13], 0);

		curve10.AddKey ( k1[0], 0);
		curve10.AddKey ( k1[1], 0);

		curve10.AddKey ( k1[2], x);
		curve10.AddKey ( k1[3], x);
		curve10.AddKey ( k1[4], 0);
		curve10.AddKey ( k1[5], 0);

		curve10.AddKey ( k1[6], x);
		curve10.AddKey ( k1[7], x);
		curve10.AddKey ( k1[8], 0);
		curve10.AddKey ( k1[9], 0);

		curve10.AddKey ( k1[10], x);
		curve10.AddKey ( k1[11], x);
		curve10.AddKey ( k1[12], 0);
		curve10.AddKey ( k1[13], 0);

		animControl.AssignSnare (curve1, curve10);

		// Hihat hits at 0, 0.375, 0.75 and 1.125, matching Full's hihat times. Each holds for 0.05
		// after the hit and falls by 0.1 after it. Entries 16 and 17 are the combined end and the
		// pre-start point.
		float[] k2 = { 0, 0.05f, 0.1f, 0.355f, 0.375f, 0.425f, 0.475f, 0.73f, 0.75f, 0.8f, 0.85f, 1.105f, 1.125f, 1.175f, 1.225f, 1.5f, 
			(1.5f * CombineBeats.totalToCombine), (secondBegin - 0.02f)};

		if (secondBegin != 0) {
			for (int i = 0; i < k2.Length - 2; i++) {
				k2 [i] += secondBegin;
			}

			//add zero points to make sure not to use values not in timeline in order to ensure ends

			curve2.AddKey (0, 0);
			curve20.AddKey (0, 0);

			curve2.AddKey (k2 [17], 0);
			curve20.AddKey (k2 [17], 0);
		}

		if (CombineBeats.isCombine) {
			curve2.AddKey (k2 [16], 0);
			curve20.AddKey (k2 [16], 0);
		}

		// First hit at time 0, so the curve opens at 1. Example: 0.355→0, 0.375→1, 0.425→1,
		// 0.475→0.
		curve2.AddKey (k2 [0], 1);
		curve2.AddKey (k2 [1], 1);
		curve2.AddKey (k2 [2], 0);

		curve2.AddKey (k2 [3], 0);
		curve2.AddKey (k2 [4], 1);
		curve2.AddKey (k2 [5], 1);
		curve2.AddKey (k2 [6], 0);

		curve2.AddKey (k2 [7], 0);
		curve2.AddKey (k2 [8], 1);
		curve2.AddKey (k2 [9], 1);
		curve2.AddKey (k2 [10], 0);

		curve2.AddKey (k2 [11], 0);
		curve2.AddKey (k2 [12], 1);
		curve2.AddKey (k2 [13], 1);
		curve2.AddKey (k2 [14], 0);

		curve2.AddKey (k2 [15], 0);

		curve20.AddKey ( k2[0], x);
		curve20.AddKey ( k2[1], x);
		curve20.AddKey ( k2[2], 0);

		curve20.AddKey ( k2[3], 0);
		curve20.AddKey ( k2[4], x);
		curve20.AddKey ( k2[5], x);
		curve20.AddKey ( k2[6], 0);

		curve20.AddKey ( k2[7], 0);
		curve20.AddKey ( k2[8], x);
		curve20.AddKey ( k2[9], x);
		curve20.AddKey ( k2[10], 0);

		curve20.AddKey ( k2[11], 0);
		curve20.AddKey ( k2[12], x);
		curve20.AddKey ( k2[13], x);
		curve20.AddKey ( k2[14], 0);

		curve20.AddKey ( k2[15], 0);

		animControl.AssignHihat (curve2, curve20);

		// Left stick array sizes: 11 keys alone, 12 when combining from time zero (adds a
		// finish-down key), and 13 when combining later (adds a time-zero rest key in slot 12).
		if (CombineBeats.isCombine) {
			if (CombineBeats.timeBeinningF != 0) {
				ksRotX = new Keyframe[13];
				ksRotY = new Keyframe[13];

				ksRotZ = new Keyframe[13];
				ksRotW = new Keyframe[13];
			} else {
				ksRotX = new Keyframe[12];
				ksRotY = new Keyframe[12];

				ksRotZ = new Keyframe[12];
				ksRotW = new Keyframe[12];
			}

			// Position arrays are allocated only in combine mode. Slot 0 holds the rest position
			// and slot 1 the combined hand-off position.
			ksPosX = new Keyframe[2];
			ksPosY = new Keyframe[2];
			ksPosZ = new Keyframe[2];

		} else {
			ksRotX = new Keyframe[11];
			ksRotY = new Keyframe[11];

			ksRotZ = new Keyframe[11];
			ksRotW = new Keyframe[11];
		}
		// Left stick key times. Entries 12 and 13 are the pre-start point and the combined end
		// time and stay unshifted.
		float[] k3 = {0, 0.075f, 0.275f, 0.375f, 0.525f, 0.625f, 0.775f, 1.025f, 1.125f, 1.275f, 1.4f, 1.5f, (CombineBeats.timeBeinningF - 0.02f), 1.5f * CombineBeats.totalToCombine};

		// When the pattern starts later, slot 12 pins the rest rotation srl at time 0 so the stick
		// rests until its first key.
		if (CombineBeats.timeBeinningF != 0) {
			for (int i = 0; i < k3.Length - 2; i++) {
				k3 [i] += CombineBeats.timeBeinningF;
			}

			//add zero points to make sure not to use values not in timeline in order to ensure ends
			ksRotX [12] = new Keyframe (0, srl.x);
			ksRotY [12] = new Keyframe (0, srl.y);
			ksRotZ [12] = new Keyframe (0, srl.z);
			ksRotW [12] = new Keyframe (0, srl.w);

		}

		if (CombineBeats.isCombine) {
			ksPosX [0] = new Keyframe (k3 [0], spl.x);
			ksPosY [0] = new Keyframe (k3 [0], spl.y);
			ksPosZ [0] = new Keyframe (k3 [0], spl.z);

			ksPosX [1] = new Keyframe (k3 [1], spl.x);
			ksPosY [1] = new Keyframe (k3 [1], spl.y);
			ksPosZ [1] = new Keyframe (k3 [1], spl.z);
		}

		// The stick rests on srl, lifts to srul, and strikes at srdl at 0.375, 0.625 and 1.125,
		// the snare times in Full. Each strike is preceded by a lift 0.1 or 0.25 earlier.
		ksRotX [0] = new Keyframe (k3 [0], srl.x);
		ksRotY [0] = new Keyframe (k3 [0], srl.y);
		ksRotZ [0] = new Keyframe (k3 [0], srl.z);
		ksRotW [0] = new Keyframe (k3 [0], srl.w);

		ksRotX [1] = new Keyframe (k3 [1], srl.x);
		ksRotY [1] = new Keyframe (k3 [1], srl.y);
		ksRotZ [1] = new Keyframe (k3 [1], srl.z);
		ksRotW [1] = new Keyframe (k3 [1], srl.w);


		ksRotX [2] = new Keyframe (k3 [2], srul.x);
		ksRotY [2] = new Keyframe (k3 [2], srul.y);
		ksRotZ [2] = new Keyframe (k3 [2], srul.z);
		ksRotW [2] = new Keyframe (k3 [2], srul.w);

		ksRotX [3] = new Keyframe (k3 [3], srdl.x);
		ksRotY [3] = new Keyframe (k3 [3], srdl.y);
		ksRotZ [3] = new Keyframe (k3 [3], srdl.z);
		ksRotW [3] = new Keyframe (k3 [3], srdl.w);

		ksRotX [4] = new Keyframe (k3 [4], srul.x);
		ksRotY [4] = new Keyframe (k3 [4], srul.y);
		ksRotZ [4] = new Keyframe (k3 [4], srul.z);
		ksRotW [4] = new Keyframe (k3 [4], srul.w);

		ksRotX [5] = new Keyframe (k3 [5], srdl.x);
		ksRotY [5] = new Keyframe (k3 [5], srdl.y);
		ksRotZ [5] = new Keyframe (k3 [5], srdl.z);
		ksRotW [5] = new Keyframe (k3 [5], srdl.w);

		ksRotX [6] = new Keyframe (k3 [6], srl.x);
		ksRotY [6] = new Keyframe (k3 [6], srl.y);
		ksRotZ [6] = new Keyframe (k3 [6], srl.z);
		ksRotW [6] = new Keyframe (k3 [6], srl.w);

		ksRotX [7] = new Keyframe (k3 [7], srul.x);
		ksRotY [7] = new Keyframe (k3 [7], srul.y);
		ksRotZ [7] = new Keyframe (k3 [7], srul.z);
		ksRotW [7] = new Keyframe (k3 [7], srul.w);

		ksRotX [8] = new Keyframe (k3 [8], srdl.x);
		ksRotY [8] = new Keyframe (k3 [8], srdl.y);
		ksRotZ [8] = new Keyframe (k3 [8], srdl.z);
		ksRotW [8] = new Keyframe (k3 [8], srdl.w);

		ksRotX [9] = new Keyframe (k3 [9], srl.x);
		ksRotY [9] = new Keyframe (k3 [9], srl.y);
		ksRotZ [9] = new Keyframe (k3 [9], srl.z);
		ksRotW [9] = new Keyframe (k3 [9], srl.w);

		// Alone, the stick returns to srl at 1.5. When combining, it rises to a shared finish-up
		// at 1.4 and reaches a finish-down at 1.5, while its position moves from spl at 1.275 to
		// the shared combined position at 1.5.
		if (!CombineBeats.isCombine) {
			ksRotX [10] = new Keyframe (k3 [11], srl.x);
			ksRotY [10] = new Keyframe (k3 [11], srl.y);
			ksRotZ [10] = new Keyframe (k3 [11], srl.z);
			ksRotW [10] = new Keyframe (k3 [11], srl.w);
		} else if (CombineBeats.timeBeinningF == 0) {
			// Combining from time zero uses the first set of shared finish poses.
			ksPosX [0] = new Keyframe (k3 [9], spl.x);
			ksPosY [0] = new Keyframe (k3 [9], spl.y);
			ksPosZ [0] = new Keyframe (k3 [9], spl.z);

			ksPosX [1] = new Keyframe (k3 [11], CombineBeats.leftStickCombPOS.x);
			ksPosY [1] = new Keyframe (k3 [11], CombineBeats.leftStickCombPOS.y);
			ksPosZ [1] = new Keyframe (k3 [11], CombineBeats.leftStickCombPOS.z);

			ksRotX [10] = new Keyframe (k3 [10], CombineBeats.leftStickCombFinishU.x);
			ksRotY [10] = new Keyframe (k3 [10], CombineBeats.leftStickCombFinishU.y);
			ksRotZ [10] = new Keyframe (k3 [10], CombineBeats.leftStickCombFinishU.z);
			ksRotW [10] = new Keyframe (k3 [10], CombineBeats.leftStickCombFinishU.w);

			ksRotX [11] = new Keyframe (k3 [11], CombineBeats.leftStickCombFinishD.x);
			ksRotY [11] = new Keyframe (k3 [11], CombineBeats.leftStickCombFinishD.y);
			ksRotZ [11] = new Keyframe (k3 [11], CombineBeats.leftStickCombFinishD.z);
			ksRotW [11] = new Keyframe (k3 [11], CombineBeats.leftStickCombFinishD.w);
		} else {
			// Combining from a later start uses the second set, suffixed 2, so the two patterns
			// hand off to different poses.
			ksPosX [0] = new Keyframe (k3 [9], spl.x);
			ksPosY [0] = new Keyframe (k3 [9], spl.y);
			ksPosZ [0] = new Keyframe (k3 [9], spl.z);

			ksPosX [1] = new Keyframe (k3 [11], CombineBeats.leftStickCombPOS2.x);
			ksPosY [1] = new Keyframe (k3 [11], CombineBeats.leftStickCombPOS2.y);
			ksPosZ [1] = new Keyframe (k3 [11], CombineBeats.leftStickCombPOS2.z);

			ksRotX [10] = new Keyframe (k3 [10], CombineBeats.leftStickCombFinishU2.x);
			ksRotY [10] = new Keyframe (k3 [10], CombineBeats.leftStickCombFinishU2.y);
			ksRotZ [10] = new Keyframe (k3 [10], CombineBeats.leftStickCombFinishU2.z);
			ksRotW [10] = new Keyframe (k3 [10], CombineBeats.leftStickCombFinishU2.w);

			ksRotX [11] = new Keyframe (k3 [11], CombineBeats.leftStickCombFinishD2.x);
			ksRotY [11] = new Keyframe (k3 [11], CombineBeats.leftStickCombFinishD2.y);
			ksRotZ [11] = new Keyframe (k3 [11], CombineBeats.leftStickCombFinishD2.z);
			ksRotW [11] = new Keyframe (k3 [11], CombineBeats.leftStickCombFinishD2.w);
		}


		// Rotation components go in pairs, X and Y then Z and W; position goes as X and Y, then Z
		// alone.
		animControl.AssignLStickP1 (ksRotX, ksRotY);
		animControl.AssignLStickP2 (ksRotZ, ksRotW);

		animControl.AssignLStickPOS (ksPosX, ksPosY);
		animControl.AssignLStickPOS2 (ksPosZ);

		// Right stick array sizes: 13 keys alone or combining from zero, 14 when combining later,
		// with the extra slot 13 holding the time-zero rest key.
		if (CombineBeats.isCombine) {
			if (CombineBeats.timeBeinningF != 0) {
				ksRotX1 = new Keyframe[14];
				ksRotY1 = new Keyframe[14];

				ksRotZ1 = new Keyframe[14];
				ksRotW1 = new Keyframe[14];
			} else {
				ksRotX1 = new Keyframe[13];
				ksRotY1 = new Keyframe[13];

				ksRotZ1 = new Keyframe[13];
				ksRotW1 = new Keyframe[13];
			}

			ksPosX1 = new Keyframe[3];
			ksPosY1 = new Keyframe[3];
			ksPosZ1 = new Keyframe[3];
		} else {
			ksRotX1 = new Keyframe[13];
			ksRotY1 = new Keyframe[13];

			ksRotZ1 = new Keyframe[13];
			ksRotW1 = new Keyframe[13];
		}
	

		// Right stick key times. Entry 13 (1.45) is placed after 1.5 and is used only for the
		// position move. Entries 14 and 15 stay unshifted.
		float[] k4 = {0, 0.075f, 0.275f, 0.375f, 0.525f, 0.65f, 0.75f, 0.9f, 1.025f, 1.125f, 1.275f, 1.4f, 1.5f, 1.45f, (CombineBeats.timeBeinningF - 0.02f), 1.5f * CombineBeats.totalToCombine};

		// Slot 13 pins the rest rotation hrr at time 0 when the pattern starts later.
		if (CombineBeats.timeBeinningF != 0) {
			for (int i = 0; i < k4.Length - 2; i++) {
				k4 [i] += CombineBeats.timeBeinningF;
			}

			//add zero points to make sure not to use values not in timeline in order to ensure ends
			ksRotX1 [13] = new Keyframe (0, hrr.x);
			ksRotY1 [13] = new Keyframe (0, hrr.y);
			ksRotZ1 [13] = new Keyframe (0, hrr.z);
			ksRotW1 [13] = new Keyframe (0, hrr.w);
		}

		if (CombineBeats.isCombine) {
		}

		// The stick strikes at hrdr at 0, 0.375, 0.75 and 1.125, the hihat times in Full. It rests
		// on hrr 0.075 after each strike and lifts to hrur before the next.
		ksRotX1 [0] = new Keyframe (k4 [0], hrdr.x);
		ksRotY1 [0] = new Keyframe (k4 [0], hrdr.y);
		ksRotZ1 [0] = new Keyframe (k4 [0], hrdr.z);
		ksRotW1 [0] = new Keyframe (k4 [0], hrdr.w);

		ksRotX1 [1] = new Keyframe (k4 [1], hrr.x);
		ksRotY1 [1] = new Keyframe (k4 [1], hrr.y);
		ksRotZ1 [1] = new Keyframe (k4 [1], hrr.z);
		ksRotW1 [1] = new Keyframe (k4 [1], hrr.w);

		ksRotX1 [2] = new Keyframe (k4 [2], hrur.x);
		ksRotY1 [2] = new Keyframe (k4 [2], hrur.y);
		ksRotZ1 [2] = new Keyframe (k4 [2], hrur.z);
		ksRotW1 [2] = new Keyframe (k4 [2], hrur.w);

		ksRotX1 [3] = new Keyframe (k4 [3], hrdr.x);
		ksRotY1 [3] = new Keyframe (k4 [3], hrdr.y);
		ksRotZ1 [3] = new Keyframe (k4 [3], hrdr.z);
		ksRotW1 [3] = new Keyframe (k4 [3], hrdr.w);

		ksRotX1 [4] = new Keyframe (k4 [4], hrr.x);
		ksRotY1 [4] = new Keyframe (k4 [4], hrr.y);
		ksRotZ1 [4] = new Keyframe (k4 [4], hrr.z);
		ksRotW1 [4] = new Keyframe (k4 [4], hrr.w);

		ksRotX1 [5] = new Keyframe (k4 [5], hrur.x);
		ksRotY1 [5] = new Keyframe (k4 [5], hrur.y);
		ksRotZ1 [5] = new Keyframe (k4 [5], hrur.z);
		ksRotW1 [5] = new Keyframe (k4 [5], hrur.w);

		ksRotX1 [6] = new Keyframe (k4 [6], hrdr.x);
		ksRotY1 [6] = new Keyframe (k4 [6], hrdr.y);
		ksRotZ1 [6] = new Keyframe (k4 [6], hrdr.z);
		ksRotW1 [6] = new Keyframe (k4 [6], hrdr.w);

		ksRotX1 [7] = new Keyframe (k4 [7], hrr.x);
		ksRotY1 [7] = new Keyframe (k4 [7], hrr.y);
		ksRotZ1 [7] = new Keyframe (k4 [7], hrr.z);
		ksRotW1 [7] = new Keyframe (k4 [7], hrr.w);

		ksRotX1 [8] = new Keyframe (k4 [8], hrur.x);
		ksRotY1 [8] = new Keyframe (k4 [8], hrur.y);
		ksRotZ1 [8] = new Keyframe (k4 [8], hrur.z);
		ksRotW1 [8] = new Keyframe (k4 [8], hrur.w);

		ksRotX1 [9] = new Keyframe (k4 [9], hrdr.x);
		ksRotY1 [9] = new Keyframe (k4 [9], hrdr.y);
		ksRotZ1 [9] = new Keyframe (k4 [9], hrdr.z);
		ksRotW1 [9] = new Keyframe (k4 [9], hrdr.w);

		ksRotX1 [10] = new Keyframe (k4 [10], hrr.x);
		ksRotY1 [10] = new Keyframe (k4 [10], hrr.y);
		ksRotZ1 [10] = new Keyframe (k4 [10], hrr.z);
		ksRotW1 [10] = new Keyframe (k4 [10], hrr.w);

		// Alone, the stick lifts at 1.4 and strikes again at 1.5, where the next loop's first
		// hihat falls.
		if (!CombineBeats.isCombine) {
			ksRotX1 [11] = new Keyframe (k4 [11], hrur.x);
			ksRotY1 [11] = new Keyframe (k4 [11], hrur.y);
			ksRotZ1 [11] = new Keyframe (k4 [11], hrur.z);
			ksRotW1 [11] = new Keyframe (k4 [11], hrur.w);

			ksRotX1 [12] = new Keyframe (k4 [12], hrdr.x);
			ksRotY1 [12] = new Keyframe (k4 [12], hrdr.y);
			ksRotZ1 [12] = new Keyframe (k4 [12], hrdr.z);
			ksRotW1 [12] = new Keyframe (k4 [12], hrdr.w);
		} else if (CombineBeats.timeBeinningF == 0) {
			// Position holds hpr from 0 to 1.275 and then moves to the shared combined position by
			// 1.45. The finish-up and finish-down rotations replace the last lift and strike.
			ksPosX1 [0] = new Keyframe (k4 [0], hpr.x);
			ksPosY1 [0] = new Keyframe (k4 [0], hpr.y);
			ksPosZ1 [0] = new Keyframe (k4 [0], hpr.z);

			ksPosX1 [1] = new Keyframe (k4 [10], hpr.x);
			ksPosY1 [1] = new Keyframe (k4 [10], hpr.y);
			ksPosZ1 [1] = new Keyframe (k4 [10], hpr.z);

			ksPosX1 [2] = new Keyframe (k4 [13], CombineBeats.rightStickCombPOS.x);
			ksPosY1 [2] = new Keyframe (k4 [13], CombineBeats.rightStickCombPOS.y);
			ksPosZ1 [2] = new Keyframe (k4 [13], CombineBeats.rightStickCombPOS.z);

			ksRotX1 [11] = new Keyframe (k4 [11], CombineBeats.rightStickCombFinishU.x);
			ksRotY1 [11] = new Keyframe (k4 [11], CombineBeats.rightStickCombFinishU.y);
			ksRotZ1 [11] = new Keyframe (k4 [11], CombineBeats.rightStickCombFinishU.z);
			ksRotW1 [11] = new Keyframe (k4 [11], CombineBeats.rightStickCombFinishU.w);

			ksRotX1 [12] = new Keyframe (k4 [12], CombineBeats.rightStickCombFinishD.x);
			ksRotY1 [12] = new Keyframe (k4 [12], CombineBeats.rightStickCombFinishD.y);
			ksRotZ1 [12] = new Keyframe (k4 [12], CombineBeats.rightStickCombFinishD.z);
			ksRotW1 [12] = new Keyframe (k4 [12], CombineBeats.rightStickCombFinishD.w);
		} else {
			// Same as above, but uses the second set of shared poses for a pattern that starts
			// later.
			ksPosX1 [0] = new Keyframe (k4 [0], hpr.x);
			ksPosY1 [0] = new Keyframe (k4 [0], hpr.y);
			ksPosZ1 [0] = new Keyframe (k4 [0], hpr.z);

			ksPosX1 [1] = new Keyframe (k4 [10], hpr.x);
			ksPosY1 [1] = new Keyframe (k4 [10], hpr.y);
			ksPosZ1 [1] = new Keyframe (k4 [10], hpr.z);

			ksPosX1 [2] = new Keyframe (k4 [13], CombineBeats.rightStickCombPOS2.x);
			ksPosY1 [2] = new Keyframe (k4 [13], CombineBeats.rightStickCombPOS2.y);
			ksPosZ1 [2] = new Keyframe (k4 [13], CombineBeats.rightStickCombPOS2.z);

			ksRotX1 [11] = new Keyframe (k4 [11], CombineBeats.rightStickCombFinishU2.x);
			ksRotY1 [11] = new Keyframe (k4 [11], CombineBeats.rightStickCombFinishU2.y);
			ksRotZ1 [11] = new Keyframe (k4 [11], CombineBeats.rightStickCombFinishU2.z);
			ksRotW1 [11] = new Keyframe (k4 [11], CombineBeats.rightStickCombFinishU2.w);

			ksRotX1 [12] = new Keyframe (k4 [12], CombineBeats.rightStickCombFinishD2.x);
			ksRotY1 [12] = new Keyframe (k4 [12], CombineBeats.rightStickCombFinishD2.y);
			ksRotZ1 [12] = new Keyframe (k4 [12], CombineBeats.rightStickCombFinishD2.z);
			ksRotW1 [12] = new Keyframe (k4 [12], CombineBeats.rightStickCombFinishD2.w);
		}

		// Hands the right stick tracks over in the same split as the left stick.
		animControl.AssignRStickP1 (ksRotX1, ksRotY1);
		animControl.AssignRStickP2 (ksRotZ1, ksRotW1);

		animControl.AssignRStickPOS (ksPosX1, ksPosY1);
		animControl.AssignRStickPOS2 (ksPosZ1);

		// Right pedal arrays have 14 slots in combine mode and 13 alone. Slot 13 holds a 3.00 key.
		if (CombineBeats.isCombine) {
			ksRotX2 = new Keyframe[14];
			ksRotY2 = new Keyframe[14];

			ksRotZ2 = new Keyframe[14];
			ksRotW2 = new Keyframe[14];
		} else {
			ksRotX2 = new Keyframe[13];
			ksRotY2 = new Keyframe[13];

			ksRotZ2 = new Keyframe[13];
			ksRotW2 = new Keyframe[13];
		}
		// The pedal is down at 0, 0.25, 0.75 and 1.0, four of Full's five kick times, and rises
		// 0.07 after each. Length - 1 in the loop below shifts the closing 1.5 but leaves 3.00
		// absolute.
		float[] k5 = {0, 0.07f, 0.2f, 0.25f, 0.32f, 0.7f, 0.75f, 0.82f, 0.95f, 1.0f, 1.07f, 1.45f, 1.50f, 3.00f };

		if (CombineBeats.timeBeinningF != 0) {
			for (int i = 0; i < k5.Length - 1; i++) {
				k5 [i] += CombineBeats.timeBeinningF;
			}

			//add zero points to make sure not to use values not in timeline in order to ensure ends
			ksRotX2 [13] = new Keyframe (k5[13], RPD.x);
			ksRotY2 [13] = new Keyframe (k5[13], RPD.y);
			ksRotZ2 [13] = new Keyframe (k5[13], RPD.z);
			ksRotW2 [13] = new Keyframe (k5[13], RPD.w);
		}
		// A combined pattern that starts at zero also closes the pedal at 3.00 with RPD.
		if (CombineBeats.isCombine && CombineBeats.timeBeinningF == 0) {
			ksRotX2 [13] = new Keyframe (k5[13], RPD.x);
			ksRotY2 [13] = new Keyframe (k5[13], RPD.y);
			ksRotZ2 [13] = new Keyframe (k5[13], RPD.z);
			ksRotW2 [13] = new Keyframe (k5[13], RPD.w);
		}

		//Primary

		ksRotX2 [0] = new Keyframe (k5 [0], RPD.x);
		ksRotY2 [0] = new Keyframe (k5 [0], RPD.y);
		ksRotZ2 [0] = new Keyframe (k5 [0], RPD.z);
		ksRotW2 [0] = new Keyframe (k5 [0], RPD.w);

		ksRotX2 [1] = new Keyframe ( k5[1], RPU.x);
		ksRotY2 [1] = new Keyframe (k5 [1], RPU.y);
		ksRotZ2 [1] = new Keyframe (k5 [1], RPU.z);
		ksRotW2 [1] = new Keyframe (k5 [1], RPU.w);

		ksRotX2 [2] = new Keyframe (k5 [2], RPU.x);
		ksRotY2 [2] = new Keyframe (k5 [2], RPU.y);
		ksRotZ2 [2] = new Keyframe (k5 [2], RPU.z);
		ksRotW2 [2] = new Keyframe (k5 [2], RPU.w);

		ksRotX2 [3] = new Keyframe (k5 [3], RPD.x);
		ksRotY2 [3] = new Keyframe (k5 [3], RPD.y);
		ksRotZ2 [3] = new Keyframe (k5 [3], RPD.z);
		ksRotW2 [3] = new Keyframe (k5 [3], RPD.w);

		ksRotX2 [4] = new Keyframe (k5 [4], RPU.x);
		ksRotY2 [4] = new Keyframe (k5 [4], RPU.y);
		ksRotZ2 [4] = new Keyframe (k5 [4], RPU.z);
		ksRotW2 [4] = new Keyframe (k5 [4], RPU.w);

		ksRotX2 [5] = new Keyframe (k5 [5], RPU.x);
		ksRotY2 [5] = new Keyframe (k5 [5], RPU.y);
		ksRotZ2 [5] = new Keyframe (k5 [5], RPU.z);
		ksRotW2 [5] = new Keyframe (k5 [5], RPU.w);

		ksRotX2 [6] = new Keyframe (k5 [6], RPD.x);
		ksRotY2 [6] = new Keyframe (k5 [6], RPD.y);
		ksRotZ2 [6] = new Keyframe (k5 [6], RPD.z);
		ksRotW2 [6] = new Keyframe (k5 [6], RPD.w);

		ksRotX2 [7] = new Keyframe (k5 [7], RPU.x);
		ksRotY2 [7] = new Keyframe (k5 [7], RPU.y);
		ksRotZ2 [7] = new Keyframe (k5 [7], RPU.z);
		ksRotW2 [7] = new Keyframe (k5 [7], RPU.w);

		ksRotX2 [8] = new Keyframe (k5 [8], RPU.x);
		ksRotY2 [8] = new Keyframe (k5 [8], RPU.y);
		ksRotZ2 [8] = new Keyframe (k5 [8], RPU.z);
		ksRotW2 [8] = new Keyframe (k5 [8], RPU.w);

		ksRotX2 [9] = new Keyframe (k5 [9], RPD.x);
		ksRotY2 [9] = new Keyframe (k5 [9], RPD.y);
		ksRotZ2 [9] = new Keyframe (k5 [9], RPD.z);
		ksRotW2 [9] = new Keyframe (k5 [9], RPD.w);

		ksRotX2 [10] = new Keyframe (k5 [10], RPU.x);
		ksRotY2 [10] = new Keyframe (k5 [10], RPU.y);
		ksRotZ2 [10] = new Keyframe (k5 [10], RPU.z);
		ksRotW2 [10] = new Keyframe (k5 [10], RPU.w);

		ksRotX2 [11] = new Keyframe (k5 [11], RPU.x);
		ksRotY2 [11] = new Keyframe (k5 [11], RPU.y);
		ksRotZ2 [11] = new Keyframe (k5 [11], RPU.z);
		ksRotW2 [11] = new Keyframe (k5 [11], RPU.w);

		// When combining, kdR chooses whether the pedal ends down or up at 1.5.
		if (CombineBeats.kdR == true) {
			ksRotX2 [12] = new Keyframe (k5 [12], RPD.x);
			ksRotY2 [12] = new Keyframe (k5 [12], RPD.y);
			ksRotZ2 [12] = new Keyframe (k5 [12], RPD.z);
			ksRotW2 [12] = new Keyframe (k5 [12], RPD.w);
		} else {
			ksRotX2 [12] = new Keyframe (k5 [12], RPU.x);
			ksRotY2 [12] = new Keyframe (k5 [12], RPU.y);
			ksRotZ2 [12] = new Keyframe (k5 [12], RPU.z);
			ksRotW2 [12] = new Keyframe (k5 [12], RPU.w);
		}

		// Alone, the pedal always ends down at 1.5, whatever kdR holds.
		if (!CombineBeats.isCombine) {
			ksRotX2 [12] = new Keyframe (k5 [12], RPD.x);
			ksRotY2 [12] = new Keyframe (k5 [12], RPD.y);
			ksRotZ2 [12] = new Keyframe (k5 [12], RPD.z);
			ksRotW2 [12] = new Keyframe (k5 [12], RPD.w);
		}

		animControl.AssignKickRP1 (ksRotX2, ksRotY2);
		animControl.AssignKickRP2 (ksRotZ2, ksRotW2);


		// The second right pedal pair reuses k5 as it was already shifted above. If k5 moved, or
		// its shift were skipped, these keys would lose their offset.
		if (CombineBeats.isCombine) {
			ksRotX3 = new Keyframe[14];
			ksRotY3 = new Keyframe[14];

			ksRotZ3 = new Keyframe[14];
			ksRotW3 = new Keyframe[14];
		} else {
			ksRotX3 = new Keyframe[13];
			ksRotY3 = new Keyframe[13];

			ksRotZ3 = new Keyframe[13];
			ksRotW3 = new Keyframe[13];
		}

		// Same closing key at 3.00, using RBD.
		if (CombineBeats.timeBeinningF != 0) {
			ksRotX3 [13] = new Keyframe (k5[13], RBD.x);
			ksRotY3 [13] = new Keyframe (k5[13], RBD.y);
			ksRotZ3 [13] = new Keyframe (k5[13], RBD.z);
			ksRotW3 [13] = new Keyframe (k5[13], RBD.w);
		}
		if (CombineBeats.isCombine && CombineBeats.timeBeinningF == 0) {
			ksRotX3 [13] = new Keyframe (k5[13], RBD.x);
			ksRotY3 [13] = new Keyframe (k5[13], RBD.y);
			ksRotZ3 [13] = new Keyframe (k5[13], RBD.z);
			ksRotW3 [13] = new Keyframe (k5[13], RBD.w);
		}

		//Primary

		ksRotX3 [0] = new Keyframe (k5 [0], RBD.x);
		ksRotY3 [0] = new Keyframe (k5 [0], RBD.y);
		ksRotZ3 [0] = new Keyframe (k5 [0], RBD.z);
		ksRotW3 [0] = new Keyframe (k5 [0], RBD.w);

		ksRotX3 [1] = new Keyframe ( k5[1], RBU.x);
		ksRotY3 [1] = new Keyframe (k5 [1], RBU.y);
		ksRotZ3 [1] = new Keyframe (k5 [1], RBU.z);
		ksRotW3 [1] = new Keyframe (k5 [1], RBU.w);

		ksRotX3 [2] = new Keyframe (k5 [2], RBU.x);
		ksRotY3 [2] = new Keyframe (k5 [2], RBU.y);
		ksRotZ3 [2] = new Keyframe (k5 [2], RBU.z);
		ksRotW3 [2] = new Keyframe (k5 [2], RBU.w);

		ksRotX3 [3] = new Keyframe (k5 [3], RBD.x);
		ksRotY3 [3] = new Keyframe (k5 [3], RBD.y);
		ksRotZ3 [3] = new Keyframe (k5 [3], RBD.z);
		ksRotW3 [3] = new Keyframe (k5 [3], RBD.w);

		ksRotX3 [4] = new Keyframe (k5 [4], RBU.x);
		ksRotY3 [4] = new Keyframe (k5 [4], RBU.y);
		ksRotZ3 [4] = new Keyframe (k5 [4], RBU.z);
		ksRotW3 [4] = new Keyframe (k5 [4], RBU.w);

		ksRotX3 [5] = new Keyframe (k5 [5], RBU.x);
		ksRotY3 [5] = new Keyframe (k5 [5], RBU.y);
		ksRotZ3 [5] = new Keyframe (k5 [5], RBU.z);
		ksRotW3 [5] = new Keyframe (k5 [5], RBU.w);

		ksRotX3 [6] = new Keyframe (k5 [6], RBD.x);
		ksRotY3 [6] = new Keyframe (k5 [6], RBD.y);
		ksRotZ3 [6] = new Keyframe (k5 [6], RBD.z);
		ksRotW3 [6] = new Keyframe (k5 [6], RBD.w);

		ksRotX3 [7] = new Keyframe (k5 [7], RBU.x);
		ksRotY3 [7] = new Keyframe (k5 [7], RBU.y);
		ksRotZ3 [7] = new Keyframe (k5 [7], RBU.z);
		ksRotW3 [7] = new Keyframe (k5 [7], RBU.w);

		ksRotX3 [8] = new Keyframe (k5 [8], RBU.x);
		ksRotY3 [8] = new Keyframe (k5 [8], RBU.y);
		ksRotZ3 [8] = new Keyframe (k5 [8], RBU.z);
		ksRotW3 [8] = new Keyframe (k5 [8], RBU.w);

		ksRotX3 [9] = new Keyframe (k5 [9], RBD.x);
		ksRotY3 [9] = new Keyframe (k5 [9], RBD.y);
		ksRotZ3 [9] = new Keyframe (k5 [9], RBD.z);
		ksRotW3 [9] = new Keyframe (k5 [9], RBD.w);

		ksRotX3 [10] = new Keyframe (k5 [10], RBU.x);
		ksRotY3 [10] = new Keyframe (k5 [10], RBU.y);
		ksRotZ3 [10] = new Keyframe (k5 [10], RBU.z);
		ksRotW3 [10] = new Keyframe (k5 [10], RBU.w);

		ksRotX3 [11] = new Keyframe (k5 [11], RBU.x);
		ksRotY3 [11] = new Keyframe (k5 [11], RBU.y);
		ksRotZ3 [11] = new Keyframe (k5 [11], RBU.z);
		ksRotW3 [11] = new Keyframe (k5 [11], RBU.w);

		// Same end rule as the first pair: kdR decides when combining, and alone the pedal ends
		// down.
		if (CombineBeats.kdR == true) {
			ksRotX3 [12] = new Keyframe (k5 [12], RBD.x);
			ksRotY3 [12] = new Keyframe (k5 [12], RBD.y);
			ksRotZ3 [12] = new Keyframe (k5 [12], RBD.z);
			ksRotW3 [12] = new Keyframe (k5 [12], RBD.w);
		} else {
			ksRotX3 [12] = new Keyframe (k5 [12], RBU.x);
			ksRotY3 [12] = new Keyframe (k5 [12], RBU.y);
			ksRotZ3 [12] = new Keyframe (k5 [12], RBU.z);
			ksRotW3 [12] = new Keyframe (k5 [12], RBU.w);
		}

		if (!CombineBeats.isCombine) {
			ksRotX3 [12] = new Keyframe (k5 [12], RBD.x);
			ksRotY3 [12] = new Keyframe (k5 [12], RBD.y);
			ksRotZ3 [12] = new Keyframe (k5 [12], RBD.z);
			ksRotW3 [12] = new Keyframe (k5 [12], RBD.w);
		}

		animControl.AssignKickRB1 (ksRotX3, ksRotY3);
		animControl.AssignKickRB2 (ksRotZ3, ksRotW3);


		// Left pedal arrays: 6 slots in combine mode, 5 alone.
		if (CombineBeats.isCombine) {
			ksRotX4 = new Keyframe[6];
			ksRotY4 = new Keyframe[6];

			ksRotZ4 = new Keyframe[6];
			ksRotW4 = new Keyframe[6];
		} else {
			ksRotX4 = new Keyframe[5];
			ksRotY4 = new Keyframe[5];

			ksRotZ4 = new Keyframe[5];
			ksRotW4 = new Keyframe[5];


		}
		// The left pedal presses only at 0.875, the quieter kick in Full that the right pedal
		// skips. 3.00 is left unshifted.
		float[] k6 = {0, 0.825f, 0.875f, 0.945f, 1.5f, 3.00f};

		// For a pattern that starts later, slot 5 holds the up pose at time 0.
		if (CombineBeats.timeBeinningF != 0) {
			for (int i = 0; i < k6.Length - 1; i++) {
				k6 [i] += CombineBeats.timeBeinningF;
			}

			//add zero points to make sure not to use values not in timeline in order to ensure ends
			ksRotX4 [5] = new Keyframe ( 0, LPU.x);
			ksRotY4 [5] = new Keyframe (0, LPU.y);
			ksRotZ4 [5] = new Keyframe (0, LPU.z);
			ksRotW4 [5] = new Keyframe (0, LPU.w);
		}
		// A combined pattern that starts at zero places slot 5 at 3.00 instead.
		if (CombineBeats.isCombine && CombineBeats.timeBeinningF == 0) {
			ksRotX4 [5] = new Keyframe (k6[5], LPU.x);
			ksRotY4 [5] = new Keyframe (k6[5], LPU.y);
			ksRotZ4 [5] = new Keyframe (k6[5], LPU.z);
			ksRotW4 [5] = new Keyframe (k6[5], LPU.w);
		}

		//Primary

		ksRotX4 [0] = new Keyframe (k6 [0], LPU.x);
		ksRotY4 [0] = new Keyframe (k6 [0], LPU.y);
		ksRotZ4 [0] = new Keyframe (k6 [0], LPU.z);
		ksRotW4 [0] = new Keyframe (k6 [0], LPU.w);

		ksRotX4 [1] = new Keyframe ( k6[1], LPU.x);
		ksRotY4 [1] = new Keyframe (k6 [1], LPU.y);
		ksRotZ4 [1] = new Keyframe (k6 [1], LPU.z);
		ksRotW4 [1] = new Keyframe (k6 [1], LPU.w);

		// Down at 0.875 for one hit: up at 0.825, down at 0.875, up again at 0.945.
		ksRotX4 [2] = new Keyframe (k6 [2], LPD.x);
		ksRotY4 [2] = new Keyframe (k6 [2], LPD.y);
		ksRotZ4 [2] = new Keyframe (k6 [2], LPD.z);
		ksRotW4 [2] = new Keyframe (k6 [2], LPD.w);

		ksRotX4 [3] = new Keyframe (k6 [3], LPU.x);
		ksRotY4 [3] = new Keyframe (k6 [3], LPU.y);
		ksRotZ4 [3] = new Keyframe (k6 [3], LPU.z);
		ksRotW4 [3] = new Keyframe (k6 [3], LPU.w);

		ksRotX4 [4] = new Keyframe (k6 [4], LPU.x);
		ksRotY4 [4] = new Keyframe (k6 [4], LPU.y);
		ksRotZ4 [4] = new Keyframe (k6 [4], LPU.z);
		ksRotW4 [4] = new Keyframe (k6 [4], LPU.w);

		animControl.AssignKickLP1 (ksRotX4, ksRotY4);
		animControl.AssignKickLP2 (ksRotZ4, ksRotW4);

		// The second left pedal pair uses k6 as already shifted above.
		if (CombineBeats.isCombine) {
			ksRotX5 = new Keyframe[6];
			ksRotY5 = new Keyframe[6];

			ksRotZ5 = new Keyframe[6];
			ksRotW5 = new Keyframe[6];
		} else {
			ksRotX5 = new Keyframe[5];
			ksRotY5 = new Keyframe[5];

			ksRotZ5 = new Keyframe[5];
			ksRotW5 = new Keyframe[5];
		}
		// Slot 5 is filled under the same two conditions as in the first left pair, at time 0 or
		// at 3.00.
		if (CombineBeats.timeBeinningF != 0) {
			ksRotX5 [5] = new Keyframe ( 0, LBU.x);
			ksRotY5 [5] = new Keyframe (0, LBU.y);
			ksRotZ5 [5] = new Keyframe (0, LBU.z);
			ksRotW5 [5] = new Keyframe (0, LBU.w);
		}
		if (CombineBeats.isCombine && CombineBeats.timeBeinningF == 0) {
			ksRotX5 [5] = new Keyframe (k6[5], LBU.x);
			ksRotY5 [5] = new Keyframe (k6[5], LBU.y);
			ksRotZ5 [5] = new Keyframe (k6[5], LBU.z);
			ksRotW5 [5] = new Keyframe (k6[5], LBU.w);
		}

		//Primary

		ksRotX5 [0] = new Keyframe (k6 [0], LBU.x);
		ksRotY5 [0] = new Keyframe (k6 [0], LBU.y);
		ksRotZ5 [0] = new Keyframe (k6 [0], LBU.z);
		ksRotW5 [0] = new Keyframe (k6 [0], LBU.w);

		ksRotX5 [1] = new Keyframe (k6 [1], LBU.x);
		ksRotY5 [1] = new Keyframe (k6 [1], LBU.y);
		ksRotZ5 [1] = new Keyframe (k6 [1], LBU.z);
		ksRotW5 [1] = new Keyframe (k6 [1], LBU.w);

		ksRotX5 [2] = new Keyframe (k6 [2], LBD.x);
		ksRotY5 [2] = new Keyframe (k6 [2], LBD.y);
		ksRotZ5 [2] = new Keyframe (k6 [2], LBD.z);
		ksRotW5 [2] = new Keyframe (k6 [2], LBD.w);

		ksRotX5 [3] = new Keyframe (k6 [3], LBU.x);
		ksRotY5 [3] = new Keyframe (k6 [3], LBU.y);
		ksRotZ5 [3] = new Keyframe (k6 [3], LBU.z);
		ksRotW5 [3] = new Keyframe (k6 [3], LBU.w);

		ksRotX5 [4] = new Keyframe (k6 [4], LBU.x);
		ksRotY5 [4] = new Keyframe (k6 [4], LBU.y);
		ksRotZ5 [4] = new Keyframe (k6 [4], LBU.z);
		ksRotW5 [4] = new Keyframe (k6 [4], LBU.w);

		animControl.AssignKickLB1 (ksRotX5, ksRotY5);
		animControl.AssignKickLB2 (ksRotZ5, ksRotW5);
		
		// Written after both right pedal pairs have read kdR, so the values set here affect only
		// whatever reads them afterwards.
		CombineBeats.kdR = true;
		CombineBeats.kdL = false;
			
		// Called last, once every track above has been handed to animControl.
		animControl.AnimInfoReceived ();
	}

	/// <summary>
	/// Composites Full's hits. Kick, snare and hihat each go onto their own track call, shifted by
	/// timeBeinningF when it is nonzero. These times are the ones that Start's curves and keyframes
	/// follow.
	/// </summary>
	void Full() {
		// Full, Half and Third each point PCMAll at a different buffer before compositing; after
		// Start's three calls it is left on PCMBuffer2, which Third set.
		SSref.PCMAll = SSref.PCMBuffer;

		float[] kick1 = {0, 0.25f, 0.75f, 0.875f, 1.0f};
		float secondBegin = CombineBeats.timeBeinningF;
		if (secondBegin != 0) {
			for (int i = 0; i < kick1.Length; i++) {
				kick1 [i] += secondBegin;

			}
		}
		SSref.CompositeSampleOntoTrack (kick1[0], 1);
		SSref.CompositeSampleOntoTrack (kick1[1], 1);
		SSref.CompositeSampleOntoTrack (kick1[2], 1);
		// The hit at 0.875 is given 0.6 as its second argument, where the other kick hits use 1.
		SSref.CompositeSampleOntoTrack (kick1[3], 0.6f);
		SSref.CompositeSampleOntoTrack (kick1[4], 1);

		// Snare hits shifted by the same offset as the kicks.
		float[] snare1 = {0.375f, 0.625f, 1.125f};
		if (secondBegin != 0) {
			for (int i = 0; i < snare1.Length; i++) {
				snare1[i] += secondBegin;

			}
		}
		SSref.CompositeSampleOntoTrackA (snare1[0], 1);
		SSref.CompositeSampleOntoTrackA (snare1[1], 1);
		SSref.CompositeSampleOntoTrackA (snare1[2], 1);

		// Every hihat hit is given 0.7 as its second argument.
		float[] hihat1 = {0.0f, 0.375f, 0.75f, 1.125f};
		if (secondBegin != 0) {
			for (int i = 0; i < hihat1.Length; i++) {
				hihat1[i] += secondBegin;
			}
		}
		SSref.CompositeSampleOntoTrackB (hihat1[0],0.7f);
		SSref.CompositeSampleOntoTrackB (hihat1[1],0.7f);
		SSref.CompositeSampleOntoTrackB (hihat1[2],0.7f);
		SSref.CompositeSampleOntoTrackB (hihat1[3],0.7f);


	}

	/// <summary>
	/// The same pattern stretched by 4/3 and shifted by timeBeinningT. Example: kick 0.25 becomes
	/// 0.333 and 0.875 becomes 1.166, snare 1.125 becomes 1.5.
	/// </summary>
	void Third () {
		SSref.PCMAll = SSref.PCMBuffer2; 

		// The 0.6 kick stays at the fourth position, at 1.166.
		float[] kick = {0, 0.333f, 1.0f, 1.166f, 1.333f};
		float thirdBegin = CombineBeats.timeBeinningT;
		if (thirdBegin != 0) {
			for (int i = 0; i < kick.Length; i++) {
				kick [i] += thirdBegin;
			}
		}
		SSref.CompositeSampleOntoTrack2 (kick[0], 1);
		SSref.CompositeSampleOntoTrack2 (kick[1], 1);
		SSref.CompositeSampleOntoTrack2 (kick[2], 1);
		SSref.CompositeSampleOntoTrack2 (kick[3], 0.6f);
		SSref.CompositeSampleOntoTrack2 (kick[4], 1);

		float[] snare = {0.5f, 0.833f, 1.5f};
		if (thirdBegin != 0) {
			for (int i = 0; i < snare.Length; i++) {
				snare [i] += thirdBegin;
			}
		}
		SSref.CompositeSampleOntoTrack2A (snare[0], 1);
		SSref.CompositeSampleOntoTrack2A (snare[1], 1);
		SSref.CompositeSampleOntoTrack2A (snare[2], 1);

		float[] hihat = {0, 0.5f, 1.0f, 1.5f};
		if (thirdBegin != 0) {
			for (int i = 0; i < hihat.Length; i++) {
				hihat [i] += thirdBegin;
			}
		}
		SSref.CompositeSampleOntoTrack2B (hihat[0], 0.7f);
		SSref.CompositeSampleOntoTrack2B (hihat[1], 0.7f);
		SSref.CompositeSampleOntoTrack2B (hihat[2], 0.7f);
		SSref.CompositeSampleOntoTrack2B (hihat[3], 0.7f);


	}

	/// <summary>
	/// The same pattern stretched by 2 and shifted by timeBeinningH. Example: kick 0.875 becomes
	/// 1.75 and snare 1.125 becomes 2.25.
	/// </summary>
	void Half() {
		SSref.PCMAll = SSref.PCMBuffer3; 

		float[] kick = {0, 0.5f, 1.5f, 1.75f, 2.0f};
		float halfBegin = CombineBeats.timeBeinningH;
		if (halfBegin != 0) {
			for (int i = 0; i < kick.Length; i++) {
				kick [i] += halfBegin;
			}
		}
		SSref.CompositeSampleOntoTrack3 (kick[0], 1);
		SSref.CompositeSampleOntoTrack3 (kick[1], 1);
		SSref.CompositeSampleOntoTrack3 (kick[2], 1);
		SSref.CompositeSampleOntoTrack3 (kick[3], 0.6f);
		SSref.CompositeSampleOntoTrack3 (kick[4], 1);

		float[] snare = {0.75f, 1.25f, 2.25f};
		if (halfBegin != 0) {
			for (int i = 0; i < snare.Length; i++) {
				snare [i] += halfBegin;
			}
		}
		SSref.CompositeSampleOntoTrack3A (snare[0], 1);
		SSref.CompositeSampleOntoTrack3A (snare[1], 1);
		SSref.CompositeSampleOntoTrack3A (snare[2], 1);

		float[] hihat = {0, 0.75f, 1.5f,2.25f};
		if (halfBegin != 0) {
			for (int i = 0; i < hihat.Length; i++) {
				hihat [i] += halfBegin;
			}
		}
		SSref.CompositeSampleOntoTrack3B (hihat [0], 0.7f);
		SSref.CompositeSampleOntoTrack3B (hihat [1], 0.7f);
		SSref.CompositeSampleOntoTrack3B (hihat [2], 0.7f);
		SSref.CompositeSampleOntoTrack3B (hihat [3], 0.7f);
		// Assign is delayed by 0.05 seconds. It therefore runs after the rest of Start has
		// finished, including Third's compositing.
		Invoke ("Assign", 0.05f);
	}

	/// <summary>
	/// Runs once after the delay set in Half. It calls SSref.Assign(0). It then calls
	/// SSref.Assign(0) a second time when the pattern plays alone, or AudioCreated on animControl
	/// when combining.
	/// </summary>
	void Assign() {
		SSref.Assign (0);
		if (!CombineBeats.isCombine) {
			SSref.Assign (0);
		} else {
			animControl.AudioCreated ();
		}
	}
}
