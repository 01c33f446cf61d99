/*
 * Plays one of two click clips on this object's AudioSource in step with a multi-track pattern
 * held by SSref, an SSNEw component, and keeps the play, loop and click buttons coloured to match.
 * Start fetches the AudioSource, restores the click and loop settings from PlayerPrefs, tells
 * SSref the track duration, and then runs Create. Create fills SSref with 25 numbered patterns,
 * each built by choosing a PCM source, compositing entries onto several tracks and storing the
 * result under an index. Play, PlaySimple and Stop always start or stop SSref together with the
 * click source. The static isClick and isLoop flags are shared by every instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class SlowSpeed : MonoBehaviour
{
	// Public variables
	public AudioClip click45N;
	public AudioClip click45R2;
	/// <summary>
	/// Selectable pattern buttons, indexed by the id passed to Play. Every id and prevSelection
	/// must be a valid index into this array, or Play throws.
	/// </summary>
	public GameObject[] images;
	/// <summary>
	/// Static, so it is shared by all instances and keeps its value while the app runs. It starts
	/// true, which turns the click on at first launch when no SlowClick preference has been saved
	/// yet.
	/// </summary>
	public static bool isClick = true;
	/// <summary>
	/// Only Start copies this into audioS.volume, as 1 for click on or 0 for click off. Click()
	/// writes the volume directly and leaves this field unchanged.
	/// </summary>
	public float clickVol;
	/// <summary>
	/// Static loop flag, restored from the SlowLoop preference and flipped by Loop(). It is shared
	/// across instances like isClick.
	/// </summary>
	public static bool isLoop;
	// Private variables
	AudioSource audioS;
	public Image playBtn;
	public Image loopBtn;
	public Image clickBtn;
	/// <summary>
	/// Chooses the click clip: 6 gives click45N, 7 gives click45R2, and any other value leaves the
	/// current clip in place. It starts at 6.
	/// </summary>
	int clickId = 6;
	/// <summary>
	/// The on colour, used by the play and loop buttons while active.
	/// </summary>
	Color onCol = new Color(0.235f, 0.866f, 0.266f, 1);
	/// <summary>
	/// Plain white, used for any button that is off or deselected.
	/// </summary>
	Color offCol = new Color(1, 1, 1, 1);
	/// <summary>
	/// Highlight colour for the click button when on and for the currently selected pattern image.
	/// </summary>
	Color playCol = new Color(0.361f, 0.604f, 1f, 1);
	/// <summary>
	/// Set when playback starts and cleared by Stop. Update reads it to notice that the click clip
	/// has ended on its own.
	/// </summary>
	bool isPlaying;
	/// <summary>
	/// Index of the image currently highlighted. Play clears its colour before highlighting the new
	/// one, and it starts at 0 to match the highlight Start puts on images[0].
	/// </summary>
	int prevSelection;
	/// <summary>
	/// Last id passed to Play, reused by PlaySimple. It is 0 until Play is first called.
	/// </summary>
	int playSimpleValue;
	/// <summary>
	/// Receives every start, stop, loop and pattern-building call from this component.
	/// </summary>
	public SSNEw SSref;

	// Use this for initialization
	void Start ()
	{
		// Initialize object variables
		audioS = GetComponent<AudioSource>();
		// audioS must be assigned before this call, because Initialize writes audioS.loop when a
		// SlowLoop preference exists.
		Initialize();
		// Repeats the click state from isClick. This covers the case where Initialize found no
		// SlowClick key, so the static default or the value from an earlier instance decides. With
		// no key, isClick is true, so clickVol becomes 1 and the button turns playCol.
		if(isClick == true)
			{
				clickVol = 1;
				clickBtn.color = playCol;
			}
			else
			{
				clickVol = 0;
				clickBtn.color = offCol;
			}

			// Highlights the first pattern image, matching prevSelection's initial 0.
			images[0].GetComponent<Image>().color = playCol;
			// Applies the click state as volume 0 or 1 rather than by stopping the source, so the
			// click clip keeps running silently with the pattern.
			audioS.volume = clickVol;
		// Sets SSref's track duration before Create composites anything onto the tracks.
		SSref.TrackDurAssign(2);
		Create();
	}

	/// <summary>
	/// Only stores the choice. The new clip takes effect the next time Play or PlaySimple assigns
	/// audioS.clip.
	/// </summary>
	public void ClickChange(int id)
	{
		clickId = id;
	}

	/// <summary>
	/// Reads each saved setting only when its key exists, so the fields and button colours keep
	/// their current values for any missing key. A saved 1 turns a setting on and any other stored
	/// value turns it off. Loop state is pushed to both SSref and the AudioSource so the click and
	/// the pattern repeat alike.
	/// </summary>
	public void Initialize()
	{
		if(PlayerPrefs.HasKey("SlowClick"))
		{
			if(PlayerPrefs.GetInt("SlowClick") == 1)
			{
				clickVol = 1;
				clickBtn.color = playCol;
				isClick = true;
			}
			else
			{
				clickVol = 0;
				clickBtn.color = offCol;
				isClick = false;
			}
		}
		if(PlayerPrefs.HasKey("SlowLoop"))
		{
			if(PlayerPrefs.GetInt("SlowLoop") == 1)
			{
				SSref.Loop();
				audioS.loop = true;
				isLoop = true;
				loopBtn.color = onCol;
			}
			else
			{
				SSref.UnLoop();
				audioS.loop = false;
				isLoop = false;
				loopBtn.color = offCol;
			}
		}
    }

	/// <summary>
	/// Starts the last chosen pattern without changing the image highlights. It does nothing if the
	/// click source is already playing, which stops a second press from restarting SSref.
	/// </summary>
	public void PlaySimple()
	{
		if(audioS.isPlaying == true)
			return;

		// The clip is reassigned on every start, so a ClickChange made since the last play is
		// picked up here.
		if(clickId == 6)
			audioS.clip = click45N;

		if(clickId == 7)
			audioS.clip = click45R2;

		// The pattern index comes from playSimpleValue. For example, after Play(3) and then Stop,
		// this call starts SSref with 4 and 3.
		SSref.StartPlaying(4, playSimpleValue);

		audioS.Play();
		isPlaying = true;
		playBtn.color = onCol;
	}

	/// <summary>
	/// Selects pattern id and starts it. Stop(0) runs first, so SSref and the click source are
	/// always halted before anything restarts, and pressing a button replays its pattern from the
	/// beginning rather than toggling it. The previous image is cleared, and the chosen one ends
	/// highlighted in playCol.
	/// </summary>
	public void Play(int id)
	{
		Stop(0);
		images[prevSelection].GetComponent<Image>().color = offCol;
		playSimpleValue = id;
		// A new selection goes through this branch. Reselecting the current item goes through the
		// else branch, which only restarts playback if the source is not playing.
		if(id != prevSelection)
		{
			// Stops the source, sets the clip, stops SSref, cancels coroutines on this behaviour
			// and restarts SSref with the new id. It does not call audioS.Play here.
			if(audioS.isPlaying == true)
			{
				audioS.Stop();
				if(clickId == 6)
					audioS.clip = click45N;

				if(clickId == 7)
					audioS.clip = click45R2;

				SSref.StopPlaying();
				StopAllCoroutines();
				SSref.StartPlaying(4,id);
				isPlaying = true;
			}
			else
			{
				if(clickId == 6)
					audioS.clip = click45N;

				if(clickId == 7)
					audioS.clip = click45R2;

					SSref.StartPlaying(4, id);
					audioS.Play();
					isPlaying = true;
			}
			// Highlights only the image whose index equals id. The others were already left white,
			// because the previous one was cleared above.
			for(int i = 0; i < images.Length; i++)
				if(i == id)
					images[i].GetComponent<Image>().color = playCol;
		}
		else
		{
			if(clickId == 6)
				audioS.clip = click45N;

			if(clickId == 7)
				audioS.clip = click45R2;

			// Restarts only if the source is idle. Because Stop(0) ran at the top of Play, this
			// normally holds, so reselecting restarts the pattern.
			if(audioS.isPlaying == false)
			{
				SSref.StartPlaying(4, id);
				audioS.Play();
				isPlaying = true;
			}
			// Re-highlights the same image that was cleared at the top of Play. Here prevSelection
			// equals id.
			images[prevSelection].GetComponent<Image>().color = playCol;
		}
		playBtn.color = onCol;
		// Recorded last, so the next Play call clears this image first.
		prevSelection = id;
    }

    /// <summary>
    /// The id argument is ignored. SSref is stopped before the click source so both halt in the
    /// same call, and the play button is reset to white.
    /// </summary>
    public void Stop(int id)
    {
		SSref.StopPlaying();
		audioS.Stop();
		isPlaying = false;
		playBtn.color = offCol;
    }

    /// <summary>
    /// Toggles looping on SSref and the click source together, updates the loop button and saves
    /// the new state as SlowLoop 1 or 0 for Initialize to restore on the next start.
    /// </summary>
    public void Loop()
    {
        if (!isLoop)
        {
			SSref.Loop();
			audioS.loop = true;
			isLoop = true;
			loopBtn.color = onCol;
			PlayerPrefs.SetInt("SlowLoop", 1);
        }
        else
        {
			SSref.UnLoop();
			audioS.loop = false;
			isLoop = false;
			loopBtn.color = offCol;
			PlayerPrefs.SetInt("SlowLoop", 0);
        }
    }

    /// <summary>
    /// Toggles the click by volume alone: 1 is audible and 0 is muted, and playback continues
    /// either way. It also saves SlowClick as 1 or 0 for Initialize.
    /// </summary>
    public void Click()
    {
        if (!isClick)
        {
			audioS.volume = 1;
			isClick = true;
			clickBtn.color = playCol;
			PlayerPrefs.SetInt("SlowClick", 1);
        }
        else
        {
			audioS.volume = 0;
			isClick = false;
			clickBtn.color = offCol;
			PlayerPrefs.SetInt("SlowClick", 0);
        }
    }

    /// <summary>
    /// Both branches call Stop, so pausing or resuming the app always halts SSref and the click
    /// source.
    /// </summary>
    void OnApplicationPause(bool pauseStatus)
    {
		if(pauseStatus == true)
			Stop(0);
		else
			Stop(0);
	}

    /// <summary>
    /// Likewise, losing or regaining focus always stops playback.
    /// </summary>
    void OnApplicationFocus(bool focusStatus)
    {
		if(focusStatus == true)
            Stop(0);
        else
			Stop(0);
    }

    /// <summary>
    /// Turns the play button white once the click source has finished on its own, for example at
    /// the end of a non-looping clip. isPlaying is not cleared here, so the check runs every frame
    /// until the next Stop.
    /// </summary>
    void Update()
    {
		if(isPlaying == true && audioS.isPlaying == false)
			playBtn.color = offCol;
    }

    void Create()
    {
		// All Notes
		SSref.PCMAll = SSref.PCM1;

		// Each block follows the same order: set SSref.PCMAll to one PCM field, composite entries
		// onto the tracks, then call AssignMultiple with the block's number. Changing PCMAll after
		// composites but before AssignMultiple would mix sources within one pattern. The first
		// argument of each call steps through values such as 0, 0.333, 0.666 and 1, while the
		// second is 1, 0.8, 0.6, 0.7 or 0.8 depending on the call.
		SSref.CompositeSampleOntoTrack(0, 1);
		SSref.CompositeSampleOntoTrack(0.333f, 0.6f);
		SSref.CompositeSampleOntoTrack(0.666f, 1);
		SSref.CompositeSampleOntoTrack(1f, 0.6f);

		SSref.CompositeSampleOntoTrack(1.333f, 1);
		SSref.CompositeSampleOntoTrack(1.666f, 0.6f);
		SSref.CompositeSampleOntoTrack(2f, 1);
		SSref.CompositeSampleOntoTrack(2.333f, 0.6f);

		SSref.CompositeSampleOntoTrack(2.666f, 1);
		SSref.CompositeSampleOntoTrack(3f, 0.6f);
		SSref.CompositeSampleOntoTrack(3.333f, 1);
		SSref.CompositeSampleOntoTrack(3.666f, 0.6f);

		SSref.CompositeSampleOntoTrack(4.0f, 1);
		SSref.CompositeSampleOntoTrack(4.333f, 0.6f);
		SSref.CompositeSampleOntoTrack(4.666f, 1);
		SSref.CompositeSampleOntoTrack(5.0f, 0.6f);

		// Entries on the A and B tracks follow the main-track calls and use 0.7 as their second
		// value. The same A and B set (A at 1.333 and 4, B at 0, 1.333, 2.666 and 4) recurs in
		// many later blocks.
		SSref.CompositeSampleOntoTrackA(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackA(4.000f,0.7f);
		SSref.CompositeSampleOntoTrackB(0.000f,0.7f);
		SSref.CompositeSampleOntoTrackB(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackB(2.666f,0.7f);
		SSref.CompositeSampleOntoTrackB(4.000f,0.7f);

		// Stores what was composited since PCMAll was set under index 1. The blocks run through 25
		// in order, using PCM1 to PCM25.
		SSref.AssignMultiple(1);

		// G only
		SSref.PCMAll = SSref.PCM2;

		// This block has only six main-track entries but reuses the first block's A and B entries.
		SSref.CompositeSampleOntoTrack(0.000f, 1f);
		SSref.CompositeSampleOntoTrack(0.666f, 1f);
		SSref.CompositeSampleOntoTrack(2.666f, 1f);
		SSref.CompositeSampleOntoTrack(3.000f, 0.6f);
		SSref.CompositeSampleOntoTrack(3.333f, 1f);
		SSref.CompositeSampleOntoTrack(3.666f, 0.6f);

		SSref.CompositeSampleOntoTrackA(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackA(4.000f,0.7f);
		SSref.CompositeSampleOntoTrackB(0.000f,0.7f);
		SSref.CompositeSampleOntoTrackB(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackB(2.666f,0.7f);
		SSref.CompositeSampleOntoTrackB(4.000f,0.7f);

		SSref.AssignMultiple(2);

		// Z 8th only
		SSref.PCMAll = SSref.PCM3;
		
		// The main track alternates 1 and 0.6 values at uneven positions, unlike the regular
		// thirds of block 1.
		SSref.CompositeSampleOntoTrack(0.000f,  1f);
		SSref.CompositeSampleOntoTrack(0.666f, 0.6f);
		SSref.CompositeSampleOntoTrack(1.000f,  1f);
		SSref.CompositeSampleOntoTrack(1.666f,  1f);
		SSref.CompositeSampleOntoTrack(2.333f, 0.6f);
		SSref.CompositeSampleOntoTrack(2.666f,  1f);
		SSref.CompositeSampleOntoTrack(3.333f, 0.6f);
		SSref.CompositeSampleOntoTrack(3.666f,  1f);
		
		SSref.CompositeSampleOntoTrackA(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackA(4.000f,0.7f);
		SSref.CompositeSampleOntoTrackB(0.000f,0.7f);
		SSref.CompositeSampleOntoTrackB(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackB(2.666f,0.7f);
		SSref.CompositeSampleOntoTrackB(4.000f,0.7f);

		SSref.AssignMultiple(3);

		// Z whole notes only
		SSref.PCMAll = SSref.PCM4;

		// This block and the next share their first five main entries; the next block adds three
		// more at 3, 3.333 and 3.666.
		SSref.CompositeSampleOntoTrack(0.000f, 1f);
		SSref.CompositeSampleOntoTrack(1.000f, 1f);
		SSref.CompositeSampleOntoTrack(1.666f, 0.6f);
		SSref.CompositeSampleOntoTrack(2.000f, 1f);
		SSref.CompositeSampleOntoTrack(2.666f, 1f);

		SSref.CompositeSampleOntoTrackA(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackA(4.000f,0.7f);
		SSref.CompositeSampleOntoTrackB(0.000f,0.7f);
		SSref.CompositeSampleOntoTrackB(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackB(2.666f,0.7f);
		SSref.CompositeSampleOntoTrackB(4.000f,0.7f);

		SSref.AssignMultiple(4);

		// Z whole notes/half
		SSref.PCMAll = SSref.PCM5;

		SSref.CompositeSampleOntoTrack(0.000f, 1f);
		SSref.CompositeSampleOntoTrack(1.000f, 1f);
		SSref.CompositeSampleOntoTrack(1.666f, 0.6f);
		SSref.CompositeSampleOntoTrack(2.000f, 1f);
		SSref.CompositeSampleOntoTrack(2.666f, 1f);

		SSref.CompositeSampleOntoTrack(3.000f, 0.6f);
		SSref.CompositeSampleOntoTrack(3.333f, 1f);
		SSref.CompositeSampleOntoTrack(3.666f, 0.6f);
		
		SSref.CompositeSampleOntoTrackA(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackA(4.000f,0.7f);
		SSref.CompositeSampleOntoTrackB(0.000f,0.7f);
		SSref.CompositeSampleOntoTrackB(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackB(2.666f,0.7f);
		SSref.CompositeSampleOntoTrackB(4.000f,0.7f);

		SSref.AssignMultiple(5);

		// Z half notes/whole
		SSref.PCMAll = SSref.PCM6;

		// No main-track entry here starts at 0. The A and B tracks get denser sets: B has eight
		// entries spaced about 0.666 apart.
		SSref.CompositeSampleOntoTrack(1.000f, 1f);
		SSref.CompositeSampleOntoTrack(1.666f, 0.6f);
		SSref.CompositeSampleOntoTrack(2.000f, 1f);
		SSref.CompositeSampleOntoTrack(2.666f, 1f);

		SSref.CompositeSampleOntoTrack(3.000f, 0.6f);
		SSref.CompositeSampleOntoTrack(3.333f, 1f);
		SSref.CompositeSampleOntoTrack(3.666f, 0.6f);
		SSref.CompositeSampleOntoTrack(4.333f, 1f);

		SSref.CompositeSampleOntoTrack(4.666f, 0.6f);

		SSref.CompositeSampleOntoTrackA(0.000f,0.7f);
		SSref.CompositeSampleOntoTrackA(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackA(2.666f,0.7f);
		SSref.CompositeSampleOntoTrackA(4.000f,0.7f);
		SSref.CompositeSampleOntoTrackB(0.000f,0.7f);
		SSref.CompositeSampleOntoTrackB(0.666f,0.7f);
		SSref.CompositeSampleOntoTrackB(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackB(2.000f,0.7f);
		SSref.CompositeSampleOntoTrackB(2.666f,0.7f);
		SSref.CompositeSampleOntoTrackB(3.333f,0.7f);
		SSref.CompositeSampleOntoTrackB(4.000f,0.7f);
		SSref.CompositeSampleOntoTrackB(4.666f,0.7f);

		SSref.AssignMultiple(6);

		// Z half notes only
		SSref.PCMAll = SSref.PCM7;

		SSref.CompositeSampleOntoTrack(1.000f, 1f);
		SSref.CompositeSampleOntoTrack(1.666f, 1f);
		SSref.CompositeSampleOntoTrack(2.666f, 1f);

		SSref.CompositeSampleOntoTrack(3.000f, 0.6f);
		SSref.CompositeSampleOntoTrack(3.333f, 1f);
		SSref.CompositeSampleOntoTrack(3.666f, 1f);
		SSref.CompositeSampleOntoTrack(4.333f, 0.6f);

		SSref.CompositeSampleOntoTrack(4.666f, 1f);

		SSref.CompositeSampleOntoTrackA(0.000f,0.7f);
		SSref.CompositeSampleOntoTrackA(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackA(2.666f,0.7f);
		SSref.CompositeSampleOntoTrackA(4.000f,0.7f);

		SSref.CompositeSampleOntoTrackB(0.000f,0.7f);
		SSref.CompositeSampleOntoTrackB(0.666f,0.7f);
		SSref.CompositeSampleOntoTrackB(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackB(2.666f,0.7f);
		SSref.CompositeSampleOntoTrackB(3.333f,0.7f);
		SSref.CompositeSampleOntoTrackB(4.000f,0.7f);
		SSref.CompositeSampleOntoTrackB(4.666f,0.7f);

		// First use of track F: one entry at 2 with a second value of 0.8.
		SSref.CompositeSampleOntoTrackF(2.000f,0.8f);

		SSref.AssignMultiple(7);

		// Arp 1
		SSref.PCMAll = SSref.PCM8;

		// Adds track E as well. Each of E and F gets two entries, near 1.666 and 2 and again near
		// 4.333 and 4.666.
		SSref.CompositeSampleOntoTrack(0.666f, 0.6f);
		SSref.CompositeSampleOntoTrack(1.000f, 1f);

		SSref.CompositeSampleOntoTrack(2.666f, 1f);
		SSref.CompositeSampleOntoTrack(3.000f, 0.6f);
		SSref.CompositeSampleOntoTrack(3.333f, 1f);
		SSref.CompositeSampleOntoTrack(3.666f, 0.6f);

		SSref.CompositeSampleOntoTrackA(0.000f,0.7f);
		SSref.CompositeSampleOntoTrackA(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackA(2.666f,0.7f);
		SSref.CompositeSampleOntoTrackA(4.000f,0.7f);

		SSref.CompositeSampleOntoTrackB(0.000f,0.7f);
		SSref.CompositeSampleOntoTrackB(0.666f,0.7f);
		SSref.CompositeSampleOntoTrackB(2.666f,0.7f);
		SSref.CompositeSampleOntoTrackB(3.333f,0.7f);

		SSref.CompositeSampleOntoTrackE(1.666f,0.8f);
		SSref.CompositeSampleOntoTrackE(4.333f,0.8f);
		SSref.CompositeSampleOntoTrackF(2.000f,0.8f);
		SSref.CompositeSampleOntoTrackF(4.666f,0.8f);

		SSref.AssignMultiple(8);

		// Arp 2
		SSref.PCMAll = SSref.PCM9;

		SSref.CompositeSampleOntoTrack(0.000f, 1);
		SSref.CompositeSampleOntoTrack(0.333f, 0.6f);
		SSref.CompositeSampleOntoTrack(1.000f, 1f);
		SSref.CompositeSampleOntoTrack(1.666f, 1f);
		SSref.CompositeSampleOntoTrack(2.333f, 0.6f);
		SSref.CompositeSampleOntoTrack(2.666f, 1f);
		SSref.CompositeSampleOntoTrack(3.000f, 1f);
				
		SSref.CompositeSampleOntoTrack(3.666f, 1f);

		SSref.CompositeSampleOntoTrackA(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackA(4.000f,0.7f);
		// Track K takes the place of track B here, using the same positions of 0, 1.333, 2.666 and
		// 4.
		SSref.CompositeSampleOntoTrackK(0.000f,0.7f);
		SSref.CompositeSampleOntoTrackK(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackK(2.666f,0.7f);
		SSref.CompositeSampleOntoTrackK(4.000f,0.7f);

		SSref.CompositeSampleOntoTrackE(2.000f,0.8f);
		SSref.CompositeSampleOntoTrackF(4.666f,0.8f);
		SSref.CompositeSampleOntoTrackF(5.000f,0.8f);

		SSref.AssignMultiple(9);

		// Arp 3
		SSref.PCMAll = SSref.PCM10;

		SSref.CompositeSampleOntoTrack(0.000f, 1);
		SSref.CompositeSampleOntoTrack(0.333f, 0.6f);
		SSref.CompositeSampleOntoTrack(0.666f, 1f);
		SSref.CompositeSampleOntoTrack(1.000f, 0.6f);
		SSref.CompositeSampleOntoTrack(1.666f, 1f);
		SSref.CompositeSampleOntoTrack(2.666f, 1f);
		SSref.CompositeSampleOntoTrack(3.000f, 0.6f);
		SSref.CompositeSampleOntoTrack(3.333f, 1f);
		SSref.CompositeSampleOntoTrack(3.666f, 0.6f);
				
		SSref.CompositeSampleOntoTrackA(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackA(4.000f,0.7f);
		SSref.CompositeSampleOntoTrackK(0.000f,0.7f);
		SSref.CompositeSampleOntoTrackK(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackK(2.666f,0.7f);
		SSref.CompositeSampleOntoTrackK(4.000f,0.7f);

		SSref.CompositeSampleOntoTrackE(2.000f,0.8f);
		SSref.CompositeSampleOntoTrackF(2.000f,0.8f);
		// First use of track G, with three entries at 4.333, 4.666 and 5.
		SSref.CompositeSampleOntoTrackG(4.333f,0.8f);
		SSref.CompositeSampleOntoTrackG(4.666f,0.6f);
		SSref.CompositeSampleOntoTrackG(5.000f,0.8f);

		SSref.AssignMultiple(10);

		// Moving 16ths
		SSref.PCMAll = SSref.PCM11;

		// Positions step by about 0.444 instead of 0.333. For example, 0, 0.444, 0.888 and 1.333
		// give twelve main entries up to 4.888, alternating the values 1 and 0.6.
		SSref.CompositeSampleOntoTrack(0.000f, 1f);
		SSref.CompositeSampleOntoTrack(0.444f, 0.6f);
		SSref.CompositeSampleOntoTrack(0.888f, 1f);
		SSref.CompositeSampleOntoTrack(1.333f, 0.6f);
		SSref.CompositeSampleOntoTrack(1.777f, 1f);
		SSref.CompositeSampleOntoTrack(2.222f, 0.6f);
		SSref.CompositeSampleOntoTrack(2.666f, 1f);
		SSref.CompositeSampleOntoTrack(3.111f, 0.6f);
		SSref.CompositeSampleOntoTrack(3.555f, 1f);
		SSref.CompositeSampleOntoTrack(4.000f, 0.6f);
		SSref.CompositeSampleOntoTrack(4.444f, 1f);
		SSref.CompositeSampleOntoTrack(4.888f, 0.6f);

		SSref.CompositeSampleOntoTrackA(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackA(4.000f,0.7f);
		SSref.CompositeSampleOntoTrackB(0.000f,0.7f);
		SSref.CompositeSampleOntoTrackB(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackB(2.666f,0.7f);
		SSref.CompositeSampleOntoTrackB(4.000f,0.7f);

		SSref.AssignMultiple(11);

		// Whole to 16ths
		SSref.PCMAll = SSref.PCM12;

		// A gains an extra entry at 2.222 on the same 0.444 grid as the main track.
		SSref.CompositeSampleOntoTrack(0.000f, 1f);
		SSref.CompositeSampleOntoTrack(0.888f, 1f);
		SSref.CompositeSampleOntoTrack(2.666f, 1f);
		SSref.CompositeSampleOntoTrack(3.111f, 0.6f);
		SSref.CompositeSampleOntoTrack(3.555f, 1f);

		SSref.CompositeSampleOntoTrackA(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackA(2.222f,0.7f);
		SSref.CompositeSampleOntoTrackA(4.000f,0.7f);
		SSref.CompositeSampleOntoTrackB(0.000f,0.7f);
		SSref.CompositeSampleOntoTrackB(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackB(2.666f,0.7f);
		SSref.CompositeSampleOntoTrackB(4.000f,0.7f);

		SSref.AssignMultiple(12);

		// Whole to eighths
		SSref.PCMAll = SSref.PCM13;

		SSref.CompositeSampleOntoTrack(0.000f, 1f);
		SSref.CompositeSampleOntoTrack(0.444f, 0.6f);
		SSref.CompositeSampleOntoTrack(0.888f, 1f);
		SSref.CompositeSampleOntoTrack(2.666f, 1f);
		SSref.CompositeSampleOntoTrack(3.111f, 0.6f);
		SSref.CompositeSampleOntoTrack(3.555f, 1f);
		SSref.CompositeSampleOntoTrack(4.444f, 1f);
				
		SSref.CompositeSampleOntoTrackA(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackA(2.222f,0.7f);
		SSref.CompositeSampleOntoTrackA(4.000f,0.7f);
		SSref.CompositeSampleOntoTrackB(0.000f,0.7f);
		SSref.CompositeSampleOntoTrackB(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackB(2.666f,0.7f);
		SSref.CompositeSampleOntoTrackB(4.000f,0.7f);

		SSref.AssignMultiple(13);

		// Whole to 16ths
		SSref.PCMAll = SSref.PCM14;

		SSref.CompositeSampleOntoTrack(0.000f, 1f);
		SSref.CompositeSampleOntoTrack(0.444f, 0.6f);
		SSref.CompositeSampleOntoTrack(2.222f, 1f);
		SSref.CompositeSampleOntoTrack(2.666f, 1f);
		SSref.CompositeSampleOntoTrack(3.111f, 0.6f);
		SSref.CompositeSampleOntoTrack(3.555f, 1f);
		SSref.CompositeSampleOntoTrack(4.444f, 1f);
				
		SSref.CompositeSampleOntoTrackA(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackA(4.000f,0.7f);
		SSref.CompositeSampleOntoTrackB(0.000f,0.7f);
		SSref.CompositeSampleOntoTrackB(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackB(2.666f,0.7f);
		SSref.CompositeSampleOntoTrackB(4.000f,0.7f);

		SSref.AssignMultiple(14);

		// Whole to 16ths
		SSref.PCMAll = SSref.PCM15;

		SSref.CompositeSampleOntoTrack(0.000f, 1f);
		// K follows the main-track positions on the 0.888 step (0, 0.888, 1.777, 2.666, 3.555),
		// and E adds two more entries at 4.444 and 4.888.
		SSref.CompositeSampleOntoTrack(0.888f, 1f);
		SSref.CompositeSampleOntoTrack(1.777f, 1f);
		SSref.CompositeSampleOntoTrack(2.666f, 1f);
		SSref.CompositeSampleOntoTrack(3.111f, 0.6f);
		SSref.CompositeSampleOntoTrack(3.555f, 1f);
		
		SSref.CompositeSampleOntoTrackA(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackA(4.000f,0.7f);
		SSref.CompositeSampleOntoTrackK(0.000f,0.7f);
		SSref.CompositeSampleOntoTrackK(0.888f,0.7f);
		SSref.CompositeSampleOntoTrackK(1.777f,0.7f);
		SSref.CompositeSampleOntoTrackK(2.666f,0.7f);
		SSref.CompositeSampleOntoTrackK(3.555f,0.7f);
				
		SSref.CompositeSampleOntoTrackE(4.444f,0.8f);
		SSref.CompositeSampleOntoTrackE(4.888f,0.8f);

		SSref.AssignMultiple(15);

		// Triplets
		SSref.PCMAll = SSref.PCM16;

		// Mixes the thirds grid with halves: 1.5 sits between 1.333 and 1.666, and there are 14
		// main entries.
		SSref.CompositeSampleOntoTrack(0.000f, 1f);
		SSref.CompositeSampleOntoTrack(0.333f, 0.8f);
		SSref.CompositeSampleOntoTrack(0.666f, 1f);

		SSref.CompositeSampleOntoTrack(1.000f, 0.8f);
		SSref.CompositeSampleOntoTrack(1.500f, 1f);
		SSref.CompositeSampleOntoTrack(1.666f, 0.8f);
		SSref.CompositeSampleOntoTrack(2.000f, 1f);
		SSref.CompositeSampleOntoTrack(2.333f, 1f);
		SSref.CompositeSampleOntoTrack(2.666f, 0.6f);
		SSref.CompositeSampleOntoTrack(3.000f, 1f);
		SSref.CompositeSampleOntoTrack(3.333f, 0.6f);
		SSref.CompositeSampleOntoTrack(3.666f, 1f);

		SSref.CompositeSampleOntoTrack(4.333f, 1f);
		SSref.CompositeSampleOntoTrack(4.666f, 0.6f);

				
		SSref.CompositeSampleOntoTrackA(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackA(4.000f,0.7f);
		SSref.CompositeSampleOntoTrackB(0.000f,0.7f);
		SSref.CompositeSampleOntoTrackB(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackB(2.666f,0.7f);
		SSref.CompositeSampleOntoTrackB(4.000f,0.7f);

		SSref.AssignMultiple(16);

		// "Good Bars"
		SSref.PCMAll = SSref.PCM17;

		SSref.CompositeSampleOntoTrack(0.000f, 1f);
		SSref.CompositeSampleOntoTrack(0.333f, 1f);

		// Adds positions at 0.5 and 1.833, halfway points between thirds.
		SSref.CompositeSampleOntoTrack(0.500f, 0.6f);
		SSref.CompositeSampleOntoTrack(0.666f, 1f);

		SSref.CompositeSampleOntoTrack(1.000f, 1f);
		SSref.CompositeSampleOntoTrack(1.666f, 1f);
		SSref.CompositeSampleOntoTrack(1.833f, 0.6f);
		SSref.CompositeSampleOntoTrack(2.000f, 1f);

		SSref.CompositeSampleOntoTrack(2.333f, 1f);
		SSref.CompositeSampleOntoTrack(2.666f, 1f);

		SSref.CompositeSampleOntoTrack(3.000f, 1f);
		SSref.CompositeSampleOntoTrack(3.666f, 1f);
				
		SSref.CompositeSampleOntoTrackA(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackA(4.000f,0.7f);
		// A third A entry at 4.666 extends beyond the usual A pair.
		SSref.CompositeSampleOntoTrackA(4.666f,0.7f);
		SSref.CompositeSampleOntoTrackB(0.000f,0.7f);
		SSref.CompositeSampleOntoTrackB(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackB(2.666f,0.7f);
		SSref.CompositeSampleOntoTrackB(4.000f,0.7f);

		SSref.AssignMultiple(17);

		// "On bad times"
		SSref.PCMAll = SSref.PCM18;

		SSref.CompositeSampleOntoTrack(0.000f, 1f);
		// Uses sixth-step positions such as 1.5, 2.5 and 3.166, between neighbouring thirds.
		SSref.CompositeSampleOntoTrack(1.500f, 0.6f);
		SSref.CompositeSampleOntoTrack(1.666f, 1f);
		SSref.CompositeSampleOntoTrack(2.000f, 1f);
		SSref.CompositeSampleOntoTrack(2.333f, 1f);
		SSref.CompositeSampleOntoTrack(2.5f, 0.6f);
		SSref.CompositeSampleOntoTrack(2.666f, 1f);
		SSref.CompositeSampleOntoTrack(3.000f, 1f);
		SSref.CompositeSampleOntoTrack(3.166f, 0.6f);
		SSref.CompositeSampleOntoTrack(3.333f, 1f);
		SSref.CompositeSampleOntoTrack(3.666f, 1f);
		SSref.CompositeSampleOntoTrack(4.333f, 0.8f);
		SSref.CompositeSampleOntoTrack(4.666f, 1f);
		
		SSref.CompositeSampleOntoTrackA(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackA(4.000f,0.7f);
		SSref.CompositeSampleOntoTrackB(0.000f,0.7f);
		SSref.CompositeSampleOntoTrackB(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackB(2.666f,0.7f);
		// Integer 4 is converted to 4f here, the same position as in the other blocks.
		SSref.CompositeSampleOntoTrackB(4,0.7f);

		SSref.AssignMultiple(18);

		// "Not Done"
		SSref.PCMAll = SSref.PCM19;

		SSref.CompositeSampleOntoTrack(0.000f, 1f);
		SSref.CompositeSampleOntoTrack(0.333f, 0.6f);
		SSref.CompositeSampleOntoTrack(0.666f, 1f);

		SSref.CompositeSampleOntoTrack(1.333f, 1f);

		SSref.CompositeSampleOntoTrack(2.666f, 1f);

		SSref.CompositeSampleOntoTrack(4.000f, 1f);
		SSref.CompositeSampleOntoTrack(4.333f, 0.6f);
		SSref.CompositeSampleOntoTrack(4.666f, 1f);
				
		// A moves off its usual 1.333 and 4 positions to 1, 2 and 3.333.
		SSref.CompositeSampleOntoTrackA(1.000f,0.7f);
		SSref.CompositeSampleOntoTrackA(2.000f,0.7f);
		SSref.CompositeSampleOntoTrackA(3.333f,0.7f);
		SSref.CompositeSampleOntoTrackB(0.000f,0.7f);
		SSref.CompositeSampleOntoTrackB(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackB(2.666f,0.7f);
		SSref.CompositeSampleOntoTrackB(4.000f,0.7f);

		SSref.AssignMultiple(19);

		// "Eternal"
		SSref.PCMAll = SSref.PCM20;

		SSref.CompositeSampleOntoTrack(0.000f, 1f);
		SSref.CompositeSampleOntoTrack(0.333f, 1f);
		SSref.CompositeSampleOntoTrack(1.000f, 1f);

		SSref.CompositeSampleOntoTrack(1.666f, 0.6f);
		SSref.CompositeSampleOntoTrack(2.000f, 1f);

		SSref.CompositeSampleOntoTrack(2.666f, 1f);
		SSref.CompositeSampleOntoTrack(3.000f, 0.6f);
		SSref.CompositeSampleOntoTrack(3.333f, 0.6f);
		SSref.CompositeSampleOntoTrack(3.666f, 1f);
				
		SSref.CompositeSampleOntoTrackA(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackA(4.000f,0.7f);
		SSref.CompositeSampleOntoTrackB(0.000f,0.7f);
		SSref.CompositeSampleOntoTrackB(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackB(2.666f,0.7f);
		SSref.CompositeSampleOntoTrackB(4.000f,0.7f);

		SSref.AssignMultiple(20);

		// "Times are bad"
		SSref.PCMAll = SSref.PCM21;

		SSref.CompositeSampleOntoTrack(0.000f, 1f);
		SSref.CompositeSampleOntoTrack(1.333f, 1f);
		SSref.CompositeSampleOntoTrack(2.666f, 1f);
		SSref.CompositeSampleOntoTrack(3.000f, 0.8f);
		SSref.CompositeSampleOntoTrack(3.333f, 1f);
		SSref.CompositeSampleOntoTrack(3.666f, 0.6f);
		SSref.CompositeSampleOntoTrack(4.333f, 1f);
				
		// A again uses four non-standard positions, including 0.333.
		SSref.CompositeSampleOntoTrackA(0.333f,0.7f);
		SSref.CompositeSampleOntoTrackA(1.000f,0.7f);
		SSref.CompositeSampleOntoTrackA(2.000f,0.7f);
		SSref.CompositeSampleOntoTrackA(4.000f,0.7f);
		SSref.CompositeSampleOntoTrackB(0.000f,0.7f);
		SSref.CompositeSampleOntoTrackB(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackB(2.666f,0.7f);
		SSref.CompositeSampleOntoTrackB(4.000f,0.7f);

		SSref.AssignMultiple(21);

		// "Times are bad 2"
		SSref.PCMAll = SSref.PCM22;

		SSref.CompositeSampleOntoTrack(0.000f, 1f);
		SSref.CompositeSampleOntoTrack(2.000f, 1f);
		SSref.CompositeSampleOntoTrack(2.333f, 0.6f);
		SSref.CompositeSampleOntoTrack(2.666f, 1f);
		SSref.CompositeSampleOntoTrack(3.333f, 1f);
		SSref.CompositeSampleOntoTrack(3.666f, 0.6f);
		SSref.CompositeSampleOntoTrack(4.333f, 1f);
		SSref.CompositeSampleOntoTrack(4.666f, 1f);
				
		SSref.CompositeSampleOntoTrackA(1.000f,0.7f);
		SSref.CompositeSampleOntoTrackA(4.000f,0.7f);
		SSref.CompositeSampleOntoTrackB(0.000f,0.7f);
		SSref.CompositeSampleOntoTrackB(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackB(2.666f,0.7f);
		SSref.CompositeSampleOntoTrackB(4.000f,0.7f);

		SSref.AssignMultiple(22);

		// "On bad times 2"
		SSref.PCMAll = SSref.PCM23;

		// The main track begins at 1 rather than 0. A uses all four positions 0, 1.333, 2.666 and
		// 4.
		SSref.CompositeSampleOntoTrack(1.000f, 1f);
		SSref.CompositeSampleOntoTrack(2.333f, 1f);
		SSref.CompositeSampleOntoTrack(3.000f, 1f);
		SSref.CompositeSampleOntoTrack(3.333f, 0.8f);
		SSref.CompositeSampleOntoTrack(3.666f, 1f);
				
		SSref.CompositeSampleOntoTrackA(0.000f,0.7f);
		SSref.CompositeSampleOntoTrackA(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackA(2.666f,0.7f);
		SSref.CompositeSampleOntoTrackA(4.000f,0.7f);
		SSref.CompositeSampleOntoTrackB(0.000f,0.7f);
		SSref.CompositeSampleOntoTrackB(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackB(2.666f,0.7f);
		SSref.CompositeSampleOntoTrackB(4.000f,0.7f);

		SSref.AssignMultiple(23);

		// "Times are Bad PA 2"
		SSref.PCMAll = SSref.PCM24;

		SSref.CompositeSampleOntoTrack(0.000f, 1f);
		SSref.CompositeSampleOntoTrack(0.333f, 0.6f);
		SSref.CompositeSampleOntoTrack(0.666f, 1f);
		SSref.CompositeSampleOntoTrack(1.000f, 0.6f);
		SSref.CompositeSampleOntoTrack(2.666f, 1f);
		SSref.CompositeSampleOntoTrack(3.000f, 0.6f);
		SSref.CompositeSampleOntoTrack(3.333f, 1f);
		SSref.CompositeSampleOntoTrack(3.666f, 0.6f);
				
		SSref.CompositeSampleOntoTrackA(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackA(4.000f,0.7f);
		// This block combines K, E and F, with E at 2.333 and F at 2 and 4.666.
		SSref.CompositeSampleOntoTrackK(0.000f,0.7f);
		SSref.CompositeSampleOntoTrackK(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackK(2.666f,0.7f);
		SSref.CompositeSampleOntoTrackK(4.000f,0.7f);
		SSref.CompositeSampleOntoTrackE(2.333f,0.8f);
		SSref.CompositeSampleOntoTrackF(2.000f,0.8f);
		SSref.CompositeSampleOntoTrackF(4.666f,0.8f);

		SSref.AssignMultiple(24);

		// "Times are Bad PB 2"
		SSref.PCMAll = SSref.PCM25;

		// This block has the densest main track: 16 entries every third from 0 to 5, alternating
		// the values 1 and 0.8.
		SSref.CompositeSampleOntoTrack(0.000f, 1f);
		SSref.CompositeSampleOntoTrack(0.333f, 0.8f);
		SSref.CompositeSampleOntoTrack(0.666f, 1f);
		SSref.CompositeSampleOntoTrack(1.000f, 0.8f);
		SSref.CompositeSampleOntoTrack(1.333f, 1f);

		SSref.CompositeSampleOntoTrack(1.666f, 0.8f);
		SSref.CompositeSampleOntoTrack(2.000f, 1f);
		SSref.CompositeSampleOntoTrack(2.333f, 0.8f);
		SSref.CompositeSampleOntoTrack(2.666f, 1f);
		SSref.CompositeSampleOntoTrack(3.000f, 0.8f);
		SSref.CompositeSampleOntoTrack(3.333f, 1f);
		SSref.CompositeSampleOntoTrack(3.666f, 0.8f);
		SSref.CompositeSampleOntoTrack(4.000f, 1f);

		SSref.CompositeSampleOntoTrack(4.333f, 0.8f);
		SSref.CompositeSampleOntoTrack(4.666f, 1f);
		SSref.CompositeSampleOntoTrack(5.000f, 0.8f);
				
		SSref.CompositeSampleOntoTrackA(1.333f,0.7f);
		SSref.CompositeSampleOntoTrackA(4.000f,0.7f);
		SSref.CompositeSampleOntoTrackA(4.666f,0.7f);
		// This block has no B or K entries. Instead, E has two entries and F has eight, spaced
		// about 0.666 apart from 0 to 4.666.
		SSref.CompositeSampleOntoTrackE(0.000f,0.8f);
		SSref.CompositeSampleOntoTrackE(2.666f,0.8f);
		SSref.CompositeSampleOntoTrackF(0.000f,0.8f);
		SSref.CompositeSampleOntoTrackF(0.666f,0.8f);
		SSref.CompositeSampleOntoTrackF(1.333f,0.8f);
		SSref.CompositeSampleOntoTrackF(2.000f,0.8f);
		SSref.CompositeSampleOntoTrackF(2.666f,0.8f);
		SSref.CompositeSampleOntoTrackF(3.333f,0.8f);
		SSref.CompositeSampleOntoTrackF(4.000f,0.8f);
		SSref.CompositeSampleOntoTrackF(4.666f,0.8f);
				
		// Final pattern, stored under index 25. Nothing is composited after this, so SSref holds
		// patterns 1 to 25 once Start returns.
		SSref.AssignMultiple(25);
    }
}
