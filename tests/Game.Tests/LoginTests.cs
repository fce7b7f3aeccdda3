using System.Linq;
using Xunit;

[Collection("client")]
public class LoginTests
{
    [Fact]
    public void ClosingTheNoticeLogsInAndKeepsGatewayAndChatUp()
    {
        Client.WithServer(server =>
        {
            // 12 s covers a heartbeat of each link (every 10 s, answered within 5 s).
            string shown = Client.Run(Client.Login("12", "show"));
            GameServer.Session player = server.Players.Single();

            Assert.Contains("Label_UID \"" + player.NewAccount + "\"", shown);
            Assert.Equal(player.NickName, Client.Between(shown, "Input_UserName [input \"", "\""));
            // An unanswered heartbeat or a dropped link shows this box.
            Assert.DoesNotContain("网络已断开", shown);
        });
    }
}
