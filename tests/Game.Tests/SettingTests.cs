/*
 * Runs two settings flows end to end and checks both the printed screens and the stored session.
 * The first renames the player, sets age and sex, and reopens the settings. The second picks the
 * fixed joystick in the lobby and switches it from inside a match. Each test slices its output
 * into screens by splitting on a marker.
 */
using System.Linq;
using Xunit;

[Collection("client")]
public class SettingTests
{
    [Fact]
    public void AccountSettingRenamesOnceAMonthAndKeepsSexAndAge()
    {
        Client.WithServer(server =>
        {
            // The second rename press, right after a successful rename, should show the wait tip;
            // closing the screen saves the age and sex, which reopening then shows.
            string shown = Client.Run(Client.Login("3", "click Button_Setting", "wait 1",
                "click Button_ModifyUserName", "wait 0.5", "type UIUserBox(Clone)/Input_UserName 新名字",
                "click UIUserBox(Clone)/Button_SureButton", "wait 0.5", "click UIMessageBox(Clone)/Button_SureButton", "wait 1",
                "click Button_ModifyUserName", "show", "type Input_ChangeAge 20", "toggle Toggle_Woman",
                "click UISetting(Clone)/Button_Close", "wait 1", "show", "click Button_Setting", "wait 1", "show"));
            GameServer.Session player = server.Players.Single();
            // Each show begins with the root header, so screens[1] to screens[3] are the three
            // shows in order.
            string[] screens = shown.Split("\nUI Root\n");

            Assert.Contains("Label_UserName \"新名字\"", screens[1]);
            Assert.Contains("Label_Tip \"还有30天才能修改\"", screens[1]);
            Assert.Contains("Label_UID \"新名字\"", screens[2]);
            Assert.Contains("Toggle_Woman [on]", screens[3]);
            // The field's own text stays empty while the typed 20 is shown as its input.
            Assert.Contains("Input_ChangeAge \"\" [input \"20\"]", screens[3]);
            Assert.Equal("新名字", player.NewAccount);
            // Toggling the woman option stores sex 1.
            Assert.Equal(1u, player.Sex);
            Assert.Equal(20u, player.Age);
        });
    }

    [Fact]
    public void JoystickChosenInTheLobbyHoldsInTheMatchWhoseSettingSwitchesItLive()
    {
        Client.WithServer(new GameServer.Server { GuideDone = true }, server =>
        {
            string shown = Client.Run(Client.Login("3", "click Button_Setting", "wait 1",
                "toggle Toggle_SecondPage", "toggle Toggle_FixedJoystick", "click UISetting(Clone)/Button_Close", "wait 1",
                "click Button_StartGame", "wait 2", "click Button_EnterGame", "wait 8", "click UIMatch(Clone)/Button_Setting", "wait 0.5",
                "show", "click Button_DynamicJoystick", "click UIGameSetting(Clone)/Button_Close", "wait 0.5", "show"));
            // screens[0] holds the match settings shown before the switch, screens[1] the match
            // after the settings close.
            string[] screens = shown.Split("/Button_DynamicJoystick\n");

            Assert.Contains("GameObj_JoyStickFix", screens[0]);
            // The match settings open with the fixed joystick checked, carried over from the lobby
            // choice.
            Assert.Contains("Button_DynamicJoystick\n        Button_FixedJoystick\n          checked", screens[0]);
            Assert.Contains("GameObj_JoyStick\n", screens[1]);
            Assert.DoesNotContain("GameObj_JoyStickFix", screens[1]);
        });
    }
}
