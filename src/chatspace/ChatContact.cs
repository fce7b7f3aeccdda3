using System.Collections.Generic;

namespace chatspace
{
    /// <summary>
    /// The lines of one chat (world, private or team room) in arrival order.
    /// </summary>
    public class ChatContact
    {
        public ChatChannelType mType;
        public string ContactID;
        public List<ChatMsgItem> ChatMsgItems = new List<ChatMsgItem>();
        /// <summary>
        /// SendTime of the last line.
        /// </summary>
        public int LastTime;
        /// <summary>
        /// Lines of other players kept since the last ResetCurContact.
        /// </summary>
        public int UnreadCount;
    }
}
