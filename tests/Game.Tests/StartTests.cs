/*
 * Drives the game client with scripted commands (waits, a key press, a button click, "show" dumps
 * of the screen) and checks the printed text. The lobby must show config notice 1, closing it with
 * no server must end in the connection tip, and the back key must tip on the first press and quit
 * on the second. The shared "client" collection keeps these tests from running in parallel.
 */
using Xunit;

[Collection("client")]
public class StartTests
{
    [Fact]
    public void LobbyOpensWithNoticeAndLoginWithoutServerEndsInConnectionTip()
    {
        string notice = GameUtil.ProcessNewLine(NoticeText()).Replace("\n", "\\n");
        string shown = Client.Run("wait 0.5", "show", "click Button_CloseNoticeButton", "wait 1", "show");
        int clicked = shown.IndexOf("clicked ");
        // parts[0] holds the output before the click line and parts[1] the output after it, so
        // each of the two shows is checked on its own.
        string[] parts = { shown.Substring(0, clicked), shown.Substring(shown.IndexOf('\n', clicked)) };

        Assert.Contains("UILogin(Clone)", parts[0]);
        Assert.Contains("Label_NoticeText \"" + notice + "\"", parts[0]);
        Assert.DoesNotContain("UIGameNotice", parts[1]);
        Assert.Contains("\"连接超时!\"", parts[1]);
    }

    [Fact]
    public void BackKeyShowsTipOnFirstPressAndQuitsOnSecond()
    {
        // Once quit, no frame runs, so closing the notice no longer ends in the connection tip.
        string once = Client.Run("wait 3", "key Escape", "wait 1", "show", "click Button_CloseNoticeButton", "wait 1", "show");
        string twice = Client.Run("wait 3", "key Escape", "wait 0.5", "key Escape", "wait 1", "click Button_CloseNoticeButton", "wait 1", "show");

        Assert.Contains("\"在按一次退出游戏\"", once);
        Assert.Contains("\"连接超时!\"", once);
        Assert.DoesNotContain("\"连接超时!\"", twice);
    }

    private static string NoticeText()
    {
        ConfigManager.LoadAllConfig();
        return ConfigManager.noticeConfig.GetByID(1).fontDesc;
    }
}
