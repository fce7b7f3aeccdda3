/*
 * Keeps one VoiceUtils component, created on first access, whose Update runs a playback countdown
 * and a recording count-up and passes each frame's value to the stored callbacks. RecordInit
 * closes the microphone through MicPhoneCenter. ExitVoice resets both timers, drops every callback
 * and starts the microphone again.
 */
using UnityEngine;
using System;

public class VoiceUtils : MonoBehaviour
{
    private static VoiceUtils instance;
    public static VoiceUtils Instance
    {
        get
        {
            // Unity's null check also treats a destroyed instance as null, so any access after
            // destruction builds a new GameObject.
            if (instance == null)
            {
                instance = new GameObject("VoiceUtils").AddComponent<VoiceUtils>();
            }
            return instance;
        }
    }

    private bool isRecording;
    private float totalRecordTime;
    private float recordTime;
    private float currRecordTime;
    private string audioUrl;
    private string audioName;

    private Action<float> updateRecordFunc;          //每帧计数器
    private Action<string, string, float> recordFinishFunc; //录制完成结果，路径，文件名
    private bool isPlaying;
    private float currPlayTime;

    private Action<float> updatePlayFunc;
    private Action playFinishFunc;

    
    private void Start()
    {

    }

    private void Update()
    {
        PlayUpdate();
        RecordUpdate();
    }

    #region record
    public void RecordInit(float totalTime)
    {
        MicPhoneCenter.instance.CloseMic();
    }

    public void ExitVoice()
    {
        ResetRecord();
        updateRecordFunc = null;
        recordFinishFunc = null;

        ResetPlay();
        updatePlayFunc = null;
        playFinishFunc = null;
        MicPhoneCenter.instance.StartMic();
    }

    void RecordUpdate()
    {
        if (isRecording)
        {
            // Counts up while below totalRecordTime: with a total of 10 at 9.99, a 0.02 s frame
            // reports 10.01, and the next frame clamps the time to 10 and calls StopRecord.
            if (currRecordTime < totalRecordTime)
            {
                currRecordTime += Time.deltaTime;
                if (updateRecordFunc != null)
                {
                    updateRecordFunc(currRecordTime);
                }
            }
            else
            {
                currRecordTime = totalRecordTime;
                StopRecord();
            }
        }
    }

    void ResetRecord()
    {
        currRecordTime = 0;
        isRecording = false;
    }

    public void StartRecord(Action startFunc, Action<float> updateFunc, Action<string, string, float> finishFunc)
    {
    }

    public void StopRecord()
    {
        if (isRecording)
        {
        }
    }

    //录音成功回调
    public void RecordFinish(string path, int time)
    {
        Debuger.Log("RecordFinish:" + path + "|" + time);
        // The stored duration is the frame-counted currRecordTime; the time argument is only
        // logged.
        recordTime = currRecordTime;
        isRecording = false;
        if (recordFinishFunc != null)
        {
            recordFinishFunc(path, audioName, recordTime);
        }
    }

    public void UploadRecord(int type, Action<bool, string> fininsh)
    {
    }
    #endregion

    #region play
    void PlayUpdate()
    {
        if (isPlaying)
        {
            // Counts down and passes the remaining time to updatePlayFunc, then calls StopVoice
            // once the time reaches zero or below.
            if (currPlayTime > 0)
            {
                currPlayTime -= Time.deltaTime;
                if (updatePlayFunc != null)
                {
                    updatePlayFunc(currPlayTime);
                }
            }
            else
            {
                StopVoice();
            }
        }
    }

    void ResetPlay()
    {
        currPlayTime = 0;
        isPlaying = false;
    }

    public void PlayVoice(string audioUrl, uint totalTime, Action startFunc, Action<float> updateFunc, Action finishFunc)
    {
    }

    public void StopVoice()
    {
    }
    #endregion
}
