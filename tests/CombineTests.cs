/*
 * Checks combining two beats into one, and saving, reloading and deleting such pairs, by running
 * command lines through a HostRun and reading the printed lines. Beats are picked by zero-based
 * index but shown one-based, so Pair(2, 7) is saved as 3 - 8. The click lists of 80 BPM tracks are
 * parsed, so that a combined track can be compared with its two beats played alone.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Xunit;

public class CombineTests
{
    /// <summary>
    /// Appended after every load: a 0.2 s wait, then play.
    /// </summary>
    static readonly string[] Play = { "wait 0.2", "tap AnimationControl.StartPlay" };

    static string[] Pair(int a, int b) =>
        new[] { "tap CombineBeats.SetBeatsToCombine " + a, "tap CombineBeats.SetBeatsToCombine " + b };

    /// <summary>The clicks (time, height) of the nth 80 BPM track that began to play.</summary>
    static IEnumerable<(float t, float h)> Track(List<string> output, int nth, float shift = 0f)
    {
        // ElementAt throws if fewer than nth + 1 Half tracks started. The 8 skips the length of "
        // clicks ", and shift moves every time, as 3 s does for the second beat of a pair.
        string line = output.Where(l => l.StartsWith("+ audio SSNEw: Half")).ElementAt(nth);
        return line.Substring(line.IndexOf(" clicks ") + 8).Split(' ').Select(p => p.Split(':')
            .Select(x => float.Parse(x, CultureInfo.InvariantCulture)).ToArray()).Select(p => (p[0] + shift, p[1]));
    }

    /// <summary>
    /// Beat 1 and beat 5 are each played alone for 3.1 s, past their 3 s, to print their tracks,
    /// and are then combined as Pair(0, 4), Double Pump - Heavy Beater.
    /// </summary>
    [Fact]
    public void CombinedPairPlaysBackToBackOnBothSetsAndSwapsAtTheJoin()
    {
        using var host = new HostRun();
        var output = host.Run(new[] { "tap ManagerN.Beats", "tap ManagerN.LoadBeat 1" }.Concat(Play)
            .Concat(new[] { "wait 3.1", "tap ManagerN.BackBTN", "wait 0.1", "tap ManagerN.LoadBeat 5" }).Concat(Play)
            .Concat(new[] { "wait 3.1", "tap ManagerN.BackBTN", "wait 0.1", "tap CombineBeats.Combine" }).Concat(Pair(0, 4))
            .Concat(new[] { "tap CombineBeats.LoadCombinedBeats" }).Concat(Play)
            .Concat(new[] { "wait 2.9", "wait 0.2", "wait 3", "tap ManagerN.BackBTN", "wait 0.1" }).ToArray());
        Assert.Contains("+ button check4: RGBA(1.00, 1.00, 1.00, 1.00) pressed", HostRun.After(output, "tap CombineBeats.SetBeatsToCombine 4"));
        var drums = HostRun.After(output, "tap CombineBeats.LoadCombinedBeats");
        Assert.Contains("+ text ritText: Double Pump - Heavy Beater", drums);
        // Loading the pair prints 25 check buttons going off, one per beat in the list.
        Assert.Equal(25, drums.Count(l => l.StartsWith("- button check")));
        // Beat 1 then beat 5, each as it plays alone, the second one starting at 3 s.
        var expected = Track(output, 0).Concat(Track(output, 1, 3f)).ToList();
        var mixed = Track(output, 2).ToList();
        Assert.Equal(expected.Count, mixed.Count);
        // Click times may differ by less than 0.002 s from the two tracks laid end to end, but
        // heights must match exactly.
        Assert.All(expected.Zip(mixed), c => Assert.True(System.Math.Abs(c.First.t - c.Second.t) < 0.002f && c.First.h == c.Second.h, c.ToString()));
        var play = HostRun.After(output, "tap AnimationControl.StartPlay");
        Assert.Contains(play, l => l.StartsWith("+ audio SSNEw: Half 6s"));
        Assert.Contains("+ animation Kick: 1_full speed 0.5", play);
        Assert.Contains("+ animation Kick-2: 1_full speed 0.5", play);
        // "CycleCo" on the kick clip hands over to the second set's pedals at 3 s, and play ends at 6 s.
        Assert.Equal(new[] { "- animation KickBeaterR: 1_full speed 0.5", "- animation KickBeaterL: 1_full speed 0.5" }, HostRun.After(output, "wait 0.2"));
        // By this wait, play has run 2.9 + 0.2 + 3 = 6.1 s, past the end of the 6 s track.
        Assert.Contains(HostRun.After(output, "wait 3"), l => l.StartsWith("- audio SSNEw: Half 6s"));
        Assert.Contains("+ panel beatsSC", HostRun.After(output, "wait 0.1"));
    }

    /// <summary>
    /// Twenty slots: the first save shows savedText for 2 s and 19 more fill the rest. The 21st,
    /// made after savedText has gone, opens fullDialogue instead.
    /// </summary>
    [Fact]
    public void SaveFillsTheFirstFreeOfTwentySlotsThenShowsTheFullDialogue()
    {
        using var host = new HostRun();
        var output = host.Run(new[] { "tap ManagerN.Beats", "tap CombineBeats.Combine" }.Concat(Pair(2, 7))
            .Concat(new[] { "tap CombineBeats.SavedDialogue", "tap CombineBeats.CancelSaveDialogue", "tap CombineBeats.SavedDialogue", "tap CombineBeats.SaveComb", "wait 1.9", "wait 0.2" })
            .Concat(Enumerable.Repeat("tap CombineBeats.SaveComb", 19)).Concat(new[] { "wait 2.1" })
            .Concat(new[] { "tap CombineBeats.SavedDialogue", "tap CombineBeats.SaveComb", "tap CombineBeats.CloseFullDialogue", "tap ManagerN.AccesSavedArea" }).ToArray());
        Assert.Contains("+ panel savePrompt", HostRun.After(output, "tap CombineBeats.SavedDialogue"));
        Assert.Contains("- panel savePrompt", HostRun.After(output, "tap CombineBeats.CancelSaveDialogue"));
        // The first save: the prompt closes and "saved" shows for 2 s.
        int first = output.IndexOf("> tap CombineBeats.SaveComb");
        Assert.Equal(new[] { "- panel savePrompt", "+ panel savedText" }, output.Skip(first + 1).Take(2));
        // savedText is still up after 1.9 s and gone by 2.1 s.
        Assert.Empty(HostRun.After(output, "wait 1.9"));
        Assert.Equal(new[] { "- panel savedText" }, HostRun.After(output, "wait 0.2"));
        // The 21st finds no free slot.
        var full = HostRun.After(output, "tap CombineBeats.SaveComb");
        Assert.Contains("+ panel fullDialogue", full);
        Assert.DoesNotContain("+ panel savedText", full);
        Assert.Equal(new[] { "- panel fullDialogue" }, HostRun.After(output, "tap CombineBeats.CloseFullDialogue"));
        var saved = HostRun.After(output, "tap ManagerN.AccesSavedArea");
        // All twenty slots hold Pair(2, 7), shown as 3 - 8.
        Assert.Equal(20, saved.Count(l => l.StartsWith("+ text savedName") && l.EndsWith(": 3 - 8")));
    }

    /// <summary>
    /// The first Run saves Pair(2, 7) into slot 0 and then, after 7 and 2 are tapped again,
    /// Pair(10, 3) into slot 1. The second Run, on the same host, must list both.
    /// </summary>
    [Fact]
    public void SavedAreaLoadsAPairAfterARestartAndDeletesChosenSlots()
    {
        using var host = new HostRun();
        host.Run(new[] { "tap ManagerN.Beats", "tap CombineBeats.Combine" }.Concat(Pair(2, 7)).Concat(new[] { "tap CombineBeats.SaveComb" })
            .Concat(Pair(7, 2)).Concat(Pair(10, 3)).Concat(new[] { "tap CombineBeats.SaveComb" }).ToArray());
        var output = host.Run(new[] { "tap ManagerN.Beats", "tap ManagerN.AccesSavedArea", "tap SavedCombis.LoadCombi 2" }.Concat(Play)
            .Concat(new[] { "tap ManagerN.BackBTN", "wait 0.1", "tap SavedCombis.DeletingCombis", "tap SavedCombis.CombisToDelete 0",
                "tap SavedCombis.DelDialogue", "tap SavedCombis.CancelDeleting", "tap SavedCombis.DelDialogue", "tap SavedCombis.ConfirmDeleting",
                "tap SavedCombis.LoadCombi 1", "tap SavedCombis.DeletingCombis", "tap SavedCombis.CombisToDelete 1", "tap SavedCombis.MainCancelBtn",
                "tap ManagerN.BackFromSavedArea" }).ToArray());
        var list = HostRun.After(output, "tap ManagerN.AccesSavedArea");
        Assert.Contains("+ text savedName0: 3 - 8", list);
        Assert.Contains("+ text savedName1: 11 - 4", list);
        Assert.Contains("+ text savedName2: Empty", list);
        // LoadCombi 2 loads slot 1, 11 - 4, shown as Headache - Fluid cut. LoadCombi 1 further on
        // reaches slot 0, which is empty by then, and prints nothing. CombisToDelete takes the
        // zero-based slot.
        Assert.Contains("+ text ritText: Headache - Fluid cut", HostRun.After(output, "tap SavedCombis.LoadCombi 2"));
        var play = HostRun.After(output, "tap AnimationControl.StartPlay");
        Assert.Contains(play, l => l.StartsWith("+ audio SSNEw: Half 6s"));
        Assert.Contains("+ animation Kick-2: 1_full speed 0.5", play);
        // Back from its drums screen: the scene reloads into the saved area.
        Assert.Contains("+ panel savedAreaObj", HostRun.After(output, "wait 0.1"));
        Assert.Contains("+ button savedCheck0: RGBA(1.00, 1.00, 1.00, 1.00) pressed", HostRun.After(output, "tap SavedCombis.CombisToDelete 0"));
        // Cancelling prints nothing but the dialogue closing, so slot 0 stays chosen for the
        // confirm that follows.
        Assert.Equal(new[] { "- panel deleteDialogue" }, HostRun.After(output, "tap SavedCombis.CancelDeleting"));
        var deleted = HostRun.After(output, "tap SavedCombis.ConfirmDeleting");
        Assert.Contains("+ text savedName0: Empty", deleted);
        Assert.DoesNotContain(deleted, l => l.StartsWith("+ button savedCheck"));
        Assert.Empty(HostRun.After(output, "tap SavedCombis.LoadCombi 1"));
        // Cancelling a second delete keeps slot 2 and leaves delete mode.
        var cancel = HostRun.After(output, "tap SavedCombis.MainCancelBtn");
        Assert.Contains("- button savedCheck1: RGBA(1.00, 1.00, 1.00, 1.00) pressed", cancel);
        Assert.DoesNotContain(cancel, l => l.Contains("savedName1"));
        Assert.Contains("+ panel beatsSC", HostRun.After(output, "tap ManagerN.BackFromSavedArea"));
    }
}
