using UnityEngine;

/// <summary>
/// Plays the snare clip chosen by ChangeAnim at one of three speeds. The overlay is kept fully
/// transparent, so the clip's own curves decide what is shown.
/// </summary>
public class SnareAnim : MonoBehaviour
{
    public static bool isSnare = false;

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
        // The snare sits right of the hi-hat and lower, with the same size. On 1920x1080 this is
        // x=192, y=378, w=470, h=423.
        GetComponent<GUITexture>().pixelInset = new Rect(Screen.width * 0.1f, Screen.height * 0.35f, Screen.width * 0.245f, Screen.height * 0.392f);
    }

    /// <summary>
    /// Needs isSnare, a GUITexture and a clip named animName, as HihatAnim does; a missing clip is
    /// skipped rather than indexed. Speeds are 1, 0.75 and 0.5 for spd 1 to 3.
    /// </summary>
    public void StartPlaying(int spd)
    {
        if (isSnare && !(guitC == null) && (bool)anim[animName])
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
    /// A second-set object that was never activated has no GUITexture yet, so it is left alone.
    /// </summary>
    public void StopPlaying()
    {
        if (!(guitC == null))
        {
            anim.Stop();
            guitC.color = new Color(1f, 1f, 1f, 0f);
        }
    }

    /// <summary>
    /// Pause and resume both stop playback and hide the overlay.
    /// </summary>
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
    /// Ids 0 to 4 select "1_full" or "step1" to "step4". Other ids keep the current name. The
    /// change applies from the next StartPlaying.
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
