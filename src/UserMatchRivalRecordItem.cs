/*
 * Shows one player's line in a finished match's member records, taken from a MsgMatchMemberRecord,
 * and lets the viewer follow that player. A RoleId of 0 marks an AI, which is drawn with a
 * configured AI name and the AI head. The local role gets its own head icon and the self
 * highlight, and anyone else gets a follow or already-followed button based on IsFollow.
 * OnClickAddFollow sends a follow request by NewAccount and switches the buttons when the reply
 * reports success.
 */
using System;

using message;

public class UserMatchRivalRecordItem : BaseUIItem
{
    private UserMatchRivalRecordItemUINode ui;
    private MsgMatchMemberRecord data;

    public UserMatchRivalRecordItem()
    {
        
    }

    public void SetItemInfo(MsgMatchMemberRecord data)
    {
        
        if (ui == null)
        {
            ui = new UserMatchRivalRecordItemUINode();
            ui.InitListen(this.transform);
        }
        // Rebound on each call, and the assignment replaces any earlier handler.
        ui.m_Button_AddFollow.onClick = OnClickAddFollow;


        // A null record is swapped for an empty MsgMatchMemberRecord, so the reads below and the
        // click handler always have an object to use.
        if(data == null)
        {
            data = new MsgMatchMemberRecord();
        }
        this.data = data;

        //如果这个是自己, 则不出现"关注",
        if (data.RoleId == Singleton<GameData>.Instance.RoleId || data.RoleId == 0)
        {
            if (data.RoleId == Singleton<GameData>.Instance.RoleId)
            {
                ui.GameObj_SelfItem.SetActive(true);
            }
            else
            {
                ui.GameObj_SelfItem.SetActive(false);
            }

            ui.m_Button_AddFollow.gameObject.SetActive(false);
			ui.m_Button_HaveFollow.gameObject.SetActive(false);
        }
        else
        {
          
            ui.m_Button_AddFollow.gameObject.SetActive(!data.IsFollow);
			ui.m_Button_HaveFollow.gameObject.SetActive(data.IsFollow);
        }

        UnityEngine.Texture tex = null;
        if (data.RoleId == 0)
        {
            // AI rows take their name from the configured AI name for DLevel and Job, and they
            // hide both sex marks.
            ui.Label_NickName.text = ConfigManager.GetAIFullName(data.DLevel,data.Job);
            ui.Label_NewName.text = string.Empty;
            ui.GameObj_Man.SetActive(false);
            ui.GameObj_Woman.SetActive(false);

            tex = UIUtil.GetHeadTex(0, true);
            ui.Texture_HeadIcon.mainTexture = tex;
        }
        else
        { 
            if(data.RoleId == Singleton<GameData>.Instance.RoleId)
            {
                // The local role's head comes from SelfDetailInfo.Icon instead of the record's
                // Icon.
                tex = UIUtil.GetHeadTex((int)Singleton<GameData>.Instance.SelfDetailInfo.Icon, false);
            }
            else
            {
                tex = UIUtil.GetHeadTex((int)data.Icon, false);
            }
            
            if (String.IsNullOrEmpty(data.NickName))
                ui.Label_NickName.text = string.Empty;
            else
                ui.Label_NickName.text = "昵称:"+data.NickName;

            ui.Label_NewName.text = data.NewAccount;

            bool isMan = data.Sex == 0;

            ui.GameObj_Man.SetActive(isMan);
            ui.GameObj_Woman.SetActive(!isMan);
        }

        ui.Texture_HeadIcon.mainTexture = tex;

        ui.Label_Goal.text = data.Goals.ToString();
        ui.Label_Assists.text = data.Assists.ToString();
        ui.Label_Intercept.text = data.Intercept.ToString();
        ui.Label_Steals.text = data.Steals.ToString();

        // Scores are stored in hundredths, so 1234 shows as 12.3.
        float curScore = data.Scores == 0 ? 0 : data.Scores / 100.0f;
        string s = curScore.ToString("#0.0"); 
        ui.Label_Scores.text = s;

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

        ui.GameObj_Mvp.SetActive(data.IsMvp);
        
    }

    private void OnClickAddFollow(BaseUIButton btn)
    {
        // AI rows and records without an account can't be followed; both cases are only logged.
        if (data.RoleId == 0)
        {
            Debuger.Log("----->> UserMatchRivalRecordItem  data.RoleId == 0 ", LogColor.red);
            return;
        }

        if (String.IsNullOrEmpty(data.NewAccount))
        {
            Debuger.Log("----->> UserMatchRivalRecordItem  data.NewAccount Empty ", LogColor.red);
            return;
        }

        Singleton<GameModule>.Instance.RequestAddFollow(0, data.NewAccount, string.Empty, (err) =>
            {
                // Success is a non-null err with RetCode 0, which switches to the already-followed
                // button. A positive RetCode shows the error tip, and a null err does nothing.
                if (err != null && err.RetCode == 0)
                {
                    ui.m_Button_AddFollow.gameObject.SetActive(false);
       				ui.m_Button_HaveFollow.gameObject.SetActive(true);
                    Singleton<UIManager>.Instance.ShowTip("添加成功!");
                }
                else if (err != null && err.RetCode > 0)
                {
                    Singleton<UIManager>.Instance.ShowErrTip(err);
                }
            });
    }

}
