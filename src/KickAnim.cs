/*
 * Plays a kick drum GUITexture overlay's legacy Animation clip at one of three speeds while the
 * static isKick flag is set. ChangeAnim chooses the clip name. Awake hides the texture, and Start
 * caches the Animation and applies the same rect as KickResize. Pause and focus changes stop
 * playback.
 */
using UnityEngine;

public class KickAnim : MonoBehaviour
{
    public static bool isKick = false;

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
        // At 1920x1080 the rect is x 768, y 139.32, w 823.68, h 740.88.
        GetComponent<GUITexture>().pixelInset = new Rect(Screen.width * 0.4f, Screen.height * 0.129f, Screen.width * 0.429f, Screen.height * 0.686f);
    }

    public void StartPlaying(int spd)
    {
        // Only the flag is checked here. The GUITexture and the named clip state are not checked
        // as they are in HihatAnim.
        if (isKick)
        {
            guitC.color = new Color(1f, 1f, 1f, 0f);
            if (spd == 1)
            {
                anim[animName].speed = 1f;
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

    /// <summary>
    /// StopPlaying runs whether or not the flag is set or a clip is playing, and it always resets
    /// the alpha.
    /// </summary>
    public void StopPlaying()
    {
        anim.Stop();
        guitC.color = new Color(1f, 1f, 1f, 0f);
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
    /// Ids outside 0 to 4 keep the current clip name.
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

    /// <summary>
    /// The body is empty, so calling this method does nothing.
    /// </summary>
    public void DeleteAnimNow()
    {
    }
}
