/*
 * Checks the player profile in two cases. Opened from the rank, another player's profile takes a
 * follow and a remark, and the remark is stored cut to four characters. Opened as the player's own
 * profile, it hides the follow action, and its head opens a portrait picker whose choice is stored
 * as the icon. Each test splits the printed output on a click to compare screens before and after.
 */
using System.Linq;
using Xunit;

[Collection("client")]
public class UserCenterTests
{
    [Fact]
    public void AnotherPlayersProfileFromTheRankTakesAFollowAndARemarkCutToFourCharacters()
    {
        Client.WithServer(server =>
        {
            // This first login makes the other player, whose profile the second login opens from
            // the rank.
            Client.Run(Client.Login("2"));
            GameServer.Session other = server.Players.Single();
            // Both are on cup 1 with no stars: the rank lists the earlier player first.
            string shown = Client.Run(Client.Login("3", "click Button_Rank", "wait 2",
                "click Item_GameRankOneItem(Clone)/Button_OnClickItem#1", "wait 1", "show", "click Button_ToAttention", "wait 1",
                "click Button_More", "click Button_SetRemark", "wait 0.5", "type UIUserBox(Clone)/Input_UserName 老朋友一二",
                "click UIUserBox(Clone)/Button_SureButton", "wait 1", "show"));
            GameServer.Session self = server.Players.Single(p => p != other);
            // screens[0] is the profile before the follow, screens[1] the profile after the remark
            // is saved.
            string[] screens = shown.Split("/Button_ToAttention\n");

            Assert.Contains("Label_UserName \"" + other.NewAccount + "\"", Client.After(screens[0], "UIUserCenter(Clone)"));
            Assert.Contains("Button_ToAttention", screens[0]);
            // Five characters are typed; four are kept and shown in parentheses.
            Assert.Contains("Label_UserNoteName \"(老朋友一)\"", screens[1]);
            // After the follow, the profile offers unfollow in its place.
            Assert.Contains("Button_UnAttention", screens[1]);
            Assert.True(self.Follows.ContainsKey(other.RoleId));
            // The server also stores the remark cut to four characters, keyed by the other
            // player's role id.
            Assert.Equal("老朋友一", self.NoteNames[other.RoleId]);
        });
    }

    [Fact]
    public void OwnProfileHidesTheOtherPlayersActionsAndItsHeadOpensThePortraitPicker()
    {
        Client.WithServer(server =>
        {
            string shown = Client.Run(Client.Login("3", "click Button_User", "wait 1", "show",
                "click Button_UserHead", "wait 0.5", "click Item_HeadPortraitItem(Clone)/Button_ClickItem#3",
                "click UIHeadPortrait(Clone)/Button_Close", "wait 1", "show"));
            GameServer.Session player = server.Players.Single();
            // screens[0] is the profile before the head is clicked, screens[1] the screen after
            // the picker closes.
            string[] screens = shown.Split("/Button_UserHead\n");

            Assert.Contains("Label_UserName \"" + player.NewAccount + "\"", screens[0]);
            // The own profile offers no follow button.
            Assert.DoesNotContain("Button_ToAttention", screens[0]);
            Assert.Contains("Label_Tip \"修改成功！\"", screens[1]);
            // The stored icon is 3 after the pick from the picker.
            Assert.Equal(3u, player.Icon);
        });
    }
}
