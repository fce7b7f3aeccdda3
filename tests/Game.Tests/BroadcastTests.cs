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
        Client.WithServer(new GameServer.Server { GuideDone = true }, server =>
        {
            Client client = new Client(Client.Login("2", "click Button_StartGame", "wait 1.5",
                "click Button_EnterGame", "wait 7", "show"));
            // Nothing in the client says when the servers send one: here, once the player is in a match.
            Assert.True(SpinWait.SpinUntil(() => server.Players.Any(p => p.Match != null), 15000));
            Thread.Sleep(1000);
            server.Players.Single().Match.Send((int)MsgType.SystemBroadcast, new m_system_broadcast_toc { content = "今晚十点停服维护" });
            string shown = client.Output();

            Assert.Contains("UIMatch(Clone)", shown);
            Assert.Contains("Label_Notice \"今晚十点停服维护\"", shown);
        });
    }
}
