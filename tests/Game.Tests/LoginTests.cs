using System.Linq;
using Xunit;

[Collection("client")]
public class LoginTests
{
    [Fact]
    public void ClosingTheNoticeLogsInKeepsGatewayAndChatUpAndAnEmptyNameKeepsTheShownOne()
    {
        Client.WithServer(server =>
        {
            // 12 s covers a heartbeat of each link (every 10 s, answered within 5 s).
            // An empty name on Start is rejected and the shown name comes back.
            string[] screens = Client.Run(Client.Login("12", "show", "type Input_UserName", "click Button_StartGame", "show"))
                .Split("/Button_StartGame\n");
            string shown = screens[0];
            GameServer.Session player = server.Players.Single();

            Assert.Contains("Label_UID \"" + player.NewAccount + "\"", shown);
            Assert.Equal(player.NickName, Client.Between(shown, "Input_UserName [input \"", "\""));
            Assert.Equal(player.NickName, Client.Between(screens[1], "Input_UserName [input \"", "\""));
            // An unanswered heartbeat or a dropped link shows this box.
            Assert.DoesNotContain("网络已断开", shown);
        });
    }
}
