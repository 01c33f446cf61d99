using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

/// <summary>Runs the host, as the README's start command does, with commands on its input.</summary>
public sealed class HostRun : IDisposable
{
    public readonly string Prefs = Path.Combine(Path.GetTempPath(), "drums-prefs-" + Guid.NewGuid().ToString("N"));

    /// <summary>Everything the host printed, one line each.</summary>
    public List<string> Run(params string[] commands)
    {
        var psi = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "host.dll") + "\"")
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            UseShellExecute = false,
        };
        psi.Environment["DRUMS_PLAYERPREFS"] = Prefs;
        using Process p = Process.Start(psi);
        p.StandardInput.Write(string.Join("\n", commands) + "\nquit\n");
        p.StandardInput.Close();
        string output = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        Assert.Equal(0, p.ExitCode);
        return output.Split('\n').Select(l => l.TrimEnd('\r')).ToList();
    }

    /// <summary>The lines printed after the last command that starts with the given text.</summary>
    public static List<string> After(List<string> output, string command)
    {
        int i = output.FindLastIndex(l => l == "> " + command);
        Assert.True(i >= 0, "no command " + command);
        return output.Skip(i + 1).TakeWhile(l => !l.StartsWith("> ")).ToList();
    }

    public void Dispose() => File.Delete(Prefs);
}

static class InProcess
{
    /// <summary>In-process tests keep their settings in a file of their own.</summary>
    [System.Runtime.CompilerServices.ModuleInitializer]
    internal static void Init() => Environment.SetEnvironmentVariable("DRUMS_PLAYERPREFS", Path.Combine(Path.GetTempPath(), "drums-prefs-" + Guid.NewGuid().ToString("N")));
}
