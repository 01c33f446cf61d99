/*
 * Plays a floor tom GUITexture overlay's legacy Animation clip at one of three speeds while the
 * static isFloor flag is set. ChangeAnim chooses the clip name from "1_full" or "step1" to
 * "step4". Awake hides the texture, and Start caches the Animation and applies the same rect as
 * FloorResize. Pause and focus changes stop playback.
 */
using UnityEngine;

public class FloorTomAnim : MonoBehaviour
{
    public static bool isFloor = false;

    private Animation anim;

    private GUITexture guitC;

    private string animName = "1_full";

    private void Awake()
    {
        guitC = gameObject.GetComponent<GUITexture>();
        guitC.color = new Color(1f, 1f, 1f, 0f);
    }

    private void Start()
    {
        anim = GetComponent<Animation>();
        GetComponent<GUITexture>().pixelInset = new Rect(Screen.width * 0.6f, Screen.height * -0.099f, Screen.width * 0.429f, Screen.height * 0.686f);
    }

    public void StartPlaying(int spd)
    {
        // The clip plays only when the flag is set, the GUITexture exists and the Animation has a
        // state with the current name. The (bool) cast on the AnimationState is false when no such
        // state exists.
        if (isFloor && !(guitC == null) && (bool)anim[animName])
        {
            guitC.color = new Color(1f, 1f, 1f, 0f);
            if (spd == 1)
            {
                anim[animName].speed = 1f;
                // Play is called without an IsPlaying check, so every call restarts the clip.
                anim.Play(animName);
            }

            if (spd == 2)
            {
                anim[animName].speed = 0.75f;
                anim.Play(animName);
            }

            if (spd == 3)
            {
                anim[animName].speed = 0.5f;
                anim.Play(animName);
            }
        }
    }

    public void StopPlaying()
    {
        // Only the GUITexture is checked here. isFloor is not checked, so a stop works even after
        // the flag is cleared.
        if (!(guitC == null))
        {
            anim.Stop();
            guitC.color = new Color(1f, 1f, 1f, 0f);
        }
    }

    private void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
            StopPlaying();
        }
        else
        {
            StopPlaying();
        }
    }

    private void OnApplicationFocus(bool focusStatus)
    {
        if (focusStatus)
        {
            StopPlaying();
        }
        else
        {
            StopPlaying();
        }
    }

    /// <summary>
    /// Ids outside 0 to 4 keep the current name. A new name takes effect only at the next
    /// StartPlaying.
    /// </summary>
    public void ChangeAnim(int id)
    {
        if (id == 0)
        {
            animName = "1_full";
        }

        if (id == 1)
        {
            animName = "step1";
        }

        if (id == 2)
        {
            animName = "step2";
        }

        if (id == 3)
        {
            animName = "step3";
        }

        if (id == 4)
        {
            animName = "step4";
        }
    }
}
