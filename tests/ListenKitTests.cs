using System.IO;
using System.Linq;
using Xunit;

/// <summary>Just listen (the 25 slow patterns) and the drum-kit choice, through the host.
/// Placeholder click heights follow SSNEw's clip fields: kick_funk 0.1, kick_rock 0.17, the
/// metronome set's kick 0.38, snare 0.39, hi-hat 0.41.</summary>
public class ListenKitTests
{
    static string Audio(System.Collections.Generic.List<string> lines, string obj) => lines.Single(l => l.StartsWith("+ audio " + obj + ":"));

    [Fact]
    public void ListenMixesThePatternsAndPlaysThemWithTheSlowClick()
    {
        using var host = new HostRun();
        var output = host.Run("tap ManagerN.JustListen", "wait 0.1", "tap SlowSpeed.Play 3", "wait 0.2", "tap SlowSpeed.Stop 0",
            "tap AnimationControl.ClickType 7", "tap SlowSpeed.Loop", "tap SlowSpeed.Click", "tap SlowSpeed.PlaySimple", "key Escape");
        var play = HostRun.After(output, "tap SlowSpeed.Play 3");
        // Pattern 4 ("Z whole notes only"): kicks at 0 1 1.666(0.6) 2 2.666, snare at 1.333 4, hi-hat at 0 1.333 2.666 4.
        Assert.Equal("+ audio SSNEw: Full 5.333s loop=False volume=1 clicks 0:0.667 1:0.38 1.333:0.56 1.666:0.228 2:0.38 2.666:0.667 4:0.56", Audio(play, "SSNEw"));
        Assert.StartsWith("+ audio slowObj: click45N ", Audio(play, "slowObj"));
        Assert.Contains("+ button listenBtn3: RGBA(0.36, 0.60, 1.00, 1.00)", play);
        Assert.Empty(HostRun.After(output, "wait 0.2")); // the play button stays on while the pattern plays
        var again = HostRun.After(output, "tap SlowSpeed.PlaySimple");
        Assert.StartsWith("+ audio SSNEw: Full 5.333s loop=True volume=1 clicks 0:0.667 1:0.38 ", Audio(again, "SSNEw"));
        Assert.StartsWith("+ audio slowObj: click45R2 5.333s loop=True volume=0 clicks 0:0.7 1.333:0.7 2.667:0.7 4:0.7", Audio(again, "slowObj"));
        var back = HostRun.After(output, "key Escape");
        Assert.Contains("+ panel startSC", back);
        Assert.Contains("- panel slowGUI", back);
        var prefs = File.ReadAllLines(host.Prefs);
        Assert.Contains("SlowLoop\t1", prefs);
        Assert.Contains("SlowClick\t0", prefs);
    }

    [Fact]
    public void ChosenKitMixesTheNextBeatAndIsKeptAcrossReloadAndRestart()
    {
        using var host = new HostRun();
        var first = host.Run("tap ManagerN.Beats", "tap ManagerN.LoadBeat 1", "wait 0.2", "tap ManagerN.ChangeDrunkit", "tap SSNEw.DrumkitChange 1",
            "tap DrumImages.SetDrumImage 1", "tap ManagerN.ChangeDrunkit", "key Escape", "wait 0.2", "tap ManagerN.LoadBeat 1", "wait 0.2", "tap AnimationControl.StartPlay");
        Assert.Contains("+ drum kit loaded on the device: 1", HostRun.After(first, "tap ManagerN.ChangeDrunkit"));
        string funk = Audio(HostRun.After(first, "tap AnimationControl.StartPlay"), "SSNEw");
        Assert.Contains(" 0.375:0.1 ", funk); // a lone kick: kick_funk
        var second = host.Run("tap ManagerN.Beats", "tap ManagerN.LoadBeat 1", "wait 0.2", "tap AnimationControl.StartPlay");
        Assert.Equal(funk, Audio(HostRun.After(second, "tap AnimationControl.StartPlay"), "SSNEw"));
        // On the listen screen the patterns are mixed again only when the kit changed.
        var listen = host.Run("tap ManagerN.Beats", "tap ManagerN.LoadBeat 1", "wait 0.2", "tap ManagerN.BackBTN", "wait 0.2", "tap ManagerN.BackBTN",
            "tap ManagerN.JustListen", "tap ManagerN.ChangeSoundFromListen", "tap SSNEw.DrumkitChange 1", "tap ManagerN.ChangeSoundFromListen", "tap ManagerN.ChangeSoundFromListen", "tap SSNEw.DrumkitChange 5", "tap ManagerN.ChangeSoundFromListen", "wait 0.2", "show", "tap SlowSpeed.Play 0");
        Assert.Single(listen.SkipWhile(l => l != "> tap ManagerN.JustListen"), "+ panel startSC"); // reloaded after the change to 5 only
        Assert.Equal(new[] { "panel slowGUI" }, HostRun.After(listen, "show").Where(l => l.StartsWith("panel ")));
        Assert.Contains(" 0.666:0.17 ", Audio(HostRun.After(listen, "tap SlowSpeed.Play 0"), "SSNEw")); // a lone kick: kick_rock
    }
}
