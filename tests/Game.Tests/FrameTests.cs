/*
 * Writes an m_chat_login_tos with MessageParse.Write, cuts the frame by hand and hands it to Read,
 * whose packet runs the handler registered on curMessageData. A message number with no handler is
 * expected to read back as null.
 */
using message;
using UnityNetwork;
using Xunit;

public class FrameTests
{
    private class Owner
    {
        public m_chat_login_tos Got;
        public void OnLogin(m_chat_login_tos msg) { Got = msg; }
    }

    // Cuts one frame as the readers do: 3-byte length, flag, 2-byte number, body.
    private static NetPacketRecv ReadBack(MessageParse parse, byte[] frame)
    {
        // A little-endian length that counts everything after the flag byte, so the 2-byte number
        // is included. A 20-byte frame gives len 16 and a 14-byte body at offset 6.
        int len = frame[0] | frame[1] << 8 | frame[2] << 16;
        Assert.Equal(frame.Length - 4, len);
        int msgNo = (ushort)(frame[4] | frame[5] << 8);
        byte[] body = new byte[len - 2];
        System.Array.Copy(frame, 6, body, 0, body.Length);
        return parse.Read(msgNo, body, frame[3] != 0);
    }

    /// <summary>
    /// The 3000-character Key is expected to set byte 3, which ReadBack passes to Read as a bool;
    /// the 10-character one leaves it 0.
    /// </summary>
    [Theory]
    [InlineData(10, 0)]
    [InlineData(3000, 1)]
    public void FrameRoundTripsToOwnersHandler(int keyLength, byte flag)
    {
        var owner = new Owner();
        var parse = new MessageParse();
        parse.curMessageData.RegHandle<m_chat_login_tos>((int)MsgType.ChatLogin, owner.OnLogin);
        var sent = new m_chat_login_tos { Name = "ann", Key = new string('k', keyLength) };

        byte[] frame = MessageParse.Write(new NetPacketSend((int)MsgType.ChatLogin, sent));
        Assert.Equal(flag, frame[3]);
        NetPacketRecv packet = ReadBack(parse, frame);
        packet.exce();

        Assert.Equal("ann", owner.Got.Name);
        Assert.Equal(sent.Key, owner.Got.Key);
    }

    [Fact]
    public void UnregisteredNumberIsDropped()
    {
        byte[] frame = MessageParse.Write(new NetPacketSend(804, new m_chat_login_tos { Name = "a", Key = "b" }));
        Assert.Null(ReadBack(new MessageParse(), frame));
    }
}
