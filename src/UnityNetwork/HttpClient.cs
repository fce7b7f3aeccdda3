/*
 * Sends one HTTP POST per component instance and routes the protobuf reply to typed callbacks.
 * HttpClient.New creates a GameObject carrying the component and wires the shared error hooks from
 * HttpManager. A Request overload then records the expected types and callbacks, builds the query
 * string and starts the loadData coroutine. loadData spaces sends across all instances through the
 * static lastSendTime, posts with the shared SelfCookie headers and passes the reply bytes to
 * ParseData, which unpacks a 6-byte frame and deserializes it. Outcomes reach OnResult, whose
 * LoadOver destroys the GameObject two seconds later, while Update polls for a timeout in the
 * meantime.
 */
using ProtoBuf.Meta;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace UnityNetwork
{
    public class HttpClient : MonoBehaviour
    {
        public string domainUrl;
        /// <summary>
        /// Type that successful replies are deserialized into; only the two-type Request overload
        /// sets it.
        /// </summary>
        private System.Type objType;
        /// <summary>
        /// Type used for replies numbered 101, and by the one-type Request overload for every reply
        /// it gets.
        /// </summary>
        private System.Type errorType;
        private object obj;
        private object errorObj;
        private string wwwError;
        /// <summary>
        /// Receives (obj, errorObj) as two arguments; set only by Request&lt;T, ErrType&gt;.
        /// </summary>
        private Delegate callBack;
        private Delegate errCallBack;
        /// <summary>
        /// The tips and connect hooks come from HttpManager in New, not from Request.
        /// </summary>
        private Delegate errTipsCallBack;
        private Delegate errConnectCallBack;

        private byte[] data;
        /// <summary>
        /// Message number of the pending request; replies to 1 and 33 refresh SelfCookie.
        /// </summary>
        private int curMsg;

        /// <summary>
        /// OnResult gives None, CallBackError and ConnectError their own handling; the other codes
        /// are only logged.
        /// </summary>
        private enum ErrorCode
        {
            None,
            ArgsError,
            ConnectError,
            ProtoBufError,
            DecompressError,
            CallBackError,
        }

        private void Claer()
        {
            domainUrl = null;
            objType = null;
            errorType = null;
            obj = null;
            errorObj = null;
            wwwError = null;
            callBack = null;
            errCallBack = null;
            errTipsCallBack = null;
            errConnectCallBack = null;
            data = null;
            curMsg = 0;
        }

        /// <summary>
        /// Static, so every instance sends the same header dictionary, and a login reply on any
        /// instance replaces it for all.
        /// </summary>
        public static Dictionary<string, string> SelfCookie = new Dictionary<string, string>();
        /// <summary>
        /// Gate used by both Request overloads: without a cookie only message 1 may be sent.
        /// </summary>
        public static bool HaveCookie
        {
            get
            {
                return SelfCookie != null && SelfCookie.Count > 0;
            }
        }
        private WWW www;
        private bool isHttping;
        /// <summary>
        /// Static, so the 0.101-second spacing in loadData applies across all instances, not per
        /// client.
        /// </summary>
        private static DateTime lastSendTime = DateTime.Now;
        private DateTime timestart { get; set; }

        /// <summary>
        /// Coroutine that runs one request from throttle to parse; it disposes the WWW on every
        /// path that gets past the yield.
        /// </summary>
        private IEnumerator loadData(string url, string par)
        {
            LoadStart();
            // Checks once per frame; if the last send was 0.04 s ago, it waits about 0.061 s more
            // before sending.
            while ((DateTime.Now - lastSendTime).TotalSeconds < 0.101f)
            {
                yield return new WaitForEndOfFrame();
            }
            lastSendTime = DateTime.Now;
            timestart = DateTime.Now;
            // Arms the timeout check in Update and must be set before the yield so a timeout can
            // mark the reply as abandoned.
            isHttping = true;
            timeout = new TimeOut();

            WWWForm form = new WWWForm();
            // The query string is passed through SecretInfo.ToBase64 and posted as the single form
            // field "b".
            form.AddField("b", SecretInfo.ToBase64(par));
            www = new WWW(url, form.data, SelfCookie);
            yield return www;
            // Update cleared the flag after a timeout, which has already been reported, so a late
            // reply is dropped without parsing.
            if (!isHttping)
            {
                www.Dispose();
                www = null;
                yield break;
            }
            if (www.error == null && www.bytes != null)
            {
                data = www.bytes;

                // Only replies to messages 1 and 33 may set cookies; other replies leave
                // SelfCookie unchanged.
                if (curMsg == 1 || curMsg == 33)
                {
                    Dictionary<string, string> cookie = UnityCookies.ParseCookies(www);
                    if (cookie != null && cookie.Count > 0)
                    {
                        SelfCookie = UnityCookies.GetCookieRequestHeader(cookie);
                        Debuger.Log("[HTTP] 收到Cookie:" + SelfCookie["Cookie"]);
                    }
                }
                ParseData();
            }
            else
            {
                // Saving the error text first lets OnResult forward it to errConnectCallBack.
                wwwError = www.error;
                Debuger.Log("[HTTP] 获取数据失败：" + url + "error = : " + www.error);
                OnResult(ErrorCode.ConnectError);
            }
            www.Dispose();
            www = null;
        }

        /// <summary>
        /// Reply frame: 3 length bytes, 1 compression flag byte, 2 bytes of message number with the
        /// low byte first, then the protobuf payload from offset 6.
        /// </summary>
        private void ParseData()
        {
            // A 3-byte reply is a header-only success; lengths 0 to 2, 4 and 5 fall to the else
            // branch.
            if (data != null && (data.Length >= 6 || data.Length == 3))
            {
                // This counts as success with no payload, so the callback receives null as its
                // object.
                if (data.Length == 3)
                {
                    obj = null;
                    OnResult(ErrorCode.None);
                    return;
                }
                int a = (int)data[0];
                int b = (int)data[1];
                int c = (int)data[2];

                int packLeng = a | b << 8 | c << 16;
                packLeng = packLeng - 2;
                // The payload length used is simply all bytes after the 6-byte header, so a
                // 10-byte reply carries a 4-byte payload.
                packLeng = data.Length - 6;

                bool isCompress = data[3] != 0;
                // For example, bytes 0x2A and 0x01 at offsets 4 and 5 give msgNo 42 + 256 = 298.
                int msgNo = (int)data[4] | ((int)data[5]) << 8;
                byte[] proData = new byte[packLeng];
                System.Buffer.BlockCopy(data, 6, proData, 0, packLeng);
                if (isCompress)
                {
                    proData = MessageParse.DecompressData(proData);
                }

                System.IO.MemoryStream ms = new System.IO.MemoryStream(proData);
                ms.SetLength(proData.Length);
                NetSurveyMgr.Instance.OnReciveMsg(NetSurveyItemType.Http, msgNo, packLeng);
                // A reply numbered 101 is read as errorType and reported through the error path
                // rather than as a success.
                if (msgNo == 101)
                {
                    try
                    {
                        errorObj = RuntimeTypeModel.Default.Deserialize(ms, null, errorType);
                    }
                    catch (Exception)
                    {
                        Debuger.Log("[消息] 消息：" + msgNo + ", protobuf反序列化失败");
                        OnResult(ErrorCode.ProtoBufError);
                        return;
                    }
                    // Reaching this line means the error object parsed, so CallBackError carries
                    // it to the tips and error callbacks.
                    OnResult(ErrorCode.CallBackError);
                }
                else
                {
                    try
                    {
                        obj = RuntimeTypeModel.Default.Deserialize(ms, null, objType);
                    }
                    catch (Exception)
                    {
                        Debuger.Log("[消息] 消息：" + msgNo + ", protobuf反序列化失败");
                        OnResult(ErrorCode.ProtoBufError);
                        return;
                    }

                    OnResult(ErrorCode.None);
                }
            }
            else
            {
                // This branch calls no OnResult; it only hides the wait indicator and shows a tip.
                Singleton<UIManager>.Instance.MsgUI.HideWaitLoading();
                if (data == null)
                {
                    Debuger.Log("--->>data == null  消息错误 ", LogColor.Red);
                    Singleton<UIManager>.Instance.ShowTip("消息错误!data 为空");
                }
                if (data != null && data.Length < 6)
                {
                    Debuger.Log("--->data.Length 消息错误 " + data.Length, LogColor.Red);
                    Singleton<UIManager>.Instance.ShowTip("消息错误!data.Length " + data.Length);
                }
            }
        }

        /// <summary>
        /// Dispatches one outcome to the callbacks through reflection on each delegate's Method and
        /// Target, then calls LoadOver.
        /// </summary>
        private void OnResult(ErrorCode error)
        {
            switch (error)
            {
                case ErrorCode.None:
                    if (callBack != null)
                    {
                        callBack.Method.Invoke(callBack.Target, new object[] { obj, null });
                    }
                    break;
                case ErrorCode.CallBackError:
                    // The tips hook runs first and only when an error object exists.
                    if (errTipsCallBack != null && errorObj != null)
                    {
                        errTipsCallBack.Method.Invoke(errTipsCallBack.Target, new object[] { errorObj });
                    }
                    // A two-argument callback gets (null, errorObj); otherwise the one-argument
                    // errCallBack gets errorObj.
                    if (callBack == null)
                    {
                        if (errCallBack != null)
                        {
                            errCallBack.Method.Invoke(errCallBack.Target, new object[] { errorObj });
                        }
                    }
                    else
                    {
                        callBack.Method.Invoke(callBack.Target, new object[] { null, errorObj });
                    }
                    break;
                case ErrorCode.ConnectError:
                    // Both timeouts and the no-cookie refusal arrive here with a text in wwwError.
                    if (errConnectCallBack != null && wwwError != null)
                    {
                        errConnectCallBack.Method.Invoke(errConnectCallBack.Target, new object[] { wwwError });
                    }
                    break;
                default:
                    Debuger.Log("[HTTP] 连接或解析出错:" + error);
                    break;
            }
            // Runs after every dispatched outcome, so the component is destroyed whether the
            // request succeeded or failed.
            LoadOver();
        }

        /// <summary>
        /// When false, LoadStart and LoadOver skip the HttpManager loading hooks; the GameObject is
        /// still destroyed.
        /// </summary>
        private bool needLoading = true;
        /// <summary>
        /// Success and error replies share one callback, which receives (result, null) or (null,
        /// error); returns false when refused before sending.
        /// </summary>
        public bool Request<T, ErrType>(int msg, Action<T, ErrType> callBack, params object[] args)
        {
            // 没有Cookie
            if (!HaveCookie && msg != 1)
            {
                wwwError = "Not logged in";
                OnResult(ErrorCode.ConnectError);
                return false;
            }
            curMsg = msg;
            objType = typeof(T);
            errorType = typeof(ErrType);
            this.callBack = callBack;

            // Args are key/value pairs, so an odd count is rejected before anything is sent.
            if (args.Length % 2 != 0)
            {
                Debug.Log("[HTTP] 参数不成对！");
                OnResult(ErrorCode.ArgsError);
                return false;
            }

            int cnt = args.Length / 2;
            string url = domainUrl;
            // For example, msg 5 with args "id", 7, "n", "x" gives c=5&id=7&n=x.
            string par = string.Format("c=" + msg);
            for (int i = 0; i < cnt; i++)
            {
                par += "&" + args[i * 2].ToString() + "=" + args[i * 2 + 1].ToString();
            }
            StartCoroutine(loadData(url, par));
            return true;
        }

        /// <summary>
        /// Error-only variant: T becomes the error type and callBack stays null, so a reply
        /// numbered 101 goes to errCallBack.
        /// </summary>
        public bool Request<T>(int msg, Action<T> callBack, params object[] args)
        {
            // 没有Cookie
            if (!HaveCookie && msg != 1)
            {
                wwwError = "Not logged in";
                OnResult(ErrorCode.ConnectError);
                return false;
            }
            curMsg = msg;
            errorType = typeof(T);
            errCallBack = callBack;

            if (args.Length % 2 != 0)
            {
                OnResult(ErrorCode.ArgsError);
                return false;
            }

            int cnt = args.Length / 2;
            string url = domainUrl;
            string par = string.Format("c=" + msg);
            for (int i = 0; i < cnt; i++)
            {
                par += "&" + args[i * 2].ToString() + "=" + args[i * 2 + 1].ToString();
            }
            StartCoroutine(loadData(url, par));
            return true;
        }

        private void LoadStart()
        {
            if (needLoading)
            {
                if (HttpManager.Instance.OnHttpMsgLoadStart != null)
                {
                    HttpManager.Instance.OnHttpMsgLoadStart();
                }
            }
        }

        private void LoadOver()
        {
            if (needLoading)
            {
                if (HttpManager.Instance.OnHttpMsgLoadOver != null)
                {
                    HttpManager.Instance.OnHttpMsgLoadOver();
                }
            }
            // The two-second delay lets the coroutine finish disposing the WWW before the object
            // is removed.
            GameObject.Destroy(gameObject, 2f);
        }

        /// <summary>
        /// Each call builds a fresh GameObject, named from netname and the current time, to carry
        /// one client.
        /// </summary>
        public static HttpClient New(string url, string netname, bool loading = true)
        {
            HttpClient http;
            GameObject obj = new GameObject("~net->" + netname + " " + System.DateTime.Now.ToString("hh:mm:ss"));
            http = obj.AddComponent<HttpClient>();
            http.domainUrl = url;
            http.errTipsCallBack = HttpManager.Instance.OnHttpMsgErrCallBack;
            http.errConnectCallBack = HttpManager.Instance.OnHttpMsgConnectErrCallBack;
            http.needLoading = loading;
            return http;
        }
        private TimeOut timeout;

        /// <summary>
        /// Polls every frame while a request is in flight; once the coroutine nulls www, no timeout
        /// can fire.
        /// </summary>
        void Update()
        {
            if (!isHttping)
            {
                return;
            }
            if (www != null)
            {
                if (timeout != null && timeout.CheckTimeout(timestart))
                {
                    Debuger.Log("---->>> 连接超时 ******** ", LogColor.Red);
                    wwwError = "out of time ";
                    OnResult(ErrorCode.ConnectError);
                    // Clearing the flag makes loadData drop the reply if it arrives later.
                    isHttping = false;
                }
            }
        }
    }
}
