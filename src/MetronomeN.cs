using UnityEngine;

public class MetronomeN : MonoBehaviour
{
    //set play portions and later switch them so it becomes slow

    public SSNEw SSref;

	// Use this for initialization
	void Start ()
    {
        //play
        Full();
        //overwrite
        Half();

        //set slow as standalone

        Slow();

    }

    void Full()
    {
        // Spacing is 0.375, which gives a four-click bar of 1.5.
        SSref.CompositeSampleOntoTrackI(0f, 1);
        SSref.CompositeSampleOntoTrackJ(0.375f, 1);
        SSref.CompositeSampleOntoTrackJ(0.75f, 1);
        SSref.CompositeSampleOntoTrackJ(1.125f, 1);
    }


    void Half()
    {
        // Spacing is 0.5, which is 0.375 × 4/3 and gives a bar of 2.0.
        SSref.CompositeSampleOntoTrack2I(0f, 1);
        SSref.CompositeSampleOntoTrack2J(0.5f, 1);
        SSref.CompositeSampleOntoTrack2J(1.0f, 1);
        SSref.CompositeSampleOntoTrack2J(1.5f, 1);
    }

    void Slow()
    {
        // Spacing is 0.75, twice the full spacing, so this track runs at half speed.
        SSref.CompositeSampleOntoTrack3I(0f, 1);
        SSref.CompositeSampleOntoTrack3J(0.75f, 1);
        SSref.CompositeSampleOntoTrack3J(1.5f, 1);
        SSref.CompositeSampleOntoTrack3J(2.25f, 1);
    }

}
