using System.Linq;
using System.Threading;
using Xunit;

[Collection("client")]
public class TeamTests
{
    [Fact]
    public void LeaderInvitesAFollowedPlayerWhoAcceptsAndBothReachTheTeamsMatch()
    {
        Client.WithServer(new GameServer.Server { GuideDone = true }, server =>
        {
            Client member = new Client(Client.Login("11", "show", "click Button_OK", "wait 2", "show", "wait 6"));
            Assert.True(SpinWait.SpinUntil(() => server.Players.Any(p => p.Gateway != null), 15000));
            string name = server.Players.Single().NewAccount;
            // The leader follows the member by name, opens a team room and invites the followed players online.
            Client leader = new Client(Client.Login("2", "click Button_Relation", "wait 0.5",
                "click Button_ToAttention", "wait 0.3", "type Input_UserName " + name, "click Button_SureButton", "wait 0.5",
                "click Button_Close", "click Button_Team", "wait 1", "click Button_AddTeamUser", "wait 0.5", "show",
                "toggle Toggle_AllCheck", "click Button_Invite", "wait 8", "show", "click Button_StartMatch", "wait 4"));
            string led = leader.Output(), joined = member.Output();
            GameServer.Session[] players = server.Players.OrderBy(p => p.RoleId).ToArray();

            Assert.Contains("Label_Name \"" + name + "\"", Client.AfterLast(led, "UITeamInvite(Clone)\n"));
            Assert.Contains("Label_Name \"" + players[1].NewAccount + "\"", Client.AfterLast(joined, "UITeamInvitePush(Clone)\n"));
            foreach (string room in new[] { Client.AfterLast(led, "clicked UI Root/Camera/Anchor/UITeamInvite"), Client.AfterLast(joined, "Button_OK") })
            {
                Assert.Contains("Label_TeamName \"[aac8ff]" + players[1].NewAccount + "[-] 的队伍(2/3)\"", room);
                Assert.Contains("Label_RoleNameNomark \"" + name + "\"", room);
            }
            // Starting hands both over to the match flow: each logged in to the team's match on the match server.
            Assert.NotNull(players[1].Team.Match);
            Assert.All(players, p => Assert.Same(players[1].Team.Match, p.Playing));
        });
    }
}
