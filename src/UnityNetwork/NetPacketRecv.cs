using System;

namespace UnityNetwork
{
    public class NetPacketRecv
    {
        public int msgNo;
        public int idx = 0;
        public object obj;
        public Delegate callBack;

        /// <summary>
        /// Calls the handler on its own target with the deserialized object as its only argument;
        /// nothing happens when no handler is set.
        /// </summary>
        public void exce()
        {
            if (callBack != null)
            {
                callBack.DynamicInvoke(obj);
            }
        }
    }
    /// <summary>
    /// Input to MessageParse.Write: the message number and the object to serialize with protobuf.
    /// </summary>
    public class NetPacketSend
    {
        public int msgNo;
        public object obj;
        public NetPacketSend(int msgNo, object obj)
        {
            this.msgNo = msgNo;
            this.obj = obj;
        }
    }
}
