/*
 * Builds a bare object for each of seven drum-part scripts, with an Animation holding five clips.
 * It then calls ChangeAnim, StartPlaying and StopPlaying through reflection to check the clip and
 * speed that each script plays.
 */
using UnityEngine;
using Xunit;

[Collection("in-process")]
public class AnimScriptTests
{
    /// <summary>Each new part script plays the clip ChangeAnim chose, at 1 / 0.75 / 0.5 for speeds 1..3.</summary>
    [Fact]
    public void NewPartScriptsPickClipAndSpeedAsKickAnimDoes()
    {
        // The static used flags are set for all seven parts before any script starts, and they
        // stay set after the test.
        KickAnim.isKick = SnareAnim.isSnare = Tom1Anim.isTom1 = Tom2Anim.isTom2 = true;
        KickThreeDAnimL.isKickL = LeftStickAnimationScript.isLstickUsed = RightStickAnimationScript.isRstickUsed = true;
        var parts = new (System.Type script, bool overlay)[]
        {
            (typeof(KickAnim), true), (typeof(SnareAnim), true), (typeof(Tom1Anim), true), (typeof(Tom2Anim), true),
            (typeof(KickThreeDAnimL), false), (typeof(LeftStickAnimationScript), false), (typeof(RightStickAnimationScript), false),
        };
        foreach (var (script, overlay) in parts)
        {
            var go = new GameObject(script.Name);
            // The object stays inactive until its renderer, Animation and script are added; then
            // one 0.02 s tick lets the script start up with them in place.
            go.SetActive(false);
            if (overlay) go.AddComponent<GUITexture>();
            else go.AddComponent<MeshRenderer>();
            Animation anim = go.AddComponent<Animation>();
            foreach (string clip in new[] { "1_full", "step1", "step2", "step3", "step4" })
                anim.AddClip(new AnimationClip { name = clip }, clip);
            var mb = (MonoBehaviour)go.AddComponent(script);
            go.SetActive(true);
            Engine.Tick(0.02f);
            // The last case gives id 9, which has no clip of its own: step4, chosen by the case
            // before, must still play, now at speed 1.
            foreach (var (id, spd, clip, speed) in new[] { (0, 1, "1_full", 1f), (2, 2, "step2", 0.75f), (4, 3, "step4", 0.5f), (9, 1, "step4", 1f) })
            {
                script.GetMethod("ChangeAnim").Invoke(mb, new object[] { id });
                script.GetMethod("StartPlaying").Invoke(mb, new object[] { spd });
                Assert.True(anim.IsPlaying(clip), script.Name + " plays " + clip);
                Assert.Equal(speed, anim[clip].speed);
                script.GetMethod("StopPlaying").Invoke(mb, null);
                Assert.False(anim.IsPlaying(clip), script.Name + " stops");
            }
            Object.Destroy(go);
        }
    }
}
