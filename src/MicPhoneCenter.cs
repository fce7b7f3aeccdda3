/*
 * Captures microphone audio with Unity's Microphone API, compresses it and sends it as
 * peer-to-peer messages, and plays back voice from others on two AudioSources: one for timed clips
 * and one for live streams. When MicPhoneCenterPlugins.isUsePluginsAudio is set, several public
 * calls forward to MicPhoneCenterPlugins or return early, and the local pipeline stays idle.
 * During capture, Update reads the samples that the looping one-second RecordClip has gained since
 * recordIndex. Each batch is compressed on a worker through Loom.RunAsync and sent from the main
 * thread with its sample position relative to offsetIndex. Receiving works the other way: packets
 * are decompressed on a worker and written into a clip at the sender's offset, and a coroutine
 * starts playback half a second after the first packet while lowering other game audio. Every
 * message goes to the IP endpoint, so SetIP must run before sending, and RegisterMic repeats every
 * 30 seconds while idle.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Net;

public class MicPhoneCenter : MonoBehaviour
{
    public string TalkingPlayerName = string.Empty;
    /// <summary>
    /// Device names taken once in Awake; only the first entry is used for capture.
    /// </summary>
    private string[] Mics;

	/// <summary>
	/// Sample rate for capture and for the one-second looping RecordClip; because that clip holds
	/// exactly Freq samples, Update also uses Freq as the ring length when wrapping read positions.
	/// </summary>
	public static int Freq = 8000;		//频率
	/// <summary>
	/// Overwritten by StartPlayMic; ReceiveMic sizes each playback clip as curFreq*RTime plus a
	/// quarter second.
	/// </summary>
	public static int RTime = 7;        //一次允许录制的秒数

    /// <summary>
    /// OldAudioDecoder compresses all outgoing audio, while Byte2Sample chooses between the two
    /// decoders for incoming audio.
    /// </summary>
    public AudioDecoder OldAudioDecoder;
    public AudioDecoder NewAudioDecoder;

    /// <summary>
    /// isTalking stays true until Time.time passes this value; Init sets it to zero.
    /// </summary>
    public float OverTime;
    public ulong TalkingPlayerID;
    public bool isFollow;
    public uint IsBaned;

    public List<ulong> NoSpeakList = new List<ulong>();
    public Dictionary<ulong, int> SpeakBanedDic = new Dictionary<ulong, int>();

    /// <summary>
    /// When false, RegisterMic, DegisterMic and the shield calls send nothing; Awake sets it back
    /// to true.
    /// </summary>
    public static bool isOpenMic = true;

    public static MicPhoneCenter instance { get; private set; }

    /// <summary>
    /// Destination of every outgoing message; it is null after Init until SetIP runs again.
    /// </summary>
    public IPEndPoint IP{ get; private set; }

    /// <summary>
    /// Expects "host:port". The plugin path forwards the whole string with "|" and the local
    /// MicData ID appended; the local path needs a literal address, because IPAddress.Parse does
    /// not resolve host names.
    /// </summary>
    public void SetIP(string ipport)
    {
        if (MicPhoneCenterPlugins.isUsePluginsAudio)
        {
            string str = ipport + "|" + Singleton<MicData>.Instance.ID;
            MicPhoneCenterPlugins.instance.SetUDPIP(str);
        }
        else
        {
            string[] ips = ipport.Split(':');
            IP = new IPEndPoint(IPAddress.Parse(ips[0]),int.Parse(ips[1]));
        }
    }
    
	void Awake ()
    {
        instance = this;
        Mics = Microphone.devices;
        isOpenMic = true;
        OldAudioDecoder = AudioDecoder.Create(false);
        NewAudioDecoder = AudioDecoder.Create(true);
    }

    private AudioSource aud;
    private AudioSource liveAud;
	/// <summary>
	/// aud starts with a clip of Freq*RTime samples (8000*7 = 56000 by default), which ReceiveMic
	/// replaces for each utterance; liveAud keeps its one-second Freq clip, which is never replaced
	/// here. StartMic then begins capture, on Android only.
	/// </summary>
	void Start ()
    {
        aud = gameObject.AddComponent<AudioSource>();
        aud.clip =  AudioClip.Create("Mic",Freq*RTime,1,Freq,false,false);

        liveAud = gameObject.AddComponent<AudioSource>();
        liveAud.clip = AudioClip.Create("Live", Freq*1, 1, Freq, false, false);
	    
        isRecord = false;
        StartMic();
    }

    /// <summary>
    /// Starts looping capture into a one-second RecordClip on the first device. It returns without
    /// devices, and any exception from Microphone.Start is only logged, leaving RecordClip
    /// unchanged.
    /// </summary>
    private void MicrophoneStart()
    {
        if (Mics == null || Mics.Length <= 0)
        {
            return;
        }
        try
        {
            RecordClip = Microphone.Start(Mics[0], true, 1, Freq);
        }
        catch (Exception e)
        {
            Debuger.Log("Exception:" + e);
        }
    }

    /// <summary>
    /// Returns to idle by clearing capture flags, counters, ban lists and IP, and restores full
    /// game volume; it does not stop aud, liveAud or the microphone.
    /// </summary>
    public void Init()
    {
        isdelay = false;
        OverTime = 0;
        TalkingPlayerID = 0;
        this.TalkingPlayerName = string.Empty;
        recordIndex = 0;
        offsetIndex = 0;
        isRecord = false;
        isRecording = false;
        isLiving = false;
        leftTime = 0;
        recordLength = 0;
        IP = null;
        AudioManager.Instance.SetAllAudioVol(1);
        if (NoSpeakList != null)
        {
            NoSpeakList.Clear();
        }
        if (SpeakBanedDic != null)
        {
            SpeakBanedDic.Clear();
        }
    }

    /// <summary>
    /// True while live capture runs with no time limit.
    /// </summary>
    public bool isLiving
    {
        get;
        private set;
    }

    /// <summary>
    /// True while a timed recording runs, counted down through leftTime.
    /// </summary>
    public bool isRecording
    {
        get;
        private set;
    }

    /// <summary>
    /// True while Update reads and sends microphone samples each frame.
    /// </summary>
    public bool isRecord
    {
        get;
        private set;
    }

    /// <summary>
    /// Seconds left in a timed recording; Update ends the recording only once this drops below
    /// zero.
    /// </summary>
    public float leftTime
    {
        get;
        private set;
    }

    /// <summary>
    /// Update checks this so that heartbeat registration waits while someone is audible or OverTime
    /// has not passed.
    /// </summary>
    public bool isTalking
    {
        get
        {
            return Time.time < OverTime || aud.isPlaying;
        }
    }

    /// <summary>
    /// Live mode reuses StartRecordMic with time 0, so no countdown is set and capture continues
    /// until StopLive; a second call while live does nothing.
    /// </summary>
    public void StartLive()
    {
        if (MicPhoneCenterPlugins.isUsePluginsAudio)
        {
            if (MicPhoneCenterPlugins.instance.isLiving)
                return;

            MicPhoneCenterPlugins.instance.StartLive();
            return;
        }
        if (isLiving)
            return;

        isLiving = true;
        StartRecordMic(0);
        
    }

    /// <summary>
    /// StartRecordMic also calls this when a timed recording begins, so live and timed capture
    /// never overlap in the local path.
    /// </summary>
    public void StopLive()
    {
        if (MicPhoneCenterPlugins.isUsePluginsAudio)
        {
            if (!MicPhoneCenterPlugins.instance.isLiving)
                return;

            MicPhoneCenterPlugins.instance.StopLive();
            return;
        }
        if (!isLiving)
            return;

        isLiving = false;
        EndRecordMic();
        
    }

    /// <summary>
    /// A time above 0 starts a timed recording, but only if none is running; a time of 0 is the
    /// live path. Game audio is muted while capturing.
    /// </summary>
    public void StartRecordMic(uint time)
    {
        if (MicPhoneCenterPlugins.isUsePluginsAudio)
        {
            MicPhoneCenterPlugins.instance.StartRecordMic(time);
            return;
        }
        if (Application.platform == RuntimePlatform.Android)
        {
            if (IsMicBug())
            {
                Singleton<UIManager>.Instance.ShowTip("你的设备版本不支持实时语音");
                return;
            }
        }
        // StopLive ends any live session through EndRecordMic, which clears isRecord, so the check
        // below then lets the timed capture begin.
        if (!isRecording && time > 0)
        {
            isRecording = true;
            leftTime = time;
            recordTime = 0;

            complength = 0;
            decomplength = 0;

            StopLive();
        }

        if (isRecord || Mics == null || Mics.Length <= 0)
        {
            return;
        }
        aud.Stop();
        liveAud.Stop();
        AudioManager.Instance.SetAllAudioVol(0);

        // Android keeps the microphone running from StartMic, so only other platforms start it
        // here; the queued block restarts it on any platform if it has stopped.
        if (Application.platform != RuntimePlatform.Android)
        {
            MicrophoneStart();
        }

        // recordIndex and offsetIndex are set to the same position, so the first packet reports
        // relative index 0.
        Loom.QueueOnMainThread(() =>
        {
            isRecord = true;
            if (!Microphone.IsRecording(Mics[0]))
            {
                MicrophoneStart();
            }

            recordIndex = Microphone.GetPosition(Mics[0]);
            offsetIndex = recordIndex;
        });
    }

    /// <summary>
    /// Stops sending and restores game volume; the microphone is stopped only off Android. Callers
    /// clear isLiving or isRecording themselves before calling.
    /// </summary>
    public void EndRecordMic()
    {
        AudioManager.Instance.SetAllAudioVol(1);
        Debuger.Log("已发送：" + complength / 1024f + "KB");
        complength = 0;
        isRecord = false;
        TalkingPlayerName = string.Empty;
        if (Application.platform != RuntimePlatform.Android)
        {
            if (Mics != null && Mics.Length > 0)
            {
                if (Microphone.IsRecording(Mics[0]))
                {
                    Microphone.End(Mics[0]);
                }
            }
        }
    }

    /// <summary>
    /// Only sets RTime, which sizes the next playback clip that ReceiveMic creates.
    /// </summary>
    public void StartPlayMic(uint totaltime, uint lefttime)
    {
        RTime = (int)totaltime;
    }

    /// <summary>
    /// Total samples consumed since capture started at the ring position; it grows without
    /// wrapping, so reads use recordIndex % Freq.
    /// </summary>
    int recordIndex = 0;//录制过的段数
    /// <summary>
    /// Ring position at capture start; subtracting it gives positions relative to the start of the
    /// utterance.
    /// </summary>
    int offsetIndex = 0;//偏移索引
    public AudioClip RecordClip = null;      //录制音频
    int recordLength = 0;       //下一次要读取的长度
    public float RecordVolume = 0;

    float recordTime = 0;   //录制时间
    public void Update()
    {
        if (isRecord)
        {

            if (isRecording)
            {
                if (leftTime < 0)
                {
                    recordTime = 0;
                    isRecording = false;
                    EndRecordMic();
                    return;
                }
                recordTime += Time.deltaTime;
                leftTime -= Time.deltaTime;
            }

            if (Mics != null && Mics.Length > 0)
            {
                // Counts the new samples around the Freq-sample ring. With Freq 8000 and
                // recordIndex 15000, the last read ended at 7000; if the device is at 500, then
                // (500 - 7000 + 8000) % 8000 = 1500 samples are new. An unchanged position gives
                // 0, and nothing is sent.
                recordLength = ((Microphone.GetPosition(Mics[0]) - recordIndex % Freq) + Freq) % Freq;
            }
            Debuger.Log("recordLength: " + recordLength);
            if (recordLength > 0)
            {

                float[] samples = new float[recordLength];
                // Unity's GetData wraps past the clip end, so in that example the 1500 samples are
                // 1000 from the tail and 500 from the start.
                RecordClip.GetData(samples, recordIndex % Freq);
                RecordVolume = GetVolume(samples) * 1.5f;

                //发送
				PreSendMic(recordIndex, recordLength, samples);
                recordIndex += recordLength;
            }
        }
        else
        {
            // While not capturing, re-registers every 30 seconds if nobody is audible and
            // GameModule reports the mic on; because heartTime starts at -10, the first heartbeat
            // fires once Time.time exceeds 20.
            if (Time.time - heartTime > 30 && !isTalking)
            {
                if (Singleton<GameModule>.Instance.IsMicOn)
                {
                    heartTime = Time.time;
                    RegisterMic();
                }
            }
        }

        CheckSpeak();
    }

    /// <summary>
    /// Peak absolute value over at most the first 30 samples, not the whole buffer; it returns 0
    /// for an empty array.
    /// </summary>
    public float GetVolume(float[] samples)
    {
        float vol = 0;

        for (int i = 0; i < 30 && i < samples.Length; i++)
        {
            if (vol < Mathf.Abs(samples[i]))
            {
                vol = Mathf.Abs(samples[i]);
            }
        }

        return vol;
    }
    /// <summary>
    /// 采样到byte
    /// </summary>
    /// <param name="samples"></param>
    /// <returns></returns>
    public byte[] Sample2Byte(float[] samples)
    {
        byte[] datas = OldAudioDecoder.CompressAudioData(samples);

        return datas;
    }

    /// <summary>
    /// byte到采样
    /// </summary>
    /// <param name="inData"></param>
    /// <returns></returns>
    public float[] Byte2Sample(byte[] inData, bool isNew = true)
    {
        // Callers pass curFreq == 16000, so 16000 Hz packets go to NewAudioDecoder and any other
        // rate goes to OldAudioDecoder.
        if (isNew)
        {
            return NewAudioDecoder.DecompressAudioData(inData);
        }
        return OldAudioDecoder.DecompressAudioData(inData);
    }

    /// <summary>
    /// Time of the last heartbeat registration from Update.
    /// </summary>
    private float heartTime = -10;
    /// <summary>
    /// 注册自己
    /// </summary>
    public void RegisterMic()
    {
        if (MicPhoneCenterPlugins.isUsePluginsAudio)
        {
            MicPhoneCenterPlugins.instance.RegisterMic();
            return;
        }

        Debuger.Log("注册1");
        if (!MicPhoneCenter.isOpenMic)
        {
            return;
        }
        // Protocol 1 carries own ID, room ID and team ID (0 when not positive). SelfPlayerID is
        // added as a trailing field only when MicData is not the real self, so the message length
        // varies.
        P2PWriteStream stream = new P2PWriteStream();
        stream.WriteProtocal(1);
        stream.WriteULong(Singleton<MicData>.Instance.ID);
        stream.WriteUInt((uint)Singleton<MicData>.Instance.MicRoomID);
        if (Singleton<MicData>.Instance.TeamID > 0)
        {
            stream.WriteUInt((uint)Singleton<MicData>.Instance.TeamID);
        }
        else
        {
            stream.WriteUInt(0);
        }
        if (!Singleton<MicData>.Instance.isRealSelf)
        {
            stream.WriteULong(Singleton<MicData>.Instance.SelfPlayerID);
        }

		Singleton<P2PMessageManager>.Instance.SendMessage(stream, IP);

        // Set as soon as the message is sent, without waiting for OnRegisterMic; ReceiveMic and
        // both playback coroutines check it.
        isRegisted = true;

        isdelay = false;
        Debuger.Log("注册2");
    }

    /// <summary>
    /// 反注册自己
    /// </summary>
    public void DegisterMic()
    {
        if (MicPhoneCenterPlugins.isUsePluginsAudio)
        {
            MicPhoneCenterPlugins.instance.DegisterMic();
            return;
        }
        if (!MicPhoneCenter.isOpenMic)
        {
            return;
        }

        Debuger.Log("反注册");
        // Protocol 3 carries ID and room. Afterwards both players and any capture stop, and
        // clearing isRegisted makes a pending delayed start skip playback.
        P2PWriteStream stream = new P2PWriteStream();
        stream.WriteProtocal(3);
        stream.WriteULong(Singleton<MicData>.Instance.ID);
        stream.WriteUInt((uint)Singleton<MicData>.Instance.MicRoomID);
        Singleton<P2PMessageManager>.Instance.SendMessage(stream, IP);

        isRegisted = false;
        isdelay = false;
        if (aud.isPlaying)
        {
            aud.Stop();
        }

        if (liveAud.isPlaying)
        {
            liveAud.Stop();
        }
        isLiving = false;
        isRecording = false;
        EndRecordMic();
    }

    /// <summary>
    /// 屏蔽某人说话
    /// </summary>
    public void ShieldSpeakMic(ulong userID)
    {
        if (MicPhoneCenterPlugins.isUsePluginsAudio)
        {
            MicPhoneCenterPlugins.instance.ShieldSpeakMic(userID);
            return;
        }
        if (!MicPhoneCenter.isOpenMic)
        {
            return;
        }

        P2PWriteStream stream = new P2PWriteStream();
        // Protocol 8 names the user to silence; BackShieldSpeakMic sends the same layout under
        // protocol 9.
        stream.WriteProtocal(8);
        stream.WriteULong(Singleton<MicData>.Instance.ID);
        stream.WriteULong(userID);
        Singleton<P2PMessageManager>.Instance.SendMessage(stream, IP);
    }

    /// <summary>
    /// 反屏蔽某人说话
    /// </summary>
    public void BackShieldSpeakMic(ulong userID)
    {
        if (MicPhoneCenterPlugins.isUsePluginsAudio)
        {
            MicPhoneCenterPlugins.instance.BackShieldSpeakMic(userID);
            return;
        }
        if (!MicPhoneCenter.isOpenMic)
        {
            return;
        }

        P2PWriteStream stream = new P2PWriteStream();
        stream.WriteProtocal(9);
        stream.WriteULong(Singleton<MicData>.Instance.ID);
        stream.WriteULong(userID);
        Singleton<P2PMessageManager>.Instance.SendMessage(stream, IP);
    }

    public void OnRegisterMic(P2PReadStream stream)
    {
        // Reads only the first field and logs a match with own ID; it does not change isRegisted.
        ulong sourcePlayerID = stream.ReadULong();
        if (sourcePlayerID == Singleton<MicData>.Instance.ID)
        {
            Debuger.Log("注册成功");
        }
    }

    /// <summary>
    /// Compression runs on a copy, off the main thread. The relative position is computed when the
    /// queued send runs, using offsetIndex at that moment: offsetIndex 3000 and index 4600 give
    /// 1600, which is sent as both index and offset.
    /// </summary>
    private void PreSendMic(int index, int length, float[] samples)
    {
        // function has been excuted background(ios vs android).
        Loom.RunAsync(() => {
			int curindex = index;
	        int templength = length;
	        float[] Newsamples = new float[templength];
	        Array.Copy(samples, Newsamples, templength);
	        byte[] datas = Sample2Byte(Newsamples);
	        Loom.QueueOnMainThread(() =>
	        {
                SendMic(curindex - offsetIndex, curindex - offsetIndex, datas);
	        });
		});
    }
	/// <summary>
	/// Bytes sent in the current capture, logged in KB and zeroed by EndRecordMic; decomplength
	/// counts bytes received per utterance.
	/// </summary>
	float complength = 0;
    float decomplength = 0;
    private bool isRegisted = false;
    /// <summary>
    /// isdelay and isliveDelay are true while a delayed start waits, so later packets do not start
    /// a second coroutine.
    /// </summary>
    private bool isdelay = false;
    private bool isliveDelay = false;
    /// <summary>
    /// Uses protocol 7 while live and 2 otherwise. A non-empty payload marks isSendSoundBuffer for
    /// the send watch in CheckSpeak.
    /// </summary>
    public void SendMic(int index, int offset, byte[] datas)
    {
        Debuger.Log("SendMic");
		complength += datas.Length;
        
        P2PMicInfo data = new P2PMicInfo(Singleton<MicData>.Instance.ID, index, offset, datas);
        P2PWriteStream stream = new P2PWriteStream();
		if(isLiving)
        {
            stream.WriteProtocal(7);
        }
        else
        {
            stream.WriteProtocal(2);
        }
        stream.WriteData(data);
        Singleton<P2PMessageManager>.Instance.SendMessage(stream, IP);

        if (datas != null && datas.Length > 0)
        {
            isSendSoundBuffer = true;
        }
    }
    /// <summary>
    /// 收到Mic
    /// </summary>
    public void ReceiveMic(P2PMicInfo info,int curFreq = 16000)
    {
        // Every packet counts for the receive watch, even one dropped just below.
        isReciveSoundBuffer = true;
        Debuger.Log("rec offset:" + info.Offset * 1f / curFreq);
        if (info.PlayerID == Singleton<MicData>.Instance.ID  && !isRegisted)
        {
            Debuger.Log("@@@@@@@@@@@@@@@@@@@@@@@@@@@@@");
            return;
        }

		// A new utterance begins when aud is idle and no start is pending. The clip is rebuilt at
		// the sender's rate with a quarter second of slack, e.g. 16000*7 + 16000/4 = 116000
		// samples.
		if(!aud.isPlaying && !isdelay)
        {
            Debuger.Log("收到语音");
            decomplength = 0;
			aud.clip = AudioClip.Create("Mic",curFreq*RTime + curFreq/4,1,curFreq,false,false);
            StartCoroutine(delayPlay(info.Offset));
        }

		decomplength += info.Datas.Length;

        // Packets arriving during the half-second wait still fill the clip, because each writes at
        // its own offset; errors from SetData are only logged.
        Loom.RunAsync(() => {
	        float[] temp = Byte2Sample(info.Datas,curFreq == 16000);
	        Loom.QueueOnMainThread(() =>
	        {
	            try
	            {
					if(temp != null)
                    {
                        aud.clip.SetData(temp, info.Offset);
                    }
	            }
	            catch (Exception e)
	            {
					Debuger.Log(e.Message);
	            }
	        });
        });
    }

    /// <summary>
    /// Waits half a second so early packets fill the clip ahead of the play head, then plays from
    /// the first packet's offset if still registered. Unless live capture or a live clip is active,
    /// other game audio drops to 0.1; live playback drops to 0.3.
    /// </summary>
    private IEnumerator delayPlay(int offset)
    {
        isdelay = true;
        yield return new WaitForSeconds(0.5f);

        if (isRegisted)
        {
            aud.Play();
            aud.timeSamples = offset;
		    isdelay = false;
		    if(!isLiving && !isLivePlayingState)
            {
                AudioManager.Instance.SetAllAudioVol(0.1f);
            }

            if (liveAud != null && liveAud.isPlaying)
            {
                liveAud.volume = 0.3f;
            }
            // Polls once per frame until aud stops, then restores both volumes and sets
            // isLivePlayingStart so the next live packet restarts liveAud.
            while (true)
            {
                yield return new WaitForEndOfFrame();
                if (!aud.isPlaying)
                {
					if(!isLiving && !isLivePlayingState)
                    {
                        AudioManager.Instance.SetAllAudioVol(1);
                    }
                    if (liveAud != null && liveAud.isPlaying)
                    {
                        liveAud.volume = 1f;
                    }
                    TalkingPlayerID = 0;
                    isdelay = false;
                    isLivePlayingStart = true;
                    Debuger.Log("已接收：" + decomplength / 1024f + "KB");
                    break;
                }
            }
        }
        else
        {
            isdelay = false;
        }
    }

    /// <summary>
    /// 收到Mic
    /// </summary>
    public void ReceiveLiveMic(P2PMicInfo info,int curFreq = 16000)
    {
        if (info.PlayerID == Singleton<MicData>.Instance.ID && !isRegisted)
        {
            Debuger.Log("@@@@@@@@@@@@@@@@@@@@@@@@@@@@@");
            return;
        }

        // After a timed clip has ended or StartLiveAudClip has run, the next live packet stops
        // liveAud, so playback restarts from this packet's offset.
        if (isLivePlayingStart)
        {
            liveAud.Stop();
        }

        // liveAud keeps its one-second Freq clip from Start; only the delayed start is scheduled
        // here.
        if (!liveAud.isPlaying && !isliveDelay)
        {
            Debuger.Log("收到语音");
            decomplength = 0;
            isLivePlayingStart = false;
            StartCoroutine(liveDelayPlay(info.Offset));
        }

        decomplength += info.Datas.Length;

        Loom.RunAsync(() =>
        {
            float[] temp = Byte2Sample(info.Datas,curFreq == 16000);
            Loom.QueueOnMainThread(() =>
            {
                try
                {
                    if (temp != null)
                    {
                        liveAud.clip.SetData(temp, info.Offset);
                    }
                }
                catch (Exception e)
                {
                    Debuger.Log(e.Message);
                }
            });
        });
    }

    /// <summary>
    /// This coroutine is started by ReceiveLiveMic for the first packet of a live utterance.
    /// </summary>
    private IEnumerator liveDelayPlay(int offset)
    {
        // Same half-second delay as delayPlay, but game audio always drops to 0.1, and neither aud
        // nor isLivePlayingStart is touched.
        isliveDelay = true;
        yield return new WaitForSeconds(0.5f);

        if (isRegisted)
        {
            liveAud.Play();
            liveAud.timeSamples = offset;
            isliveDelay = false;

            AudioManager.Instance.SetAllAudioVol(0.1f);

            while (true)
            {
                yield return new WaitForEndOfFrame();
                if (!liveAud.isPlaying)
                {
                    AudioManager.Instance.SetAllAudioVol(1);
                    TalkingPlayerID = 0;
                    isliveDelay = false;
                    Debuger.Log("已接收：" + decomplength / 1024f + "KB");
                    break;
                }
            }
        }
        else
        {
            isliveDelay = false;
        }
    }
    /// <summary>
    /// isLivePlayingState keeps delayPlay from changing game volume; isLivePlayingStart makes
    /// ReceiveLiveMic stop liveAud.
    /// </summary>
    bool isLivePlayingStart = false;
    bool isLivePlayingState = false;
    public void StartLiveAudClip()
    {
        isLivePlayingStart = true;
        isLivePlayingState = true;
    }

    /// <summary>
    /// Also restores full game volume, which delayPlay skipped while the state was set.
    /// </summary>
    public void StopLiveAudClip()
    {
        isLivePlayingStart = false;
        isLivePlayingState = false;
        AudioManager.Instance.SetAllAudioVol(1);
    }
    /// <summary>
    /// Stops capture on Android only, where StartMic keeps it running; other platforms stop it in
    /// EndRecordMic.
    /// </summary>
    public void CloseMic()
    {
        if (MicPhoneCenterPlugins.isUsePluginsAudio)
            return;

        if (Application.platform == RuntimePlatform.Android)
        {
            if (IsMicBug())
            {
                return;
            }
            if (Mics != null && Mics.Length > 0)
            {
                Microphone.End(Mics[0]);
            }
        }
    }

    public void StartMic()
    {
        if (MicPhoneCenterPlugins.isUsePluginsAudio)
            return;

        if (Application.platform == RuntimePlatform.Android)
        {
            if (IsMicBug())
            {
                return;
            }
            MicrophoneStart();
        }
    }

    /// <summary>
    /// True only when the OS string contains a specific version substring, either screen side is
    /// under 1000 pixels, and the device model lacks a particular lowercase vendor name; both
    /// checks are case-sensitive.
    /// </summary>
    bool IsMicBug()
    {
        if (SystemInfo.operatingSystem.IndexOf("4.1.2") != -1)
        {
            if (Screen.width < 1000 || Screen.height < 1000)
            {
                if (SystemInfo.deviceModel.IndexOf("samsung") == -1)
                {
                    return true;
                }
            }
        }
        return false;
    }

    bool isReciveSoundBuffer = false;

    bool isSendSoundBuffer = false;
    bool isNetStartSendSpeak = false;

    bool isNetStartReciveSpeak = false;

    /// <summary>
    /// Shared countdown for both watches. Each active watch subtracts deltaTime every frame, so
    /// with both running it reaches zero after about 2.5 seconds.
    /// </summary>
    float waitTime = 5;

    bool isNetRegisterSpeak = false;

    bool isRegisterUdp = false;

    /// <summary>
    /// Once waitTime runs out it reports a state: 0 if nothing was sent, 2 if something was sent, 3
    /// if nothing was received. A receive watch that did get data reports nothing.
    /// </summary>
    public void CheckSpeak()
    {
        if (MicPhoneCenterPlugins.isUsePluginsAudio)
        {
            return;
        }

        if (isNetStartSendSpeak)
        {
            if (waitTime <= 0)
            {
                isNetStartSendSpeak = false;
                if (!isSendSoundBuffer)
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

        if (isNetStartReciveSpeak)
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

    private void SendSpeakCheck(int state)
    {
        if (IP == null)
        {
            return;
        }
    }

    /// <summary>
    /// Resets waitTime to 5, which also restarts a send watch that is already running.
    /// </summary>
    public void StartReciveNetSpeak()
    {
        isNetStartReciveSpeak = true;
        waitTime = 5;
        isReciveSoundBuffer = false;
    }

    public void StartSendNetSpeak()
    {
        isNetStartSendSpeak = true;
        waitTime = 5;
        isSendSoundBuffer = false;
    }

    private IEnumerator HttpBugRequest(params object[] args)
    {
        string url = "http://report.example/report?type=2&params=";
        int i = 0;
        int length = args.Length - 1;
        while (i < length)
        {
            url += (args[i].ToString() + ",");
            i++;
        }
        url += args[i].ToString();
        WWW www = new WWW(url);
        Debuger.Log("[卡顿反馈]" + www.url);
        yield return www;
        if (www.text != null)
        {
            Debuger.Log("[卡顿反馈]" + www.text);
        }
        if (www.error != null)
        {
            Debuger.Log("[卡顿反馈]" + www.error);
        }
    }
}
