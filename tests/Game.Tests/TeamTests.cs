using System.Linq;
using System.Threading;
using Xunit;

[Collection("client")]
public class TeamTests
{
    [Fact]
    public void LeaderInvitesAFollowedPlayerWhoAcceptsAndBothPlayTheTeamsMatchWhereTheLeaderSpeaksAndScores()
    {
        Client.WithServer(new GameServer.Server { GuideDone = true }, server =>
        {
            // The member looks at the match each second while the leader speaks and scores.
            Client member = new Client(Client.Login("11", new[] { "show", "click Button_OK", "wait 2", "show", "wait 8.5" }
                .Concat(Enumerable.Repeat(new[] { "show", "wait 1" }, 7).SelectMany(x => x)).ToArray()));
            Assert.True(SpinWait.SpinUntil(() => server.Players.Any(p => p.Gateway != null), 15000));
            string name = server.Players.Single().NewAccount;
            // The leader follows the member by name, opens a team room, types a name of 8 wide characters (counted 16, over 14)
            // into its own slot and invites the followed players online;
            // in the match D runs the leader onto the ball, the mic button speaks and the first skill button shoots.
            Client leader = new Client(Client.Login("2", new[] { "click Button_Relation", "wait 0.5",
                "click Button_ToAttention", "wait 0.3", "type Input_UserName " + name, "click Button_SureButton", "wait 0.5",
                "click Button_Close", "click Button_Team", "wait 1", "type Input_NickName#1 一二三四五六七八",
                "click Button_AddTeamUser", "wait 0.5", "show",
                "toggle Toggle_AllCheck", "click Button_Invite", "wait 8", "show", "click Button_StartMatch", "wait 6.5" }
                .Concat(Enumerable.Repeat(new[] { "key D", "wait 0.03" }, 30).SelectMany(x => x)).Concat(new[] {
                "show", "click Button_Mic", "wait 0.5", "show", "click Button_Button1", "wait 2", "show" }).ToArray()));
            string led = leader.Output(), joined = member.Output();
            GameServer.Session[] players = server.Players.OrderBy(p => p.RoleId).ToArray();

            Assert.Contains("Label_Name \"" + name + "\"", Client.AfterLast(led, "UITeamInvite(Clone)\n"));
            Assert.Contains("Label_Name \"" + players[1].NewAccount + "\"", Client.AfterLast(joined, "UITeamInvitePush(Clone)\n"));
            foreach (string room in new[] { Client.AfterLast(led, "clicked UI Root/Camera/Anchor/UITeamInvite"), Client.AfterLast(joined, "Button_OK") })
            {
                Assert.Contains("Label_TeamName \"[aac8ff]" + players[1].NewAccount + "[-] 的队伍(2/3)\"", room);
                Assert.Contains("Label_RoleNameNomark \"" + name + "\"", room);
            }
            // The typed name reaches the member cut to a count of 14.
            // Starting hands both over to one match: each sees the other in it, the leader's voice and goal reach the member.
            string seated = Client.AfterLast(joined, "Button_OK"), leaderNick = Client.Between(seated, "Input_NickName [input \"", "\"");
            string memberNick = Client.Between(Client.After(seated, leaderNick + "\"]"), "Input_NickName [input \"", "\"");
            Assert.Equal("一二三四五六七", leaderNick);
            Assert.Contains("Mame \"" + memberNick + "\"", Client.After(led, "UIMatch(Clone)"));
            Assert.Contains("Label_Score \"1 : 0\"", Client.AfterLast(led, "clicked UI Root/Camera/Anchor/UIMatch(Clone)/Button_Button1"));
            Assert.Contains("Mame \"" + leaderNick + "\"", Client.After(joined, "UIMatch(Clone)"));
            Assert.Contains("Label_PlayMicName \"" + leaderNick + "\"", joined);
            Assert.Contains("Label_Score \"1 : 0\"", Client.AfterLast(joined, "UI Root"));
        });
    }
}
