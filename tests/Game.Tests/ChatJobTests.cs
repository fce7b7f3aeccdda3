using System.Linq;
using System.Threading;
using Xunit;

[Collection("client")]
public class ChatJobTests
{
    [Fact]
    public void PrivateLineWithAnEmotionReachesTheOtherPlayerWhoseReplyGoesBack()
    {
        Client.WithServer(server =>
        {
            Client a = new Client(Client.Login("12", "show", "click UIPrivateChatPanel(Clone)/Toggle_ChatArrow", "wait 0.5", "show"));
            Assert.True(SpinWait.SpinUntil(() => server.Players.Any(p => p.Chat != null), 15000));
            string nameA = server.Players.Single().NewAccount;
            // b picks a as the chat target from its follow list.
            Client b = new Client(Client.Login("1.5", "click Button_Relation", "wait 0.5",
                "click Button_ToAttention", "wait 0.3", "type UIUserBox(Clone)/Input_UserName " + nameA, "click Button_SureButton",
                "wait 1", "click Grid_Item/Item_RelationItem(Clone)/Button_PrivateChat#1", "wait 0.5",
                "type UIPrivateChatPanel(Clone)/Input_ChatTxtMsg 密语 [" + nameA + "]:你好#2", "click UIPrivateChatPanel(Clone)/Button_SendNormalMsg", "wait 1", "show"));
            string shownB = b.Output(), shownA = a.Output();
            string nameB = server.Players.Single(p => p.NewAccount != nameA).NewAccount;
            string[] partsA = shownA.Split("clicked ");

            // "你好#2" shows as its text and emotion 2's sprite, to the sender and to the receiver.
            string line = "Label_MsgText \"\"\n                Row0 \"你好  \"\n                  Emoji_emotion_2 (emotion_2)";
            Assert.Contains("Label_Name \"[8188a2]发送给[-] [B5CFFFFF][" + nameA + "][-]\"\n              " + line, shownB);
            // Unread, the closed panel shows its red dot; opened, the line under its sender, and a reply goes to him.
            Assert.Contains("GameObj_NewNoteTip", partsA[1]);
            Assert.DoesNotContain("GameObj_NewNoteTip", partsA[2]);
            Assert.Contains("Label_Name \"[B5CFFFFF][" + nameB + "][-] [fe2a75]悄悄地说[-]\"\n              " + line, partsA[2]);
            Assert.Contains("Input_ChatTxtMsg [input \"密语 [" + nameB + "]:\"]", partsA[2]);
        });
    }

    [Fact]
    public void WorldPanelRefusesAnEmptyLineAndShowsTheOwnLineWithThePickedEmotion()
    {
        Client.WithServer(server =>
        {
            string world = "UIChatWorldPanel(Clone)/";
            string[] parts = Client.Run(Client.Login("1.5", "click " + world + "Toggle_ChatArrow", "wait 0.5",
                "click " + world + "Button_SendNormalMsg", "click " + world + "Button_OpenEmotion", "wait 0.5", "show",
                "click Item_ChatEmotionChooseItem(Clone)#2", "show", "click " + world + "Button_SendNormalMsg", "wait 1", "show")).Split("clicked ");

            // The arrow opens the docked panel; an empty line is refused; the picker lists EmotionConfig's emotions.
            Assert.Contains("Toggle_ChatArrow [on]\n          Sprite_Left\n          GameObj_NoChatNotes\n          Trans_ChatWorld\n          Button_CloseChat", Client.After(parts[4], "UIChatWorldPanel(Clone)"));
            Assert.Contains("Label_Tip \"请输入发送内容!\"", parts[4]);
            Assert.Contains("Sprite_Emoji (emotion_1)\n          Item_ChatEmotionChooseItem(Clone)\n            Sprite_Emoji (emotion_2)\n          Item_ChatEmotionChooseItem(Clone)\n            Sprite_Emoji (emotion_3)", parts[4]);
            // The pick goes into the input as "#2"; sent, it comes back as the player's own row with emotion 2's sprite.
            Assert.Contains("Input_ChatTxtMsg [input \"#2\"]", Client.After(parts[5], "UIChatWorldPanel(Clone)"));
            string row = Client.After(parts[6], "Trans_ChatWorld");
            Assert.Contains("Label_Name \"" + server.Players.Single().NewAccount + "\"\n              Label_MsgText \"\"\n                Row0 \"  \"\n                  Emoji_emotion_2 (emotion_2)", row);
        });
    }
}
