/*
 * Checks that the start screen restores settings saved in an earlier host process, and that the
 * beats list and the category, more and question panels open and close as commands expect. In the
 * first test, two Run calls share one prefs file, so the second process starts from what the first
 * saved.
 */
using System.IO;
using System.Linq;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartRestoresSavedKitScrollClickAndLoop()
    {
        using var host = new HostRun();
        host.Run("tap ManagerN.Beats", "tap ManagerN.LoadBeat 1", "wait 0.2", "tap AnimationControl.Metronome", "tap AnimationControl.Loop",
            "tap ManagerN.ChangeDrunkit", "tap SSNEw.DrumkitChange 2", "tap ManagerN.ChangeDrunkit");
        // Written straight into the prefs file in its tab-separated key and value form, so the
        // second run must scroll the beats list to 0.25.
        File.AppendAllText(host.Prefs, "ScrollPos\t0.25\n");
        // The listen screen's reload must keep the saved loop on.
        var start = host.Run("tap ManagerN.JustListen", "wait 0.3", "tap ManagerN.BackFromJustListen", "wait 0.3", "tap ManagerN.Beats", "tap ManagerN.LoadBeat 1", "show");
        Assert.Contains("drum kit loaded on the device: 2", start);
        Assert.Contains("list beatsScreen scrolled to 0.25", start);
        var drums = HostRun.After(start, "show");
        // These colours show the metronome and loop toggled on in the first run still on after the
        // restart.
        Assert.Contains("button metronomeBtn: RGBA(0.36, 0.60, 1.00, 1.00)", drums);
        Assert.Contains("button loopBtn: RGBA(0.24, 0.87, 0.27, 1.00)", drums);
    }

    [Fact]
    public void BeatsListCategoriesMoreQuestionAndBack()
    {
        using var host = new HostRun();
        var output = host.Run("tap ManagerN.Beats", "tap ManagerN.Cat1", "tap ManagerN.Cat2", "tap ManagerN.Cat2", "tap ManagerN.BackBTN",
            "tap ManagerN.MoreActivate", "key Escape", "tap ManagerN.ShowQuestion", "tap ManagerN.Beats", "key Escape");
        Assert.Contains("+ panel beatsSC", HostRun.After(output, "tap ManagerN.Beats"));
        Assert.Contains("+ panel cat1Buttons", HostRun.After(output, "tap ManagerN.Cat1"));
        // The first Cat2 tap swaps category panels; the second, which After reads below, only
        // hides cat2Buttons, so tapping the open category again closes it.
        var cat2 = output.SkipWhile(l => l != "> tap ManagerN.Cat2").Skip(1).TakeWhile(l => !l.StartsWith(">")).ToList();
        Assert.Equal(new[] { "- panel cat1Buttons", "+ panel cat2Buttons" }, cat2);
        Assert.Equal(new[] { "- panel cat2Buttons" }, HostRun.After(output, "tap ManagerN.Cat2"));
        var back = HostRun.After(output, "tap ManagerN.BackBTN");
        Assert.Contains("- panel beatsSC", back);
        Assert.Contains("+ panel startSC", back);
        Assert.Contains("+ panel moreParent", HostRun.After(output, "tap ManagerN.MoreActivate"));
        Assert.Contains("+ panel questionParent", HostRun.After(output, "tap ManagerN.ShowQuestion"));
        // The last Escape, pressed on the beats screen, returns to the start panel just as the
        // back button did.
        var escape = HostRun.After(output, "key Escape");
        Assert.Contains("- panel beatsSC", escape);
        Assert.Contains("+ panel startSC", escape);
    }
}
