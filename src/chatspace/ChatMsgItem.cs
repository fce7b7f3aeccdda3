namespace chatspace
{
    /// <summary>
    /// One chat line as the chat panels keep and show it (built by DataConvert from the chat
    /// server's messages).
    /// </summary>
    public class ChatMsgItem
    {
        public ChatChannelType ChannelType;
        public message.ChatType ChatMessageType;
        public ulong UserId;
        public string UserNewAccount;
        public int Sex;
        public uint Location;
        public uint Icon;
        public ulong ReceiverId;
        public string ReceiverNewAccount;
        public string Text;
        /// <summary>
        /// Server time in Unix seconds.
        /// </summary>
        public int SendTime;
        /// <summary>
        /// SendTime of the line before it in its contact: the time label shows when enough time lies
        /// between the two.
        /// </summary>
        public int LastSendTime;
        public bool IsListen;
    }
}
