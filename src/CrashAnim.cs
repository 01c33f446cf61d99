/*
 * Drives a crash cymbal overlay drawn by a GUITexture, playing its legacy Animation clip "1_full"
 * at one of three rates only while the static isCrash flag is set. Awake makes the texture fully
 * transparent, and Start sizes it relative to the screen. StartPlaying sets the rate and starts
 * the clip if it is not already running. StopPlaying halts the clip and clears the tint again.
 * Every pause or focus change stops playback.
 */
using UnityEngine;

public class CrashAnim : MonoBehaviour
{
    public static AnimationClip crashNormalAnim = null;

    public static AnimationClip crashStepOneAnim = null;

    public static AnimationClip crashStepTwoAnim = null;

    public static AnimationClip crashStepThreeAnim = null;

    public static AnimationClip crashStepFourAnim = null;

    private GUITexture guitC;

    /// <summary>
    /// Static, so every CrashAnim shares it. StartPlaying does nothing while it is false, but
    /// StopPlaying ignores it.
    /// </summary>
    public static bool isCrash;

    private void Awake()
    {
        guitC = gameObject.GetComponent<GUITexture>();
        // Alpha 0 hides the overlay. Awake runs before Start, so the texture is already hidden on
        // the first frame.
        guitC.color = new Color(1f, 1f, 1f, 0f);
    }

    private void Start()
    {
        // The rect is in pixels, built from screen fractions. On a 1920x1080 screen it is x
        // 324.48, y 712.8, w 470.4, h 370.44. CrashResize uses 0.68 for the y fraction instead of
        // 0.66.
        GetComponent<GUITexture>().pixelInset = new Rect(Screen.width * 0.169f, Screen.height * 0.66f, Screen.width * 0.245f, Screen.height * 0.343f);
    }

    public void StartPlaying(int spd)
    {
        if (isCrash)
        {
            guitC.color = new Color(1f, 1f, 1f, 0f);
            // spd 1 gives full speed, 2 gives 0.75 and 3 gives 0.5. Any other value changes
            // neither the speed nor the playback.
            if (spd == 1)
            {
                GetComponent<Animation>()["1_full"].speed = 1f;
                // Because of this check, a repeated call while the clip runs only changes its
                // speed and does not restart it from the beginning.
                if (!GetComponent<Animation>().IsPlaying("1_full"))
                {
                    GetComponent<Animation>().Play("1_full");
                }
            }

            if (spd == 2)
            {
                GetComponent<Animation>()["1_full"].speed = 0.75f;
                if (!GetComponent<Animation>().IsPlaying("1_full"))
                {
                    GetComponent<Animation>().Play("1_full");
                }
            }

            if (spd == 3)
            {
                GetComponent<Animation>()["1_full"].speed = 0.5f;
                if (!GetComponent<Animation>().IsPlaying("1_full"))
                {
                    GetComponent<Animation>().Play("1_full");
                }
            }
        }
    }

    public void StopPlaying()
    {
        // The stop and the alpha reset happen only while "1_full" is playing; otherwise the call
        // has no effect.
        if (GetComponent<Animation>().IsPlaying("1_full"))
        {
            GetComponent<Animation>().Stop();
            guitC.color = new Color(1f, 1f, 1f, 0f);
        }
    }

    private void OnApplicationPause(bool pauseStatus)
    {
        // Both branches call StopPlaying, so pausing and resuming both stop the clip.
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
}
