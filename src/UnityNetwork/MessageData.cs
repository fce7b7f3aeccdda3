/*
 * Keeps a registry from message number to handler delegate and payload type; registering a number
 * again replaces its earlier entry, and GetMsg returns null for numbers never registered.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace UnityNetwork
{
    public class MessageData
    {
        internal Dictionary<int, MessageType> serverMessages = new Dictionary<int, MessageType>();

        public delegate void GameMsgFunc<T>(T arg1);

        /// <summary>
        /// T is both the handler's argument type and the type that incoming payloads for this
        /// number are deserialized into.
        /// </summary>
        public void RegHandle<T>(int msgNo, GameMsgFunc<T> handle)
        {
            int key = msgNo;
            if (serverMessages.ContainsKey(key))
            {
                serverMessages.Remove(key);
            }
            MessageType type = new MessageType();
            type.callback = handle;
            type.msgType = typeof(T);
            serverMessages.Add(key, type);
        }

        public MessageType GetMsg(int msgNo)
        {
            if (serverMessages.ContainsKey(msgNo))
            {
                return serverMessages[msgNo];
            }
            else
            {
                return null;
            }
        }
    }
}
