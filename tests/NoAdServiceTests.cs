/*
 * Builds the scene in process, removes the AdMob tag from its tagged object, then drives the beats
 * and listen screens, requiring each command to return null and no engine errors.
 */
using UnityEngine;
using Xunit;

[Collection("in-process")]
public class NoAdServiceTests
{
    [Fact]
    public void ScreensWorkWithNoObjectTaggedAdMob()
    {
        Host.Program.Start(() =>
        {
            Host.Scene.Build();
            GameObject.FindGameObjectWithTag("AdMob").tag = "Untagged";
        });
        Engine.Errors.Clear();
        foreach (string c in new[] { "tap ManagerN.Beats", "tap ManagerN.LoadBeat 3", "wait 0.2", "key Escape", "wait 0.1", "key Escape", "tap ManagerN.JustListen", "wait 0.2", "key Escape", "wait 0.1" })
            Assert.Null(Host.Program.Run(c));
        Assert.Empty(Engine.Errors);
    }
}
