/*
 * Pairs a handler delegate with its expected payload type.
 */
using ProtoBuf;
using System;

namespace UnityNetwork
{
    public class MessageType
    {
        public Delegate callback;
        public Type msgType;
    }
}
