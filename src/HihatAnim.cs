/*
 * Plays a hi-hat GUITexture overlay's legacy Animation clip at one of three speeds while the
 * static isHihat flag is set. ChangeAnim chooses the clip name. Awake hides the texture, and Start
 * caches the Animation and applies the same rect as HihatResize. Pause and focus changes stop
 * playback.
 */
using UnityEngine;

public class HihatAnim : MonoBehaviour
{
    public static bool isHihat = false;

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
        // The negative x fraction puts the left edge off screen. At 1280x720 the rect is x −56.32,
        // y 331.92, w 313.6, h 282.24.
        GetComponent<GUITexture>().pixelInset = new Rect(Screen.width * -0.044f, Screen.height * 0.461f, Screen.width * 0.245f, Screen.height * 0.392f);
    }

    public void StartPlaying(int spd)
    {
        // The clip plays only when the flag is set, the GUITexture exists and the Animation has a
        // state named animName.
        if (isHihat && !(guitC == null) && (bool)anim[animName])
        {
            guitC.color = new Color(1f, 1f, 1f, 0f);
            if (spd == 1)
            {
                anim[animName].speed = 1f;
                // Each call restarts the clip, because there is no IsPlaying check.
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
        // isHihat is not checked here, so StopPlaying works whatever the flag's value.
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
    /// 0 selects "1_full" and 1 to 4 select "step1" to "step4". Other ids keep the current name
    /// until the next StartPlaying.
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
