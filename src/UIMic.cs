/*
 * Drives the match screen's microphone widgets from the voice components' state. The constructor
 * binds the mic button and hides the panel that shows another speaker. Because the class is not a
 * MonoBehaviour, its owner must call Update every frame. Each Update copies recording state from
 * MicPhoneCenterPlugins or MicPhoneCenter (chosen by isUsePluginsAudio) into the fields and
 * redraws the local speaking widgets. It then shows or hides the panel naming whoever else is
 * talking, together with a button to follow them.
 */
using UnityEngine;

public class UIMic
{
    private MatchUINode node;

    private bool isRecording = false;//本地是否说话
    private float leftTime = 0;//剩余说话时间
    private float RecordVolume = 0f;//本次录音音量
    private bool isLiving = false;//是否是直播
    /// <summary>
    /// Holds the follow button's original caption, saved the first time a follow succeeds, so later
    /// panels can restore it after the button has shown the followed text.
    /// </summary>
    private string followLabelText = null;

    public UIMic(MatchUINode node)
    {
        this.node = node;
        node.m_Button_Mic.onClick = OnMicBtn;
        node.GameObj_PlayMic.SetActive(false);
    }
    public void Update()
    {
        OnUpdateSelfMicSpeak();
        OnUpdatePlayMic();
    }
    /// <summary>
    /// Starts speaking only when talking is enabled and neither local recording nor another
    /// player's talk is in progress. When talking is off the press only shows a tip; otherwise a
    /// blocked press does nothing.
    /// </summary>
    private void OnMicBtn(BaseUIButton btn)
    {
        // 按住发声
        if (!Singleton<MicData>.Instance.IsTalkON)
        {
            Singleton<UIManager>.Instance.ShowTip("请在个人中心更改语音设置，以便收发语音");
        }
        else
        {
            if (!MicPhoneCenter.instance.isRecording && !(MicPhoneCenter.instance.isTalking))
            {
                Singleton<GameModule>.Instance.ToSpeak(OnMic);
            }
        }
    }
    public void OnMic(int cost)
    {

    }



    private void OnUpdateSelfMicSpeak()
    {
        // Plugin audio and MicPhoneCenter expose the same four values; the flag picks which source
        // is read this frame.
        if (MicPhoneCenterPlugins.isUsePluginsAudio)
        {
            isRecording = MicPhoneCenterPlugins.instance.isRecording;//本地或代理是否正在说话
            leftTime = MicPhoneCenterPlugins.instance.leftTime;//剩余说话时间
            RecordVolume = MicPhoneCenterPlugins.instance.RecordVolume;//本次录音音量
            isLiving = MicPhoneCenterPlugins.instance.isLiving;//是否是直播
        }
        else
        {
            isRecording = MicPhoneCenter.instance.isRecording;//本地或代理是否正在说话
            leftTime = MicPhoneCenter.instance.leftTime;//剩余说话时间
            RecordVolume = MicPhoneCenter.instance.RecordVolume;//本次录音音量
            isLiving = MicPhoneCenter.instance.isLiving;//是否是直播
        }

        if (isRecording) //表示正在说话
        {
            // Active states are changed only when they differ from the wanted state, here and in
            // the branch below.
            if (!node.Label_MicTimer.gameObject.activeSelf)
            {
                node.Label_MicTimer.gameObject.SetActive(true);//表示正在说话
            }
            // The cast truncates rather than rounds: 4.7 seconds left shows 4.
            node.Label_MicTimer.text = ((int)leftTime).ToString();//计时说话剩余时间
            if (node.Sprite_Mic.gameObject.activeSelf)
            {
                node.Sprite_Mic.gameObject.SetActive(false);//隐藏话筒按钮
            }
            if (!node.Slider_SelfMicSpeak.gameObject.activeSelf)
            {
                node.Slider_SelfMicSpeak.gameObject.SetActive(true);
            }
            // Mathf.Lerp clamps the factor deltaTime*30 to 1. At 60 fps the slider moves about
            // half the remaining distance per frame (factor 0.5); at 30 fps or slower it jumps
            // straight to the volume.
            node.Slider_SelfMicSpeak.value = Mathf.Lerp(node.Slider_SelfMicSpeak.value, RecordVolume, Time.deltaTime * 30);//显示语音长度
            node.Label_SelfMicSpeakTimer.text = string.Format("你正在说话({0})", node.Label_MicTimer.text);
        }
        else
        {
            // Disabling the collider keeps the button from being pressed while another player
            // talks or talking is off.
            if (MicPhoneCenter.instance.isTalking || !Singleton<MicData>.Instance.IsTalkON)//表示别人正在说话或自己关闭免提按钮
            {
                node.Sprite_MicBG.spriteName = "circle_05";
                node.Sprite_Mic.color = new Color32(125, 115, 114, 255);
                node.m_Button_Mic.GetComponent<BoxCollider>().enabled = false;
            }
            else  //表示即将开始说话或准备说话
            {
                node.Sprite_MicBG.spriteName = "circle_06";
                node.Sprite_Mic.color = new Color32(172, 20, 00, 255);
                node.m_Button_Mic.GetComponent<BoxCollider>().enabled = true;
            }
            if (node.Label_MicTimer.gameObject.activeSelf)
            {
                node.Label_MicTimer.gameObject.SetActive(false);//隐藏时长按钮
            }
            if (!node.Sprite_Mic.gameObject.activeSelf)
            {
                node.Sprite_Mic.gameObject.SetActive(true);//表示话筒按钮
            }
            if (node.Slider_SelfMicSpeak.gameObject.activeSelf)
            {
                node.Slider_SelfMicSpeak.gameObject.SetActive(false);
            }
        }


    }

    /// <summary>
    /// Panel contents are set only on the frame the panel turns from hidden to shown, so the name
    /// and follow button reflect the speaker at that moment.
    /// </summary>
    private void OnUpdatePlayMic()
    {
        if (MicPhoneCenter.instance.isTalking)
        {
            if (!node.GameObj_PlayMic.activeSelf)
            {
                node.GameObj_PlayMic.SetActive(true);
                node.Label_PlayMicName.text = MicPhoneCenter.instance.TalkingPlayerName;
                node.Label_PlayMicName.gameObject.SetActive(true);
                // A speaker who is already followed gets no button. Otherwise the button is
                // re-enabled, its caption is restored from followLabelText and its click is
                // rebound, undoing what a previous successful follow changed.
                if (MicPhoneCenter.instance.isFollow)
                {
                    node.m_Button_NotMic.gameObject.SetActive(false);
                }
                else
                {
                    node.m_Button_NotMic.gameObject.SetActive(true);
                    node.m_Button_NotMic.GetComponent<BoxCollider>().enabled = true;
                    if (followLabelText != null)
                    {
                        node.m_Button_NotMic.transform.FindChild("Label").GetComponent<UILabel>().text = followLabelText;
                    }
                    node.m_Button_NotMic.onClick = OnClickAddFollow;
                }
            }
        }
        else
        {
            if (node.GameObj_PlayMic.activeSelf)
            {
                node.GameObj_PlayMic.SetActive(false);
                node.Label_PlayMicName.text = string.Empty;
            }
        }
    }

    /// <summary>
    /// On RetCode 0, the original caption is saved once and the button stays visible but
    /// unclickable, showing the followed caption. A positive code shows the error tip, and a null
    /// result or negative code changes nothing.
    /// </summary>
    private void OnClickAddFollow(BaseUIButton btn)
    {
        Singleton<GameModule>.Instance.RequestAddFollow(MicPhoneCenter.instance.TalkingPlayerID, string.Empty, MicPhoneCenter.instance.TalkingPlayerName, delegate (message.RetErrorMsg err)
        {
            if (err != null && err.RetCode == 0)
            {
                node.m_Button_NotMic.gameObject.SetActive(true);
                node.m_Button_NotMic.GetComponent<BoxCollider>().enabled = false;
                if (followLabelText == null)
                {
                    followLabelText = node.m_Button_NotMic.transform.FindChild("Label").GetComponent<UILabel>().text;
                }
                node.m_Button_NotMic.transform.FindChild("Label").GetComponent<UILabel>().text = "已关注";
                node.m_Button_NotMic.onClick = null;

            }
            else if (err != null && err.RetCode > 0)
            {
                //失败
                Singleton<UIManager>.Instance.ShowErrTip(err);
            }
        }
        );
    }
}
