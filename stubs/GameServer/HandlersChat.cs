// Stand-in for the game's servers: chat lines on the chat link. Each line is stored, confirmed to
// its sender and pushed to its receivers: every chat link (world), the named player (private) or
// the sender's team (team).
using System.Collections.Generic;
using System.Linq;
using message;
using UnityNetwork;

namespace GameServer
{
    public partial class Server
    {
        private readonly List<m_chat_info_update_toc> m_chatLines = new List<m_chat_info_update_toc>();

        private void RegisterChat(Connection c, MessageData d)
        {
            On<m_chat_info_tos>(c, d, MsgType.ChatInfo, ChatInfo);
            On<m_chat_voice_upload_tos>(c, d, MsgType.ChatVoiceUpload, (s, m) => c.Send((int)MsgType.ChatVoiceUpload, new m_chat_voice_upload_toc()));
        }

        private void ChatInfo(Session s, m_chat_info_tos m)
        {
            IEnumerable<Session> receivers;
            string receiverName = "";
            switch (m.chat_channel)
            {
                case ChatChannel.Private:
                    Session t = Player(m.value_info);
                    if (t == null)
                    {
                        s.Chat.Send((int)MsgType.ChatInfo, new m_chat_info_toc { reason = (int)ErrNoPlayer, chat_type = m.chat_type, chat_channel = m.chat_channel });
                        return;
                    }
                    receiverName = t.NewAccount;
                    receivers = t.Blacks.Contains(s.RoleId) ? new Session[0] : new[] { t };
                    break;
                case ChatChannel.Team:
                    receivers = s.Team == null ? new Session[0] : Members(s.Team);
                    break;
                default:
                    receivers = m_accounts.Values.Where(p => !p.Blacks.Contains(s.RoleId));
                    break;
            }
            m_chat_info_update_toc line = new m_chat_info_update_toc
            {
                chat_type = m.chat_type, chat_info = m.chat_info, sendTime = Now, role_id = s.RoleId, sex = (int)s.Sex,
                new_account = s.NewAccount, location = s.Location, icon = s.Icon, chat_channel = m.chat_channel
            };
            m_chatLines.Add(line);
            s.Chat.Send((int)MsgType.ChatInfo, new m_chat_info_toc
            {
                chat_type = m.chat_type, chat_info = m.chat_info, sendTime = line.sendTime, chat_channel = m.chat_channel,
                value_info = m.value_info, new_account = receiverName
            });
            foreach (Session r in receivers.Where(r => r != s && r.Chat != null))
            {
                r.Chat.Send((int)MsgType.ChatInfoUpdate, line);
            }
        }
    }
}
