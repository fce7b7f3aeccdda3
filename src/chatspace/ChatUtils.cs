/*
 * Static helpers for chat strings. They tag and parse message keys as "[msgkey=sender|id]", system
 * prefixes as "[sys=n]" and URL prefixes as "(urlType=n)", and they add or strip type markers at
 * the end of a message. They also map channels to contact IDs, truncate text to a pixel width,
 * copy message fields and fetch notice text in a coroutine. The parsers take the string by ref and
 * remove the tag they consume, so callers get back the bare text.
 */
using UnityEngine;
using System.Collections.Generic;
using message;
using System.Collections;

namespace chatspace
{
    public class ChatUtils
    {
        public static T LoadItem<T>(GameObject parent, string name) where T : MonoBehaviour
        {
            T t = (T)((object)null);
            return t;
        }

        /// <summary>
        /// Name starts empty, so the result is User.Account, or empty for a null user.
        /// </summary>
        public static string GetChatName(ChatUser User)
        {
            if (User == null)
            {
                return string.Empty;
            }

            string Name = string.Empty;
            Name = string.IsNullOrEmpty(Name) ? User.Account : Name;

            return Name;
        }

        /// <summary>
        /// Collects the ContactID of private contacts only, each followed by a comma, so IDs "a"
        /// and "b" give "a,b,".
        /// </summary>
        public static void PrepareFollow(List<ChatContact> list, System.Action<bool> finish)
        {
            string attention = string.Empty;
            foreach (ChatContact item in list)
            {
                if (item.mType == ChatChannelType.Private)
                {
                    attention += item.ContactID + ",";
                }
            }
            PrepareFollow(attention, finish);
        }

        public static void PrepareFollow(string attention, System.Action<bool> finish)
        {
        }

        #region 消息ID
        /// <summary>
        /// Prepends the key tag to the caller's text and returns the key. Sender 12, message 345
        /// and text "hi" give "[msgkey=12|345]hi" and return "12|345".
        /// </summary>
        public static string AddMsgKey(ref string text, ulong senderid, ulong msgid)
        {
            string msgkey = senderid + "|" + msgid;
            text = string.Format("[msgkey={0}]", msgkey) + text;
            return msgkey;
        }
        public static string AddMsgKey(ref string text, string msgkey)
        {
            text = string.Format("[msgkey={0}]", msgkey) + text;
            return msgkey;
        }
        /// <summary>
        /// Only the part up to the first ']' is checked. If there is no ']', Substring(0, 0) is
        /// empty and no key is found. "[msgkey=12|345]hi" returns "12|345" and leaves "hi". Replace
        /// removes every copy of that tag.
        /// </summary>
        public static string AnalyticalMsgKey(ref string text)
        {
            string msgkey = string.Empty;
            string data = text.Substring(0, (text.IndexOf(']') + 1));
            if (data.Contains("msgkey"))
            {
                int _from = data.LastIndexOf('=') + 1;
                int _to = data.IndexOf(']');
                msgkey = data.Substring(_from, _to - _from);
                text = text.Replace(string.Format("[msgkey={0}]", msgkey), string.Empty);
            }
            return msgkey;
        }
        public static void AnalyticalMsgIDByText(string text, out ulong senderid, out ulong msgid)
        {
            // text is this method's own copy, so the caller's string keeps its key tag.
            string msgkey = AnalyticalMsgKey(ref text);
            AnalyticalMsgID(msgkey, out senderid, out msgid);
        }
        /// <summary>
        /// The part after the last '|' is the message ID and the part before it is the sender ID. A
        /// number that fails to parse becomes 0. A non-empty key must contain '|', otherwise
        /// Substring(0, -1) throws.
        /// </summary>
        public static void AnalyticalMsgID(string msgkey, out ulong senderid, out ulong msgid)
        {
            if (string.IsNullOrEmpty(msgkey))
            {
                senderid = 0;
                msgid = 0;
                return;
            }
            ulong value = 0;
            string data = msgkey.Substring(msgkey.LastIndexOf('|') + 1);
            ulong.TryParse(data, out value);
            msgid = value;

            data = msgkey.Substring(0, msgkey.LastIndexOf('|'));
            value = 0;
            ulong.TryParse(data, out value);
            senderid = value;
        }
        #endregion

        /// <summary>
        /// Reads the first bracketed segment. "[sys=2]Server up" returns 2 and leaves "Server up".
        /// Text without "sys=" there returns 0 unchanged. int.Parse throws if the value is not a
        /// number.
        /// </summary>
        public static int AnalyticalSysMsg(ref string text)
        {
            int sys = 0;
            string data = text.Substring(0, (text.IndexOf(']') + 1));
            if (data.Contains("sys="))
            {
                int _from = data.LastIndexOf('=') + 1;
                int _to = data.IndexOf(']');
                sys = int.Parse(data.Substring(_from, _to - _from));
                text = text.Substring(text.IndexOf(']') + 1);
            }
            return sys;
        }

        /// <summary>
        /// Same scheme with parentheses. "(urlType=3)rest" returns 3 and leaves "rest". Null or
        /// empty input returns 0.
        /// </summary>
        public static int AnalyticalUrlMsg(ref string url)
        {
            int UrlType = 0;
            if (string.IsNullOrEmpty(url))
            {
                return UrlType;
            }
            string data = url.Substring(0, url.IndexOf(')') + 1);
            if (data.Contains("urlType="))
            {
                int _from = data.LastIndexOf('=') + 1;
                int _to = data.IndexOf(')');
                UrlType = int.Parse(data.Substring(_from, _to - _from));
                url = url.Substring(url.IndexOf(')') + 1);
            }
            return UrlType;
        }

        #region 音频字符（str=str，audio=str，=float）写入读取
        /// <summary>
        /// Appends one marker for types 0 to 4, and any other type leaves the text unchanged. Type
        /// 1 appends the duration, so "hi", 1, 2.5f gives "hi[audio]=2.5".
        /// </summary>
        public static string WriteAudioString(string text, int type, float time = 0)
        {
            switch (type)
            {
                case 0:
                    text += "[str]";
                    break;
                case 1:
                    text = text + "[audio]=" + time;
                    break;
                case 2:
                    text += "[expression]";
                    break;
                case 3:
                    text += "[invite]";
                    break;
                case 4:
                    text += "[question]";
                    break;
            }
            return text;
        }


        /// <summary>
        /// Markers are tested in a fixed order and only the first match is stripped. Only the audio
        /// case returns a value: "hi[audio]=2.5" leaves "hi", sets type 1 and returns 2.5, parsed
        /// from after the last '='. Text with no marker keeps type 0 and returns 0.
        /// </summary>
        public static float ReadAudioString(ref string text, ref int type)
        {
            type = 0;
            if (text.Contains("[str]"))
            {
                text = text.Replace("[str]", string.Empty);
                type = 0;
            }
            else if (text.Contains("[question]"))
            {
                text = text.Replace("[question]", string.Empty);
                type = (int)4;
            }
            else if (text.Contains("[invite]"))
            {
                text = text.Replace("[invite]", string.Empty);
                type = (int)3;
            }
            else if (text.Contains("[expression]"))
            {
                text = text.Replace("[expression]", string.Empty);
                type = (int)2;
            }
            else if (text.Contains("[audio]"))
            {
                string time = text.Substring(text.LastIndexOf('=') + 1);
                text = text.Replace("[audio]=" + time, string.Empty);
                type = (int)1;
                return float.Parse(time);
            }
            return 0;
        }
        #endregion

        #region 邀请与邀请码
        /// <summary>
        /// Uses the cached user when there is one, otherwise requests details from the server.
        /// finish runs only if the reply has info and no error, so a failed request never calls it.
        /// Nulling finish stops any second call.
        /// </summary>
        public static void GetChatUserInfo(ulong userid, System.Action<ChatUser> finish)
        {
            ChatUser user = Singleton<ChatUserData>.Instance.GetUser(userid, false);
            if (user != null)
            {
                if (finish != null)
                {
                    finish(user);
                    finish = null;
                }
            }
            else
            {
                Singleton<GameModule>.Instance.RequestDetailInfo((RetDetailInfo info, RetErrorMsg err) =>
                {
                    if (info != null && err == null && finish != null)
                    {
                        finish(DataConvert.RetDetailInfoToChatUser(info));
                        finish = null;
                    }
                }, userid);
            }
        }

        /// <summary>
        /// Only the account is URI-escaped, and the type number is used as a key name. For example,
        /// type 2, id 7, account "a b", context "x" and qrcode "q" give
        /// "id=7&amp;Account=a%20b&amp;2=x&amp;QRCode=q".
        /// </summary>
        public static string GetTeamInviteUrl(int type, ulong id, string account, string context, string qrcode)
        {
            string url = "id=" + id + "&Account=" + System.Uri.EscapeDataString(account) + "&" + type + "=" + context + "&QRCode=" + qrcode;
            return url;
        }
        public static bool ParseTeamInviteUrl(string text)
        {
            bool IsRecruitInvitation = false;
            try
            {

            }
            catch (System.Exception ex)
            {
                Debuger.Log(ex.Message);
            }
            return IsRecruitInvitation;
        }
        public static void ParseNoticeAwardUrl(string text)
        {
        }
        public static void HandleQRInfo()
        {
        }
        #endregion

        #region 频道ID与联系人
        /// <summary>
        /// Team gives "room@", private gives "private_temp" and world gives '@' plus the local
        /// RoleId. Any other channel gives an empty string.
        /// </summary>
        public static string GetContactID(ulong touserid, ChatChannelType type)
        {
            string ContactID = string.Empty;
            switch (type)
            {
                case ChatChannelType.MatchTeam:
                    ContactID = "room" + '@';
                    break;
                case ChatChannelType.Private:
                    ContactID = "private_temp";
                    break;
                case ChatChannelType.World:
                    ContactID = '@' + Singleton<GameData>.Instance.RoleId.ToString();
                    break;
            }
            return ContactID;
        }

        public static string GetContactID(ChatMsgItem Item)
        {
            string ContactID = string.Empty;
            switch (Item.ChannelType)
            {
                case ChatChannelType.MatchTeam:
                    ContactID = "room" + '@';
                    break;
                case ChatChannelType.Private:
                    ContactID = "private_temp";
                    break;
                case ChatChannelType.World:
                    ContactID = '@' + Singleton<GameData>.Instance.RoleId.ToString();
                    break;
            }
            return ContactID;
        }

        /// <summary>
        /// The default branch calls GetContactID, which is empty for any channel not listed, so the
        /// result there is "@".
        /// </summary>
        public static string GetContactUniqueID(ChatMsgItem Item)
        {
            string UniqueID = string.Empty;
            switch (Item.ChannelType)
            {
                case ChatChannelType.World:
                    UniqueID = '@' + Singleton<GameData>.Instance.RoleId.ToString();
                    break;
                case ChatChannelType.Private:
                    UniqueID = "private_temp";
                    break;
                case ChatChannelType.MatchTeam:
                    UniqueID = "room" + '@';
                    break;
                default:
                    UniqueID = '@' + GetContactID(Item);
                    break;
            }
            return UniqueID;
        }

        public static void ParseContactUniqueID(string UniqueID, ref bool isgrop, ref string id)
        {
            isgrop = UniqueID.IndexOf('@') > 0;
            if (isgrop)
            {
                id = UniqueID.Split('@')[0];
            }
            else
            {
                id = UniqueID.Substring(UniqueID.IndexOf('@') + 1);
            }
        }
        #endregion

        #region 时间字符串
        public static string GetContactName(ChatContact Info, bool iswindow = false)
        {
            string result = string.Empty;
            return result;
        }

        public static int GetTimeStamp()
        {
            return 0;
        }
        #endregion

        #region 时间字符串
        public static string GetTimeWeek(System.DateTime time)
        {
            string WeekDay = string.Empty;
            return WeekDay;
        }

        public static string GetOldTimer(uint timeStamp)
        {
            return string.Empty;
        }

        /// <summary>
        /// Joins the fields from index 3 onward with no separator, so "a;b;c;hello;world" gives
        /// "helloworld". Fewer than four fields give an empty string.
        /// </summary>
        public static string GetRedBagText(string Text)
        {
            string[] parse = Text.Split(';');
            string Msg = string.Empty;
            for (int i = 3; i < parse.Length; i++)
            {
                Msg += parse[i];
            }
            return Msg;
        }
        #endregion

        #region UI
        //内容如果过长则截断
        public static string ProcessContent(UILabel label, string text, int length)
        {
            // Glyphs are requested first so that GetCharacterInfo has metrics for them. The
            // character that pushes the width past length is kept before "..." is added. With
            // advances of 8 and a length of 20, three characters (width 24) are kept. Text that
            // fits is returned whole. The label needs a trueTypeFont.
            string tmp = string.Empty;
            Font font = label.trueTypeFont;
            font.RequestCharactersInTexture(text, label.fontSize, label.fontStyle);
            CharacterInfo info;

            float iWidth = 0;

            for (int i = 0; i < text.Length; i++)
            {
                tmp += text[i];
                font.GetCharacterInfo(text[i], out info, label.fontSize);
                iWidth += info.advance;
                if (iWidth > length)
                {
                    tmp += "...";
                    break;
                }
            }
            return tmp;
        }

        /// <summary>
        /// Copies only these six fields. Sex, Icon, receiver fields and LastSendTime stay as they
        /// were on to.
        /// </summary>
        public static void ChatValueClone(ChatMsgItem to, ChatMsgItem from)
        {
            to.UserId = from.UserId;
            to.SendTime = from.SendTime;
            to.Text = from.Text;
            to.ChatMessageType = from.ChatMessageType;
            to.ChannelType = from.ChannelType;
            to.IsListen = from.IsListen;
        }
        #endregion

        /// <summary>
        /// url is empty here, so the coroutine reports failure through finish and stops before any
        /// request. Otherwise it waits for the WWW download and reports success only with no error
        /// and non-empty text.
        /// </summary>
        public static IEnumerator LoadingSysNotice(string TextVer, System.Action<bool, string> finish = null)
        {
            string url = string.Empty;
            if (string.IsNullOrEmpty(url))
            {
                if (finish != null)
                {
                    finish(false, string.Empty);
                }
                yield break;
            }

            Debuger.Log(url);
            WWW www = new WWW(url);
            yield return www;
            if (finish != null)
            {
                if (string.IsNullOrEmpty(www.error) && !string.IsNullOrEmpty(www.text))
                {
                    finish(true, www.text);
                }
                else
                {
                    finish(false, string.Empty);
                }
            }
        }
    }
}
