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
            Client a = new Client(Client.Login("12", "show", "click Toggle_ChatArrow", "wait 0.5", "show"));
            Assert.True(SpinWait.SpinUntil(() => server.Players.Any(p => p.Chat != null), 15000));
            string nameA = server.Players.Single().NewAccount;
            // b picks a as the chat target from its follow list.
            Client b = new Client(Client.Login("1.5", "click Button_Relation", "wait 0.5",
                "click Button_ToAttention", "wait 0.3", "type UIUserBox(Clone)/Input_UserName " + nameA, "click Button_SureButton",
                "wait 1", "click Grid_Item/Item_RelationItem(Clone)/Button_PrivateChat#1", "wait 0.5",
                "type Input_ChatTxtMsg 密语 [" + nameA + "]:你好#2", "click Button_SendNormalMsg", "wait 1", "show"));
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
}
