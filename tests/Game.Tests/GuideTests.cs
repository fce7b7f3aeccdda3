/*
 * Drives a new player's client through the tutorial match, its results and the role and skill
 * choice, then checks every dump. The command list joins fixed clicks and waits with Hold's runs
 * of key D. The output is split at each "UI Root" line, and the test relies on each show printing
 * one tree, so screens[n] is the nth show and screens[0] is what came before it.
 */
using System.Linq;
using Xunit;

[Collection("client")]
public class GuideTests
{
    private static string[] Hold(int frames)
    {
        // Each frame is a key press and a 0.03 s wait. Hold(60) gives 120 commands and about 1.8 s
        // of waiting; Hold(12) gives about 0.36 s.
        return Enumerable.Repeat(new[] { "key D", "wait 0.03" }, frames).SelectMany(x => x).ToArray();
    }

    [Fact]
    public void ANewPlayersStartLeadsThroughTheTutorialsStagesToTheResultsAndTheSkillItsLevelUnlocksIsChosenAndKept()
    {
        Client.WithServer(server =>
        {
            // Dribbling: D runs the forward over the ball to the marker, then the first button shoots.
            // Passing: a shot the opponents take restarts the stage, then the second button passes and asks the ball back.
            string[] screens = Client.Run(Client.Login("2", new[] { "click Button_StartGame", "wait 6", "show",
                "click Button_CloseInstruction", "wait 0.3", "show", "click Button_CloseGril", "wait 1.5", "click Button_CloseGril",
                "wait 0.3" }.Concat(Hold(60)).Concat(new[] { "wait 0.5", "show", "click Button_BoradMask", "wait 0.3",
                "click Button_BoradMask", "wait 0.3", "click Button_CloseGril", "wait 0.3", "click Button_Button1", "wait 1", "show",
                "click Button_BoradMask", "wait 6", "click Button_BoradMask", "wait 0.3", "click Button_CloseGril" }).Concat(Hold(12))
                .Concat(new[] { "click Button_Button1", "wait 1", "show", "click Button_BoradMask", "wait 0.3", "click Button_CloseGril" })
                .Concat(Hold(12)).Concat(new[] { "wait 0.3", "click Button_Button2", "wait 0.5", "click Button_BoradMask", "wait 0.3",
                "click Button_Button2", "wait 0.5", "click Button_BoradMask", "wait 0.3", "show", "click Button_CloseGril", "wait 1", "show",
                "click Button_EndOK", "wait 0.5", "click Button_Continue", "wait 1", "show", "click Button_OKButton", "click Button_StartGame", "wait 1",
                "show", "click Item_0_RoleChooseSkillItem/Button_Skill", "wait 0.5", "click Item_1_SkillRectItem/Button_Skill",
                "click UIRoleSkillChoose(Clone)/Button_Close", "click Button_RightArrow", "wait 0.5", "click UIRoleChoose(Clone)/Button_Close", "wait 0.5",
                "click Button_StartGame", "wait 1", "show", "click Button_LeftArrow", "wait 0.5", "show" }).ToArray())).Split("UI Root\n");

            // screens[1] comes 6 s after Start and holds the guide's instruction panel over the
            // match.
            Assert.Contains("UIMatch(Clone)", screens[1]);
            Assert.Contains("UINewGuide(Clone)\n        GameObj_Root\n        GameObj_Instruction", screens[1]);
            Assert.Contains("Label_GirlContent \"[000000FF]欢迎来到训练场！我来教你[f75d00]射门[-]和[f75d00]传球[-]。[-]\"", screens[2]);
            Assert.Contains("Label_Title \"训练开始\"", screens[2]);
            // screens[3] follows the first 60-frame run of D; screens[4] and [5] each follow a
            // click on the first skill button.
            Assert.Contains("Label_BoardContent \"[000000FF]很好，你学会移动了！[-]\"", screens[3]);
            Assert.Contains("Label_BoardContent \"[000000FF]漂亮的进球！[-]\"", screens[4]);
            Assert.Contains("Label_BoardContent \"[000000FF][f75d00]合作是取胜关键[-]，来学传球吧。[-]\"", screens[5]);
            // screens[6] follows the two passes, and screens[7] follows the guide girl's last
            // close: the results, at level 2 after a 100-point gain.
            Assert.Contains("Label_GirlContent \"[000000FF]恭喜你完成了训练，去比赛吧！[-]\"", screens[6]);
            Assert.Contains("UIMatchEnd(Clone)", screens[7]);
            Assert.Contains("Label_EXPLevel \"Lv.2\"", screens[7]);
            Assert.Contains("Label_EXPAdd \"+100\"", screens[7]);
            // screens[8] follows EndOK and Continue: back in the lobby with neither match nor
            // guide panel left, and the unlock box up. Its OKButton is the first click before
            // screens[9].
            Assert.Contains("UILogin(Clone)", screens[8]);
            Assert.DoesNotContain("UIMatch", screens[8]);
            Assert.DoesNotContain("UINewGuide", screens[8]);
            // Level 2 unlocks the forward's second skill of the first slot; with the guide done, start leads to the
            // role choice, where it is chosen, then the midfielder; both are kept on reopening.
            Assert.Contains("Label_Title \"前锋技能解锁\"\n        Label_Name \"技能104\"", screens[8]);
            // screens[9] is the role choice that Start opens, at level 2: the first skill is shown
            // and a later one says it unlocks at level 3.
            Assert.Contains("Label_Level \"Lv.2\"", screens[9]);
            Assert.Contains("Label_SkillName \"技能101\"", screens[9]);
            Assert.Contains("Label_LockDes \"Lv.3解锁\"", screens[9]);
            // screens[10] is the choice reopened after skill 104 was picked and the right arrow
            // was clicked; screens[11] follows the left arrow back.
            Assert.Contains("Label_SkillName \"技能201\"", screens[10]);
            Assert.Contains("Label_SkillName \"技能104\"", screens[11]);
        });
    }
}
