using System.Linq;
using Xunit;

[Collection("client")]
public class MatchTests
{
    [Fact]
    public void SingleMatchRunsFromTheLobbyThroughRoleChoiceKickOffAndAGoalToTheResultsAndBack()
    {
        // 5 s of play after the 3 s kick-off countdown.
        Client.WithServer(new GameServer.Server { MatchSeconds = 5, GuideDone = true }, server =>
        {
            // D held (a key each frame) runs the forward onto the ball at the centre; the first
            // skill button then shoots at the goal.
            string[] hold = Enumerable.Repeat(new[] { "key D", "wait 0.03" }, 30).SelectMany(x => x).ToArray();
            string[] screens = Client.Run(Client.Login("2",
                "click Button_StartGame", "wait 1", "show", "click Button_EnterGame", "wait 6.5").Concat(hold).Concat(new[] {
                "click Button_Button1", "wait 2", "show", "wait 6", "show",
                "click Button_EndOK", "wait 0.5", "click Button_Continue", "wait 1", "show" }).ToArray()).Split("UI Root\n");
            string name = server.Players.Single().NickName;

            Assert.Contains("UIRoleChoose(Clone)", screens[1]);
            Assert.Contains("Label_EnterGame \"进入比赛\"", screens[1]);
            Assert.Contains("UIMatch(Clone)", screens[2]);
            Assert.Contains("Label_Score \"1 : 0\"", screens[2]);
            Assert.Contains("Label_GoalerName0 \"" + name + "\"", screens[2]);
            Assert.Contains("UIMatchEnd(Clone)", screens[3]);
            Assert.Contains("Label_SheMen1 \"1\"", screens[3]);
            Assert.Contains("Sprite_Win", screens[3]);
            Assert.Contains("Label_EXPAdd \"+30\"", screens[3]);
            Assert.Equal(6, screens[3].Split("Item_MatchEndPlayerItem(Clone)").Length - 1);
            Assert.Contains("UILogin(Clone)", screens[4]);
            Assert.DoesNotContain("UIMatch", screens[4]);
            Assert.Contains("Sprite_CupStar_0 (star_1)", screens[4]);
        });
    }
}
