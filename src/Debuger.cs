using UnityEngine;

/// <summary>
/// Colour names of log lines; the console has no colours, so only the text is written.
/// </summary>
public enum LogColor
{
    red,
    green,
    Orange,
    Red,
    E_RED,
    white,
    purple,
    YELLOW,
    Yellow,
    Green,
    yellow,
    blue,
    gray,
    White
}

/// <summary>
/// The game's logger, written through UnityEngine.Debug. Game.Debuger and GCore.Debuger are the
/// same logger under other names.
/// </summary>
public class Debuger
{
    public static bool EnableLog = true;

    public static void Log(object message)
    {
        if (EnableLog)
            Debug.Log(message);
    }

    public static void Log(object message, LogColor color)
    {
        Log(message);
    }

    public static void LogWarning(object message)
    {
        if (EnableLog)
            Debug.LogWarning(message);
    }

    public static void LogError(object message)
    {
        if (EnableLog)
            Debug.LogError(message);
    }
}
