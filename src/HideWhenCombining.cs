/*
 * Swaps between two sets of drumsticks and kick pedals for a timed window. CycleCo starts three
 * coroutines in parallel. Each waits hideT − adjustTime seconds, shows the second set (leftStick2,
 * rightStick2, the "1" pedals and beaters) and hides the first. After hideT more seconds it
 * switches back. StopAll cancels every pending coroutine on this component, so calling it inside
 * the window leaves the second set showing.
 */
using System.Collections;
using UnityEngine;

public class HideWhenCombining : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance uses the same window length. The default is 3 seconds.
    /// </summary>
    public static float hideT = 3f;

    public MeshRenderer kickPedalR;

    public MeshRenderer kickPedalR1;

    public Transform kickBeaterR;

    public Transform kickBeaterR1;

    public MeshRenderer kickPedalL;

    public MeshRenderer kickPedalL1;

    public Transform kickBeaterL;

    public Transform kickBeaterL1;

    public LeftStickAnimationScript leftStick;

    public LeftStickAnimationScript leftStick2;

    public RightStickAnimationScript rightStick;

    public RightStickAnimationScript rightStick2;

    public float adjustTime;

    /// <summary>
    /// With hideT 3 and adjustTime 0.5, the sets swap at 2.5 s, swap back at 5.5 s, and the
    /// coroutines end at 6 s. A second call before then runs overlapping coroutines.
    /// </summary>
    public void CycleCo(int id)
    {
        StartCoroutine(LeftStickHide());
        StartCoroutine(RightStickHide());
        StartCoroutine(KickRightHide());
    }

    private IEnumerator LeftStickHide()
    {
        yield return new WaitForSeconds(hideT - adjustTime);

        leftStick2.Show();
        leftStick.Hide();

        yield return new WaitForSeconds(hideT);

        leftStick.Show();
        leftStick2.Hide();

        // This final wait only delays the end of the coroutine, because no code follows it.
        yield return new WaitForSeconds(adjustTime);
    }

    private IEnumerator RightStickHide()
    {
        yield return new WaitForSeconds(hideT - adjustTime);

        rightStick2.Show();
        rightStick.Hide();

        yield return new WaitForSeconds(hideT);

        rightStick.Show();
        rightStick2.Hide();

        yield return new WaitForSeconds(adjustTime);
    }

    private IEnumerator KickRightHide()
    {
        yield return new WaitForSeconds(hideT - adjustTime);

        // Pedals are switched by enabling their MeshRenderer and beaters by activating their
        // GameObject. The left and right sides change in the same frame.
        kickPedalR1.enabled = true;
        kickBeaterR1.gameObject.SetActive(value: true);
        kickPedalR.enabled = false;
        kickBeaterR.gameObject.SetActive(value: false);
        kickPedalL1.enabled = true;
        kickBeaterL1.gameObject.SetActive(value: true);
        kickPedalL.enabled = false;
        kickBeaterL.gameObject.SetActive(value: false);

        yield return new WaitForSeconds(hideT);

        kickPedalR.enabled = true;
        kickBeaterR.gameObject.SetActive(value: true);
        kickPedalR1.enabled = false;
        kickBeaterR1.gameObject.SetActive(value: false);
        kickPedalL.enabled = true;
        kickBeaterL.gameObject.SetActive(value: true);
        kickPedalL1.enabled = false;
        kickBeaterL1.gameObject.SetActive(value: false);

        yield return new WaitForSeconds(adjustTime);
    }

    public void StopAll()
    {
        StopAllCoroutines();
    }
}
