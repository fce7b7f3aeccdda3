/*
 * Turns message bodies into protobuf objects and back, with zlib compression. Read uses the
 * handler registry in curMessageData to pick a type and callback for a received body. The static
 * Write methods produce framed outgoing bytes, and DecompressData and CompressData wrap zlib
 * streams.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using zlib;
using ProtoBuf;
using ProtoBuf.Meta;

namespace UnityNetwork
{
    public class MessageParse
    {
        /// <summary>
        /// Registry that Read looks up; handlers must be registered here before their messages can
        /// be read.
        /// </summary>
        public MessageData curMessageData;

        public MessageParse()
        {
            curMessageData = new MessageData();
        }

        /// <summary>
        /// Returns null for an unregistered number, a decompression failure or a deserialization
        /// failure; otherwise it returns a packet ready for exce.
        /// </summary>
        public NetPacketRecv Read(int msgNo, byte[] data, bool isCompress)
        {
            MessageType msgType = curMessageData.GetMsg(msgNo);
            if (msgType == null)
            {
                return null;
            }

            if (isCompress)
            {
                try
                {
                    data = DecompressData(data);
                }
                catch (Exception)
                {
                    return null;
                }
            }
            NetPacketRecv packet = new NetPacketRecv();
            packet.msgNo = msgNo;
            // The whole delegate is kept, so instance handlers run on their own objects.
            packet.callBack = msgType.callback;
            MemoryStream ms = new MemoryStream(data);
            ms.SetLength(data.Length);
            try
            {
                // The body is deserialized into the type registered with RegHandle, so it must
                // match that handler's argument type.
                packet.obj = RuntimeTypeModel.Default.Deserialize(ms, null, msgType.msgType);
            }
            catch (Exception e)
            {
                UnityEngine.Debug.Log("[消息] 消息：" + msgNo + ", protobuf反序列化失败:" + e);
                return null;
            }
            return packet;
        }

        /// <summary>
        /// Only bodies longer than this are compressed; a body of exactly 1024 bytes is sent as is.
        /// </summary>
        private const int maxMsgCompressLen = 1024;
        /// <summary>
        /// Builds a 6-byte header, made of a 3-byte length with the low byte first, a compression
        /// flag and the message number as a short, followed by the body; returns null if
        /// serializing or compressing fails.
        /// </summary>
        public static byte[] Write(NetPacketSend packet)
        {
            MemoryStream stream = new MemoryStream();
            try
            {
                Serializer.Serialize(stream, packet.obj);
            }
            catch (Exception)
            {
                return null;
            }

            byte[] data = stream.ToArray();
            // The length counts the body plus 2 and is recomputed after compression.
            int packetLen = data.Length + 2;
            byte isCompress = 0x00;
            if (data.Length > maxMsgCompressLen)
            {
                try
                {
                    data = CompressData(data);
                }
                catch (Exception)
                {
                    return null;
                }
                isCompress = 0x01;
                packetLen = data.Length + 2;
            }

            BytesStream blockByte = new BytesStream(packetLen + 6);
            // For example, a body compressed to 800 bytes gives packetLen 802, so the header
            // begins 0x22, 0x03, 0x00, 0x01.
            blockByte.Write((byte)packetLen);
            blockByte.Write((byte)(packetLen >> 8));
            blockByte.Write((byte)(packetLen >> 16));
            blockByte.Write(isCompress);
            blockByte.Write((short)packet.msgNo);
            blockByte.Write(data);
            return blockByte.GetUsedBytes();
        }

        /// <summary>
        /// Lighter frame with no compression: the index takes two bytes with the low byte first,
        /// then one byte of message number, then the body.
        /// </summary>
        public static byte[] Write(NetPacketSend packet, int index)
        {
            MemoryStream stream = new MemoryStream();
            try
            {
                Serializer.Serialize(stream, packet.obj);
            }
            catch (Exception)
            {
                return null;
            }

            byte[] data = stream.ToArray();

            BytesStream blockByte = new BytesStream(data.Length + 3);
            blockByte.Write((byte)index);
            blockByte.Write((byte)(index >> 8));
            // Only the low byte of msgNo is written, so 300 goes out as 44.
            blockByte.Write((byte)packet.msgNo);
            blockByte.Write(data);
            return blockByte.GetUsedBytes();
        }

        /// <summary>
        /// Reads the zlib stream in 4096-byte chunks and appends only the bytes each read returns.
        /// </summary>
        public static byte[] DecompressData(byte[] datas)
        {
            MemoryStream inStream = new MemoryStream(datas);
            ZInputStream zOut = new ZInputStream(inStream);
            List<byte> result = new List<byte>();
            byte[] buff = new byte[4096];
            int num2 = 0;
            List<byte> tem = new List<byte>();
            while ((num2 = zOut.read(buff, 0, 4096)) > 0)
            {
                tem.AddRange(buff);
                result.AddRange(tem.GetRange(0, num2));
                tem.Clear();
            }
            return result.ToArray();
        }

        public static byte[] CompressData(byte[] datas)
        {
            MemoryStream outStream = new MemoryStream();
            // Level -1 is zlib's default compression level.
            ZOutputStream zOut = new ZOutputStream(outStream, -1);
            zOut.Write(datas, 0, datas.Length);
            // finish writes the remaining compressed data before the buffer is copied out.
            zOut.finish();
            zOut.Close();
            return outStream.ToArray();
        }
    }
}
