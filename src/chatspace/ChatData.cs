using System;

namespace chatspace
{
    /// <summary>
    /// The chat lines of the logged-in player, in memory, under three contacts: the world channel,
    /// the private chats (all partners in one contact, "private_temp") and the team room. A contact
    /// is made with its first line.
    /// </summary>
    public class ChatData : Singleton<ChatData>
    {
        public ChatContact TempPrivateChatContact;
        public ChatContact TempTeamChatContact;
        private ChatContact m_WorldContact;
        private ulong m_RoleId;

        /// <summary>
        /// Nothing is stored on the device; another player (RoleId) starts with no lines.
        /// </summary>
        public void LocalDataInit()
        {
            if (m_RoleId != Singleton<GameData>.Instance.RoleId)
            {
                m_RoleId = Singleton<GameData>.Instance.RoleId;
                m_WorldContact = null;
                TempPrivateChatContact = null;
                TempTeamChatContact = null;
            }
        }

        /// <summary>
        /// On login to the chat server the lines kept so far count as read.
        /// </summary>
        public void ResetCurContact()
        {
            foreach (ChatContact contact in new ChatContact[] { m_WorldContact, TempPrivateChatContact, TempTeamChatContact })
            {
                if (contact != null)
                {
                    contact.UnreadCount = 0;
                }
            }
        }

        /// <summary>
        /// Keeps the line under its channel's contact (lines of other players count unread), then
        /// calls finish so the open panels show it.
        /// </summary>
        public void UpdateContent(ChatMsgItem item, Action finish)
        {
            ChatContact contact = null;
            switch (item.ChannelType)
            {
                case ChatChannelType.World:
                    contact = m_WorldContact = m_WorldContact ?? NewContact(item.ChannelType);
                    break;
                case ChatChannelType.Private:
                    contact = TempPrivateChatContact = TempPrivateChatContact ?? NewContact(item.ChannelType);
                    break;
                case ChatChannelType.MatchTeam:
                    contact = TempTeamChatContact = TempTeamChatContact ?? NewContact(item.ChannelType);
                    break;
            }
            if (contact != null)
            {
                contact.ChatMsgItems.Add(item);
                contact.LastTime = item.SendTime;
                if (item.UserId != Singleton<GameData>.Instance.RoleId)
                {
                    contact.UnreadCount++;
                }
            }
            if (finish != null)
            {
                finish();
            }
        }

        private ChatContact NewContact(ChatChannelType type)
        {
            ChatContact contact = new ChatContact();
            contact.mType = type;
            contact.ContactID = ChatUtils.GetContactID(0, type);
            return contact;
        }

        public ChatContact GetWorldContact()
        {
            return m_WorldContact;
        }

        public ChatContact GetTempVersionPrivateContact()
        {
            return TempPrivateChatContact;
        }

        /// <summary>
        /// The team room's lines go when the team room closes.
        /// </summary>
        public void ClearTeamChat()
        {
            TempTeamChatContact = null;
        }

        /// <summary>
        /// A time label goes above a line sent PrivateChatDataShowLimit (180) seconds or more after
        /// the line before it.
        /// </summary>
        public bool IsShouldShowPrivateChatTime(int sendTime, int lastSendTime)
        {
            return sendTime - lastSendTime >= UserConst.PrivateChatDataShowLimit;
        }

        /// <summary>
        /// True while the player's own last private line is younger than PrivateChatSendTimeLimit
        /// (5 s): the private panel then runs its send countdown again.
        /// </summary>
        public bool IsCanSendPrivateChat()
        {
            if (TempPrivateChatContact == null)
            {
                return false;
            }
            for (int i = TempPrivateChatContact.ChatMsgItems.Count - 1; i >= 0; i--)
            {
                ChatMsgItem item = TempPrivateChatContact.ChatMsgItems[i];
                if (item.UserId == Singleton<GameData>.Instance.RoleId)
                {
                    return DateTimeOffset.UtcNow.ToUnixTimeSeconds() - item.SendTime < UserConst.PrivateChatSendTimeLimit;
                }
            }
            return false;
        }
    }
}
