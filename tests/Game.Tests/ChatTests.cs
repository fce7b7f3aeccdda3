using System.Linq;
using chatspace;
using message;
using Xunit;

public class ChatTests
{
    [Fact]
    public void ReceivedPrivateLinesAreKeptUnderTheirContactInOrder()
    {
        // A player of its own: LocalDataInit starts it with no lines.
        Singleton<GameData>.Instance.RoleId = 424242;
        Singleton<ChatData>.Instance.LocalDataInit();
        int shown = 0;
        int sendTime = 1000;
        foreach (string text in new[] { "hi", "there" })
        {
            var get = new m_chat_info_update_toc { chat_info = text, sendTime = sendTime, role_id = 9, new_account = "bob", chat_channel = ChatChannel.Private };
            sendTime += 300;
            // What GameModule's ChatInfoUpdate handler does with the message.
            Singleton<ChatData>.Instance.UpdateContent(DataConvert.RetChatTalkToChatMsgItem(get.role_id, get), () => shown++);
        }

        ChatContact contact = Singleton<ChatData>.Instance.GetTempVersionPrivateContact();
        Assert.Equal("private_temp", contact.ContactID);
        Assert.Equal(new[] { "hi", "there" }, contact.ChatMsgItems.Select(m => m.Text));
        Assert.All(contact.ChatMsgItems, m => Assert.Equal(9UL, m.UserId));
        Assert.Equal(1000, contact.ChatMsgItems[1].LastSendTime);
        Assert.Equal(2, contact.UnreadCount);
        Assert.Equal(2, shown);
    }
}
