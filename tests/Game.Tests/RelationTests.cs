/*
 * Drives clients against one server to check the relation list: following by name, unfollowing on
 * a second page, and a blacklist row. Follows, remarks and blocks are mostly written straight into
 * server sessions before a client opens the list, so only the screen is exercised. PlayerAndOthers
 * logs in one client and adds players through the /msg endpoint. Row cuts one list row out of the
 * printed screens so that assertions cannot match a neighbouring row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using Xunit;

[Collection("client")]
public class RelationTests
{
    /// <summary>The lines of the list row that shows name, in the last screen printed after marker.</summary>
    private static string Row(string text, string marker, string name)
    {
        // Only the screen printed after the last marker is searched, so an earlier print of the
        // same list cannot match.
        string screen = Client.AfterLast(text, marker);
        int at = screen.IndexOf("Label_Name \"" + name + "\"");
        Assert.True(at >= 0, name + " not listed");
        // The row runs from the nearest row start before the name to the next row start after it,
        // or to the screen's end for the last row.
        int start = screen.LastIndexOf("Item_RelationItem(Clone)", at);
        int end = screen.IndexOf("Item_RelationItem(Clone)", at);
        return screen.Substring(start, (end < 0 ? screen.Length : end) - start);
    }

    [Fact]
    public void FollowingAPlayerByNameListsThemAndTheyAreToldOfTheNewFan()
    {
        Client.WithServer(server =>
        {
            // Back in the lobby after the follow, the followed player sees the new-fan tip and opens the fans list from it.
            Client followed = new Client(Client.Login("11", "click Button_Rank", "wait 0.5",
                "click UIGameRank(Clone)/Button_Close", "wait 1", "show", "click Label_NewSingleFans", "wait 1.5", "show"));
            // Waits up to 15 s for the first client's session to have a gateway, so the Single
            // below finds it before the fan's login adds a second player.
            Assert.True(SpinWait.SpinUntil(() => server.Players.Any(p => p.Gateway != null), 15000));
            GameServer.Session a = server.Players.Single();
            Client fan = new Client(Client.Login("1.5", "click Button_Relation", "wait 0.5",
                "click Button_ToAttention", "wait 0.3", "type UIUserBox(Clone)/Input_UserName " + a.NewAccount, "click Button_SureButton",
                "wait 1", "show"));
            string added = fan.Output(), told = followed.Output();
            GameServer.Session b = server.Players.Single(p => p != a);

            // The follow is stored on the fan's session, keyed by the followed player's role id.
            Assert.Contains(a.RoleId, b.Follows.Keys);
            Assert.Contains("Label_Tip \"添加成功!\"", added);
            Assert.Contains("Label_MyAttentionNum \"1\"", added);
            // The new row shows the followed player with the online state, since that client is
            // still connected.
            Assert.Contains("Label_State \"在线\"", Row(added, "Button_SureButton", a.NewAccount));
            Assert.Contains("Label_NewSingleFans \"新增 1 个粉丝 [aac8ff][查看][-]\"", told);
            // The tip opens the relation screen with the fans toggle already on.
            Assert.Contains("Toggle_MyFans [on]", Client.AfterLast(told, "Label_NewSingleFans"));
            // The fan's row in the followed player's list carries the new marker.
            Assert.Contains("GameObj_New", Row(told, "Label_NewSingleFans", b.NewAccount));
        });
    }

    [Fact]
    public void UnfollowingTheLastPagesOnlyPlayerGoesBackAPageAndNumbersItSo()
    {
        Client.WithServer(server =>
        {
            // Six more players, all followed: five on the first page, one on the second.
            GameServer.Session self;
            // Seven players in all: self and six others, which fill five rows on page one and one
            // on page two.
            Client first = PlayerAndOthers(server, 6, out self);
            foreach (GameServer.Session other in server.Players.Where(p => p != self))
            {
                // Following is set on the server before the second login, so the list already
                // holds all six when it opens.
                self.Follows[other.RoleId] = 0;
            }
            string shown = new Client(first, Client.Login("1.5", "click Button_Relation", "wait 1",
                "click Button_RightArrow", "click Grid_Item/Item_RelationItem(Clone)/Button_More#1",
                "click Grid_Item/Item_RelationItem(Clone)/Button_UnFollow#1", "wait 0.3", "click UIMessageBox(Clone)/Button_SureButton",
                "wait 1", "show")).Output();

            // Six follows less the one removed from page two.
            Assert.Equal(5, self.Follows.Count);
            string page = Client.AfterLast(shown, "Button_SureButton");
            Assert.Contains("Label_MyAttentionNum \"5\"", page);
            // With five follows left there is a single page, so the list must have stepped back
            // from page two and numbered it 1/1.
            Assert.Contains("Label_PageNum \"1/1\"", page);
        });
    }

    [Fact]
    public void TheBlacklistRowOfABlockedPlayerShowsNoRemarkOfAFollowedOne()
    {
        Client.WithServer(server =>
        {
            // Two more players: b followed with a remark, c blocked; c's row reuses the one that showed b.
            GameServer.Session self;
            Client first = PlayerAndOthers(server, 2, out self);
            GameServer.Session[] others = server.Players.Where(p => p != self).ToArray();
            // others[0] is followed and given the remark "pal"; others[1] is only blocked.
            self.Follows[others[0].RoleId] = 0;
            self.NoteNames[others[0].RoleId] = "pal";
            self.Blacks.Add(others[1].RoleId);
            string shown = new Client(first, Client.Login("1.5", "click Button_Relation", "wait 1",
                "toggle Toggle_Blacklist", "wait 1", "show")).Output();

            // The blocked player's nickname label must be empty, not carry the remark of the
            // followed player whose row it reuses.
            Assert.Contains("Label_NickName \"\"", Row(shown, "Toggle_Blacklist = on", others[1].NewAccount));
        });
    }

    /// <summary>A client that has logged in once (its player is self), then that many more players made through /msg (Login_1 alone makes one).</summary>
    private static Client PlayerAndOthers(GameServer.Server server, int others, out GameServer.Session self)
    {
        // The output is read first so that the session looked up next is this client's player.
        Client first = new Client(Client.Login("1"));
        first.Output();
        self = server.Players.Single();
        using (HttpClient http = new HttpClient())
        {
            for (int i = 0; i < others; i++)
            {
                // Each post sends a form field "b" holding the base64 of "c=1"; per the summary
                // each such post makes one more player.
                string b = Convert.ToBase64String(Encoding.UTF8.GetBytes("c=1"));
                // Each post is waited on, so every extra player exists before the client is
                // returned.
                http.PostAsync("http://127.0.0.1:" + GlobalCfg.ServerPORT + "/msg", new FormUrlEncodedContent(new Dictionary<string, string> { { "b", b } })).Wait();
            }
        }
        return first;
    }
}
