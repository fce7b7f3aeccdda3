using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Cover shown while a match is entered: a step message (ProgressMsg), or the load progress in
/// percent while no message is set, a countdown of seconds after the message, and a random
/// LoadingTipConfig tip.
/// </summary>
public class UIMatchLoading : BaseUI
{
    private MatchLoadingUINode ui;
    private string m_msg;
    private int m_progress;
    private float m_countdownEnd;

    public string ProgressMsg
    {
        set
        {
            m_msg = value;
            Refresh();
        }
    }

    public int Progress
    {
        set
        {
            m_progress = value;
            Refresh();
        }
    }

    protected override void OnAwake()
    {
        ui = new MatchLoadingUINode();
        ui.InitListen(transform);
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        List<LoadingTipConfig> tips = ConfigManager.loadingtipConfig == null ? null : ConfigManager.loadingtipConfig.GetList();
        if (tips != null)
            ui.Label_RndDesc.text = tips[Random.Range(0, tips.Count)].desc;
        Refresh();
    }

    /// <summary>
    /// Loading ends when it closes over the match screen (not when the lobby gives way to it): the
    /// new-player guide opens then.
    /// </summary>
    protected override void OnClose()
    {
        if (Singleton<UIManager>.Instance.GetMain<UIMatch>() != null)
            NewGuideMgr.Instance.CheckOpenNewGuide();
    }

    public void StartCountdown(int seconds)
    {
        m_countdownEnd = Time.time + seconds;
        Refresh();
    }

    private void Update()
    {
        if (m_countdownEnd > 0f)
            Refresh();
    }

    private void Refresh()
    {
        string text = string.IsNullOrEmpty(m_msg) ? m_progress + "%" : m_msg;
        if (m_countdownEnd > 0f)
        {
            int left = Mathf.CeilToInt(m_countdownEnd - Time.time);
            if (left > 0)
                text += " " + left;
            else
                m_countdownEnd = 0f;
        }
        ui.Label_LoadingTxt.text = text;
    }
}
