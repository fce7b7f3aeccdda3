using UnityEngine;

/// <summary>
/// Match-end screen: the score, both teams' statistics (own team on the left), the experience
/// gained by the played role and one row per player. OK leads through the cup and the role
/// level-up screens, ends the team match on the gateway after a team match, and quits to the
/// lobby.
/// </summary>
public class UIMatchEnd : BaseUI
{
    private MatchEndUINode ui;

    protected override void OnAwake()
    {
        ui = new MatchEndUINode();
        ui.InitListen(transform);
        IsDestroy = true;
        ui.Obj_Item_MatchEndPlayerItem.SetActive(false);
        ui.m_Button_EndOK.onClick = OnEndOKClick;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        AudioManager.Instance.PlaySoundBack("Music_end", 1f);
        MatchData data = Singleton<MatchData>.Instance;
        ShowScore(ui.Sprite_Score11, ui.Sprite_Score12, data.SelfTeam.goal);
        ShowScore(ui.Sprite_Score21, ui.Sprite_Score22, data.OpponentTeam.goal);
        ui.Label_Zhu.text = data.IsHome ? "主队" : "客队";
        ui.Label_Ke.text = data.IsHome ? "客队" : "主队";
        ui.Sprite_Win.gameObject.SetActive(data.SelfTeam.goal > data.OpponentTeam.goal);
        ShowTeamData(data);
        ShowExp(data);
        for (int i = 0; i < data.playerStatistic.Count; i++)
        {
            GameObject go = Instantiate(ui.Obj_Item_MatchEndPlayerItem);
            UIUtil.AddChild(ui.Grid_Grid.transform, go, true);
            go.SetActive(true);
            go.AddComponent<MatchEndPlayerItem>().ShowInfo(data.playerStatistic[i], i, ui.Grid_Grid);
        }
    }

    /// <summary>
    /// "Num" digit sprites as in UIGoal; the tens digit shows only from 10 up.
    /// </summary>
    private void ShowScore(UISprite tens, UISprite units, int goal)
    {
        tens.spriteName = "Num" + (goal / 10 % 10);
        units.spriteName = "Num" + (goal % 10);
        tens.gameObject.SetActive(goal > 9);
    }

    private void ShowTeamData(MatchData data)
    {
        message.m_team_statistic self = data.SelfTeam.teamStatistic ?? new message.m_team_statistic();
        message.m_team_statistic other = data.OpponentTeam.teamStatistic ?? new message.m_team_statistic();
        ui.Label_SheMen1.text = self.shoots.ToString();
        ui.Label_SheMen2.text = other.shoots.ToString();
        ui.Label_ChuanQiu1.text = self.pass_succ.ToString();
        ui.Label_ChuanQiu2.text = other.pass_succ.ToString();
        ui.Label_KongQiu1.text = self.control_ball + "%";
        ui.Label_KongQiu2.text = other.control_ball + "%";
        // Interceptions and steals are the sums of each team's player rows.
        int[] intercept = new int[2];
        int[] steals = new int[2];
        foreach (message.m_player_statistic stat in data.playerStatistic)
        {
            int side = data.IsSelfTeam(stat.player_id) ? 0 : 1;
            intercept[side] += stat.intercept;
            steals[side] += stat.steals;
        }
        ui.Label_LanJie1.text = intercept[0].ToString();
        ui.Label_LanJie2.text = intercept[1].ToString();
        ui.Label_QiangDuan1.text = steals[0].ToString();
        ui.Label_QiangDuan2.text = steals[1].ToString();
    }

    /// <summary>
    /// The bar shows curExp against the level's requirement; it rolls up by the reward, from 0
    /// after a level-up.
    /// </summary>
    private void ShowExp(MatchData data)
    {
        int job = Singleton<PlayerSetting>.Instance.SelectRoleJob;
        ui.Label_EXPPosition.text = UIUtil.GetPosName(job);
        ui.Sprite_EXPPositionbg.spriteName = UIUtil.GetPosSprite(job);
        ui.Label_EXPName.text = Singleton<PlayerSetting>.Instance.NickName;
        ui.Texture_PlayerIcon.mainTexture = UIUtil.GetHeadTex((int)Singleton<GameData>.Instance.SelfDetailInfo.Icon, false);
        ui.Label_EXPLevel.text = "Lv." + data.level;
        ui.Label_EXPAdd.text = "+" + data.matchEndrewardExp;
        PlayerLevelConfig.LvExp lvConfig = ConfigManager.GetPlayerLevelConfigByLev(data.level);
        if (lvConfig == null)
        {
            ui.Slider_EXP.value = 0;
            return;
        }
        int from = data.isLevelUP ? 0 : Mathf.Max(0, data.curExp - data.matchEndrewardExp);
        RunCoroutine(GameUtil.RollSliderAnimation(ui.Slider_EXP, data.curExp - from, from, lvConfig.EXP));
    }

    private void OnEndOKClick(BaseUIButton btn)
    {
        AudioManager.Instance.PlaySoundOnce("ui_endok", 1f);
        // The tutorial's end leaves no cup data (UINewGuide clears it): no cup screen then.
        if (Singleton<GameData>.Instance.MatchEndCupInfo != null)
            UICupUpgrade.ShowUpgrade(OnCupShown);
        else
            OnCupShown();
    }

    private void OnCupShown()
    {
        // Only a level-up (SetUserJobUpLevel) leaves data for the attribute screen.
        if (Singleton<GameData>.Instance.RoleUpgredeAttr != null)
            UIRoleAttrUpgrade.ShowUpgrade(OnUpgradeShown);
        else
            OnUpgradeShown();
    }

    private void OnUpgradeShown()
    {
        if (MatchData.CurrentMode == message.GameMode.Team3v3)
        {
            Singleton<GameModule>.Instance.SendTeamMatchEnd();
        }
        Singleton<Game.MatchManager>.Instance.QuitMatch(true);
    }
}
