using Xunit;

[Collection("client")]
public class StartTests
{
    [Fact]
    public void LobbyOpensWithNoticeAndLoginWithoutServerEndsInConnectionTip()
    {
        // The notice is shown with its newlines printed as "\n", so the expected text is escaped
        // the same way.
        string notice = GameUtil.ProcessNewLine(NoticeText()).Replace("\n", "\\n");
        string shown = Client.Run("wait 0.5", "show", "click Button_CloseNoticeButton", "wait 1", "show");
        int clicked = shown.IndexOf("clicked ");
        // parts[1] starts at the end of the click's echo line, so the click text itself is in
        // neither part.
        string[] parts = { shown.Substring(0, clicked), shown.Substring(shown.IndexOf('\n', clicked)) };

        Assert.Contains("UILogin(Clone)", parts[0]);
        Assert.Contains("Label_NoticeText \"" + notice + "\"", parts[0]);
        Assert.DoesNotContain("UIGameNotice", parts[1]);
        // With no server running, login ends in the connection timeout tip.
        Assert.Contains("\"连接超时!\"", parts[1]);
    }

    private static string NoticeText()
    {
        ConfigManager.LoadAllConfig();
        return ConfigManager.noticeConfig.GetByID(1).fontDesc;
    }
}
