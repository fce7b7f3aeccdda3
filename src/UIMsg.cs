using UnityEngine;

/// <summary>
/// Overlay that stays open over every screen: short tips that vanish after a while, the loading
/// cover (ShowLoading, optionally timed out) and the small waiting mark of requests
/// (ShowWaitLoading).
/// </summary>
public class UIMsg : BaseUI
{
    private const float TIP_TIME = 2f;

    private MsgUINode ui;
    private UILabel m_tip;
    private float m_tipEnd;
    private float m_loadingEnd;

    protected override void OnAwake()
    {
        ui = new MsgUINode();
        ui.InitListen(transform);
        m_tip = mUIRefrence.GetRefrence<UILabel>("Label_Tip");
        m_tip.gameObject.SetActive(false);
        HideLoading();
        HideWaitLoading();
    }

    public void ShowTip(string msg)
    {
        m_tip.text = msg;
        m_tip.gameObject.SetActive(true);
        m_tipEnd = Time.time + TIP_TIME;
    }

    /// <summary>
    /// A timeout above 0 hides the cover after that many seconds if nothing hid it before.
    /// </summary>
    public void ShowLoading(string msg, float timeout = 0f)
    {
        ui.Label_Loading.text = msg;
        ui.Label_Loading.gameObject.SetActive(true);
        ui.Sprite_LoadingAnim.gameObject.SetActive(true);
        m_loadingEnd = timeout > 0f ? Time.time + timeout : 0f;
    }

    public void HideLoading()
    {
        ui.Label_Loading.gameObject.SetActive(false);
        ui.Sprite_LoadingAnim.gameObject.SetActive(false);
        m_loadingEnd = 0f;
    }

    public void ShowWaitLoading(string msg)
    {
        ui.Label_WaitLoading.text = msg;
        ui.Label_WaitLoading.gameObject.SetActive(true);
        ui.Sprite_WaitLoadingAnim.gameObject.SetActive(true);
    }

    public void HideWaitLoading()
    {
        ui.Label_WaitLoading.gameObject.SetActive(false);
        ui.Sprite_WaitLoadingAnim.gameObject.SetActive(false);
    }

    private void Update()
    {
        if (m_tip.gameObject.activeSelf && Time.time >= m_tipEnd)
            m_tip.gameObject.SetActive(false);
        if (m_loadingEnd > 0f && Time.time >= m_loadingEnd)
            HideLoading();
    }
}
