using System.Linq;
using Xunit;

[Collection("client")]
public class LoginTests
{
    private static string Between(string text, string before, string after)
    {
        int start = text.IndexOf(before) + before.Length;
        return text.Substring(start, text.IndexOf(after, start) - start);
    }

    [Fact]
    public void ClosingTheNoticeLogsInAndKeepsGatewayAndChatUp()
    {
        GameServer.Server server = new GameServer.Server();
        server.Start(int.Parse(GlobalCfg.ServerPORT));
        try
        {
            // 12 s covers a heartbeat of each link (every 10 s, answered within 5 s).
            string shown = Client.Run("wait 0.5", "click Button_CloseNoticeButton", "wait 12", "show");
            GameServer.Session player = server.Players.Single();

            Assert.Contains("Label_UID \"" + player.NewAccount + "\"", shown);
            Assert.Equal(player.NickName, Between(shown, "Input_UserName [input \"", "\""));
            // An unanswered heartbeat or a dropped link shows this box.
            Assert.DoesNotContain("网络已断开", shown);
        }
        finally
        {
            server.Stop();
        }
    }
}
