using System;
using UnityEngine;

/// <summary>
/// Clicks on a team chat row, as on a private chat row: another player's head (or, on the own row,
/// the name, which stands for the receiver) opens their detail box when they are online.
/// </summary>
public partial class TeamChatItem
{
    public void OnHeadBtnClick(GameObject go)
    {
        ShowPlayer(Info.UserId);
    }

    public void OnUserNameClick(GameObject go)
    {
        ShowPlayer(Info.ReceiverId);
    }

    private void ShowPlayer(ulong id)
    {
        if (id == Singleton<GameData>.Instance.RoleId)
        {
            return;
        }
        Action<message.RetPlayerState, message.RetErrorMsg> callback = (message.RetPlayerState state, message.RetErrorMsg err) => {
            if (state != null && state.State != 0)
            {
                Singleton<GameModule>.Instance.RequestDetailInfo(id, () => {
                    Singleton<UIManager>.Instance.OpenUI<UISmallDetailBox>();
                });
            }
            else if (state != null && state.State == 0)
            {
                Singleton<UIManager>.Instance.ShowTip("离线玩家不能私聊!");
            }
            else if (err.RetCode > 0)
            {
                Singleton<UIManager>.Instance.ShowErrTip(err);
            }
        };
        Singleton<GameModule>.Instance.RequestChatPlayerState(callback, id);
    }
}
