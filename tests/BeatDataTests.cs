using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[Collection("in-process")]
public class BeatDataTests
{
    /// <summary>Each beat 1..25, alone (with its steps) and as the second of a pair, hands the animation
    /// rotations whose keys are unit quaternions, with the x, y, z and w curves keyed at the same times.</summary>
    [Fact]
    public void EveryBeatHandsWellFormedRotationCurves()
    {
        var bad = new List<string>();
        StartAlone();
        for (int id = 1; id <= 25; id++)
        {
            Check("beat " + id, bad, "tap ManagerN.LoadBeat " + id, "wait 0.2", "tap ManagerN.Steps", "wait 0.2");
            Check("pair ending " + id, bad, "tap CombineBeats.Combine", "tap CombineBeats.SetBeatsToCombine " + (id == 1 ? 1 : 0),
                "tap CombineBeats.SetBeatsToCombine " + (id - 1), "tap CombineBeats.LoadCombinedBeats", "wait 0.2");
        }
        Assert.True(bad.Count == 0, string.Join("\n", bad));
    }

    /// <summary>Jump to emptiness's last hi-hat hit rises, holds and falls like the others.</summary>
    [Fact]
    public void JumpToEmptinessHoldsItsLastHihatHit()
    {
        StartAlone();
        Host.Program.Run("tap ManagerN.LoadBeat 7");
        var keys = Engine.All.First(g => g.name == "Hihat").GetComponent<Animation>().States.First(s => s.name == "1_full")
            .clip.curves["/GUITexture/m_Color.a"].keys.Where(k => k.time > 1.2f).Select(k => (k.time, k.value));
        Assert.Equal(new[] { (1.292f, 0f), (1.312f, 1f), (1.342f, 1f), (1.372f, 0f), (1.5f, 0f) }, keys);
        Host.Program.Run("tap ManagerN.BackBTN");
    }

    /// <summary>Starts the host with no combine left over from another test.</summary>
    static void StartAlone()
    {
        CombineBeats.isCombine = false;
        CombineBeats.combIndex = CombineBeats.totalToCombine = 1;
        CombineBeats.timeBeinningF = CombineBeats.timeBeinningT = CombineBeats.timeBeinningH = 0;
        Host.Program.Start();
    }

    static void Check(string what, List<string> bad, params string[] commands)
    {
        foreach (string c in commands) Host.Program.Run(c);
        foreach (var go in Engine.All)
            foreach (var st in go.GetComponent<Animation>()?.States ?? Enumerable.Empty<AnimationState>())
                foreach (var x in st.clip.curves.Keys.Where(k => k.EndsWith("localRotation.x")))
                {
                    var q = "xyzw".Select(a => st.clip.curves[x[..^1] + a].keys).ToArray();
                    if (q.Any(k => !k.Select(f => f.time).SequenceEqual(q[0].Select(f => f.time))))
                        bad.Add($"{what}: {go.name} {st.name} key times differ");
                    else if (Enumerable.Range(0, q[0].Length).Any(i => System.Math.Abs(q.Sum(k => k[i].value * k[i].value) - 1) > 1e-3))
                        bad.Add($"{what}: {go.name} {st.name} non-unit key");
                }
        Host.Program.Run("tap ManagerN.BackBTN");
        Host.Program.Run("wait 0.1");
    }
}
