/*
 * Moves scene objects and sets shared target positions from the camera's aspect ratio, once, one
 * second after the component starts. Start only schedules Set. Set rounds the aspect to two
 * decimals and tests it against exact values and ranges. A match writes the two left pedal
 * transforms and seven static Vector3 fields that other code reads through the class. The found
 * flag records whether any test matched; when none did, a default block writes the same values as
 * the 1.6 to 1.66 case.
 */
using UnityEngine;

public class ResolutionCheck : MonoBehaviour {

    public Camera cam;

    public Transform leftPedalObj;
    public Transform leftPedalObj2;

    public Transform rightPedalObj;
    public Transform rightPedalObj2;

    /// <summary>
    /// Static, so all instances share one set of values. They stay zero vectors until a Set has
    /// run, then hold whatever the last Set wrote.
    /// </summary>
    public static Vector3 hprGlobal;
    public static Vector3 t2rGlobal;

    public static Vector3 sprGlobal;

    public static Vector3 rbrGlobal;
    public static Vector3 frGlobal;
    public static Vector3 splGlobal;
    public static Vector3 flGlobal;

    /// <summary>
    /// Only ever set to true and never reset; Set runs once per component, so it means a case
    /// matched on that run.
    /// </summary>
    bool found = false;

    void Start () {

        // Set runs one second later rather than at once, so until then the static positions stay
        // at their defaults.
        Invoke("Set", 1.0f);
    }
	
    void Set()
    {
        // Rounding to two decimals lets the exact comparisons below match. For a 1920 by 1080
        // view, 1.7777 times 100 is 177.78, which rounds to 178, and 178 / 100 gives 1.78. That
        // division is correctly rounded, so it yields the same float as the literal 1.78f.
        float aspectRatio = Mathf.Round(cam.aspect * 100) / 100;

        // The tests are separate ifs, not else-ifs, but no two values or ranges overlap, so at
        // most one block runs. Across the cases x stays fixed and mostly z changes; the z values
        // grow in size as the view gets wider.
        if (aspectRatio == 1.42f)
        {
            leftPedalObj.position = new Vector3(-1.1f, 0.14f, -1.49f);
            leftPedalObj2.position = new Vector3(-1.1f, 0.14f, -1.49f);

            hprGlobal = new Vector3(-1.08f, 4.32f, -1.66f);
            t2rGlobal = new Vector3(-1.08f, 7.3f, 5.54f);

            sprGlobal = new Vector3(-1.08f, 3.8f, 1.79f);

            rbrGlobal = new Vector3(-1.08f, 7.4f, 6.88f);
            frGlobal = new Vector3(-1.08f, 4.3f, 5.8f);
            flGlobal = new Vector3(-1.08f, 4.5f, 5f);
            splGlobal = new Vector3(-1.08f, 3.8f, -1.9f);
            found = true;
        }
        if (aspectRatio == 1.33f)
        {
            leftPedalObj.position = new Vector3(-1.1f, 0.14f, -1.24f);
            leftPedalObj2.position = new Vector3(-1.1f, 0.14f, -1.24f);

            hprGlobal = new Vector3(-1.08f, 4.32f, -1.66f);
            t2rGlobal = new Vector3(-1.08f, 7.3f, 5.54f);

            sprGlobal = new Vector3(-1.08f, 3.8f, 1.79f);

            rbrGlobal = new Vector3(-1.08f, 7.4f, 6.88f);
            frGlobal = new Vector3(-1.08f, 4.3f, 5.8f);
            flGlobal = new Vector3(-1.08f, 4.5f, 5f);
            splGlobal = new Vector3(-1.08f, 3.8f, -1.61f);
            found = true;
        }
        if (aspectRatio == 1.5f)
        {
            leftPedalObj.position = new Vector3(-1.1f, 0.14f, -1.73f);
            leftPedalObj2.position = new Vector3(-1.1f, 0.14f, -1.73f);

            hprGlobal = new Vector3(-1.08f, 4.32f, -2.44f);
            t2rGlobal = new Vector3(-1.08f, 7.3f, 5.93f);

            sprGlobal = new Vector3(-1.08f, 3.8f, 1.40f);

            rbrGlobal = new Vector3(-1.08f, 7.4f, 7.63f);
            frGlobal = new Vector3(-1.08f, 4.3f, 6.43f);
            flGlobal = new Vector3(-1.08f, 4.5f, 5.50f);
            splGlobal = new Vector3(-1.08f, 3.8f, -2.03f);
            found = true;
        }
        if (aspectRatio == 1.67f)
        {
            leftPedalObj.position = new Vector3(-1.1f, 0.14f, -2.27f);
            leftPedalObj2.position = new Vector3(-1.1f, 0.14f, -2.27f);

            hprGlobal = new Vector3(-1.08f, 4.32f, -2.97f);
            t2rGlobal = new Vector3(-1.08f, 7.3f, 6.25f);

            sprGlobal = new Vector3(-1.08f, 3.8f, 1.05f);

            rbrGlobal = new Vector3(-1.08f, 7.4f, 8.43f);
            frGlobal = new Vector3(-1.08f, 4.3f, 7f);
            flGlobal = new Vector3(-1.08f, 4.5f, 6.35f);
            splGlobal = new Vector3(-1.08f, 3.8f, -2.7f);
            found = true;
        }
        // Ranges are inclusive on two-decimal values. A rounded ratio such as 1.34 to 1.41, 1.43
        // to 1.49, 1.51 to 1.59, 1.68 or 1.69 matches no case and falls to the default block.
        if (aspectRatio >= 1.78f && aspectRatio <= 1.99f)
        {
            leftPedalObj.position = new Vector3(-1.1f, 0.14f, -2.68f);
            leftPedalObj2.position = new Vector3(-1.1f, 0.14f, -2.68f);

            hprGlobal = new Vector3(-1.08f, 4.32f, -3.54f);
            t2rGlobal = new Vector3(-1.08f, 7.3f, 6.5f);

            sprGlobal = new Vector3(-1.08f, 3.8f, 0.74f);

            rbrGlobal = new Vector3(-1.08f, 7.4f, 8.94f);
            frGlobal = new Vector3(-1.08f, 4.3f, 7.4f);
            flGlobal = new Vector3(-1.08f, 4.5f, 6.94f);
            splGlobal = new Vector3(-1.08f, 3.8f, -3.00f);
            found = true;
        }
        if (aspectRatio >= 1.6f && aspectRatio <= 1.66f)
        {
            leftPedalObj.position = new Vector3(-1.1f, 0.14f, -2.08f);
            leftPedalObj2.position = new Vector3(-1.1f, 0.14f, -2.08f);

            hprGlobal = new Vector3(-1.08f, 4.32f, -2.7f);
            t2rGlobal = new Vector3(-1.08f, 7.3f, 6.2f);

            sprGlobal = new Vector3(-1.08f, 3.8f, 1.3f);

            rbrGlobal = new Vector3(-1.08f, 7.4f, 8.0f);
            frGlobal = new Vector3(-1.08f, 4.3f, 6.8f);
            flGlobal = new Vector3(-1.08f, 4.5f, 5.8f);
            splGlobal = new Vector3(-1.08f, 3.8f, -2.6f);
            found = true;
        }

        // Writes the same global values as the 1.67 case; only the left pedal z differs, -2.43
        // against -2.27.
        if (aspectRatio >= 1.7f && aspectRatio <= 1.77f)
        {
            leftPedalObj.position = new Vector3(-1.1f, 0.14f, -2.43f);
            leftPedalObj2.position = new Vector3(-1.1f, 0.14f, -2.43f);

            hprGlobal = new Vector3(-1.08f, 4.32f, -2.97f);
            t2rGlobal = new Vector3(-1.08f, 7.3f, 6.25f);

            sprGlobal = new Vector3(-1.08f, 3.8f, 1.05f);

            rbrGlobal = new Vector3(-1.08f, 7.4f, 8.43f);
            frGlobal = new Vector3(-1.08f, 4.3f, 7f);
            flGlobal = new Vector3(-1.08f, 4.5f, 6.35f);
            splGlobal = new Vector3(-1.08f, 3.8f, -2.7f);
            found = true;
        }
        // Exactly 2.0 is tested on its own, apart from the range that starts at 2.01. It writes
        // the same globals as that range, but puts the left pedals at -3.37 instead of -3.54 and
        // leaves the right pedals where they are.
        if (aspectRatio == 2f)
        {
            leftPedalObj.position = new Vector3(-1.1f, 0.14f, -3.37f);
            leftPedalObj2.position = new Vector3(-1.1f, 0.14f, -3.37f);

            hprGlobal = new Vector3(-1.08f, 4.32f, -4.59f);
            t2rGlobal = new Vector3(-1.08f, 7.3f, 6.96f);

            sprGlobal = new Vector3(-1.08f, 3.8f, 0f);

            rbrGlobal = new Vector3(-1.08f, 7.49f, 10f);
            frGlobal = new Vector3(-1.08f, 4.3f, 8.39f);
            flGlobal = new Vector3(-1.08f, 4.5f, 7.50f);
            splGlobal = new Vector3(-1.08f, 3.8f, -3.6f);
            found = true;
        }

        if (aspectRatio >= 2.01 && aspectRatio <= 2.56f)
        {
            leftPedalObj.position = new Vector3(-1.1f, 0.14f, -3.54f);
            leftPedalObj2.position = new Vector3(-1.1f, 0.14f, -3.54f);

            // The only case that moves the right pedal transforms; in every other case they keep
            // their scene positions.
            rightPedalObj.position = new Vector3(-0.87f, 0f, 2.76f);
            rightPedalObj2.position = new Vector3(-0.87f, 0f, 2.76f);

            hprGlobal = new Vector3(-1.08f, 4.32f, -4.59f);
            t2rGlobal = new Vector3(-1.08f, 7.3f, 6.96f);

            sprGlobal = new Vector3(-1.08f, 3.8f, 0f);

            rbrGlobal = new Vector3(-1.08f, 7.49f, 10f);
            frGlobal = new Vector3(-1.08f, 4.3f, 8.39f);
            flGlobal = new Vector3(-1.08f, 4.5f, 7.50f);
            splGlobal = new Vector3(-1.08f, 3.8f, -3.6f);
            found = true;
        }

        // standard
        if (!found)
        {
            // Runs for any rounded ratio that no case above matched, including any below 1.33 or
            // above 2.56, and repeats the 1.6 to 1.66 values.
            leftPedalObj.position = new Vector3(-1.1f, 0.14f, -2.08f);
            leftPedalObj2.position = new Vector3(-1.1f, 0.14f, -2.08f);

            hprGlobal = new Vector3(-1.08f, 4.32f, -2.7f);
            t2rGlobal = new Vector3(-1.08f, 7.3f, 6.2f);

            sprGlobal = new Vector3(-1.08f, 3.8f, 1.3f);

            rbrGlobal = new Vector3(-1.08f, 7.4f, 8.0f);
            frGlobal = new Vector3(-1.08f, 4.3f, 6.8f);
            flGlobal = new Vector3(-1.08f, 4.5f, 5.8f);
            splGlobal = new Vector3(-1.08f, 3.8f, -2.6f);
        }
    }
}
