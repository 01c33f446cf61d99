// Stand-in for the device audio glue on ManagerN.androidAudio: on the phone it loads the current
// drum kit's samples into the native player and releases them before the scene reloads. It plays
// nothing here; it only records which kit is loaded (LoadedKit, -1 when none) for the host to
// print. ManagerN reaches it by message name ("AssignSounds", "CleanSounds").
using UnityEngine;

public class NativeAudio : MonoBehaviour
{
    public static int LoadedKit = -1;

    // ManagerN enables this object after it has applied the saved kit.
    private void Start()
    {
        AssignSounds();
    }

    private void AssignSounds()
    {
        LoadedKit = ManagerN.drumSound;
    }

    private void CleanSounds()
    {
        LoadedKit = -1;
    }
}
