/*
 * Drives voice chat through the Android activity: each native method looks up UnityPlayer's
 * current activity and calls a Java method by name, and it does nothing on any other platform. It
 * tracks a mic session (isRecord), an optional timed recording (isRecording, counted down through
 * leftTime), and lowers or mutes game audio through AudioManager while recording or receiving
 * speech. Update runs three independent frame-time countdowns: the end of a timed recording, the
 * end of received-speech fading, and a half-second delay before the native recorder starts. Room
 * registration and shield calls pass pipe-separated strings built from MicData.
 */
using UnityEngine;
using System.Collections;
using GNetwork;

public class MicPhoneCenterPlugins : MonoBehaviour
{
    public static int RTime = 7;
    /// <summary>
    /// Gates CheckSpeak, and Awake forces it back to true each time a component wakes.
    /// </summary>
    public static bool isUsePluginsAudio = true;
    public static bool isUseNoMicNew = true;

    // 静态单例对象
    public static MicPhoneCenterPlugins instance { get; private set; }

    /// <summary>
    /// Keeps only the first pipe-separated field of the last SetUDPIP argument.
    /// </summary>
    private string IPStr = "";

    /// <summary>
    /// The most recently awakened component becomes instance.
    /// </summary>
    void Awake()
    {
        instance = this;
        isUsePluginsAudio = true;

        Init();
        RefreshIOSMicModel();
    }

    public void Init()
    {
        this.isRecord = false;
        this.leftTime = 0;
    }

    /// <summary>
    /// leftTime is shared by the timed-recording countdown and the fade countdown, so
    /// StartReciveNetSpeak overwrites any recording time that is left.
    /// </summary>
    public bool isLiving { get; private set; }
    public bool isRecording { get; private set; }
    public bool isRecord { get; private set; }
    public float leftTime { get; private set; }
    public float RecordVolume { get; private set; }

    /// <summary>
    /// 开始本地直播
    /// </summary>
    public void StartLive()
    {
        isLiving = true;
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            if (jc != null)
            {
                AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
                if (jo != null)
                {
                    jo.Call("StartLive");
                }
            }
        }

        // A time of 0 skips the timed branch of StartRecordMic, which makes this an open-ended mic
        // session.
        StartRecordMic(0);
    }

    /// <summary>
    /// 停止本地直播
    /// </summary>
    public void StopLive()
    {
        isLiving = false;
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            if (jc != null)
            {
                AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
                if (jo != null)
                {
                    jo.Call("StopLive");
                }
            }  
        }
        EndRecordMic();
    }

    /// <summary>
    /// 开始麦克风
    /// </summary>
    public void StartRecordMic(uint time)
    {
        // A first timed start stops live mode. Because isRecording is already true at that point,
        // EndRecordMic leaves the volume muted and clears isRecord, so the block below opens a
        // fresh session. For example, StartRecordMic(7) during live mode sets leftTime to 7, ends
        // the live session, then mutes audio and schedules the recorder.
        if(!isRecording && time > 0)
        {
            isRecording = true;
            this.leftTime = (float)time;
            StopLive();
        }

        // A session starts only once: all audio is muted, and the native recorder is started by
        // Update after SOUNDDTEMAXTIME, 0.5 seconds.
        if (!isRecord)
        {
            isRecord = true;
            AudioManager.Instance.SetAllAudioVol(0f);
            this.leftTime = (float)time;
            isBeginDelay = true;
            soundDelayTime = SOUNDDTEMAXTIME;
        }    
    }

    /// <summary>
    /// 停止麦克风
    /// </summary>
    public void EndRecordMic()
    {
        // During a timed recording the volume stays muted; Update clears isRecording before
        // calling this, so a timed session that ends naturally does restore it. Clearing
        // isBeginDelay also cancels a native start that has not fired yet.
        if(!this.isRecording)
        {
            AudioManager.Instance.SetAllAudioVol(1f);
        }
        isRecord = false;
        isBeginDelay = false;
        StopMicRecoder();
    }

    bool isFadeMusic = false;
    bool isBeginDelay = false;
    public float duatTime = 0.2f;

    public void Update()
    {
        if (isRecord)
        {
            if (isRecording)
            {
                // Counts down by frame time and ends the session once leftTime goes below zero;
                // with time 7 at 60 frames a second, that takes about 420 frames.
                if (this.leftTime < 0)
                {
                    isRecording = false;
                    EndRecordMic();
                    return;
                }
                this.leftTime -= Time.deltaTime;
            }

            // RecordVolume is a random value between 0.3 and 1, refreshed about every 0.1 seconds
            // while recording, not a measured level.
            if (duatTime < 0)
            {
                duatTime = 0.1f;
                RecordVolume = Random.RandomRange(0.3f, 1f) * 1f;
            }
            duatTime -= Time.deltaTime;
        }

        // Set by StartReciveNetSpeak, which lowered the volume to 0.1; when leftTime runs out the
        // volume returns to 1 and the native side is told that speaking stopped.
        if (isFadeMusic)
        {
            if (this.leftTime < 0)
            {
                isFadeMusic = false;
                AudioManager.Instance.SetAllAudioVol(1f);
                NoticeStopSpeak();
                return;
            }
            this.leftTime -= Time.deltaTime;
        }

        if (isBeginDelay)
        {
            // Resetting soundDelayTime here readies the 0.5-second delay for the next session.
            if (this.soundDelayTime < 0)
            {
                soundDelayTime = SOUNDDTEMAXTIME;
                isBeginDelay = false;

                StartMicRecoder();
            }
            soundDelayTime -= Time.deltaTime;
        }
    }

    float serverRecordVolume = 0;
    bool isReciveSoundBuffer = false;
    public void RecordSamples(string samplesValue)
    {
        // The string is parsed as a float and scaled: "-200" gives 200 × 0.005 = 1.0. It also
        // records for CheckSpeak that a send buffer arrived.
        serverRecordVolume = Mathf.Abs(float.Parse(samplesValue)) * 0.005f;
        isSendSoundBuffer = true;
    }

    public void PlaySamples(string arg)
    {
        isReciveSoundBuffer = true;
    }

    public void CheckOpenMicTip(string str)
    {
    }

    public void SetUDPIP(string param)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            if (jc != null)
            {
                AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
                if (jo != null)
                {
                    jo.Call("SetUDPIP", param);
                }
            }
        }
        
        // The whole string goes to Android, but IPStr keeps only the text before the first '|', or
        // the whole string when there is no '|'.
        IPStr = param.Split('|')[0];
    }

    public void InitUDPAudio()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            if (jc != null)
            {
                AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
                if (jo != null)
                {
                    jo.Call("InitUDPAudio");
                }
            }
        }
    }

    /// <summary>
    /// 注册自己语音的房间
    /// </summary>
    public void RegisterMic()
    {
        // Builds "room|team|player", with team 0 when TeamID is not positive and player 0 when
        // isRealSelf is set. For example, room 12, team 3 and player 99 when not real self gives
        // "12|3|99".
        string str = Singleton<MicData>.Instance.MicRoomID.ToString();
        if (Singleton<MicData>.Instance.TeamID > 0)
        {
            str += "|" + Singleton<MicData>.Instance.TeamID;
        }
        else
        {
            str += "|" + 0;
        }
        if (!Singleton<MicData>.Instance.isRealSelf)
        {
            str += "|" + Singleton<MicData>.Instance.SelfPlayerID.ToString();
        }
        else
        {
            str += "|" + 0;
        }

        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            if (jc != null)
            {
                AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
                if (jo != null)
                {
                    jo.Call("RegisterMic", str);
                }
            }
        }
    }

    /// <summary>
    /// 退出注册语音的房间
    /// </summary>
    public void DegisterMic()
    {
        // Deregistration sends only the room id and then also tells the native side that speaking
        // stopped.
        string str = Singleton<MicData>.Instance.MicRoomID.ToString();

        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            if (jc != null)
            {
                AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
                if (jo != null)
                {
                    jo.Call("DegisterMic", str);
                }
            }
        }
        NoticeStopSpeak();
    }

    public void StartMicRecoder()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            if (jc != null)
            {
                AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
                if (jo != null)
                {
                    jo.Call("StartMicRecoder");
                }
            }
        }
    }

    public void StopMicRecoder()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            if (jc != null)
            {
                AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
                if (jo != null)
                {
                    jo.Call("StopMicRecoder");
                }
            }
        }
    }

    public void NoticeStartSpeak()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            if (jc != null)
            {
                AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
                if (jo != null)
                {
                    jo.Call("NoticeStartSpeak");
                }
            }
        }
    }

    public void NoticeStopSpeak()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            if (jc != null)
            {
                AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
                if (jo != null)
                {
                    jo.Call("NoticeStopSpeak");
                }
            }
        }
    }

    public void ShieldSpeakMic(ulong _userID)
    {
        // Sends "ownID|userID"; BackShieldSpeakMic sends the same format.
        string str = Singleton<MicData>.Instance.ID.ToString() + "|" + _userID.ToString();
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            if (jc != null)
            {
                AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
                if (jo != null)
                {
                    jo.Call("ShieldSpeakMic", str);
                }
            }
        }
    }

    public void BackShieldSpeakMic(ulong _userID)
    {
        string str = Singleton<MicData>.Instance.ID.ToString() + "|"+_userID.ToString();
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            if (jc != null)
            {
                AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
                if (jo != null)
                {
                    jo.Call("BackShieldSpeakMic", str);
                }
            }
        }
    }

    public void SetRecordModel(string option)
    {
        
    }

    #region 录音状态检测
    private bool isNetStartSendSpeak = false;
    private bool isNetStartReciveSpeak = false;
    private bool isSendSoundBuffer;

    /// <summary>
    /// Both speak checks share one waitTime, and each start method resets it to SOUNDCHECKMAXTIME.
    /// </summary>
    private float waitTime = SOUNDCHECKMAXTIME;
    private float soundDelayTime = SOUNDDTEMAXTIME;
    /// <summary>
    /// Once the wait expires, a send check reports 0 if no buffer was recorded and 2 if one was; a
    /// receive check reports 3 only when nothing arrived.
    /// </summary>
    private void CheckSpeak()
    {
        if(!isUsePluginsAudio)
        {
            return;
        }
        if(isNetStartSendSpeak)
        {
            if (waitTime <= 0)
            {
                isNetStartSendSpeak = false;
                if(!isSendSoundBuffer)
                {
                    SendSpeakCheck(0);
                }
                else
                {
                    SendSpeakCheck(2);
                }
            }
            waitTime -= Time.deltaTime;
        }

        if(isNetStartReciveSpeak)
        {
            if (waitTime <= 0)
            {
                isNetStartReciveSpeak = false;
                if (!isReciveSoundBuffer)
                {
                    SendSpeakCheck(3);
                }
            }
            waitTime -= Time.deltaTime;
        }
    }

    void SendSpeakCheck(int state)
    {
    }

    private const float SOUNDCHECKMAXTIME = 5f;
    private const float SOUNDDTEMAXTIME = 0.5f;
    /// <summary>
    /// Starts the 5-second receive check, sets leftTime for the fade countdown, lowers the game
    /// audio to 0.1 and notifies the native side.
    /// </summary>
    public void StartReciveNetSpeak(uint _leftTime)
    {
        isNetStartReciveSpeak = true;
        waitTime = MicPhoneCenterPlugins.SOUNDCHECKMAXTIME;
        isReciveSoundBuffer = false;
        leftTime = _leftTime;
        isFadeMusic = true;
        AudioManager.Instance.SetAllAudioVol(0.1f);
        NoticeStartSpeak();
    }

    public void StartSendNetSpeak()
    {
        isNetStartSendSpeak = true;
        waitTime = MicPhoneCenterPlugins.SOUNDCHECKMAXTIME;
        isSendSoundBuffer = false;
    }
    #endregion

    #region http
    IEnumerator HttpBugRequest(params object[] args)
    {
        string url = "http://report.example/report?type=2&params=";
        int i = 0;
        // Joins every argument with commas onto the query string; for example, (1, "a", 3) gives
        // "1,a,3". The last argument is appended without a comma, so at least one argument is
        // expected.
        int length = args.Length - 1;
        while (i < length)
        {
            url = url + args[i].ToString() + ",";
            ++i;
        }
        url += args[i].ToString();

        WWW www = new WWW(url);
        Debuger.Log("[语音反馈]" + www.url);
        yield return www;
        if (www.text != null)
        {
            Debuger.Log("[语音反馈]" + www.text);
        }
        if (www.error != null)
        {
            Debuger.Log("[语音反馈]" + www.error);
        }
    }
    #endregion

    #region IOS 麦克风适配
    public void RefreshIOSMicModel()
    {
       
    }
    #endregion
}
