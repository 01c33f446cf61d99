/*
 * Builds looping stereo drum tracks in memory and plays them through the AudioSource on the same
 * GameObject. DrumkitChange first points the kick, snare, hi-hat, tom, floor and ride slots at one
 * set of clips assigned in the inspector. TrackDurAssign then allocates interleaved float buffers
 * through PCMCreate and creates blank clips of matching length. The CompositeSampleOntoTrack
 * methods mix one hit at a time into whatever array PCMAll references, Assign or AssignMultiple
 * copy the buffers into the clips, and StartPlaying picks a clip by speed and step. Static flags
 * on ManagerN choose which buffer set is allocated and record the kit.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Every playback and clip-clearing method fetches the AudioSource with GetComponent on each call,
/// so the GameObject must carry one. All generated clips and buffers are two-channel at 44100 Hz.
/// </summary>
public class SSNEw : MonoBehaviour
{
    

    //variables for samples 
    public AudioClip cand1;
    public AudioClip cand2;
    public AudioClip cand3;
    public AudioClip rb1;
    public AudioClip rb2;
    public AudioClip rb3;
    public AudioClip ru1;
    public AudioClip ru2;
    public AudioClip ru3;
    //kick funk
    public AudioClip kick_funk;
    public AudioClip snare_funk;
    public AudioClip hihat_funk;
    public AudioClip tom1_funk;
    public AudioClip tom2_funk;
    public AudioClip floor_funk;
    public AudioClip ride_funk;
    //kick rock
    public AudioClip kick_rock;
    public AudioClip snare_rock;
    public AudioClip hihat_rock;
    public AudioClip tom1_rock;
    public AudioClip tom2_rock;
    public AudioClip floor_rock;
    public AudioClip ride_rock;
    //kick jazz
    public AudioClip kick_jazz;
    public AudioClip snare_jazz;
    public AudioClip hihat_jazz;
    public AudioClip tom1_jazz;
    public AudioClip tom2_jazz;
    public AudioClip floor_jazz;
    public AudioClip ride_jazz;
    //kick metal
    public AudioClip kick_metal;
    public AudioClip snare_metal;
    public AudioClip hihat_metal;
    public AudioClip tom1_metal;
    public AudioClip tom2_metal;
    public AudioClip floor_metal;
    public AudioClip ride_metal;


        //metronome sample
    public AudioClip sampleRef; //beginning
    public AudioClip sample2Ref; //middle
    public AudioClip sample3Ref;  //afterwards
    public AudioClip sample4Ref; //click

    //drumroll samples
    public AudioClip sample5Ref; //click
    public AudioClip sample6Ref; //middle
    public AudioClip sample7Ref; //beginning
    public AudioClip sample8Ref; //afterwards

    //crash samples
    public AudioClip crashRef;
    /// <summary>
    /// crashRef and crashShort are read directly by the D and P mixers, so the crash sounds the
    /// same in every kit.
    /// </summary>
    public AudioClip crashShort;

    //other stuff
	public AudioClip floorTomRef;
    public AudioClip rideBellRef; 
	public AudioClip rideCrashRef;
	public AudioClip rideCrashShort;

	//jazz samples
	public AudioClip snareJFFref;
	public AudioClip kickJFFref;


    


    /// <summary>
    /// These are the active kit slots, written only by DrumkitChange. They stay null until it is
    /// called with an id from 1 to 5, and a slot-based mixer called before then throws a
    /// NullReferenceException when it reads the slot's samples.
    /// </summary>
    AudioClip kick;
    AudioClip snare;
    AudioClip hihat;
    AudioClip tom1;
    AudioClip tom2;
	AudioClip floor;
	AudioClip ride;
	

    /// <summary>
    /// These are lengths in seconds of the three whole-track variants. Each becomes ceil(44100 ×
    /// seconds) frames, so 1.5 s gives 66150 frames and a 132300-float stereo buffer, 2.0 s gives
    /// 88200 frames, and 3.0 s gives 132300 frames.
    /// </summary>
    public float trackDur = 1.5f;
    public float trackDur2 = 2.0f;
    public float trackDur3 = 3.0f;
    /// <summary>
    /// This private length is shared by all 25 clips in tm and by PCM1–PCM25: 44100 × 5.333 =
    /// 235185.3, rounded up to 235186 frames, or 470372 interleaved floats.
    /// </summary>
    float trackDur4 = 5.333f;
	/// <summary>
	/// This is the sample rate for every created clip and buffer and for every conversion from a
	/// hit time in seconds to an array offset.
	/// </summary>
	const int frequency = 44100;
    int test;

    /// <summary>
    /// Its GameObject receives the Ready message that Assign sends once the buffers have been
    /// uploaded.
    /// </summary>
    public Transform man;

    //steps dur 
    public float stDur1F;
	/// <summary>
	/// Per-step durations in seconds cover four steps at three speeds. The F, T and H suffixes line
	/// up with the full, third and half choices in StartPlaying. PCMCreate and TrackDurAssign size
	/// each step buffer and its clip from the same value, which keeps their frame counts equal.
	/// </summary>
	public float stDur1T;
	public float stDur1H;
	public float stDur2F;
    public float stDur2T;
    public float stDur2H;
	public float stDur3F;
    public float stDur3T;
    public float stDur3H;
	public float stDur4F;
    public float stDur4T;
    public float stDur4H;

	/// <summary>
	/// Every CompositeSampleOntoTrack method writes here. It is not allocated in this class, so it
	/// must refer to a buffer before any mixing, and its length sets the point where a hit wraps
	/// back to the start.
	/// </summary>
	public float[] PCMAll;
    public float[] PCMBuffer;
    public float[] PCMBuffer2;
    public float[] PCMBuffer3;
	public float[] PCMBuffer4;
	
	/// <summary>
	/// These buffers for the 25 clips in tm are allocated only in listen mode. AssignMultiple pairs
	/// PCMn with tm[n-1].
	/// </summary>
	public float[] PCM1;
	public float[] PCM2;
	public float[] PCM3;
	public float[] PCM4;
	public float[] PCM5;
	public float[] PCM6;
	public float[] PCM7;
	public float[] PCM8;
	public float[] PCM9;
	public float[] PCM10;
	public float[] PCM11;
	public float[] PCM12;
	public float[] PCM13;
	public float[] PCM14;
	public float[] PCM15;
	public float[] PCM16;
	public float[] PCM17;
	public float[] PCM18;
	public float[] PCM19;
	public float[] PCM20;
	public float[] PCM21;
	public float[] PCM22;
	public float[] PCM23;
	public float[] PCM24;
	public float[] PCM25;
	
    /// <summary>
    /// Step buffers are allocated only when not in listen mode, and Assign(1) uploads each one into
    /// the step clip with the matching name.
    /// </summary>
    public float[] PCMBufferStepOneF;
	public float[] PCMBufferStepOneT;
	public float[] PCMBufferStepOneH;
    public float[] PCMBufferStepTwoF;
    public float[] PCMBufferStepTwoT;
    public float[] PCMBufferStepTwoH;
    public float[] PCMBufferStepThreeF;
    public float[] PCMBufferStepThreeT;
    public float[] PCMBufferStepThreeH;
    public float[] PCMBufferStepFourF;
    public float[] PCMBufferStepFourT;
    public float[] PCMBufferStepFourH;

	/// <summary>
	/// TrackDurAssign creates these clips and Assign fills them. StartPlaying selects among them
	/// and DeleteClip destroys them.
	/// </summary>
	AudioClip track;
    AudioClip trackThird;
    AudioClip trackHalf;
    AudioClip stepOneF;
	AudioClip stepOneT;
	AudioClip stepOneH;
    AudioClip stepTwoF;
    AudioClip stepTwoT;
    AudioClip stepTwoH;
    AudioClip stepThreeF;
    AudioClip stepThreeT;
    AudioClip stepThreeH;
    AudioClip stepFourF;
    AudioClip stepFourT;
    AudioClip stepFourH;
    /// <summary>
    /// These are twenty-five equal-length clips created by TrackDurAssign(2), filled one per call
    /// by AssignMultiple, and played with StartPlaying(4, index).
    /// </summary>
    AudioClip[] tm = new AudioClip[25];

    /// <summary>
    /// Allocates new zero-filled buffers on each call and replaces the earlier arrays, so any audio
    /// already mixed into them is discarded. The set it builds depends only on ManagerN.isOnListen,
    /// not on the id passed to TrackDurAssign. Each length is ceil(44100 × seconds) × 2 because the
    /// data are interleaved left/right pairs.
    /// </summary>
    void PCMCreate()
    {
        if(!ManagerN.isOnListen)
        {
        // Example: trackDur = 1.5 gives ceil(66150) = 66150 frames, doubled to 132300 floats for
        // the two channels.
        PCMBuffer = new float[Mathf.CeilToInt(frequency * trackDur) * 2];
        PCMBuffer2 = new float[Mathf.CeilToInt(frequency * trackDur2) * 2];
        PCMBuffer3 = new float[Mathf.CeilToInt(frequency * trackDur3) * 2];
		PCMBuffer4 = new float[Mathf.CeilToInt(frequency * trackDur4) * 2];
		
		
		//for single step sequencer
        PCMBufferStepOneF = new float[Mathf.CeilToInt(frequency * stDur1F) * 2];
		PCMBufferStepOneT = new float[Mathf.CeilToInt(frequency * stDur1T) * 2];
		PCMBufferStepOneH = new float[Mathf.CeilToInt(frequency * stDur1H) * 2];
        PCMBufferStepTwoF = new float[Mathf.CeilToInt(frequency * stDur2F) * 2];
        PCMBufferStepTwoT = new float[Mathf.CeilToInt(frequency * stDur2T) * 2];
        PCMBufferStepTwoH = new float[Mathf.CeilToInt(frequency * stDur2H) * 2];
        PCMBufferStepThreeF = new float[Mathf.CeilToInt(frequency * stDur3F) * 2];
        PCMBufferStepThreeT = new float[Mathf.CeilToInt(frequency * stDur3T) * 2];
        PCMBufferStepThreeH = new float[Mathf.CeilToInt(frequency * stDur3H) * 2];
        PCMBufferStepFourF = new float[Mathf.CeilToInt(frequency * stDur4F) * 2];
        PCMBufferStepFourT = new float[Mathf.CeilToInt(frequency * stDur4T) * 2];
        PCMBufferStepFourH = new float[Mathf.CeilToInt(frequency * stDur4H) * 2];
        }
        else if(ManagerN.isOnListen)
        {
            // All 25 listen buffers use trackDur4, so each holds 470372 floats and exactly fills
            // one tm clip.
            PCM1 = new float[Mathf.CeilToInt(frequency * trackDur4) * 2];
            PCM2 = new float[Mathf.CeilToInt(frequency * trackDur4) * 2];
            PCM3 = new float[Mathf.CeilToInt(frequency * trackDur4) * 2];
            PCM4 = new float[Mathf.CeilToInt(frequency * trackDur4) * 2];
            PCM5 = new float[Mathf.CeilToInt(frequency * trackDur4) * 2];
            PCM6 = new float[Mathf.CeilToInt(frequency * trackDur4) * 2];
            PCM7 = new float[Mathf.CeilToInt(frequency * trackDur4) * 2];
            PCM8 = new float[Mathf.CeilToInt(frequency * trackDur4) * 2];
            PCM9 = new float[Mathf.CeilToInt(frequency * trackDur4) * 2];
            PCM10 = new float[Mathf.CeilToInt(frequency * trackDur4) * 2];
            PCM11 = new float[Mathf.CeilToInt(frequency * trackDur4) * 2];
            PCM12 = new float[Mathf.CeilToInt(frequency * trackDur4) * 2];
            PCM13 = new float[Mathf.CeilToInt(frequency * trackDur4) * 2];
            PCM14 = new float[Mathf.CeilToInt(frequency * trackDur4) * 2];
            PCM15 = new float[Mathf.CeilToInt(frequency * trackDur4) * 2];
            PCM16 = new float[Mathf.CeilToInt(frequency * trackDur4) * 2];
            PCM17 = new float[Mathf.CeilToInt(frequency * trackDur4) * 2];
            PCM18 = new float[Mathf.CeilToInt(frequency * trackDur4) * 2];
            PCM19 = new float[Mathf.CeilToInt(frequency * trackDur4) * 2];
            PCM20 = new float[Mathf.CeilToInt(frequency * trackDur4) * 2];
            PCM21 = new float[Mathf.CeilToInt(frequency * trackDur4) * 2];
            PCM22 = new float[Mathf.CeilToInt(frequency * trackDur4) * 2];
            PCM23 = new float[Mathf.CeilToInt(frequency * trackDur4) * 2];
            PCM24 = new float[Mathf.CeilToInt(frequency * trackDur4) * 2];
            PCM25 = new float[Mathf.CeilToInt(frequency * trackDur4) * 2];

        }
    }
    /// <summary>
    /// Sets the seven active slots from one sample set: 1 funk, 2 jazz, 3 metal, 4 metronome and
    /// drum-roll samples, 5 rock. Any other id leaves the slots unchanged but is still recorded
    /// below. The slot-based mixers read the slots at mix time, so the kit must be chosen before
    /// hits are composited.
    /// </summary>
    public void DrumkitChange(int id)
        {
        //1 --> funk
		if(id == 1)
		{
			kick = kick_funk;
            snare = snare_funk;
            hihat = hihat_funk;
            tom1 = tom1_funk;
            tom2 = tom2_funk;
			floor = floor_funk;
			ride = ride_funk;
		}
        //5 --> rock
        else if(id == 5)
        {
            kick = kick_rock;
            snare = snare_rock;
            hihat = hihat_rock;
            tom1 = tom1_rock;
            tom2 = tom2_rock;
			floor = floor_rock;
			ride = ride_rock;
        }
        //2 ---> jazz
        else if(id == 2)
        {
            kick = kick_jazz;
            snare = snare_jazz;
            hihat = hihat_jazz;
            tom1 = tom1_jazz;
            tom2 = tom2_jazz;
			floor = floor_jazz;
			ride = ride_jazz;
        }
		else if(id == 3)
        {
            kick = kick_metal;
            snare = snare_metal;
            hihat = hihat_metal;
            tom1 = tom1_metal;
            tom2 = tom2_metal;
			floor = floor_metal;
			ride = ride_metal;
        }
		//id == 4 ---> metronome track
		else if(id == 4)
		{
			// In this set hihat holds the click sample and the tom slots hold drum-roll samples,
			// so tracks built with kit 4 mix those through the hi-hat and tom mixers.
			kick = sampleRef;
			snare = sample2Ref;
			hihat = sample4Ref;
			tom1 = sample7Ref;
			tom2 = sample8Ref;
			floor = floorTomRef;
			ride = rideBellRef;
		}
        
        // The comparison runs before drumSound is overwritten, so isSoundChanged tells whether
        // this call picked a different id from the last one recorded. Calling with 3 twice in a
        // row, after some other id, gives true and then false.
        if(id != ManagerN.drumSound)
        {
            ManagerN.isSoundChanged = true;
        }
        else if(id == ManagerN.drumSound)
        {
            ManagerN.isSoundChanged = false;
        }
        ManagerN.drumSound = id;
        // The id is saved under the DrumSound key, including ids that selected no kit.
        PlayerPrefs.SetInt("DrumSound",id);
    }
    /// <summary>
    /// Must run before Assign or AssignMultiple with the same id, because it creates the clips
    /// those methods fill. It calls PCMCreate first, which replaces the buffers, so mixing has to
    /// happen after this call. Each clip's frame count equals half its buffer's length, so
    /// uploading a whole buffer fills the clip exactly.
    /// </summary>
    public void TrackDurAssign(int id)
    {
        PCMCreate();
        if(id == 0)
        {
        // The last argument makes these non-streaming clips, so their audio comes only from the
        // SetData calls in Assign.
        track = AudioClip.Create("Full",Mathf.CeilToInt(frequency * trackDur),2,frequency,false);
        trackThird = AudioClip.Create("Third",Mathf.CeilToInt(frequency * trackDur2),2,frequency,false);
        trackHalf = AudioClip.Create("Half",Mathf.CeilToInt(frequency * trackDur3),2,frequency,false);
        }
        if(id == 1)
        {
            stepOneF = AudioClip.Create("Step",Mathf.CeilToInt(frequency * stDur1F),2,frequency,false);
            stepOneT = AudioClip.Create("Step",Mathf.CeilToInt(frequency * stDur1T),2,frequency,false);
            stepOneH = AudioClip.Create("Step",Mathf.CeilToInt(frequency * stDur1H),2,frequency,false);
            stepTwoF = AudioClip.Create("Step",Mathf.CeilToInt(frequency * stDur2F),2,frequency,false);
            stepTwoT = AudioClip.Create("Step",Mathf.CeilToInt(frequency * stDur2T),2,frequency,false);
            stepTwoH = AudioClip.Create("Step",Mathf.CeilToInt(frequency * stDur2H),2,frequency,false);
            stepThreeF = AudioClip.Create("Step",Mathf.CeilToInt(frequency * stDur3F),2,frequency,false);
            stepThreeT = AudioClip.Create("Step",Mathf.CeilToInt(frequency * stDur3T),2,frequency,false);
            stepThreeH = AudioClip.Create("Step",Mathf.CeilToInt(frequency * stDur3H),2,frequency,false);
            stepFourF = AudioClip.Create("Step",Mathf.CeilToInt(frequency * stDur4F),2,frequency,false);
            stepFourT = AudioClip.Create("Step",Mathf.CeilToInt(frequency * stDur4T),2,frequency,false);
            stepFourH = AudioClip.Create("Step",Mathf.CeilToInt(frequency * stDur4H),2,frequency,false);
        }
        if(id == 2)
        {
            // Every tm entry gets a fresh 235186-frame clip, which replaces the reference stored
            // by any earlier call.
            for(int i = 0; i < tm.Length; i++)
            {
                tm[i] = AudioClip.Create("Full",Mathf.CeilToInt(frequency * trackDur4),2,frequency,false);
            }

        }
    }
    /// <summary>
    /// Both branches stop playback, so the source stops whether the app is paused or resumed, and
    /// nothing here restarts it.
    /// </summary>
    void OnApplicationPause(bool pauseStatus)
    {
        if(pauseStatus)
        {
            StopPlaying();
        }
        else
        {
            StopPlaying();
        }
    }
    /// <summary>
    /// Any focus change, gained or lost, stops the source in the same way as the pause handler.
    /// </summary>
    void OnApplicationFocus(bool pauseStatus)
    {
        if(pauseStatus)
        {
            StopPlaying();
        }
        else
        {
            StopPlaying();
        }
    }
	/// <summary>
	/// spd picks the length variant (1 full, 2 third, 3 half, 4 the tm set). step picks the whole
	/// track (0) or a step clip from 1 to 4. Any other value leaves the previously assigned clip in
	/// place, and the clip is assigned even when the source is already playing.
	/// </summary>
	public void StartPlaying(int spd, int step)
	{
		if(spd == 1)
        {
            if(step == 0)
            GetComponent<AudioSource>().clip = track;
            if(step == 1)
            GetComponent<AudioSource>().clip = stepOneF;
            if(step == 2)
            GetComponent<AudioSource>().clip = stepTwoF;
            if(step == 3)
            GetComponent<AudioSource>().clip = stepThreeF;
            if(step == 4)
            GetComponent<AudioSource>().clip = stepFourF;
        }
        if(spd == 2)
        {	
            if(step == 0)
            GetComponent<AudioSource>().clip = trackThird;
            if(step == 1)
            GetComponent<AudioSource>().clip = stepOneT;
            if(step == 2)
            GetComponent<AudioSource>().clip = stepTwoT;
            if(step == 3)
            GetComponent<AudioSource>().clip = stepThreeT;
            if(step == 4)
            GetComponent<AudioSource>().clip = stepFourT;
        }
		 if(spd == 3)
        {	
            if(step == 0)
            GetComponent<AudioSource>().clip = trackHalf;
            if(step == 1)
            GetComponent<AudioSource>().clip = stepOneH;
            if(step == 2)
            GetComponent<AudioSource>().clip = stepTwoH;
            if(step == 3)
            GetComponent<AudioSource>().clip = stepThreeH;
            if(step == 4)
            GetComponent<AudioSource>().clip = stepFourH;
		 }
		
		 if(spd == 4)
		{

            // With spd 4, step is used directly as an index into tm, so it must be between 0 and
            // 24.
            GetComponent<AudioSource>().clip = tm[step];
		}

		// Play is called only when the source is idle, so repeated calls while it is sounding do
		// not call Play again.
		if(!GetComponent<AudioSource>().isPlaying)
        {
            GetComponent<AudioSource>().Play();
        }
	}
	/// <summary>
	/// Both application callbacks call this, and the isPlaying guard makes it do nothing when the
	/// source is silent.
	/// </summary>
	public void StopPlaying()
	{
		if(GetComponent<AudioSource>().isPlaying)
        {
            GetComponent<AudioSource>().Stop();
        }
	}
	
    /// <summary>
    /// Loop and UnLoop only set the source's loop flag, and that flag applies to whatever clip the
    /// source plays.
    /// </summary>
    public void Loop()
    {
        GetComponent<AudioSource>().loop = true;
    }
	public void UnLoop()
	{
        GetComponent<AudioSource>().loop = false;
	}
	
    /// <summary>
    /// Adds the current kick slot, scaled by volume, into PCMAll starting at time seconds. The
    /// offset is ceil(time × 44100) frames doubled into interleaved floats, so time 1.0 starts at
    /// index 88200. Values are summed onto what is already there, so overlapping hits add up and
    /// nothing here limits the total.
    /// </summary>
    public void CompositeSampleOntoTrack(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        // The array size is the clip's frame count times its channels, and GetData reads from
        // frame 0.
        float[] samples = new float[kick.samples * kick.channels];
        kick.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
               // Indices past the end are folded back once, so a hit near the end of the loop
               // continues at its start. Example: with 132300 floats and time 1.0, a 50000-float
               // sample covers indices 88200 to 138199, and the last 5900 values land on 0 to
               // 5899.
               index -= PCMAll.Length; 
            }
        PCMAll[index] += samples[i] * volume;
        }

    }
    /// <summary>
    /// Produces the same kick mix as CompositeSampleOntoTrack, with the same offset and wrap rules.
    /// </summary>
    public void CompositeSampleOntoTrack2(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        float[] samples = new float[kick.samples * kick.channels];
        kick.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
               index -= PCMAll.Length; 
            }
        PCMAll[index] += samples[i] * volume;
        }

    }
    /// <summary>
    /// This is a third entry point with the same kick mix as CompositeSampleOntoTrack.
    /// </summary>
    public void CompositeSampleOntoTrack3(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        float[] samples = new float[kick.samples * kick.channels];
        kick.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
               index -= PCMAll.Length; 
            }
        PCMAll[index] += samples[i] * volume;
        }

    }
    /// <summary>
    /// Mixes the snare slot with the same offset, additive sum and single wrap as the kick mixers.
    /// The slot is read at call time, so switching kits between calls changes which sample is
    /// added.
    /// </summary>
    public void CompositeSampleOntoTrackA(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        float[] samples = new float[snare.samples * snare.channels];
        snare.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] += samples[i] * volume;
        }

    }
    /// <summary>
    /// Produces the same snare mix as CompositeSampleOntoTrackA.
    /// </summary>
    public void CompositeSampleOntoTrack2A(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        float[] samples = new float[snare.samples * snare.channels];
        snare.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] += samples[i] * volume;
        }

    }
    /// <summary>
    /// This is a third entry point with the same snare mix as CompositeSampleOntoTrackA.
    /// </summary>
    public void CompositeSampleOntoTrack3A(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        float[] samples = new float[snare.samples * snare.channels];
        snare.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] += samples[i] * volume;
        }

    }
	
	
	
	/// <summary>
	/// Mixes the hihat slot, which holds the click sample when kit 4 is selected.
	/// </summary>
	public void CompositeSampleOntoTrackB(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        float[] samples = new float[hihat.samples * hihat.channels];
        hihat.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] += samples[i] * volume;
        }

    }
	/// <summary>
	/// Produces the same hi-hat mix as CompositeSampleOntoTrackB.
	/// </summary>
	public void CompositeSampleOntoTrack2B(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        float[] samples = new float[hihat.samples * hihat.channels];
        hihat.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] += samples[i] * volume;
        }

    }
    /// <summary>
    /// This is a third entry point with the same hi-hat mix as CompositeSampleOntoTrackB.
    /// </summary>
    public void CompositeSampleOntoTrack3B(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        float[] samples = new float[hihat.samples * hihat.channels];
        hihat.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] += samples[i] * volume;
        }

    }

	
	/// <summary>
	/// Mixes the tom1 slot, which kit 4 fills with a drum-roll sample.
	/// </summary>
	public void CompositeSampleOntoTrackE(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        float[] samples = new float[tom1.samples * tom1.channels];
        tom1.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] += samples[i] * volume;
        }

    }
	/// <summary>
	/// Produces the same tom1 mix as CompositeSampleOntoTrackE.
	/// </summary>
	public void CompositeSampleOntoTrack2E(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        float[] samples = new float[tom1.samples * tom1.channels];
        tom1.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] += samples[i] * volume;
        }

    }
    /// <summary>
    /// This is a third entry point with the same tom1 mix as CompositeSampleOntoTrackE.
    /// </summary>
    public void CompositeSampleOntoTrack3E(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        float[] samples = new float[tom1.samples * tom1.channels];
        tom1.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] += samples[i] * volume;
        }

    }
	
	/// <summary>
	/// Mixes the tom2 slot, which kit 4 also fills with a drum-roll sample.
	/// </summary>
	public void CompositeSampleOntoTrackF(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        float[] samples = new float[tom2.samples * tom2.channels];
        tom2.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] += samples[i] * volume;
        }

    }
	/// <summary>
	/// Produces the same tom2 mix as CompositeSampleOntoTrackF.
	/// </summary>
	public void CompositeSampleOntoTrack2F(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        float[] samples = new float[tom2.samples * tom2.channels];
        tom2.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] += samples[i] * volume;
        }

    }
    /// <summary>
    /// This is a third entry point with the same tom2 mix as CompositeSampleOntoTrackF.
    /// </summary>
    public void CompositeSampleOntoTrack3F(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        float[] samples = new float[tom2.samples * tom2.channels];
        tom2.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] += samples[i] * volume;
        }

    }
	
	/// <summary>
	/// Mixes the floor slot, which holds floorTomRef when kit 4 is selected.
	/// </summary>
	public void CompositeSampleOntoTrackG(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        float[] samples = new float[floor.samples * floor.channels];
        floor.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] += samples[i] * volume;
        }

    }
	/// <summary>
	/// Produces the same floor mix as CompositeSampleOntoTrackG.
	/// </summary>
	public void CompositeSampleOntoTrack2G(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        float[] samples = new float[floor.samples * floor.channels];
        floor.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] += samples[i] * volume;
        }

    }
    /// <summary>
    /// This is a third entry point with the same floor mix as CompositeSampleOntoTrackG.
    /// </summary>
    public void CompositeSampleOntoTrack3G(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        float[] samples = new float[floor.samples * floor.channels];
        floor.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] += samples[i] * volume;
        }

    }
	
	/// <summary>
	/// Reads crashRef directly instead of a kit slot, so the crash is the same in every kit and can
	/// be mixed before DrumkitChange has run.
	/// </summary>
	public void CompositeSampleOntoTrackD(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        float[] samples = new float[crashRef.samples * crashRef.channels];
        crashRef.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] +=samples[i] * volume;
        }

    }
	/// <summary>
	/// Produces the same crash mix as CompositeSampleOntoTrackD.
	/// </summary>
	public void CompositeSampleOntoTrack2D(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        float[] samples = new float[crashRef.samples * crashRef.channels];
        crashRef.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] +=samples[i] * volume;
        }

    }
	/// <summary>
	/// This is a third entry point with the same crash mix as CompositeSampleOntoTrackD.
	/// </summary>
	public void CompositeSampleOntoTrack3D(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        float[] samples = new float[crashRef.samples * crashRef.channels];
        crashRef.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] +=samples[i] * volume;
        }

    }
	/// <summary>
	/// Mixes sample3Ref directly, whatever kit is selected. It is the one metronome clip that
	/// DrumkitChange never puts into a slot.
	/// </summary>
	public void CompositeSampleOntoTrackH(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        float[] samples = new float[sample3Ref.samples * sample3Ref.channels];
        sample3Ref.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] +=samples[i] * volume;
        }

    }
	/// <summary>
	/// Produces the same sample3Ref mix as CompositeSampleOntoTrackH.
	/// </summary>
	public void CompositeSampleOntoTrack2H(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        float[] samples = new float[sample3Ref.samples * sample3Ref.channels];
        sample3Ref.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] +=samples[i] * volume;
        }

    }
    /// <summary>
    /// This is a third entry point with the same sample3Ref mix as CompositeSampleOntoTrackH.
    /// </summary>
    public void CompositeSampleOntoTrack3H(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        float[] samples = new float[sample3Ref.samples * sample3Ref.channels];
        sample3Ref.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] +=samples[i] * volume;
        }

    }
	
	/// <summary>
	/// Mixes cand1 directly, so this hit is independent of the kit selection and of the slots.
	/// </summary>
	public void CompositeSampleOntoTrackI(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) *2;
        float[] samples = new float[cand1.samples * cand1.channels];
        cand1.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] += samples[i] * volume;
        }

    }
	/// <summary>
	/// Produces the same cand1 mix as CompositeSampleOntoTrackI.
	/// </summary>
	public void CompositeSampleOntoTrack2I(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) *2;
        float[] samples = new float[cand1.samples * cand1.channels];
        cand1.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] += samples[i] * volume;
        }

    }
    /// <summary>
    /// This is a third entry point with the same cand1 mix as CompositeSampleOntoTrackI.
    /// </summary>
    public void CompositeSampleOntoTrack3I(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) *2;
        float[] samples = new float[cand1.samples * cand1.channels];
        cand1.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] += samples[i] * volume;
        }

    }
	
	
	/// <summary>
	/// Mixes cand2 directly, whatever kit is selected.
	/// </summary>
	public void CompositeSampleOntoTrackJ(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        float[] samples = new float[cand2.samples * cand2.channels];
        cand2.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] += samples[i] * volume;
        }

    }
	/// <summary>
	/// Produces the same cand2 mix as CompositeSampleOntoTrackJ.
	/// </summary>
	public void CompositeSampleOntoTrack2J(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        float[] samples = new float[cand2.samples * cand2.channels];
        cand2.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] += samples[i] * volume;
        }

    }
    /// <summary>
    /// This is a third entry point with the same cand2 mix as CompositeSampleOntoTrackJ.
    /// </summary>
    public void CompositeSampleOntoTrack3J(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        float[] samples = new float[cand2.samples * cand2.channels];
        cand2.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] += samples[i] * volume;
        }

    }
	
	/// <summary>
	/// Although it sits in the J group, this method mixes rb3, not cand2, and it has no matching
	/// variants.
	/// </summary>
	public void CompositeSampleOntoTrack4J(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        float[] samples = new float[rb3.samples * rb3.channels];
        rb3.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] += samples[i] * volume;
        }

    }
	
	
	
	/// <summary>
	/// Mixes the ride slot, which holds rideBellRef when kit 4 is selected.
	/// </summary>
	public void CompositeSampleOntoTrackK(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        float[] samples = new float[ride.samples * ride.channels];
        ride.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] += samples[i] * volume;
        }

    }
	/// <summary>
	/// Produces the same ride mix as CompositeSampleOntoTrackK.
	/// </summary>
	public void CompositeSampleOntoTrack2K(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        float[] samples = new float[ride.samples * ride.channels];
        ride.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] += samples[i] * volume;
        }

    }
    /// <summary>
    /// This is a third entry point with the same ride mix as CompositeSampleOntoTrackK.
    /// </summary>
    public void CompositeSampleOntoTrack3K(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        float[] samples = new float[ride.samples * ride.channels];
        ride.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] += samples[i] * volume;
        }

    }
	
	/// <summary>
	/// Mixes rideCrashRef directly, so it sounds the same in every kit.
	/// </summary>
	public void CompositeSampleOntoTrackL(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        float[] samples = new float[rideCrashRef.samples * rideCrashRef.channels];
        rideCrashRef.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] += samples[i] * volume;
        }

    }
	/// <summary>
	/// Produces the same rideCrashRef mix as CompositeSampleOntoTrackL.
	/// </summary>
	public void CompositeSampleOntoTrack2L(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        float[] samples = new float[rideCrashRef.samples * rideCrashRef.channels];
        rideCrashRef.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] +=samples[i] * volume;
        }

    }
    /// <summary>
    /// This is a third entry point with the same rideCrashRef mix as CompositeSampleOntoTrackL.
    /// </summary>
    public void CompositeSampleOntoTrack3L(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        float[] samples = new float[rideCrashRef.samples * rideCrashRef.channels];
        rideCrashRef.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] +=samples[i] * volume;
        }

    }
	
	/// <summary>
	/// Mixes crashShort directly, whatever kit is selected.
	/// </summary>
	public void CompositeSampleOntoTrackP(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        float[] samples = new float[crashShort.samples * crashShort.channels];
        crashShort.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] +=samples[i] * volume;
        }

    }
	/// <summary>
	/// Produces the same crashShort mix as CompositeSampleOntoTrackP.
	/// </summary>
	public void CompositeSampleOntoTrack2P(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        float[] samples = new float[crashShort.samples * crashShort.channels];
        crashShort.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] +=samples[i] * volume;
        }

    }
    /// <summary>
    /// This is a third entry point with the same crashShort mix as CompositeSampleOntoTrackP.
    /// </summary>
    public void CompositeSampleOntoTrack3P(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        float[] samples = new float[crashShort.samples * crashShort.channels];
        crashShort.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] +=samples[i] * volume;
        }

    }
	
	
	/// <summary>
	/// Mixes rideCrashShort directly, whatever kit is selected.
	/// </summary>
	public void CompositeSampleOntoTrackQ(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        float[] samples = new float[rideCrashShort.samples * rideCrashShort.channels];
        rideCrashShort.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] +=samples[i] * volume;
        }

    }
	/// <summary>
	/// Produces the same rideCrashShort mix as CompositeSampleOntoTrackQ.
	/// </summary>
	public void CompositeSampleOntoTrack2Q(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        float[] samples = new float[rideCrashShort.samples * rideCrashShort.channels];
        rideCrashShort.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] +=samples[i] * volume;
        }

    }
    /// <summary>
    /// This is a third entry point with the same rideCrashShort mix as CompositeSampleOntoTrackQ.
    /// </summary>
    public void CompositeSampleOntoTrack3Q(float time, float volume)
    {
        int position = Mathf.CeilToInt(time * frequency) * 2;
        float[] samples = new float[rideCrashShort.samples * rideCrashShort.channels];
        rideCrashShort.GetData(samples,0);
        for(int i = 0; i < samples.Length; i++)
        {
            int index = position + i;
            if(index >= PCMAll.Length)
            {
                index -= PCMAll.Length;
            }

            PCMAll[index] +=samples[i] * volume;
        }

    }
	
	/// <summary>
	/// Copies buffers into the clips that TrackDurAssign created with the same id, starting at
	/// frame 0. id 0 uploads the three whole-track variants and id 1 the twelve step clips, so
	/// those clips must already exist. Only the arrays named here are uploaded, so audio mixed
	/// through PCMAll reaches a clip only when PCMAll refers to one of them.
	/// </summary>
	public void Assign(int id)
    {
        if(id == 0)
        {
            track.SetData(PCMBuffer, 0);
            trackThird.SetData(PCMBuffer2,0);
            trackHalf.SetData(PCMBuffer3,0);
        }
        if(id == 1)
        {
            stepOneF.SetData(PCMBufferStepOneF, 0);
            stepOneT.SetData(PCMBufferStepOneT, 0);
            stepOneH.SetData(PCMBufferStepOneH, 0);
            stepTwoF.SetData(PCMBufferStepTwoF, 0);
            stepTwoT.SetData(PCMBufferStepTwoT, 0);
            stepTwoH.SetData(PCMBufferStepTwoH, 0);
            stepThreeF.SetData(PCMBufferStepThreeF,0);
            stepThreeT.SetData(PCMBufferStepThreeT,0);
            stepThreeH.SetData(PCMBufferStepThreeH,0);
            stepFourF.SetData(PCMBufferStepFourF,0);
            stepFourT.SetData(PCMBufferStepFourT,0);
            stepFourH.SetData(PCMBufferStepFourH,0);
        }
        // Runs after the uploads for every id, including ids that uploaded nothing. SendMessage
        // calls a method named Ready on the components of man's GameObject, and with the default
        // options Unity logs an error if none has one.
        man.SendMessage("Ready");
    }
	/// <summary>
	/// Uploads one listen buffer per call: id n copies PCMn into tm[n-1], so id 7 fills tm[6] from
	/// PCM7. Ids outside 1 to 25 do nothing, and unlike Assign this sends no Ready message.
	/// </summary>
	public void AssignMultiple(int id)
	{
		//id = 1 -->assign to first clip
		//id =2 -->second clip etc...
		if(id == 1)
		tm[0].SetData(PCM1, 0);
		if(id == 2)
		tm[1].SetData(PCM2,0);
		if(id == 3)
		tm[2].SetData(PCM3,0);
		if(id == 4)
		tm[3].SetData(PCM4,0);
		if(id == 5)
		tm[4].SetData(PCM5,0);
		if(id == 6)
		tm[5].SetData(PCM6,0);
		if(id == 7)
		tm[6].SetData(PCM7,0);
		if(id == 8)
		tm[7].SetData(PCM8,0);
		if(id == 9)
		tm[8].SetData(PCM9,0);
		if(id == 10)
		tm[9].SetData(PCM10,0);
		if(id == 11)
		tm[10].SetData(PCM11,0);
		if(id == 12)
		tm[11].SetData(PCM12,0);
		if(id == 13)
		tm[12].SetData(PCM13,0);
		if(id == 14)
		tm[13].SetData(PCM14,0);
		if(id == 15)
		tm[14].SetData(PCM15,0);
		if(id == 16)
		tm[15].SetData(PCM16,0);
		if(id == 17)
		tm[16].SetData(PCM17,0);
		if(id == 18)
		tm[17].SetData(PCM18,0);
		if(id == 19)
		tm[18].SetData(PCM19,0);
		if(id == 20)
		tm[19].SetData(PCM20,0);
		if(id == 21)
		tm[20].SetData(PCM21,0);
		if(id == 22)
		tm[21].SetData(PCM22,0);
		if(id == 23)
		tm[22].SetData(PCM23,0);
		if(id == 24)
		tm[23].SetData(PCM24,0);
		if(id == 25)
		tm[24].SetData(PCM25,0);
		
	}
	/// <summary>
	/// Destroys all 25 listen clips. tm keeps references to the destroyed objects, so
	/// TrackDurAssign(2) must run again before these clips are filled or played.
	/// </summary>
	public void DeleteSlowClips()
	{
		for(int i = 0; i < tm.Length; i ++)
		{
			Destroy(tm[i]);
		}
		// Clearing the clip stops the source from pointing at a clip that was just destroyed.
		GetComponent<AudioSource>().clip = null;
		
	}
    /// <summary>
    /// Destroys the fifteen clips built by TrackDurAssign ids 0 and 1. The float buffers stay
    /// allocated until PCMCreate replaces them.
    /// </summary>
    public void DeleteClip()
    {
        Destroy(track);
        Destroy(trackThird);
        Destroy(trackHalf);
        Destroy(stepOneF);
        Destroy(stepOneT);
        Destroy(stepOneH);
        Destroy(stepTwoF);
        Destroy(stepTwoT);
        Destroy(stepTwoH);
        Destroy(stepThreeF);
        Destroy(stepThreeT);
        Destroy(stepThreeH);
        Destroy(stepFourF);
        Destroy(stepFourT);
        Destroy(stepFourH);
        // The source is detached after the destroys, so StartPlaying must be called again to
        // assign a new clip before anything can play.
        GetComponent<AudioSource>().clip = null;
    }
}
