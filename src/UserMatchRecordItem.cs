
/*
 * Shows one row of the player's match history from a MsgMatchRecord. When clicked, it fetches that
 * match's per-member records and opens the rival-record screen. SetItemInfo builds the UI node
 * once, rebinds the click handler on every call and blanks all fields for a null record. On a
 * click, OnClickItem checks the guards and sends the request, then MatchMemberRecordCall stores
 * the reply in GameData before opening UIUserMatchRivalRecord.
 */
using message;

public class UserMatchRecordItem : BaseUIItem
{
    private UserMatchRecordItemUINode ui;
    private MsgMatchRecord record_data;
    private UnityEngine.Color win_color = new UnityEngine.Color(1f, 217f / 255f, 83f / 255f, 1f);
    private UnityEngine.Color lose_color = new UnityEngine.Color(1f, 1f, 1f, 1f);
    public UserMatchRecordItem()
    {

    }

    public void SetItemInfo(message.MsgMatchRecord data)
    {
        if (ui == null)
        {
            ui = new UserMatchRecordItemUINode();
            ui.InitListen(this.transform);
        }
        // Rebound on each call, and the assignment replaces any earlier handler.
        ui.m_Button_ClickItem.onClick = OnClickItem;


        record_data = data;
        // A null record blanks every text field, the position sprite and the MVP mark, and a later
        // click on it does nothing.
        if (data == null)
        {

            ui.Label_Name.text = string.Empty;
            ui.Label_Win.text = string.Empty;
            ui.Label_Goal.text = string.Empty;
            ui.Label_Assists.text = string.Empty;
            ui.Label_Intercept.text = string.Empty;
            ui.Label_Steals.text = string.Empty;
            ui.Label_Scores.text = string.Empty;

            ui.Label_Position.text = string.Empty;
            ui.Sprite_Position.spriteName = string.Empty;

            ui.Label_MVP.gameObject.SetActive(false);
        }
        else
        {
            ui.Label_Name.text = data.NickName;

            // A result of 1 shows a win in gold, while 2 shows a loss and 3 a draw, both in white.
            // Any other value keeps the text and colour from before.
            switch(data.MatchResult)
            {
                case 1:
                    {
                        ui.Label_Win.text = "胜";
                        ui.Label_Win.color = win_color;
                    }
                    break;
                case 2:
                    {
                        ui.Label_Win.text = "负";
                        ui.Label_Win.color = lose_color;
                    }
                    break;
                case 3:
                    {
                        ui.Label_Win.text = "平";
                        ui.Label_Win.color = lose_color;
                    }
                    break;
                default:
                    break;
            }

            ui.Label_Goal.text =  data.Goals.ToString();
            ui.Label_Assists.text = data.Assists.ToString();
            ui.Label_Intercept.text = data.Intercept.ToString();
            ui.Label_Steals.text = data.Steals.ToString();
            // Scores are stored in hundredths: 856 becomes 8.56 and shows as 8.6 under #0.0, and 0
            // shows 0.0.
            float curScore = data.Scores == 0 ? 0 : data.Scores / 100.0f;
            string s = curScore.ToString("#0.0");
            ui.Label_Scores.text = s;

            ui.Label_MVP.gameObject.SetActive(data.IsMvp);

            if (data.Job != 0)
            {
                ui.Label_Position.text = UIUtil.GetPosName(data.Job);
                ui.Sprite_Position.spriteName = UIUtil.GetPosSprite(data.Job);
            }
            else
            {
                ui.Label_Position.text = string.Empty;
                ui.Sprite_Position.spriteName = string.Empty;
            }
        }
    }

    private void OnClickItem(BaseUIButton btn)
    {

        // Details open only for the local player's own history. When the user centre shows another
        // role, the click is just logged.
        if (UIUserCenter.Instance.UserInfo != null && UIUserCenter.Instance.UserInfo.RoleId != Singleton<GameData>.Instance.RoleId)
        { 
              Debuger.Log("----->>不是自己的数据不能看");
              return;
        }

        if(this.record_data == null)
        {
            return;
        }

        // An Id of 0 shows a tip that the match is too old to find, and no request is sent.
        if (record_data.Id == 0)
        {
           Singleton<UIManager>.Instance.ShowTip("这局比赛过于久远, 已经找不到记录了");
            return;
        }

        Singleton<GameModule>.Instance.RequestMatchMemberRecord(Singleton<GameData>.Instance.RoleId, record_data.Id, MatchMemberRecordCall);
    }

    private void MatchMemberRecordCall(MsgMatchMemberRecordList msg, RetErrorMsg err)
    {
        // An error shows its tip, but a non-null msg is still stored and still opens the
        // rival-record screen.
        if (err != null)
        {
            Singleton<UIManager>.Instance.ShowErrTip(err);
        }

        if (msg!=null)
        {
            Singleton<GameData>.Instance.SetMatchMemberRecord(msg);
            Singleton<UIManager>.Instance.OpenUI<UIUserMatchRivalRecord>();
        }
    }
}
