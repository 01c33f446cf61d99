/*
 * Drives the host through focus changes, returns from a beat screen, and the start screen's links
 * and Escape key, checking the notification, banner, interstitial and activity lines it prints.
 * Each test starts a fresh host with its own prefs file and reads the lines printed after one
 * chosen command.
 */
using System.Linq;
using Xunit;

public class ReminderAdTests
{
    [Fact]
    public void FocusLossSchedulesTwoRemindersAndFocusCancelsThem()
    {
        using var host = new HostRun();
        // One focus loss and regain, then ten losses with no regain, so the final show lists the
        // reminders left by the ten losses: two each, 20 in all.
        var commands = new[] { "focus off", "focus on" }.Concat(Enumerable.Repeat("focus off", 10)).Append("show").ToArray();
        var output = host.Run(commands);
        var first = HostRun.After(output, "focus on");
        // The lone focus on must cancel both reminders from the loss before it, one due in two
        // days and one in four.
        Assert.Equal(2, first.Count(l => l.StartsWith("- notification in 2.00:00:00") || l.StartsWith("- notification in 4.00:00:00")));
        Assert.DoesNotContain(output, l => l.StartsWith("log: Error"));
        var all = HostRun.After(output, "show").Where(l => l.StartsWith("notification")).ToList();
        Assert.Equal(20, all.Count);
        // Each loss schedules the message after the one of the 2-day reminder, wrapping over the six.
        string[] msgs = all.Select(l => l.Substring(l.LastIndexOf(": ") + 2)).ToArray();
        // Even indexes hold each loss's 2-day message, and the first six must all differ, so they
        // give the rotation order the pairs are checked against.
        string[] order = msgs.Where((m, i) => i % 2 == 0).Take(6).ToArray();
        Assert.Equal(6, order.Distinct().Count());
        for (int i = 0; i < 10; i++)
            Assert.Equal(order[(System.Array.IndexOf(order, msgs[2 * i]) + 1) % 6], msgs[2 * i + 1]);
    }

    [Fact]
    public void BannerFollowsScreensAndInterstitialComesAfterReturns()
    {
        using var host = new HostRun();
        // Eight rounds of opening beat 2 and escaping back are enough for the interstitial count
        // to rise above zero.
        var returns = Enumerable.Range(0, 8).SelectMany(_ => new[] { "tap ManagerN.LoadBeat 2", "wait 0.2", "key Escape", "wait 0.1" });
        var output = host.Run(new[] { "tap ManagerN.Beats" }.Concat(returns).Append("show").ToArray());
        Assert.Contains("+ banner shown, interstitials shown 0", HostRun.After(output, "tap ManagerN.Beats"));
        Assert.Contains(output, l => l == "+ banner hidden, interstitials shown 0");
        string banner = HostRun.After(output, "show").Single(l => l.StartsWith("banner"));
        Assert.StartsWith("banner shown", banner);
        Assert.NotEqual("banner shown, interstitials shown 0", banner);
    }

    [Fact]
    public void MoreLinksOpenAndEscapeOnStartGoesToBackground()
    {
        using var host = new HostRun();
        var output = host.Run("tap ManagerN.More 2", "tap ManagerN.ShowQuestion", "key Escape", "key Escape");
        Assert.Contains(HostRun.After(output, "tap ManagerN.More 2"), l => l.StartsWith("log: Opened https://"));
        int firstEscape = output.IndexOf("> key Escape");
        var closing = output.Skip(firstEscape + 1).TakeWhile(l => !l.StartsWith("> ")).ToList();
        Assert.Contains("- panel questionParent", closing);
        Assert.DoesNotContain("log: Activity: moveTaskToBack", closing);
        Assert.Contains("log: Activity: moveTaskToBack", HostRun.After(output, "key Escape"));
    }
}
