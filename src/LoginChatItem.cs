/*
 * Fills one chat row: the first call binds the UI node to this transform, a null message shows
 * only the empty placeholder, and otherwise the text or voice block is shown with a sender label.
 */
using UnityEngine;

public class LoginChatItem : BaseUIItem
{
    private LoginChatItemUINode ui;

    private string chatUserNameFormat = "[999999][{0}]:";
    private string chatContentFormat = "[fff7c2]{0}[-]";

    public void SetInfo(chatspace.ChatMsgItem Info)
    {
        if (ui == null)
        {
            ui = new LoginChatItemUINode();
            ui.InitListen(transform);
        }

        if (Info == null)
        {
            ui.GameObj_ChatMsg.SetActive(false);
            ui.GameObj_ChatVoice.SetActive(false);
            ui.GameObj_NoCahtMsgPush.SetActive(true);
            return;
        }
        ui.GameObj_NoCahtMsgPush.SetActive(false);
        var isVoice = Info.ChatMessageType == message.ChatType.ChatVoice;
        // For the player's own messages the label uses the local NewAccount, not the account
        // carried in the message.
        var isMe = Info.UserId == Singleton<GameData>.Instance.RoleId;
        ui.GameObj_ChatMsg.SetActive(!isVoice);
        ui.GameObj_ChatVoice.SetActive(isVoice);


        if (isMe)
        {
            ui.Label_VoiceUserName.text = ui.Label_TxtUserName.text = string.Format(chatUserNameFormat, Singleton<GameData>.Instance.NewAccount);
        }
        else
        {
            ui.Label_VoiceUserName.text = ui.Label_TxtUserName.text = string.Format(chatUserNameFormat, Info.UserNewAccount);
        }

        // The text label is filled even for voice messages, while its block stays hidden.
        ui.Label_TextChatMsg.text = Info.Text;
    }
}
