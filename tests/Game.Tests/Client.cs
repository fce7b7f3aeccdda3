using System;
using System.Diagnostics;
using System.IO;

/// <summary>Runs the client as a user does: the host program, typed commands on its input, what it shows on its output.</summary>
public static class Client
{
    public static string Run(params string[] commands)
    {
        string dir = AppContext.BaseDirectory;
        ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + Path.Combine(dir, "Host.dll") + "\"")
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            WorkingDirectory = dir
        };
        start.Environment["UNITY_PERSISTENT_PATH"] = Path.Combine(Path.GetTempPath(), "client-" + Guid.NewGuid().ToString("N"));
        using (Process p = Process.Start(start))
        {
            p.ErrorDataReceived += (s, e) => { };
            p.BeginErrorReadLine();
            p.StandardInput.Write(string.Join("\n", commands) + "\n");
            p.StandardInput.Close();
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }
    }
}
