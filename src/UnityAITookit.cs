/*
 * Routes the AI toolkit's log output into Debuger: the listener maps the warning, error and info
 * channels to orange, red and green. Init starts the toolkit, registers the listener, and then
 * logs an initialisation line.
 */
using EvveMex;

/// <summary>
/// 日志记录类。
/// </summary>
public class UnityLogListener : TILoggerListener
{
    /// <summary>
    /// 记录日志。
    /// </summary>
    /// <param name="msg">日志信息。</param>
    /// <param name="channel">记录类型。</param>
    public void log(string msg, TLogger.LOGGER_CHANNEL channel)
    {
        // Any other channel prints in white.
        LogColor temp_color = LogColor.White;
        if (channel == TLogger.LOGGER_CHANNEL.WARNING)
            temp_color = LogColor.Orange;
        else if (channel == TLogger.LOGGER_CHANNEL.ERROR)
            temp_color = LogColor.Red;
        else if (channel == TLogger.LOGGER_CHANNEL.INFO)
            temp_color = LogColor.Green;
        Debuger.Log(msg, temp_color);
    }
}

/// <summary>
/// AI Toolkit接口定义。
/// </summary>
public class UnityAITookit
{
    public static void Init()
    {
        TAIToolkit.Init();
        TSingleton<TLogger>.Instance.AddLogListener(new UnityLogListener());

        TLogger.INFO("Unity_AITookit initialization");
    }
    
    /// <summary>
    /// Uninit logs before the toolkit shuts down.
    /// </summary>
    public static void Uninit()
    {
        TLogger.INFO("Unity_AITookit uninitialization");

        TAIToolkit.Uninit();
    }
}
