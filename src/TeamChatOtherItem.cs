/*
 * Fills one chat row for a message sent by another team member. SetInfo builds the UI node on
 * first use, writes the text, a colored name and the head icon, shows either the voice button or
 * the text bubble, and routes clicks to the owning TeamChatItem. The private helper then widens
 * the bubble from the label's printed width and moves the label inside it.
 */
using chatspace;
using message;
using UnityEngine;

/// <summary>
/// 队伍聊天对象item
/// </summary>
public class TeamChatOtherItem
{

    public TeamChatOtherItemUINode ui;//队伍聊天对象对象Item的组件数据声明
    private TeamChatItem baseItem;

    public TeamChatOtherItem()
    {

    }

    /// <summary>
    /// 设置队伍聊天对象对象item的详细信息
    /// </summary>
    /// <param name="Info"></param>
    /// <param name="root"></param>
    /// <param name="parent"></param>
    public void SetInfo(ChatMsgItem Info, UnityEngine.Transform root, TeamChatItem parent)
    {
        if (ui == null){
            ui = new TeamChatOtherItemUINode();
            ui.InitListen(root);
        }

        baseItem = parent;
        ui.Label_MsgText.text = Info.Text;
        // NGUI color markup wraps the name in a color tag, and [-] ends it.
        string str = "[B5CFFFFF][{0}][-]";
        ui.Label_Name.text = string.Format(str, Info.UserNewAccount);
        ui.Texture_Icon.mainTexture = UIUtil.GetHeadTex((int)Info.Icon);

        bool isVoice = Info.ChatMessageType == message.ChatType.ChatVoice;
        ui.m_Button_Voice.gameObject.SetActive(isVoice);
        ui.Label_VoiceTimeLength.text = "3";
        // Bubble height is the label height plus 20; the width set next is recomputed by
        // CheckOtherLabelPovit.
        ui.Sprite_MsgBg.height = ui.Label_MsgText.height + 20;
        ui.Sprite_MsgBg.width = (int)(ui.Label_MsgText.printedSize.x + 40);
        ui.Sprite_MsgBg.gameObject.SetActive(!isVoice);

        UIEventListener.Get(ui.Texture_Icon.gameObject).onClick = parent.OnHeadBtnClick;
        ui.m_Button_Voice.onClick = parent.OnVoiceListenClick;

        CheckOtherLabelPovit(ui.Label_MsgText, ui.Sprite_MsgBg, 20);
    }

    private void CheckOtherLabelPovit(UILabel lab, UISprite bgLab, int board = 20)
    {
        if (lab == null)
        {
            return;
        }

        Vector3 pos;
        float bgWidth;
        float labelwidth;
        labelwidth = lab.printedSize.x;
        // Example: a printed width of 100 and a board of 20 give 100 + 40 + 10 = 150, which is
        // then rounded to an int.
        bgWidth = labelwidth + board * 2 + 10;
        bgLab.width = (int)(bgWidth + 0.5f);
        pos = bgLab.transform.localPosition;
        // The label's x becomes the bubble's x shifted by 10 plus board, and the label keeps its
        // own y.
        pos.x += 10;
        pos.x += board;
        pos.y = lab.transform.localPosition.y;
        lab.transform.localPosition = pos;
    }
}
