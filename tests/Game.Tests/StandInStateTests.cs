using Xunit;

/// <summary>Answers of the servers' stand-in computed from where the player is: rejoin and team lock.</summary>
[Collection("client")]
public class StandInStateTests
{
    [Fact]
    public void APlayerWhoQuitsDuringAMatchSeesTheContinueBarOnRestartAndGetsBackIntoIt()
    {
        Client.WithServer(new GameServer.Server { GuideDone = true }, server =>
        {
            Client first = new Client(Client.Login("2", "click Button_StartGame", "wait 1", "click Button_EnterGame", "wait 4"));
            first.Output();
            string[] screens = new Client(first, Client.Login("2", "click Button_StartGame", "wait 0.5", "show", "wait 5", "show"))
                .Output().Split("UI Root\n");

            Assert.Contains("Trans_Contione\n          Label_Loading \"继续进入比赛中...\"", screens[1]);
            Assert.Contains("UIMatch(Clone)", screens[2]);
            // The clock goes on from the first client's time: a new match would still be at its kick-off.
            Assert.True(string.CompareOrdinal(Client.Between(screens[2], "Label_Time \"", "\""), "00:05") > 0);

            // Clicked at once, the bar logs in and its scheduled resume is dropped: that one would hide the bar and log in again.
            string clicked = new Client(first, Client.Login("2", "click Button_StartGame", "wait 0.5", "click Button_ContioneGame", "wait 1.2", "show")).Output();
            Assert.Contains("Trans_Contione\n          Label_Loading \"继续进入比赛中...\"", clicked);
        });
    }

    [Fact]
    public void ANewPlayersTeamButtonShowsHowManyOfTheThreeMatchesThatOpenTeamGamesAreDone()
    {
        Client.WithServer(server =>
        {
            string shown = Client.Run(Client.Login("2", "click Button_Team", "wait 1", "show"));

            Assert.Contains("UITeamMatchOpenTips(Clone)\n        Label_Content \"当前完成:0/3\"", shown);
            Assert.DoesNotContain("UITeamMatch(Clone)", shown);
        });
    }
}
