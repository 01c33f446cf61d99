using System.Linq;
using Xunit;

public class StartTests
{
    [Fact]
    public void BeatsListOpensAndEscapeReturnsToStart()
    {
        using var host = new HostRun();
        var output = host.Run("tap ManagerN.Beats", "key Escape");
        Assert.Contains("+ panel beatsSC", HostRun.After(output, "tap ManagerN.Beats"));
        var back = HostRun.After(output, "key Escape");
        Assert.Contains("- panel beatsSC", back);
        Assert.Contains("+ panel startSC", back);
    }
}
