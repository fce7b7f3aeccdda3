using System.Linq;
using System.Threading;
using message;
using Xunit;

[Collection("client")]
public class BroadcastTests
{
    [Fact]
    public void ABroadcastOnTheMatchLinkShowsAsTheBanner()
    {
        GameServer.Server server = new GameServer.Server();
        server.Start(int.Parse(GlobalCfg.ServerPORT));
        try
        {
            Client client = new Client("wait 0.5", "click Button_CloseNoticeButton", "wait 2", "click Button_StartGame", "wait 1.5",
                "click Button_EnterGame", "wait 7", "show");
            // Nothing in the client says when the servers send one: here, once the player is in a match.
            Assert.True(SpinWait.SpinUntil(() => server.Players.Any(p => p.Match != null), 15000));
            Thread.Sleep(1000);
            server.Players.Single().Match.Send((int)MsgType.SystemBroadcast, new m_system_broadcast_toc { content = "今晚十点停服维护" });
            string shown = client.Output();

            Assert.Contains("UIMatch(Clone)", shown);
            Assert.Contains("Label_Notice \"今晚十点停服维护\"", shown);
        }
        finally
        {
            server.Stop();
        }
    }
}
