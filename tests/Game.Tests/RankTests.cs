/*
 * Checks the rank screen against a live server. A first login makes one player, whose cup level is
 * then raised on the server. A second login makes a second player, who opens the division tab and
 * then the fans tab, printing each.
 */
using System.Linq;
using Xunit;

[Collection("client")]
public class RankTests
{
    [Fact]
    public void EachTabHasItsOwnHeaderAndTheDivisionListsPlayersByCup()
    {
        Client.WithServer(server =>
        {
            Client.Run(Client.Login("1.5"));
            // The first login leaves exactly one session; raising its cup to 2 should put it above
            // the player made by the next login.
            GameServer.Session top = server.Players.Single();
            top.CupLevel = 2;
            string shown = Client.Run(Client.Login("1.5", "click Button_Rank", "wait 1", "show",
                "click Button_MyFans", "wait 1", "show"));
            string me = server.Players.Single(p => p != top).NewAccount;
            // Each click is echoed as "clicked ...", so the last part holds what follows the fans
            // click and the one before it holds the division screen.
            string[] parts = shown.Split("clicked ");

            string division = parts[^2];
            Assert.Contains("GameObj_OneTitle", division);
            Assert.DoesNotContain("GameObj_ThreeTitle", division);
            // Rank 1 must come before rank 2, and the text between them is rank 1's row, which
            // must name the higher-cup player.
            int first = division.IndexOf("Label_Rank \"1\""), second = division.IndexOf("Label_Rank \"2\"");
            Assert.True(first >= 0 && first < second);
            Assert.Contains("Label_Name \"" + top.NewAccount + "\"", division.Substring(first, second - first));
            Assert.Contains("Label_Name \"" + me + "\"", division.Substring(second));
            // The fans tab lists every player under its own column titles.
            string fans = parts[^1];
            Assert.DoesNotContain("GameObj_OneTitle", fans);
            Assert.Contains("Label_ThreeTitle3 \"今日新增\"", fans);
            // Splitting on the row name gives one part more than there are rows, so 2 means both
            // players are listed.
            Assert.Equal(2, fans.Split("Item_GameRankTwoAndThreeItem(Clone)").Length - 1);
        });
    }
}
