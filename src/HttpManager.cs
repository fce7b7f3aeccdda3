/*
 * Runs queued HTTP requests one at a time through a coroutine that uses Unity's WWW, showing a
 * wait indicator around each one and passing the result to that request's success or error
 * delegate. Update checks how long the in-flight request has been running and aborts the whole
 * queue through Dispose once TimeOut reports it as too long. The typed httpRequest helpers hand
 * the work to HttpClient, but only when the caller's error type matches the one registered in
 * Awake. ErrCodeTips turns server error codes into on-screen tips and asks for a session refresh
 * when the code is 7.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GNetwork;
using System;
using message;
using EvveMex;
using Game;
using UnityNetwork;

public class HttpManager : MonoBehaviour, IDisposable
{
    public delegate void HttpDelegate(WWW www);
    public delegate void HttpErrorDelegate(string error);
    public delegate void HttpFinishDelegate();
    /// <summary>
    /// Fired once when the queue drains and then set to null, so a subscriber only hears about the
    /// batch it subscribed during.
    /// </summary>
    public event HttpFinishDelegate OnAllFinish;
    public Action OnHttpMsgLoadStart;
    public Action OnHttpMsgLoadOver;
    public Action<object> OnHttpMsgErrCallBack;
    public Action<string> OnHttpMsgConnectErrCallBack;

    public class Request
    {
        public string url;
        public HttpDelegate del;
        public HttpErrorDelegate error_del;
        public WWWForm form;
        public byte[] bytes;
        public Dictionary<string, string> header;

        public Request(string url, HttpDelegate del, HttpErrorDelegate error_del)
        {
            this.url = url;
            this.del = del;
            this.error_del = error_del;
        }

        public Request(string url, HttpDelegate del, HttpErrorDelegate error_del, WWWForm form)
            : this(url, del, error_del)
        {
            this.form = form;
        }

        public Request(string url, HttpDelegate del, HttpErrorDelegate error_del, byte[] bytes)
            : this(url, del, error_del)
        {
            this.bytes = bytes;
        }

        public Request(string url, HttpDelegate del, HttpErrorDelegate error_del, byte[] bytes, Dictionary<string, string> header)
            : this(url, del, error_del, bytes)
        {
            this.header = header;
        }

        /// <summary>
        /// Picks the payload in fixed priority: header, then raw bytes, then form, else a plain
        /// GET. A request that has both bytes and a form therefore sends only the bytes.
        /// </summary>
        public WWW MakeWWw()
        {
            if (this.header != null)
            {
                return new WWW(url, bytes, header);
            }
            else if (this.bytes != null)
            {
                return new WWW(url, bytes);
            }
            else if (this.form != null)
            {
                return new WWW(url, form);
            }
            else
            {
                return new WWW(url);
            }
        }


        public HttpClient MakeHttpClient()
        {
            // Unlike httpRequest, which passes the response type name and NeedLoading, this passes
            // the url for both of the first two arguments and false for the third.
            HttpClient client = HttpClient.New(url, url, false);
            return client;
        }

    }


    /// <summary>
    /// FIFO of pending requests; _www and _req hold the request in flight so that Update can time
    /// it out, and isHttping stays true while Download runs, which keeps Push from starting a
    /// second coroutine.
    /// </summary>
    Queue<Request> requests;
    private WWW _www;
    private Request _req;
    private bool isHttping;
    private TimeOut timeout;
    private static HttpManager _instance;

    /// <summary>
    /// AddComponent runs Awake at once, so the queue and timer exist before the first Push reaches
    /// them through Instance.
    /// </summary>
    void Awake()
    {
        this.requests = new Queue<Request>();
        this.timeout = new TimeOut();
        this.RegHttpErrorType(new RetErrorMsg().GetType());
        this.OnHttpMsgErrCallBack = (err) =>
        {
            // Compares exact types, so any error object that is not exactly RetErrorMsg, a
            // subclass included, is ignored.
            if (err.GetType() != new RetErrorMsg().GetType())
                return;
            RetErrorMsg _err = (RetErrorMsg)err;
            this.ErrCodeTips(_err.RetCode, _err);
        };

        this.OnHttpMsgConnectErrCallBack = (err) =>
        {
            Debuger.Log("OnHttpMsgConnectErrCallBack ConnectErr: " + err);
            Singleton<UIManager>.Instance.MsgUI.HideWaitLoading();
            // An empty error text is handled as error code 7, which makes ErrCodeTips show its tip
            // and request a session refresh; any other text is handled as a timeout.
            if (string.IsNullOrEmpty(err))
            {
                Debuger.Log("----->>> OnHttpMsgConnectErrCallBack  session错误");
                ErrCodeTips(7);
                
            }
            else
            {
                Debuger.Log("----->>> OnHttpMsgConnectErrCallBack  连接超时");
                Singleton<UIManager>.Instance.ShowTip("连接超时!");
                if (NetManager.Instance.IsReLogin)
                {
                    UIMessageBox.ShowBox("网络已断开,请重新连接!", "网络连接错误", Singleton<GameModule>.Instance.ReLogin, null, true);
                }
            }
        };


        this.OnHttpMsgLoadStart = () =>
        {
            Singleton<UIManager>.Instance.MsgUI.ShowWaitLoading(string.Empty);
        };

        this.OnHttpMsgLoadOver = () =>
        {
            Singleton<UIManager>.Instance.MsgUI.HideWaitLoading();
        };
    }

    void OnDestroy()
    {
        this.Dispose();
        _instance = null;
    }

    /// <summary>
    /// Lazily builds a GameObject that persists across scene loads; OnDestroy clears _instance, so
    /// the next access builds a fresh one.
    /// </summary>
    public static HttpManager Instance
    {
        get
        {
            if (_instance == null)
            {
                GameObject go = new GameObject();
                go.name = "HttpManager";
                _instance = go.AddComponent<HttpManager>();
                GameObject.DontDestroyOnLoad(go);
            }
            return _instance;
        }
    }

    private DateTime timestart { get; set; }

    void Update()
    {
        if (!this.isHttping)
            return;

        // timestart is reset for each dequeued request, so the 5-second limit applies per request
        // and not per batch. On expiry the current request gets "time out", and Dispose drops
        // every request still queued without calling its delegates.
        if (_www != null && timeout.CheckTimeout(timestart))
        {
            if (_req != null)
            {
                _req.error_del("time out");
            }
            Debuger.Log("---->>> Update  连接超时 ******** ");
            this.Dispose();
            Singleton<UIManager>.Instance.MsgUI.HideWaitLoading();
        }
    }

    /// <summary>
    /// The loop re-reads Count on each pass, so requests pushed while it runs are handled in the
    /// same batch.
    /// </summary>
    IEnumerator Download()
    {
        if (this.requests.Count == 0)
        {
            Debuger.Log("no requests");
            yield break;
        }

        this.isHttping = true;
        this.enabled = true;

        while (this.requests.Count > 0)
        {
            Singleton<UIManager>.Instance.MsgUI.ShowWaitLoading(string.Empty);
            this._req = this.requests.Dequeue();
            this._www = this._req.MakeWWw();
            timestart = DateTime.Now;
            yield return this._www;
            Singleton<UIManager>.Instance.MsgUI.HideWaitLoading();
            if (!string.IsNullOrEmpty(this._www.error))
            {
                this._req.error_del(this._www.error);
            }
            else
            {
                this._req.del(this._www);
            }
        }

        if (OnAllFinish != null)
        {
            OnAllFinish();
            OnAllFinish = null;
        }

        this.isHttping = false;
        this.enabled = false;
    }

    bool CheckGateWayTcp()
    {
        if (!GWNetManager.Instance.IsConnectedLoginOK)
        {
            return false;
        }
        return true;
    }

    public void Dispose()
    {
        // Stopping the coroutine mid-yield means the interrupted request's delegates never fire.
        StopAllCoroutines();
        this.isHttping = false;
        if (_www != null)
        {
            this._www = null;
            Debuger.Log("---->>>Dispose  连接超时 ********  Dispose  ");
        }
        this.requests.Clear();
        this.OnAllFinish = null;
    }

    public void Push(Request req)
    {
        // The request is enqueued before the busy check, so a running Download picks it up later.
        this.requests.Enqueue(req);
        if (this.isHttping)
        {
            Debuger.Log("aleady downloading...");
            return;
        }
        StartCoroutine("Download");
    }

    public static string LoginRoomURL
    {
        get
        {
            return GlobalCfg.ServerIP + ":" + GlobalCfg.ServerPORT + "/login";
        }

    }
    public static string HttpMsgURL
    {
        get
        {
            return GlobalCfg.ServerIP + ":" + GlobalCfg.ServerPORT + "/msg";
        }

    }



    Type errType;
    public void RegHttpErrorType(Type ErrType)
    {
        this.errType = ErrType;

    }

    /// <summary>
    /// Returns false without sending unless ErrType is the type registered through
    /// RegHttpErrorType.
    /// </summary>
    public bool httpRequest<T, ErrType>(string url, int msg, Action<T, ErrType> callBack, params object[] args)
    {
        if (typeof(ErrType) != this.errType)
        {
            Debuger.Log("[HTTP] 没有返回参数2必须为错误类型!" + msg);
            return false;
        }
        return HttpClient.New(url, typeof(T).Name, this.NeedLoading).Request<T, ErrType>(msg, callBack, args);
    }

    /// <summary>
    /// In this overload T must itself be the registered error type, so the callback only ever
    /// receives the error object.
    /// </summary>
    public bool httpRequest<T>(string url, int msg, Action<T> callBack, params object[] args)
    {
        if (typeof(T) != this.errType)
        {
            Debuger.Log("[HTTP] 没有返回错误参数!" + msg);
            return false;
        }
        return HttpClient.New(url, typeof(T).Name, this.NeedLoading).Request<T>(msg, callBack, args);
    }

    bool needloading = true;
    /// <summary>
    /// The getter is one-shot: it returns the stored value and then resets it to true. For example,
    /// after NeedLoading = false the next request reads false and the one after it reads true.
    /// </summary>
    public bool NeedLoading
    {
        get
        {
            bool result = this.needloading;
            this.needloading = true;

            return result;
        }
        set
        {
            this.needloading = value;

        }
    }
    /// <summary>
    /// Code 0 means success and shows nothing. A code found in the config shows its configured tip,
    /// except 7, which shows a generic failure tip, and 72, which shows nothing. A code not in the
    /// config shows its raw number. Code 7 also starts a session refresh.
    /// </summary>
    public void ErrCodeTips(uint err, RetErrorMsg msg = null)
    {
        if (err == 0)
        {
            return;
        }

        if (ConfigManager.GetErrMsgConfigById((int)err) != null)
        {
            if (err == 7)
            {
                Singleton<UIManager>.Instance.ShowTip("操作失败!");
            }
            else
            {
                if (err != 72)
                {
                    Singleton<UIManager>.Instance.ShowTip((int)err);
                    Debuger.Log(" err  " + err);
                }
            }
        }
        else
        {
            Debuger.Log("未知错误(" + err + ")");
            Singleton<UIManager>.Instance.ShowTip("Error code : " + err);
        }

        switch (err)
        {
            case 7:
                Debuger.Log("session out time ");
                Singleton<GameModule>.Instance.RequestRefreshSession(this.RefreshSessionCall);
                break;
            default:
                break;
        }
    }
    private void RefreshSessionCall(RetErrorMsg err)
    {
        if (err.RetCode != 0)
        {
            Debuger.Log("---->>>  session err");
        }
    }
}
