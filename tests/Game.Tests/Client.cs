using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

/// <summary>
/// Runs the client as a user does: the host program, typed commands on its input, what it shows
/// on its output. Each client has its own PlayerPrefs folder, so it logs in as a new player,
/// unless it is started again on an earlier client's folder.
/// </summary>
public sealed class Client
{
    private readonly Process m_process;
    private readonly Task<string> m_output;
    private readonly string m_folder;

    /// <summary>Starts a client that runs the commands, then quits; several can run at once.</summary>
    public Client(params string[] commands) : this(Path.Combine(Path.GetTempPath(), "client-" + Guid.NewGuid().ToString("N")), commands)
    {
    }

    /// <summary>Starts the client again on an earlier one's PlayerPrefs: it logs in as the same player.</summary>
    public Client(Client earlier, params string[] commands) : this(earlier.m_folder, commands)
    {
    }

    private Client(string folder, string[] commands)
    {
        m_folder = folder;
        string dir = AppContext.BaseDirectory;
        ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + Path.Combine(dir, "Host.dll") + "\"")
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            WorkingDirectory = dir
        };
        start.Environment["UNITY_PERSISTENT_PATH"] = folder;
        m_process = Process.Start(start);
        m_process.ErrorDataReceived += (s, e) => { };
        m_process.BeginErrorReadLine();
        m_output = m_process.StandardOutput.ReadToEndAsync();
        m_process.StandardInput.Write(string.Join("\n", commands) + "\n");
        m_process.StandardInput.Close();
    }

    /// <summary>Everything the client printed, once it has quit.</summary>
    public string Output()
    {
        string output = m_output.Result;
        m_process.WaitForExit();
        m_process.Dispose();
        return output;
    }

    public static string Run(params string[] commands)
    {
        return new Client(commands).Output();
    }

    /// <summary>The commands that close the notice (which logs in) and wait that many seconds, then the rest.</summary>
    public static string[] Login(string wait, params string[] then)
    {
        return new[] { "wait 0.5", "click Button_CloseNoticeButton", "wait " + wait }.Concat(then).ToArray();
    }

    /// <summary>Runs the test against the servers' stand-in on the configured port, stopped afterwards.</summary>
    public static void WithServer(Action<GameServer.Server> test)
    {
        WithServer(new GameServer.Server(), test);
    }

    public static void WithServer(GameServer.Server server, Action<GameServer.Server> test)
    {
        server.Start(int.Parse(GlobalCfg.ServerPORT));
        try
        {
            test(server);
        }
        finally
        {
            server.Stop();
        }
    }

    /// <summary>The text from the first marker on.</summary>
    public static string After(string text, string marker)
    {
        return text.Substring(text.IndexOf(marker));
    }

    /// <summary>The text from the last marker on.</summary>
    public static string AfterLast(string text, string marker)
    {
        return text.Substring(text.LastIndexOf(marker));
    }

    public static string Between(string text, string before, string after)
    {
        int start = text.IndexOf(before) + before.Length;
        return text.Substring(start, text.IndexOf(after, start) - start);
    }
}
