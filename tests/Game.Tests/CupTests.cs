/*
 * Checks the cup screens a player reaches from the lobby. PlayerWithCup logs a client in once and
 * lets it quit, then writes CupLevel and CupStars straight into the server's session. A second
 * client started with that client's PlayerPrefs folder therefore logs in as the same player with
 * that cup. One test opens the cup sketch from the profile's second page and steps to the next
 * cup. The other moves the server clock to just before a season ends and reads the season box's
 * screens.
 */
using System;
using System.Linq;
using Xunit;

[Collection("client")]
public class CupTests
{
    /// <summary>A client that has logged in once; its player, with no client running, is given a cup and its stars.</summary>
    private static Client PlayerWithCup(GameServer.Server server, uint level, uint stars)
    {
        // Output blocks until this client has exited, so Single below finds exactly one session
        // and no client reads it while the cup is set.
        Client first = new Client(Client.Login("1"));
        first.Output();
        GameServer.Session player = server.Players.Single();
        player.CupLevel = level;
        player.CupStars = stars;
        return first;
    }

    [Fact]
    public void TheProfilesCupOpensItsSketchWhichStepsToTheNextCupAndDescribesIt()
    {
        Client.WithServer(server =>
        {
            string shown = new Client(PlayerWithCup(server, 2, 1), Client.Login("1.5", "click Button_User", "wait 1",
                "toggle Toggle_SecondPage", "wait 1", "click UI_UserCenterSecondPage/UI_CupShortInfo", "wait 0.5", "show",
                "click Button_RightArrow", "click Button_Tip", "wait 0.5", "show")).Output();
            // sketch starts at the first sketch dump; next starts where the Button_Tip click is
            // echoed, so asserts on next only see the screen after the right arrow and the tip.
            string sketch = Client.After(shown, "UICupSketch(Clone)\n");
            string next = Client.After(sketch, "/Button_Tip\n");

            Assert.Contains("Label_TitleName \"当前段位\"\n        Texture_Icon\n        Label_CupName \"奖杯2\"", sketch);
            // Level 2 with 1 star: the first star uses star_1 and the other two use star_0.
            Assert.Contains("Sprite_CupStar_0 (star_1)\n          Sprite_CupStar_1 (star_0)\n          Sprite_CupStar_2 (star_0)\n        Button_Close", sketch);
            Assert.Contains("Label_TitleName \"下一段位\"\n        Texture_Icon\n        Label_CupName \"奖杯3\"", next);
            // The expected description holds a carriage return followed by a literal backslash and
            // n between its parts, not a newline.
            Assert.Contains("Label_Descript \"奖杯3\r\\n任意比赛模式\r\\n+1星\r\\n不变\r\\n-1星\"", next);
        });
    }

    /// <summary>The lobby checks the season at midnight; a season that ended then is shown in the season box.</summary>
    [Fact]
    public void ASeasonEndingAtMidnightShowsLastAndNewCupAndGoesToTheHonours()
    {
        Client.WithServer(server =>
        {
            Client first = PlayerWithCup(server, 3, 2);
            // Seasons are months of UTC+8: the clock is set 8 s before this one ends.
            DateTime now = DateTime.UtcNow.AddHours(8);
            // Seconds left until the first of next month in UTC+8, minus 8: with 100 s left the
            // offset is 92.
            server.ClockOffset = (int)(new DateTime(now.Year, now.Month, 1).AddMonths(1) - now).TotalSeconds - 8;
            // Back on the lobby before midnight, which arms the check.
            Client client = new Client(first, Client.Login("2", "click Button_Setting", "wait 0.5",
                "click UISetting(Clone)/Button_Close", "wait 9", "show", "click Button_ContinueButton", "wait 0.5", "show",
                "click Button_ContinueButton", "wait 0.5", "click Button_User", "wait 1", "toggle Toggle_SecondPage", "wait 1", "show"));
            // Split at the echo of each continue click: [0] is the box with last season's cup, [1]
            // the box after one click, and [2] follows the second click, when the box is gone.
            string[] screens = client.Output().Split("clicked UI Root/Camera/Anchor/UISeasonCountBox(Clone)/Button_ContinueButton");

            Assert.Contains("Label_TitleName \"上赛季成绩\"\n        Trans_Item_0\n          Texture_Icon_0\n          Label_CupName_0 \"奖杯3\"", screens[0]);
            Assert.Contains("Sprite_CupStar_0_1 (star_1)\n            Sprite_CupStar_0_2 (star_0)", screens[0]);
            Assert.Contains("Label_TitleName \"本赛季初始\"\n        Trans_Item_1\n          Texture_Icon_1\n          Label_CupName_1 \"奖杯2\"", screens[1]);
            Assert.DoesNotContain("UISeasonCountBox", screens[2]);
            Assert.Contains("Label_SeasonName \"第1赛季\"\n              Label_CupName \"奖杯3\"", screens[2]);
            Assert.Contains("Label_NormalCupName \"奖杯2\"", screens[2]);
        });
    }
}
