/*
 * Lays out one drum pattern as audio and as animation. Full, Half and Third place kick, snare and
 * hihat samples through SSref at three timings, each shifted by its own CombineBeats offset. Half
 * then defers Assign by 0.05 s to finish the audio step. Start builds the indicator curves and the
 * stick and pedal keyframes from the same hit times and hands them to animControl, ending with
 * AnimInfoReceived. Shared state lives in static fields of CombineBeats and the animation scripts:
 * Awake raises their usage flags and may publish starting poses, and Start resets kdR and kdL
 * after reading them.
 */
using UnityEngine;

/// <summary>
/// Every hit time is a hard-coded constant that appears more than once: in the audio methods and
/// again in the matching curve or keyframe tables in Start. Changing a hit means editing each
/// place.
/// </summary>
public class Fluid : BaseFillsNew
{
	/// <summary>
	/// Receives every curve and keyframe set built in Start, and the AudioCreated call from Assign
	/// in combine mode. If it is null, Start throws at the first AssignKick call.
	/// </summary>
	public AnimationControl animControl;

	//KICK ANIM
	AnimationCurve curve = new AnimationCurve();
	//KICK ANIM POINT
	AnimationCurve curve90 = new AnimationCurve();

	//SNARE ANIM
	AnimationCurve curve1 = new AnimationCurve();
	//SNARE ANIM POINT
	AnimationCurve curve10 = new AnimationCurve();

	//HIHAT ANIM
	AnimationCurve curve2 = new AnimationCurve();
	//HIHAT ANIM POINT
	AnimationCurve curve20 = new AnimationCurve();

	/// <summary>
	/// Raised value of curve90. Each kick hit lifts curve90 from 0 to z while curve rises to 1.
	/// </summary>
	float z = 0.04f;
	/// <summary>
	/// Raised value of curve10 and curve20, the snare and hihat counterparts of curve90.
	/// </summary>
	float x = 0.05f;
	/// <summary>
	/// Unity calls Awake before Start, so the flags and starting poses set here are in place before
	/// this object's Start builds its timelines.
	/// </summary>
	void Awake()
	{
		// TrackDurAssign is called only outside combine mode; in combine mode this step is
		// skipped.
		if (!CombineBeats.isCombine)
		{
			SSref.TrackDurAssign (0);
		}
		// Raises the static usage flags on the seven animation scripts. Nothing in this class
		// lowers them again.
		KickAnim.isKick = true;
		SnareAnim.isSnare = true;
		HihatAnim.isHihat = true;
		RightStickAnimationScript.isRstickUsed = true;
		LeftStickAnimationScript.isLstickUsed = true;
		KickThreeDAnimL.isKickL = true;
		KickThreeDAnimR.isKickR = true;

		// Set is called before spl, srl, hpr, hrur and the four kick rotations are copied out
		// below.
		Set();

		// The current poses are published as static starting poses only when the full-timing
		// offset is zero. With any nonzero offset, the static fields in the stick scripts and
		// ManagerN keep whatever they held.
		if (CombineBeats.timeBeinningF == 0) {
			LeftStickAnimationScript.LSstartingPos = spl;
			LeftStickAnimationScript.LSstartingRot = srl;
			
			RightStickAnimationScript.RSstartingPos = hpr;
			RightStickAnimationScript.RSstartingRot = hrur;
			
			ManagerN.kpLStartRot = this.LPU;
			ManagerN.kbLStartRot = this.LBU;
			ManagerN.kpRStartRot = this.RPU;
			ManagerN.kbRStartRot = this.RBU;
		}
	}
	
	/// <summary>
	/// Audio comes first (Full, Half, Third). Then each animation block builds its timeline from
	/// hard-coded times shifted by timeBeinningF and passes it to animControl. AnimInfoReceived is
	/// called last, after every Assign call.
	/// </summary>
	void Start()
	{
		Full();
		Half();
		// Third runs last, so after these three calls PCMAll points at PCMBuffer2.
		Third();
		
		// Every animation timeline below uses this full-timing offset, while Half and Third read
		// their own offsets.
		float timeOffset = CombineBeats.timeBeinningF;

		//ANIMATION STUFF
		#region KICK MAIN RACK
		curve = new AnimationCurve();
		// Kick indicator times come in groups of four: rise start, peak, hold end and fall end,
		// mostly 0.02 apart. The second group holds for 0.026. The peaks 0.281, 0.468, 0.562 and
		// 0.75 match the kick times in Full, and the first hit is already at full value at 0.
		float[] kmr = new float[22];
		kmr[0]=0.0f;
		kmr[1]=0.02f;
		kmr[2]=0.04f;
		
		kmr[3]=0.261f;
		kmr[4]=0.281f;
		kmr[5]=0.307f;
		kmr[6]=0.327f;
		
		kmr[7]=0.448f;
		kmr[8]=0.468f;
		kmr[9]=0.488f;
		kmr[10]=0.508f;
		
		kmr[11]=0.542f;
		kmr[12]=0.562f;
		kmr[13]=0.582f;
		kmr[14]=0.602f;
		
		kmr[15]=0.73f;
		kmr[16]=0.75f;
		kmr[17]=0.77f;
		kmr[18]=0.79f;
		
		// End of the pattern at 1.5, where the curve is held at 0.
		kmr[19]=1.5f;
		
		// Closing key used only in combine mode, at 1.5 times totalToCombine; with totalToCombine
		// 3 it lands at 4.5. With totalToCombine 1 it equals kmr[19], and AddKey does not add a
		// second key at an existing time. Both keys are 0, so the curve is the same.
		kmr[20]=1.5f*CombineBeats.totalToCombine;
		// Key just before the shifted pattern; with timeOffset 1.5 it sits at 1.48. The curve then
		// stays at 0 from time 0 to 1.48 and jumps to 1 at the shifted first key, 1.5.
		kmr[21]=timeOffset-0.02f;
		
		if (timeOffset != 0) {
			// Shifts every time except the last two, which are already absolute. With timeOffset
			// 1.5 the first group moves to 1.5–1.54 and the end key to 3.0.
			for(int i=0;i<kmr.Length-2;i++){
				kmr[i]=kmr[i]+timeOffset;
			}
			
			curve.AddKey(0.0f, 0f);
			curve90.AddKey(0.0f, 0f);
			
			curve.AddKey(kmr[21],0f);
			curve90.AddKey(kmr[21],0f);
		}
		
		if(CombineBeats.isCombine){
			curve.AddKey(kmr[20],0f);
            curve90.AddKey(kmr[20],0f);
		} 
		
		// AddKey inserts keys in time order, so the order of these calls does not change the
		// curve; only the times and values matter.
		curve.AddKey(kmr[0], 1.0f);
        curve.AddKey(kmr[1], 1.0f);
        curve.AddKey(kmr[2], 0f);

        curve.AddKey(kmr[3],0f);
        curve.AddKey(kmr[4], 1.0f);
        curve.AddKey(kmr[5], 1.0f);
        curve.AddKey(kmr[6], 0f);

        curve.AddKey(kmr[7],0f);
        curve.AddKey(kmr[8], 1.0f);
        curve.AddKey(kmr[9], 1.0f);
        curve.AddKey(kmr[10], 0f);

        curve.AddKey(kmr[11],0f);
        curve.AddKey(kmr[12], 1.0f);
        curve.AddKey(kmr[13], 1.0f);
        curve.AddKey(kmr[14], 0f);

        curve.AddKey(kmr[15], 0.0f);
        curve.AddKey(kmr[16], 1.0f);
        curve.AddKey(kmr[17], 1.0f);
        curve.AddKey(kmr[18], 0f);

        curve.AddKey(kmr[19], 0f);

        // curve90 repeats curve's timing with z instead of 1 as the raised value.
        curve90.AddKey(kmr[0], z);
        curve90.AddKey(kmr[1], z);
        curve90.AddKey(kmr[2], 0f);

        curve90.AddKey(kmr[3],0f);
        curve90.AddKey(kmr[4], z);
        curve90.AddKey(kmr[5], z);
        curve90.AddKey(kmr[6], 0f);

        curve90.AddKey(kmr[7],0f);
        curve90.AddKey(kmr[8], z);
        curve90.AddKey(kmr[9], z);
        curve90.AddKey(kmr[10], 0f);

        curve90.AddKey(kmr[11],0f);
        curve90.AddKey(kmr[12], z);
        curve90.AddKey(kmr[13], z);
        curve90.AddKey(kmr[14], 0f);

        curve90.AddKey(kmr[15], 0.0f);
        curve90.AddKey(kmr[16], z);
        curve90.AddKey(kmr[17], z);
        curve90.AddKey(kmr[18], 0f);

        curve90.AddKey(kmr[19], 0f);
		

		animControl.AssignKick(curve, curve90);
		#endregion
		#region SNARE MAIN RACK
		// Snare times hold two hits: rise 0.355→0.375, fall by 0.475, then 1.105→1.125, fall by
		// 1.225. The peaks are the snare times in Full. smr[10] = 3 is the combine-mode closing
		// key and, unlike the kick and hihat ones, does not scale with totalToCombine.
		float[] smr = new float[11];
		smr[0]=0.0f;

		smr[1]=0.355f;
        smr[2]=0.375f;
        smr[3]=0.425f;
        smr[4]=0.475f;
		
        smr[5]=1.105f;
        smr[6]=1.125f;
        smr[7]=1.175f;
        smr[8]=1.225f;
		
		smr[9]=1.5f;
        smr[10]=3f;
		
		if (timeOffset != 0) {
			// Shifts all but smr[10]. No pre-offset key is added here, so with timeOffset 1.5 the
			// curve runs at 0 from the key at 0 straight to the shifted smr[0] at 1.5.
			for(int i=0;i<smr.Length-1;i++){
				smr[i]=smr[i]+timeOffset;
			}
			
			curve1.AddKey(0.0f, 0f);
			curve10.AddKey(0.0f, 0f);
		}
		
		if(CombineBeats.isCombine){
			curve1.AddKey(smr[10],0f);
            curve10.AddKey(smr[10],0f);
		} 

		curve1.AddKey(smr[0],0f);
		
		curve1.AddKey(smr[1], 0f);
        curve1.AddKey(smr[2], 1.0f);
        curve1.AddKey(smr[3], 1.0f);
        curve1.AddKey(smr[4], 0f);

        curve1.AddKey(smr[5],0f);
        curve1.AddKey(smr[6], 1.0f);
        curve1.AddKey(smr[7], 1.0f);
        curve1.AddKey(smr[8], 0f);

        curve1.AddKey(smr[9], 0f);

        curve10.AddKey(smr[0],0f);
		
		curve10.AddKey(smr[1], 0f);
        curve10.AddKey(smr[2], x);
        curve10.AddKey(smr[3], x);
        curve10.AddKey(smr[4], 0f);

        curve10.AddKey(smr[5],0f);
        curve10.AddKey(smr[6], x);
        curve10.AddKey(smr[7], x);
        curve10.AddKey(smr[8], 0f);

        curve10.AddKey(smr[9], 0f);
		

		animControl.AssignSnare(curve1, curve10);
		#endregion
		#region HIHAT MAIN RACK
		// Hihat times give four hits whose peaks, 0, 0.375, 0.75 and 1.125, are the hihat times in
		// Full. The first hit starts raised at 0 and holds to 0.05; the others rise over 0.02,
		// hold 0.05 and fall over 0.05. The last two entries play the roles of kmr[20] and
		// kmr[21].
		float[] hmr = new float[18];
		hmr[0] = 0f;
		hmr[1] = 0.05f;
		hmr[2] = 0.1f;
		
		hmr[3] = 0.355f;
        hmr[4] = 0.375f;
        hmr[5] = 0.425f;
        hmr[6] = 0.475f;
		
		hmr[7] = 0.73f;
		hmr[8] = 0.75f;
		hmr[9] = 0.8f;
		hmr[10] = 0.85f;
		
		hmr[11] = 1.105f;
		hmr[12] = 1.125f;
		hmr[13] = 1.175f;
		hmr[14] = 1.225f;
		
		hmr[15] = 1.5f;
		
		hmr[16] = 1.5f*CombineBeats.totalToCombine;
		hmr[17] = timeOffset-0.02f;
		
		if (timeOffset != 0) {
			// Same shift as the kick block: the last two entries stay absolute, and zero keys at 0
			// and just before the offset keep the indicator idle until then.
			for(int i=0;i<hmr.Length-2;i++){
				hmr[i]=hmr[i]+timeOffset;
			}
			
			curve2.AddKey(0.0f, 0f);
			curve20.AddKey(0.0f, 0f);
			
			curve2.AddKey(hmr[17], 0f);
			curve20.AddKey(hmr[17], 0f);
		}
		
		if(CombineBeats.isCombine){
			curve2.AddKey(hmr[16],0f);
            curve20.AddKey(hmr[16],0f);
		} 

		curve2.AddKey(hmr[0],1f);
		curve2.AddKey(hmr[1], 1.0f);
        curve2.AddKey(hmr[2], 0f);

        curve2.AddKey(hmr[3],0f);
        curve2.AddKey(hmr[4], 1.0f);
        curve2.AddKey(hmr[5], 1.0f);
        curve2.AddKey(hmr[6], 0f);

        curve2.AddKey(hmr[7],0f);
        curve2.AddKey(hmr[8], 1.0f);
        curve2.AddKey(hmr[9], 1.0f);
        curve2.AddKey(hmr[10], 0f);

        curve2.AddKey(hmr[11],0f);
        curve2.AddKey(hmr[12], 1.0f);
        curve2.AddKey(hmr[13], 1.0f);
        curve2.AddKey(hmr[14], 0f);

        curve2.AddKey(hmr[15], 0f);

		// curve20 repeats curve2's timing with x as the raised value.
		curve20.AddKey(hmr[0], x);
		curve20.AddKey(hmr[1], x);
        curve20.AddKey(hmr[2], 0f);

        curve20.AddKey(hmr[3],0f);
        curve20.AddKey(hmr[4], x);
        curve20.AddKey(hmr[5], x);
        curve20.AddKey(hmr[6], 0f);

        curve20.AddKey(hmr[7],0f);
        curve20.AddKey(hmr[8], x);
        curve20.AddKey(hmr[9], x);
        curve20.AddKey(hmr[10], 0f);

        curve20.AddKey(hmr[11],0f);
        curve20.AddKey(hmr[12], x);
        curve20.AddKey(hmr[13], x);
        curve20.AddKey(hmr[14], 0f);

        curve20.AddKey(hmr[15], 0f);
		

		animControl.AssignHihat(curve2, curve20);
		#endregion

		#region Left Stick P1
		// Array length follows the indices filled below. Outside combine mode there are 10 keys
		// (0–9); in combine mode there are 11 (0–10), plus index 11 at time 0 when there is an
		// offset. Position arrays are created only in combine mode; otherwise ksPosX/Y/Z keep
		// their previous contents and are still passed on below.
		if (CombineBeats.isCombine) {
			
			if (timeOffset != 0) {
				ksRotX = new Keyframe[12];
				ksRotY = new Keyframe[12];
				ksRotZ = new Keyframe[12];
				ksRotW = new Keyframe[12];
			}
			else{
				ksRotX = new Keyframe[11];
				ksRotY = new Keyframe[11];
				ksRotZ = new Keyframe[11];
				ksRotW = new Keyframe[11];
			}
			
			ksPosX = new Keyframe[2];
			ksPosY = new Keyframe[2];
			ksPosZ = new Keyframe[2];
		}
		else{
			ksRotX = new Keyframe[10];
			ksRotY = new Keyframe[10];
			ksRotZ = new Keyframe[10];
			ksRotW = new Keyframe[10];
		}
		
			// Left stick times follow one cycle: srl at 0 and 0.075, srul at 0.275, srdl at 0.375,
			// srl at 0.525. The cycle repeats 0.75 later (0.825, 1.025, 1.125, 1.275), so srdl
			// lands on the snare times in Full. Index 9 (1.5) closes the loop outside combine
			// mode; indices 10 (1.4) and 11 (1.5) are read only in combine mode.
			float[] lspi = new float[12];
			lspi[0] = 0f;
			lspi[1] = 0.075f;
			lspi[2] = 0.275f;
			lspi[3] = 0.375f;
			lspi[4] = 0.525f;
			lspi[5] = 0.825f;
			lspi[6] = 1.025f;
			lspi[7] = 1.125f;
			lspi[8] = 1.275f;
			lspi[9] = 1.5f;
			lspi[10] = 1.4f;
			lspi[11] = 1.5f;
		
		if (timeOffset != 0) {
		// Unlike the indicator tables, every entry here is shifted, including 10 and 11.
		for(int i=0;i<lspi.Length;i++){
			lspi[i]=lspi[i]+timeOffset;
		}
		
			// Extra key at time 0 holding srl, so the stick rests from 0 until the shifted pattern
			// starts.
			ksRotX[11] = new Keyframe(0f, srl.x);
			ksRotY[11] = new Keyframe(0f, srl.y);
			ksRotZ[11] = new Keyframe(0f, srl.z);
			ksRotW[11] = new Keyframe(0f, srl.w);
		}
		
			ksRotX[0] = new Keyframe(lspi[0], srl.x);
			ksRotY[0] = new Keyframe(lspi[0], srl.y);
			ksRotZ[0] = new Keyframe(lspi[0], srl.z);
			ksRotW[0] = new Keyframe(lspi[0], srl.w);
			
			ksRotX[1] = new Keyframe(lspi[1], srl.x);
			ksRotY[1] = new Keyframe(lspi[1], srl.y);
			ksRotZ[1] = new Keyframe(lspi[1], srl.z);
			ksRotW[1] = new Keyframe(lspi[1], srl.w);
			
			ksRotX[2] = new Keyframe(lspi[2], srul.x);
			ksRotY[2] = new Keyframe(lspi[2], srul.y);
			ksRotZ[2] = new Keyframe(lspi[2], srul.z);
			ksRotW[2] = new Keyframe(lspi[2], srul.w);
			
			ksRotX[3] = new Keyframe(lspi[3], srdl.x);
			ksRotY[3] = new Keyframe(lspi[3], srdl.y);
			ksRotZ[3] = new Keyframe(lspi[3], srdl.z);
			ksRotW[3] = new Keyframe(lspi[3], srdl.w);
			
			ksRotX[4] = new Keyframe(lspi[4], srl.x);
			ksRotY[4] = new Keyframe(lspi[4], srl.y);
			ksRotZ[4] = new Keyframe(lspi[4], srl.z);
			ksRotW[4] = new Keyframe(lspi[4], srl.w);
			
			ksRotX[5] = new Keyframe(lspi[5], srl.x);
			ksRotY[5] = new Keyframe(lspi[5], srl.y);
			ksRotZ[5] = new Keyframe(lspi[5], srl.z);
			ksRotW[5] = new Keyframe(lspi[5], srl.w);
			
			ksRotX[6] = new Keyframe(lspi[6], srul.x);
			ksRotY[6] = new Keyframe(lspi[6], srul.y);
			ksRotZ[6] = new Keyframe(lspi[6], srul.z);
			ksRotW[6] = new Keyframe(lspi[6], srul.w);
			
			ksRotX[7] = new Keyframe(lspi[7], srdl.x);
			ksRotY[7] = new Keyframe(lspi[7], srdl.y);
			ksRotZ[7] = new Keyframe(lspi[7], srdl.z);
			ksRotW[7] = new Keyframe(lspi[7], srdl.w);
			
			ksRotX[8] = new Keyframe(lspi[8], srl.x);
			ksRotY[8] = new Keyframe(lspi[8], srl.y);
			ksRotZ[8] = new Keyframe(lspi[8], srl.z);
			ksRotW[8] = new Keyframe(lspi[8], srl.w);
			
		// There are three endings. Outside combine mode, the stick returns to srl at 1.5. In
		// combine mode, position holds spl at 1.275 and moves to a CombineBeats position at 1.4,
		// while rotation goes from the FinishU pose at 1.4 to FinishD at 1.5. The unsuffixed poses
		// apply when timeOffset is zero, the ones ending in 2 otherwise.
		if (!CombineBeats.isCombine) {
			ksRotX[9] = new Keyframe(lspi[9], srl.x);
			ksRotY[9] = new Keyframe(lspi[9], srl.y);
			ksRotZ[9] = new Keyframe(lspi[9], srl.z);
			ksRotW[9] = new Keyframe(lspi[9], srl.w);
		} else if (timeOffset == 0) {
			ksPosX[0] = new Keyframe(lspi[8], spl.x);
			ksPosY[0] = new Keyframe(lspi[8], spl.y);
			ksPosZ[0] = new Keyframe(lspi[8], spl.z);
			
			ksPosX[1] = new Keyframe(lspi[10], CombineBeats.leftStickCombPOS.x);
			ksPosY[1] = new Keyframe(lspi[10], CombineBeats.leftStickCombPOS.y);
			ksPosZ[1] = new Keyframe(lspi[10], CombineBeats.leftStickCombPOS.z);
			
			ksRotX[9] = new Keyframe(lspi[10], CombineBeats.leftStickCombFinishU.x);
			ksRotY[9] = new Keyframe(lspi[10], CombineBeats.leftStickCombFinishU.y);
			ksRotZ[9] = new Keyframe(lspi[10], CombineBeats.leftStickCombFinishU.z);
			ksRotW[9] = new Keyframe(lspi[10], CombineBeats.leftStickCombFinishU.w);
			
			ksRotX[10] = new Keyframe(lspi[11], CombineBeats.leftStickCombFinishD.x);
			ksRotY[10] = new Keyframe(lspi[11], CombineBeats.leftStickCombFinishD.y);
			ksRotZ[10] = new Keyframe(lspi[11], CombineBeats.leftStickCombFinishD.z);
			ksRotW[10] = new Keyframe(lspi[11], CombineBeats.leftStickCombFinishD.w);
			} else {
				ksPosX[0] = new Keyframe(lspi[8], spl.x);
				ksPosY[0] = new Keyframe(lspi[8], spl.y);
				ksPosZ[0] = new Keyframe(lspi[8], spl.z);
				
				ksPosX[1] = new Keyframe(lspi[10], CombineBeats.leftStickCombPOS2.x);
				ksPosY[1] = new Keyframe(lspi[10], CombineBeats.leftStickCombPOS2.y);
				ksPosZ[1] = new Keyframe(lspi[10], CombineBeats.leftStickCombPOS2.z);
				
				ksRotX[9] = new Keyframe(lspi[10], CombineBeats.leftStickCombFinishU2.x);
				ksRotY[9] = new Keyframe(lspi[10], CombineBeats.leftStickCombFinishU2.y);
				ksRotZ[9] = new Keyframe(lspi[10], CombineBeats.leftStickCombFinishU2.z);
				ksRotW[9] = new Keyframe(lspi[10], CombineBeats.leftStickCombFinishU2.w);
				
				ksRotX[10] = new Keyframe(lspi[11], CombineBeats.leftStickCombFinishD2.x);
				ksRotY[10] = new Keyframe(lspi[11], CombineBeats.leftStickCombFinishD2.y);
				ksRotZ[10] = new Keyframe(lspi[11], CombineBeats.leftStickCombFinishD2.z);
				ksRotW[10] = new Keyframe(lspi[11], CombineBeats.leftStickCombFinishD2.w);
			}
		
		// Rotation channels go out in pairs (x,y then z,w), and position as x,y then z on its own.
		animControl.AssignLStickP1(ksRotX, ksRotY);
		animControl.AssignLStickP2(ksRotZ, ksRotW);
		animControl.AssignLStickPOS(ksPosX, ksPosY);
		animControl.AssignLStickPOS2(ksPosZ);
		#endregion
		#region Right Stick P1
		// Both modes fill 16 rotation keys (0–15); index 16 is added at time 0 when combine mode
		// has an offset. Combine mode also gets three position keys. Outside combine mode the
		// position arrays keep their previous contents.
		if (CombineBeats.isCombine) {
			if (timeOffset != 0) {
				ksRotX1 = new Keyframe[17];
				ksRotY1 = new Keyframe[17];
				ksRotZ1 = new Keyframe[17];
				ksRotW1 = new Keyframe[17];
			}
			else{
				ksRotX1 = new Keyframe[16];
				ksRotY1 = new Keyframe[16];
				ksRotZ1 = new Keyframe[16];
				ksRotW1 = new Keyframe[16];
			}
			
			ksPosX1 = new Keyframe[3];
			ksPosY1 = new Keyframe[3];
			ksPosZ1 = new Keyframe[3];
		}
		else{
			ksRotX1 = new Keyframe[16];
			ksRotY1 = new Keyframe[16];
			ksRotZ1 = new Keyframe[16];
			ksRotW1 = new Keyframe[16];
		}
		
		
		// Right stick times start with hrdr at 0, 0.375, 0.75 and 1.125, the hihat times in Full.
		// hrr follows each hit 0.15 later (held again at 0.175 for the first three), and hrur at
		// 0.275 leads into the next hrdr. After 1.125 only the 1.275 hrr key and the closing keys
		// at 1.4 and 1.5 remain.
		float[] rspi = new float[18];
		rspi[0] = 0f;
		rspi[1] = 0.15f;
		rspi[2] = 0.175f;
		rspi[3] = 0.275f;
		rspi[4] = 0.375f;
		rspi[5] = 0.525f;
		rspi[6] = 0.55f;
		rspi[7] = 0.65f;
		rspi[8] = 0.75f;
		rspi[9] = 0.9f;
		rspi[10] = 0.925f;
		rspi[11] = 1.025f;
		rspi[12] = 1.125f;
		rspi[13] = 1.275f;
		rspi[14] = 1.4f;
		rspi[15] = 1.5f;
		
		rspi[16] = timeOffset-0.02f;
		rspi[17] = 1.5f*CombineBeats.totalToCombine;
		
		if (timeOffset != 0) {
			// Shifts the first 16 times. With timeOffset 1.5 the first hrdr key moves to 1.5 and
			// rspi[15] to 3.0.
			for(int i=0;i<rspi.Length-2;i++){
				rspi[i]=rspi[i]+timeOffset;
			}
			
			// Holds hrr from time 0 until the shifted pattern begins.
			ksRotX1[16] = new Keyframe(0f, hrr.x);
			ksRotY1[16] = new Keyframe(0f, hrr.y);
			ksRotZ1[16] = new Keyframe(0f, hrr.z);
			ksRotW1[16] = new Keyframe(0f, hrr.w);
		}
		
			ksRotX1[0] = new Keyframe(rspi[0], hrdr.x);
			ksRotY1[0] = new Keyframe(rspi[0], hrdr.y);
			ksRotZ1[0] = new Keyframe(rspi[0], hrdr.z);
			ksRotW1[0] = new Keyframe(rspi[0], hrdr.w);
			
			ksRotX1[1] = new Keyframe(rspi[1], hrr.x);
			ksRotY1[1] = new Keyframe(rspi[1], hrr.y);
			ksRotZ1[1] = new Keyframe(rspi[1], hrr.z);
			ksRotW1[1] = new Keyframe(rspi[1], hrr.w);
			
			ksRotX1[2] = new Keyframe(rspi[2], hrr.x);
			ksRotY1[2] = new Keyframe(rspi[2], hrr.y);
			ksRotZ1[2] = new Keyframe(rspi[2], hrr.z);
			ksRotW1[2] = new Keyframe(rspi[2], hrr.w);
			
			ksRotX1[3] = new Keyframe(rspi[3], hrur.x);
			ksRotY1[3] = new Keyframe(rspi[3], hrur.y);
			ksRotZ1[3] = new Keyframe(rspi[3], hrur.z);
			ksRotW1[3] = new Keyframe(rspi[3], hrur.w);
			
			ksRotX1[4] = new Keyframe(rspi[4], hrdr.x);
			ksRotY1[4] = new Keyframe(rspi[4], hrdr.y);
			ksRotZ1[4] = new Keyframe(rspi[4], hrdr.z);
			ksRotW1[4] = new Keyframe(rspi[4], hrdr.w);
			
			ksRotX1[5] = new Keyframe(rspi[5], hrr.x);
			ksRotY1[5] = new Keyframe(rspi[5], hrr.y);
			ksRotZ1[5] = new Keyframe(rspi[5], hrr.z);
			ksRotW1[5] = new Keyframe(rspi[5], hrr.w);
			
			ksRotX1[6] = new Keyframe(rspi[6], hrr.x);
			ksRotY1[6] = new Keyframe(rspi[6], hrr.y);
			ksRotZ1[6] = new Keyframe(rspi[6], hrr.z);
			ksRotW1[6] = new Keyframe(rspi[6], hrr.w);
			
			ksRotX1[7] = new Keyframe(rspi[7], hrur.x);
			ksRotY1[7] = new Keyframe(rspi[7], hrur.y);
			ksRotZ1[7] = new Keyframe(rspi[7], hrur.z);
			ksRotW1[7] = new Keyframe(rspi[7], hrur.w);
			
			ksRotX1[8] = new Keyframe(rspi[8], hrdr.x);
			ksRotY1[8] = new Keyframe(rspi[8], hrdr.y);
			ksRotZ1[8] = new Keyframe(rspi[8], hrdr.z);
			ksRotW1[8] = new Keyframe(rspi[8], hrdr.w);
			
			ksRotX1[9] = new Keyframe(rspi[9], hrr.x);
			ksRotY1[9] = new Keyframe(rspi[9], hrr.y);
			ksRotZ1[9] = new Keyframe(rspi[9], hrr.z);
			ksRotW1[9] = new Keyframe(rspi[9], hrr.w);
			
			ksRotX1[10] = new Keyframe(rspi[10], hrr.x);
			ksRotY1[10] = new Keyframe(rspi[10], hrr.y);
			ksRotZ1[10] = new Keyframe(rspi[10], hrr.z);
			ksRotW1[10] = new Keyframe(rspi[10], hrr.w);
			
			ksRotX1[11] = new Keyframe(rspi[11], hrur.x);
			ksRotY1[11] = new Keyframe(rspi[11], hrur.y);
			ksRotZ1[11] = new Keyframe(rspi[11], hrur.z);
			ksRotW1[11] = new Keyframe(rspi[11], hrur.w);
			
			ksRotX1[12] = new Keyframe(rspi[12], hrdr.x);
			ksRotY1[12] = new Keyframe(rspi[12], hrdr.y);
			ksRotZ1[12] = new Keyframe(rspi[12], hrdr.z);
			ksRotW1[12] = new Keyframe(rspi[12], hrdr.w);
			
			ksRotX1[13] = new Keyframe(rspi[13], hrr.x);
			ksRotY1[13] = new Keyframe(rspi[13], hrr.y);
			ksRotZ1[13] = new Keyframe(rspi[13], hrr.z);
			ksRotW1[13] = new Keyframe(rspi[13], hrr.w);
			
		// Outside combine mode, the stick rises to hrur at 1.4 and settles on hrr at 1.5. In
		// combine mode, position holds hpr at 0 and 1.275 and moves to a CombineBeats position at
		// 1.5, while rotation goes from FinishU at 1.4 to FinishD at 1.5. The unsuffixed poses
		// apply with zero offset, the ones ending in 2 otherwise.
		if (!CombineBeats.isCombine) {
			ksRotX1[14] = new Keyframe(rspi[14], hrur.x);
			ksRotY1[14] = new Keyframe(rspi[14], hrur.y);
			ksRotZ1[14] = new Keyframe(rspi[14], hrur.z);
			ksRotW1[14] = new Keyframe(rspi[14], hrur.w);
			
			ksRotX1[15] = new Keyframe(rspi[15], hrr.x);
			ksRotY1[15] = new Keyframe(rspi[15], hrr.y);
			ksRotZ1[15] = new Keyframe(rspi[15], hrr.z);
			ksRotW1[15] = new Keyframe(rspi[15], hrr.w);
		} else if (timeOffset == 0) {
			ksPosX1[0] = new Keyframe(rspi[0], hpr.x);
			ksPosY1[0] = new Keyframe(rspi[0], hpr.y);
			ksPosZ1[0] = new Keyframe(rspi[0], hpr.z);
			
			ksPosX1[1] = new Keyframe(rspi[13], hpr.x);
			ksPosY1[1] = new Keyframe(rspi[13], hpr.y);
			ksPosZ1[1] = new Keyframe(rspi[13], hpr.z);
			
			ksPosX1[2] = new Keyframe(rspi[15], CombineBeats.rightStickCombPOS.x);
			ksPosY1[2] = new Keyframe(rspi[15], CombineBeats.rightStickCombPOS.y);
			ksPosZ1[2] = new Keyframe(rspi[15], CombineBeats.rightStickCombPOS.z);
		
			ksRotX1[14] = new Keyframe(rspi[14], CombineBeats.rightStickCombFinishU.x);
			ksRotY1[14] = new Keyframe(rspi[14], CombineBeats.rightStickCombFinishU.y);
			ksRotZ1[14] = new Keyframe(rspi[14], CombineBeats.rightStickCombFinishU.z);
			ksRotW1[14] = new Keyframe(rspi[14], CombineBeats.rightStickCombFinishU.w);
			
			ksRotX1[15] = new Keyframe(rspi[15], CombineBeats.rightStickCombFinishD.x);
			ksRotY1[15] = new Keyframe(rspi[15], CombineBeats.rightStickCombFinishD.y);
			ksRotZ1[15] = new Keyframe(rspi[15], CombineBeats.rightStickCombFinishD.z);
			ksRotW1[15] = new Keyframe(rspi[15], CombineBeats.rightStickCombFinishD.w);
			} else {
				ksPosX1[0] = new Keyframe(rspi[0], hpr.x);
				ksPosY1[0] = new Keyframe(rspi[0], hpr.y);
				ksPosZ1[0] = new Keyframe(rspi[0], hpr.z);
				
				ksPosX1[1] = new Keyframe(rspi[13], hpr.x);
				ksPosY1[1] = new Keyframe(rspi[13], hpr.y);
				ksPosZ1[1] = new Keyframe(rspi[13], hpr.z);
				
				ksPosX1[2] = new Keyframe(rspi[15], CombineBeats.rightStickCombPOS2.x);
				ksPosY1[2] = new Keyframe(rspi[15], CombineBeats.rightStickCombPOS2.y);
				ksPosZ1[2] = new Keyframe(rspi[15], CombineBeats.rightStickCombPOS2.z);
				
				ksRotX1[14] = new Keyframe(rspi[14], CombineBeats.rightStickCombFinishU2.x);
				ksRotY1[14] = new Keyframe(rspi[14], CombineBeats.rightStickCombFinishU2.y);
				ksRotZ1[14] = new Keyframe(rspi[14], CombineBeats.rightStickCombFinishU2.z);
				ksRotW1[14] = new Keyframe(rspi[14], CombineBeats.rightStickCombFinishU2.w);
				
				ksRotX1[15] = new Keyframe(rspi[15], CombineBeats.rightStickCombFinishD2.x);
				ksRotY1[15] = new Keyframe(rspi[15], CombineBeats.rightStickCombFinishD2.y);
				ksRotZ1[15] = new Keyframe(rspi[15], CombineBeats.rightStickCombFinishD2.z);
				ksRotW1[15] = new Keyframe(rspi[15], CombineBeats.rightStickCombFinishD2.w);
			}
		animControl.AssignRStickP1(ksRotX1, ksRotY1);
		animControl.AssignRStickP2(ksRotZ1, ksRotW1);
		animControl.AssignRStickPOS(ksPosX1, ksPosY1);
		animControl.AssignRStickPOS2(ksPosZ1);
		#endregion
		#region Kick Right Pos 1
		// 13 keys outside combine mode, 14 in combine mode. Index 13 is either an RPU key at time
		// 0 (nonzero offset) or an RPD key at rskp[13].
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
		
		
		// Right pedal times put RPD at 0, 0.281, 0.562 and 0.75, four of the five kick times in
		// Full; the 0.468 kick falls to the left pedal. Each press is entered from RPU 0.05–0.07
		// earlier and left for RPU 0.07 later. The pedal then stays on RPU until 1.45.
		float[] rskp = new float[14];
		rskp[0] = 0.0f;
		rskp[1] = 0.07f;
		rskp[2] = 0.211f;
		rskp[3] = 0.281f;
		rskp[4] = 0.351f;
		rskp[5] = 0.512f;
		rskp[6] = 0.562f;
		rskp[7] = 0.632f;
		rskp[8] = 0.7f;
		rskp[9] = 0.75f;
		rskp[10] = 0.82f;
		rskp[11] = 1.45f;
		rskp[12] = 1.5f;
		// timeOffset times totalToCombine is read only when timeOffset is 0, so it is always 0
		// when used. That RPD key then sits at time 0 beside the RPD key at index 0.
		rskp[13] = timeOffset*CombineBeats.totalToCombine;
		
		if (timeOffset != 0) {
			// Shifts all but the last entry. Kick Right Pos 2 reads rskp afterwards, so it must
			// stay below this block to get the shifted times.
			for(int i=0;i<rskp.Length-1;i++){
				rskp[i]=rskp[i]+timeOffset;
			}
			
			ksRotX2[13] = new Keyframe(0f, RPU.x);
			ksRotY2[13] = new Keyframe(0f, RPU.y);
			ksRotZ2[13] = new Keyframe(0f, RPU.z);
			ksRotW2[13] = new Keyframe(0f, RPU.w);
		}
		
		if (CombineBeats.isCombine && timeOffset == 0) {
			ksRotX2[13] = new Keyframe(rskp[13], RPD.x);
			ksRotY2[13] = new Keyframe(rskp[13], RPD.y);
			ksRotZ2[13] = new Keyframe(rskp[13], RPD.z);
			ksRotW2[13] = new Keyframe(rskp[13], RPD.w);
		}
			ksRotX2[0] = new Keyframe(rskp[0], RPD.x);
			ksRotY2[0] = new Keyframe(rskp[0], RPD.y);
			ksRotZ2[0] = new Keyframe(rskp[0], RPD.z);
			ksRotW2[0] = new Keyframe(rskp[0], RPD.w);
			
			ksRotX2[1] = new Keyframe(rskp[1], RPU.x);
			ksRotY2[1] = new Keyframe(rskp[1], RPU.y);
			ksRotZ2[1] = new Keyframe(rskp[1], RPU.z);
			ksRotW2[1] = new Keyframe(rskp[1], RPU.w);
			
			ksRotX2[2] = new Keyframe(rskp[2], RPU.x);
			ksRotY2[2] = new Keyframe(rskp[2], RPU.y);
			ksRotZ2[2] = new Keyframe(rskp[2], RPU.z);
			ksRotW2[2] = new Keyframe(rskp[2], RPU.w);
			
			ksRotX2[3] = new Keyframe(rskp[3], RPD.x);
			ksRotY2[3] = new Keyframe(rskp[3], RPD.y);
			ksRotZ2[3] = new Keyframe(rskp[3], RPD.z);
			ksRotW2[3] = new Keyframe(rskp[3], RPD.w);
			
			ksRotX2[4] = new Keyframe(rskp[4], RPU.x);
			ksRotY2[4] = new Keyframe(rskp[4], RPU.y);
			ksRotZ2[4] = new Keyframe(rskp[4], RPU.z);
			ksRotW2[4] = new Keyframe(rskp[4], RPU.w);
			
			ksRotX2[5] = new Keyframe(rskp[5], RPU.x);
			ksRotY2[5] = new Keyframe(rskp[5], RPU.y);
			ksRotZ2[5] = new Keyframe(rskp[5], RPU.z);
			ksRotW2[5] = new Keyframe(rskp[5], RPU.w);
			
			ksRotX2[6] = new Keyframe(rskp[6], RPD.x);
			ksRotY2[6] = new Keyframe(rskp[6], RPD.y);
			ksRotZ2[6] = new Keyframe(rskp[6], RPD.z);
			ksRotW2[6] = new Keyframe(rskp[6], RPD.w);
			
			ksRotX2[7] = new Keyframe(rskp[7], RPU.x);
			ksRotY2[7] = new Keyframe(rskp[7], RPU.y);
			ksRotZ2[7] = new Keyframe(rskp[7], RPU.z);
			ksRotW2[7] = new Keyframe(rskp[7], RPU.w);
			
			ksRotX2[8] = new Keyframe(rskp[8], RPU.x);
			ksRotY2[8] = new Keyframe(rskp[8], RPU.y);
			ksRotZ2[8] = new Keyframe(rskp[8], RPU.z);
			ksRotW2[8] = new Keyframe(rskp[8], RPU.w);
			
			ksRotX2[9] = new Keyframe(rskp[9], RPD.x);
			ksRotY2[9] = new Keyframe(rskp[9], RPD.y);
			ksRotZ2[9] = new Keyframe(rskp[9], RPD.z);
			ksRotW2[9] = new Keyframe(rskp[9], RPD.w);
			
			ksRotX2[10] = new Keyframe(rskp[10], RPU.x);
			ksRotY2[10] = new Keyframe(rskp[10], RPU.y);
			ksRotZ2[10] = new Keyframe(rskp[10], RPU.z);
			ksRotW2[10] = new Keyframe(rskp[10], RPU.w);
			
			ksRotX2[11] = new Keyframe(rskp[11], RPU.x);
			ksRotY2[11] = new Keyframe(rskp[11], RPU.y);
			ksRotZ2[11] = new Keyframe(rskp[11], RPU.z);
			ksRotW2[11] = new Keyframe(rskp[11], RPU.w);
			
		// The final key at 1.5 ends down (RPD) when kdR is set and up (RPU) otherwise. Outside
		// combine mode the next step overwrites it with RPD regardless of kdR.
		if (CombineBeats.kdR) {
			ksRotX2[12] = new Keyframe(rskp[12], RPD.x);
			ksRotY2[12] = new Keyframe(rskp[12], RPD.y);
			ksRotZ2[12] = new Keyframe(rskp[12], RPD.z);
			ksRotW2[12] = new Keyframe(rskp[12], RPD.w);
			} else {
				ksRotX2[12] = new Keyframe(rskp[12], RPU.x);
				ksRotY2[12] = new Keyframe(rskp[12], RPU.y);
				ksRotZ2[12] = new Keyframe(rskp[12], RPU.z);
				ksRotW2[12] = new Keyframe(rskp[12], RPU.w);
			}
		
		if (!CombineBeats.isCombine) {
			ksRotX2[12] = new Keyframe(rskp[12], RPD.x);
			ksRotY2[12] = new Keyframe(rskp[12], RPD.y);
			ksRotZ2[12] = new Keyframe(rskp[12], RPD.z);
			ksRotW2[12] = new Keyframe(rskp[12], RPD.w);
		}
		
		animControl.AssignKickRP1(ksRotX2, ksRotY2);
		animControl.AssignKickRP2(ksRotZ2, ksRotW2);
		#endregion
		#region Kick Right Pos 2
		// Same timing and structure as Kick Right Pos 1, with RBD and RBU in place of RPD and RPU,
		// reusing rskp as already shifted.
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
		
		
		if (timeOffset != 0) {
			ksRotX3[13] = new Keyframe(0f, RBU.x);
			ksRotY3[13] = new Keyframe(0f, RBU.y);
			ksRotZ3[13] = new Keyframe(0f, RBU.z);
			ksRotW3[13] = new Keyframe(0f, RBU.w);
		}
		
		if (CombineBeats.isCombine && timeOffset == 0) {
			ksRotX3[13] = new Keyframe(rskp[13], RBD.x);
			ksRotY3[13] = new Keyframe(rskp[13], RBD.y);
			ksRotZ3[13] = new Keyframe(rskp[13], RBD.z);
			ksRotW3[13] = new Keyframe(rskp[13], RBD.w);
			}
			ksRotX3[0] = new Keyframe(rskp[0], RBD.x);
			ksRotY3[0] = new Keyframe(rskp[0], RBD.y);
			ksRotZ3[0] = new Keyframe(rskp[0], RBD.z);
			ksRotW3[0] = new Keyframe(rskp[0], RBD.w);
			
			ksRotX3[1] = new Keyframe(rskp[1], RBU.x);
			ksRotY3[1] = new Keyframe(rskp[1], RBU.y);
			ksRotZ3[1] = new Keyframe(rskp[1], RBU.z);
			ksRotW3[1] = new Keyframe(rskp[1], RBU.w);
			
			ksRotX3[2] = new Keyframe(rskp[2], RBU.x);
			ksRotY3[2] = new Keyframe(rskp[2], RBU.y);
			ksRotZ3[2] = new Keyframe(rskp[2], RBU.z);
			ksRotW3[2] = new Keyframe(rskp[2], RBU.w);
			
			ksRotX3[3] = new Keyframe(rskp[3], RBD.x);
			ksRotY3[3] = new Keyframe(rskp[3], RBD.y);
			ksRotZ3[3] = new Keyframe(rskp[3], RBD.z);
			ksRotW3[3] = new Keyframe(rskp[3], RBD.w);
			
			ksRotX3[4] = new Keyframe(rskp[4], RBU.x);
			ksRotY3[4] = new Keyframe(rskp[4], RBU.y);
			ksRotZ3[4] = new Keyframe(rskp[4], RBU.z);
			ksRotW3[4] = new Keyframe(rskp[4], RBU.w);
			
			ksRotX3[5] = new Keyframe(rskp[5], RBU.x);
			ksRotY3[5] = new Keyframe(rskp[5], RBU.y);
			ksRotZ3[5] = new Keyframe(rskp[5], RBU.z);
			ksRotW3[5] = new Keyframe(rskp[5], RBU.w);
			
			ksRotX3[6] = new Keyframe(rskp[6], RBD.x);
			ksRotY3[6] = new Keyframe(rskp[6], RBD.y);
			ksRotZ3[6] = new Keyframe(rskp[6], RBD.z);
			ksRotW3[6] = new Keyframe(rskp[6], RBD.w);
			
			ksRotX3[7] = new Keyframe(rskp[7], RBU.x);
			ksRotY3[7] = new Keyframe(rskp[7], RBU.y);
			ksRotZ3[7] = new Keyframe(rskp[7], RBU.z);
			ksRotW3[7] = new Keyframe(rskp[7], RBU.w);
			
			ksRotX3[8] = new Keyframe(rskp[8], RBU.x);
			ksRotY3[8] = new Keyframe(rskp[8], RBU.y);
			ksRotZ3[8] = new Keyframe(rskp[8], RBU.z);
			ksRotW3[8] = new Keyframe(rskp[8], RBU.w);
			
			ksRotX3[9] = new Keyframe(rskp[9], RBD.x);
			ksRotY3[9] = new Keyframe(rskp[9], RBD.y);
			ksRotZ3[9] = new Keyframe(rskp[9], RBD.z);
			ksRotW3[9] = new Keyframe(rskp[9], RBD.w);
			
			ksRotX3[10] = new Keyframe(rskp[10], RBU.x);
			ksRotY3[10] = new Keyframe(rskp[10], RBU.y);
			ksRotZ3[10] = new Keyframe(rskp[10], RBU.z);
			ksRotW3[10] = new Keyframe(rskp[10], RBU.w);
			
			ksRotX3[11] = new Keyframe(rskp[11], RBU.x);
			ksRotY3[11] = new Keyframe(rskp[11], RBU.y);
			ksRotZ3[11] = new Keyframe(rskp[11], RBU.z);
			ksRotW3[11] = new Keyframe(rskp[11], RBU.w);
			
		if (CombineBeats.kdR) {
			ksRotX3[12] = new Keyframe(rskp[12], RBD.x);
			ksRotY3[12] = new Keyframe(rskp[12], RBD.y);
			ksRotZ3[12] = new Keyframe(rskp[12], RBD.z);
			ksRotW3[12] = new Keyframe(rskp[12], RBD.w);
			} else {
				ksRotX3[12] = new Keyframe(rskp[12], RBU.x);
				ksRotY3[12] = new Keyframe(rskp[12], RBU.y);
				ksRotZ3[12] = new Keyframe(rskp[12], RBU.z);
				ksRotW3[12] = new Keyframe(rskp[12], RBU.w);
			}
		
		if (!CombineBeats.isCombine) {
			ksRotX3[12] = new Keyframe(rskp[12], RBD.x);
			ksRotY3[12] = new Keyframe(rskp[12], RBD.y);
			ksRotZ3[12] = new Keyframe(rskp[12], RBD.z);
			ksRotW3[12] = new Keyframe(rskp[12], RBD.w);
		}
		
		animControl.AssignKickRB1(ksRotX3, ksRotY3);
		animControl.AssignKickRB2(ksRotZ3, ksRotW3);
		#endregion
		#region Kick Left Pos 1
		// 5 keys outside combine mode, 6 in combine mode. Index 5 holds LPU either at time 0
		// (nonzero offset) or at lskp[5], which is 0 whenever timeOffset is 0.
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
		
		// Left pedal times give a single press to LPD at 0.468, the kick in Full not taken by the
		// right pedal, between LPU keys at 0.418 and 0.538. The pattern ends at 1.5.
		float[] lskp = new float[6];
		lskp[0] = 0.0f;
		lskp[1] = 0.418f;
		lskp[2] = 0.468f;
		lskp[3] = 0.538f;
		lskp[4] = 1.5f;
		lskp[5] = timeOffset*CombineBeats.totalToCombine;
		
		if (timeOffset != 0) {
			for(int i=0;i<lskp.Length-1;i++){
				lskp[i]=lskp[i]+timeOffset;
			}
			
			ksRotX4[5] = new Keyframe(0f, LPU.x);
			ksRotY4[5] = new Keyframe(0f, LPU.y);
			ksRotZ4[5] = new Keyframe(0f, LPU.z);
			ksRotW4[5] = new Keyframe(0f, LPU.w);
		}
		
		if (CombineBeats.isCombine && timeOffset == 0) {
			ksRotX4[5] = new Keyframe(lskp[5], LPU.x);
			ksRotY4[5] = new Keyframe(lskp[5], LPU.y);
			ksRotZ4[5] = new Keyframe(lskp[5], LPU.z);
			ksRotW4[5] = new Keyframe(lskp[5], LPU.w);
		}
			ksRotX4[0] = new Keyframe(lskp[0], LPU.x);
			ksRotY4[0] = new Keyframe(lskp[0], LPU.y);
			ksRotZ4[0] = new Keyframe(lskp[0], LPU.z);
			ksRotW4[0] = new Keyframe(lskp[0], LPU.w);
			
			ksRotX4[1] = new Keyframe(lskp[1], LPU.x);
			ksRotY4[1] = new Keyframe(lskp[1], LPU.y);
			ksRotZ4[1] = new Keyframe(lskp[1], LPU.z);
			ksRotW4[1] = new Keyframe(lskp[1], LPU.w);
			
			ksRotX4[2] = new Keyframe(lskp[2], LPD.x);
			ksRotY4[2] = new Keyframe(lskp[2], LPD.y);
			ksRotZ4[2] = new Keyframe(lskp[2], LPD.z);
			ksRotW4[2] = new Keyframe(lskp[2], LPD.w);
			
			ksRotX4[3] = new Keyframe(lskp[3], LPU.x);
			ksRotY4[3] = new Keyframe(lskp[3], LPU.y);
			ksRotZ4[3] = new Keyframe(lskp[3], LPU.z);
			ksRotW4[3] = new Keyframe(lskp[3], LPU.w);
			
		// kdL decides whether the pedal ends down or up at 1.5. Unlike the right pedal, nothing
		// forces a down ending outside combine mode.
		if (CombineBeats.kdL) {
			ksRotX4[4] = new Keyframe(lskp[4], LPD.x);
			ksRotY4[4] = new Keyframe(lskp[4], LPD.y);
			ksRotZ4[4] = new Keyframe(lskp[4], LPD.z);
			ksRotW4[4] = new Keyframe(lskp[4], LPD.w);
		} else {
				ksRotX4[4] = new Keyframe(lskp[4], LPU.x);
				ksRotY4[4] = new Keyframe(lskp[4], LPU.y);
				ksRotZ4[4] = new Keyframe(lskp[4], LPU.z);
				ksRotW4[4] = new Keyframe(lskp[4], LPU.w);
			}
		
		animControl.AssignKickLP1(ksRotX4, ksRotY4);
		animControl.AssignKickLP2(ksRotZ4, ksRotW4);
		#endregion
		#region Kick Left Pos 2
		// Same structure as Kick Left Pos 1, with LBD and LBU, reusing the already shifted lskp.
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
		
		
		if (timeOffset != 0) {
			ksRotX5[5] = new Keyframe(0f, LBU.x);
			ksRotY5[5] = new Keyframe(0f, LBU.y);
			ksRotZ5[5] = new Keyframe(0f, LBU.z);
			ksRotW5[5] = new Keyframe(0f, LBU.w);
		}
		
		if (CombineBeats.isCombine && timeOffset == 0) {
			ksRotX5[5] = new Keyframe(lskp[5], LBU.x);
			ksRotY5[5] = new Keyframe(lskp[5], LBU.y);
			ksRotZ5[5] = new Keyframe(lskp[5], LBU.z);
			ksRotW5[5] = new Keyframe(lskp[5], LBU.w);
		}
			ksRotX5[0] = new Keyframe(lskp[0], LBU.x);
			ksRotY5[0] = new Keyframe(lskp[0], LBU.y);
			ksRotZ5[0] = new Keyframe(lskp[0], LBU.z);
			ksRotW5[0] = new Keyframe(lskp[0], LBU.w);
			
			ksRotX5[1] = new Keyframe(lskp[1], LBU.x);
			ksRotY5[1] = new Keyframe(lskp[1], LBU.y);
			ksRotZ5[1] = new Keyframe(lskp[1], LBU.z);
			ksRotW5[1] = new Keyframe(lskp[1], LBU.w);
			
			ksRotX5[2] = new Keyframe(lskp[2], LBD.x);
			ksRotY5[2] = new Keyframe(lskp[2], LBD.y);
			ksRotZ5[2] = new Keyframe(lskp[2], LBD.z);
			ksRotW5[2] = new Keyframe(lskp[2], LBD.w);
			
			ksRotX5[3] = new Keyframe(lskp[3], LBU.x);
			ksRotY5[3] = new Keyframe(lskp[3], LBU.y);
			ksRotZ5[3] = new Keyframe(lskp[3], LBU.z);
			ksRotW5[3] = new Keyframe(lskp[3], LBU.w);
			
		if (CombineBeats.kdL) {
			ksRotX5[4] = new Keyframe(lskp[4], LBD.x);
			ksRotY5[4] = new Keyframe(lskp[4], LBD.y);
			ksRotZ5[4] = new Keyframe(lskp[4], LBD.z);
			ksRotW5[4] = new Keyframe(lskp[4], LBD.w);
		} else {
				ksRotX5[4] = new Keyframe(lskp[4], LBU.x);
				ksRotY5[4] = new Keyframe(lskp[4], LBU.y);
				ksRotZ5[4] = new Keyframe(lskp[4], LBU.z);
				ksRotW5[4] = new Keyframe(lskp[4], LBU.w);
			}
		
		animControl.AssignKickLB1(ksRotX5, ksRotY5);
		animControl.AssignKickLB2(ksRotZ5, ksRotW5);
		
		// Set only after both pedal blocks have read them. Any later Start reads kdR true and kdL
		// false unless something else changes them first.
		CombineBeats.kdR = true;
		CombineBeats.kdL = false;
		#endregion
		
		// Called after every Assign call above, so animControl has all curves and keyframes by
		// then.
		animControl.AnimInfoReceived();
	}
	
	/// <summary>
	/// Base timing: kicks at 0, 0.281, 0.468 (second argument 0.6), 0.562 and 0.75; snares at 0.375
	/// and 1.125; hihats every 0.375 from 0 with 0.7. All times are shifted by timeBeinningF, and
	/// the tables in Start repeat them.
	/// </summary>
	void Full()
	{
		// PCMAll is switched to PCMBuffer before any sample is placed. Half and Third switch it to
		// their own buffers, so call order decides where it ends up.
		SSref.PCMAll = SSref.PCMBuffer;
		float kick1 = 0;
		float kick2 = 0.281f;
		float kick3 = 0.468f;
		float kick4 = 0.562f;
		float kick5 = 0.75f;
		
		float[] kickPlotter = new float[5];
		kickPlotter[0] = kick1;
		kickPlotter[1] = kick2;
		kickPlotter[2] = kick3;
		kickPlotter[3] = kick4;
		kickPlotter[4] = kick5;
		
		// With timeOffset 1.5 the kicks move to 1.5, 1.781, 1.968, 2.062 and 2.25.
		float timeOffset = CombineBeats.timeBeinningF;
		
		if (timeOffset != 0) {
		for(int i=0;i<kickPlotter.Length;i++){
			kickPlotter[i]=kickPlotter[i]+timeOffset;
		}
		}
		
		// Kicks go through CompositeSampleOntoTrack, snares through the A variant and hihats
		// through the B variant. Third and Half keep the same split with their 2 and 3 methods.
		SSref.CompositeSampleOntoTrack(kickPlotter[0], 1);
		SSref.CompositeSampleOntoTrack(kickPlotter[1], 1);
		SSref.CompositeSampleOntoTrack(kickPlotter[2], .6f);
		SSref.CompositeSampleOntoTrack(kickPlotter[3], 1);
		SSref.CompositeSampleOntoTrack(kickPlotter[4], 1);
		
		float snare1 = 0.375f;
		float snare2 = 1.125f;
		
		float[] snarePlotter = new float[2];
		snarePlotter[0] = snare1;
		snarePlotter[1] = snare2;
		
		if (timeOffset != 0) {
		for(int i=0;i<snarePlotter.Length;i++){
			snarePlotter[i]=snarePlotter[i]+timeOffset;
		}
		}
		
		SSref.CompositeSampleOntoTrackA(snarePlotter[0], 1);
		SSref.CompositeSampleOntoTrackA(snarePlotter[1], 1);
		
		float hihat1 = 0;
		float hihat2 = 0.375f;
		float hihat3 = 0.75f;
		float hihat4 = 1.125f;
		
		float[] hihatPlotter = new float[4];
		hihatPlotter[0] = hihat1;
		hihatPlotter[1] = hihat2;
		hihatPlotter[2] = hihat3;
		hihatPlotter[3] = hihat4;
		
		if (timeOffset != 0) {
		for(int i=0;i<hihatPlotter.Length;i++){
			hihatPlotter[i]=hihatPlotter[i]+timeOffset;
		}
		}
		
		SSref.CompositeSampleOntoTrackB(hihatPlotter[0], .7f);
		SSref.CompositeSampleOntoTrackB(hihatPlotter[1], .7f);
		SSref.CompositeSampleOntoTrackB(hihatPlotter[2], .7f);
		SSref.CompositeSampleOntoTrackB(hihatPlotter[3], .7f);
	}
		
/// <summary>
/// Same pattern at 4/3 of Full's times: kicks 0.281, 0.468, 0.562, 0.75 become 0.375, 0.625, 0.75,
/// 1, snares become 0.5 and 1.5, and hihats fall every 0.5. Shifted by timeBeinningT and placed
/// with PCMAll set to PCMBuffer2.
/// </summary>
void Third()
	{
		SSref.PCMAll = SSref.PCMBuffer2;
		float kick1 = 0;
		float kick2 = 0.375f;
		float kick3 = 0.625f;
		float kick4 = 0.75f;
		float kick5 = 1f;
		
		float[] kickPlotter = new float[5];
		kickPlotter[0] = kick1;
		kickPlotter[1] = kick2;
		kickPlotter[2] = kick3;
		kickPlotter[3] = kick4;
		kickPlotter[4] = kick5;
	
		// Uses timeBeinningT rather than the full-timing offset that Start uses for every
		// animation.
		float timeOffset = CombineBeats.timeBeinningT;
		
		if (timeOffset != 0) {
		for(int i=0;i<kickPlotter.Length;i++){
			kickPlotter[i]=kickPlotter[i]+timeOffset;
		}
		}
		
		SSref.CompositeSampleOntoTrack2(kickPlotter[0], 1);
		SSref.CompositeSampleOntoTrack2(kickPlotter[1], 1);
		SSref.CompositeSampleOntoTrack2(kickPlotter[2], .6f);
		SSref.CompositeSampleOntoTrack2(kickPlotter[3], 1);
		SSref.CompositeSampleOntoTrack2(kickPlotter[4], 1);
		
		float snare1 = 0.5f;
		float snare2 = 1.5f;
		
		float[] snarePlotter = new float[2];
		snarePlotter[0] = snare1;
		snarePlotter[1] = snare2;
		
		if (timeOffset != 0) {
		for(int i=0;i<snarePlotter.Length;i++){
			snarePlotter[i]=snarePlotter[i]+timeOffset;
		}
		}
		
		SSref.CompositeSampleOntoTrack2A(snarePlotter[0], 1);
		SSref.CompositeSampleOntoTrack2A(snarePlotter[1], 1);
		
		float hihat1 = 0;
		float hihat2 = 0.5f;
		float hihat3 = 1f;
		float hihat4 = 1.5f;
		
		float[] hihatPlotter = new float[4];
		hihatPlotter[0] = hihat1;
		hihatPlotter[1] = hihat2;
		hihatPlotter[2] = hihat3;
		hihatPlotter[3] = hihat4;
		
		if (timeOffset != 0) {
		for(int i=0;i<hihatPlotter.Length;i++){
			hihatPlotter[i]=hihatPlotter[i]+timeOffset;
		}
		}
		
		SSref.CompositeSampleOntoTrack2B(hihatPlotter[0], .7f);
		SSref.CompositeSampleOntoTrack2B(hihatPlotter[1], .7f);
		SSref.CompositeSampleOntoTrack2B(hihatPlotter[2], .7f);
		SSref.CompositeSampleOntoTrack2B(hihatPlotter[3], .7f);
	
	}
	
	/// <summary>
	/// Same pattern at twice Full's times: kicks 0, 0.562, 0.937, 1.125, 1.5, snares 0.75 and 2.25,
	/// hihats every 0.75. Shifted by timeBeinningH and placed with PCMAll set to PCMBuffer3.
	/// </summary>
	void Half()
	{
		SSref.PCMAll = SSref.PCMBuffer3;
		float kick1 = 0;
		float kick2 = 0.562f;
		float kick3 = 0.937f;
		float kick4 = 1.125f;
		float kick5 = 1.5f;
		
		float[] kickPlotter = new float[5];
		kickPlotter[0] = kick1;
		kickPlotter[1] = kick2;
		kickPlotter[2] = kick3;
		kickPlotter[3] = kick4;
		kickPlotter[4] = kick5;
	
		float timeOffset = CombineBeats.timeBeinningH;
		
		if (timeOffset != 0) {
		for(int i=0;i<kickPlotter.Length;i++){
			kickPlotter[i]=kickPlotter[i]+timeOffset;
		}
		}
		
		SSref.CompositeSampleOntoTrack3(kickPlotter[0], 1);
		SSref.CompositeSampleOntoTrack3(kickPlotter[1], 1);
		SSref.CompositeSampleOntoTrack3(kickPlotter[2], .6f);
		SSref.CompositeSampleOntoTrack3(kickPlotter[3], 1);
		SSref.CompositeSampleOntoTrack3(kickPlotter[4], 1);
		
		float snare1 = 0.75f;
		float snare2 = 2.25f;
		
		float[] snarePlotter = new float[2];
		snarePlotter[0] = snare1;
		snarePlotter[1] = snare2;
		
		if (timeOffset != 0) {
		for(int i=0;i<snarePlotter.Length;i++){
			snarePlotter[i]=snarePlotter[i]+timeOffset;
		}
		}
		
		SSref.CompositeSampleOntoTrack3A(snarePlotter[0], 1);
		SSref.CompositeSampleOntoTrack3A(snarePlotter[1], 1);
		
		float hihat1 = 0;
		float hihat2 = 0.75f;
		float hihat3 = 1.5f;
		float hihat4 = 2.25f;
		
		float[] hihatPlotter = new float[4];
		hihatPlotter[0] = hihat1;
		hihatPlotter[1] = hihat2;
		hihatPlotter[2] = hihat3;
		hihatPlotter[3] = hihat4;
		
		if (timeOffset != 0) {
		for(int i=0;i<hihatPlotter.Length;i++){
			hihatPlotter[i]=hihatPlotter[i]+timeOffset;
		}
		}
		
		SSref.CompositeSampleOntoTrack3B(hihatPlotter[0], .7f);
		SSref.CompositeSampleOntoTrack3B(hihatPlotter[1], .7f);
		SSref.CompositeSampleOntoTrack3B(hihatPlotter[2], .7f);
		SSref.CompositeSampleOntoTrack3B(hihatPlotter[3], .7f);
		
		// Invoke finds Assign by name and runs it 0.05 seconds later, after Third and the rest of
		// Start have finished. Renaming Assign without changing this string means it is never
		// called.
		Invoke("Assign", .05f);
	}
	
	/// <summary>
	/// Takes the same combine test as Awake. Outside combine mode both TrackDurAssign(0) and
	/// Assign(0) reach SSref; in combine mode neither does, and animControl.AudioCreated is called
	/// instead.
	/// </summary>
	void Assign()
	{
		if (!CombineBeats.isCombine) {
			SSref.Assign(0);
		} else {
			animControl.AudioCreated();
		}
	}
}
