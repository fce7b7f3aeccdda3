using System.Linq;
using Xunit;

[Collection("client")]
public class MatchTests
{
    [Fact]
    public void SingleMatchRunsFromTheLobbyThroughRoleChoiceKickOffAGoalAndHalfTimeToTheResultsAndBack()
    {
        // 8 s of play after the 3 s kick-off countdown: the goal's pause, then half time at 4 s.
        Client.WithServer(new GameServer.Server { MatchSeconds = 8, GuideDone = true }, server =>
        {
            // D held (a key each frame) runs the forward onto the ball at the centre; the first
            // skill button then shoots at the goal.
            string[] hold = Enumerable.Repeat(new[] { "key D", "wait 0.03" }, 30).SelectMany(x => x).ToArray();
            string[] screens = Client.Run(Client.Login("2",
                "click Button_StartGame", "wait 1", "show", "click Button_EnterGame", "wait 6.5").Concat(hold).Concat(new[] {
                "show", "click Button_Button1", "wait 2", "show", "wait 4", "show", "wait 8", "show",
                "click Button_EndOK", "wait 0.5", "click Button_Continue", "wait 1", "show" }).ToArray()).Split("UI Root\n");
            string name = server.Players.Single().NickName;

            Assert.Contains("UIRoleChoose(Clone)", screens[1]);
            Assert.Contains("Label_EnterGame \"进入比赛\"", screens[1]);
            // The forward took the ball: the skill buttons show the holder's skills.
            Assert.Contains("Button_Button1\n          Label \"技101\"\n          Button (skill_101)\n          Btn1 (button_A)", screens[2]);
            Assert.Contains("UIMatch(Clone)", screens[3]);
            Assert.Contains("Label_Score \"1 : 0\"", screens[3]);
            Assert.Contains("Label_T \"上半场\"", screens[3]);
            Assert.Contains("Label_GoalerName0 \"" + name + "\"", screens[3]);
            Assert.Contains("Label_Notice \"" + name + " 进球！比分 1 : 0\"", screens[3]);
            Assert.Contains("Label_T \"下半场\"", screens[4]);
            Assert.Contains("Label_StartDesc \"中场休息\"", screens[4]);
            Assert.Contains("UIMatchEnd(Clone)", screens[5]);
            Assert.Contains("Label_SheMen1 \"1\"", screens[5]);
            Assert.Contains("Sprite_Win", screens[5]);
            Assert.Contains("Label_EXPAdd \"+30\"", screens[5]);
            Assert.Equal(6, screens[5].Split("Item_MatchEndPlayerItem(Clone)").Length - 1);
            Assert.Contains("UILogin(Clone)", screens[6]);
            Assert.DoesNotContain("UIMatch", screens[6]);
            Assert.Contains("Sprite_CupStar_0 (star_1)", screens[6]);
        });
    }
}
