/*
 * Fills one row of the end-of-match statistics list and animates it into place. ShowInfo places
 * the row by its index, staggers its slide and fade tweens, and reads job, name, MVP and team data
 * from MatchData. It then colours the row for own player, teammate or opponent, shows either NPC
 * or player details, and shows follow controls. OnClickAddFollow sends a follow request and, on
 * success, swaps the button for the followed marker. It relies on infoData and nick_name, which
 * ShowInfo sets.
 */
using System;
using UnityEngine;

public class MatchEndPlayerItem : MonoBehaviour
{
    private MatchEndPlayerItemUINode ui = null;
    private message.m_player_statistic infoData = null;
    String nick_name = String.Empty;
    public void ShowInfo(message.m_player_statistic data, int i, UIGrid uiGrid)
    {
        // A new UI node is built on every call, so each call rebinds all labels.
        ui = new MatchEndPlayerItemUINode();
        ui.InitListen(transform);
        infoData = data;
        // For row i=2 with a cellHeight of 80, the row starts at (200,-160,0) and slides to
        // (0,-160,0). TweenPosition and TweenAlpha must already be on this object, since
        // GetComponent results are used unchecked.
        transform.localPosition = new Vector3(200, i * -uiGrid.cellHeight, 0);

        TweenPosition mTweenPosition = transform.GetComponent<TweenPosition>();
        mTweenPosition.from = new Vector3(200, i * -uiGrid.cellHeight, 0);
        mTweenPosition.to = new Vector3(0, i * -uiGrid.cellHeight, 0);
        // Rows start 0.2 s apart and each fade lags its slide by 0.1 s. For example, row 3 slides
        // at 0.6 s and fades at 0.7 s.
        mTweenPosition.delay = i * 0.2f;

        TweenAlpha mTweenAlpha = transform.GetComponent<TweenAlpha>();
        mTweenAlpha.delay = 0.1f + i * 0.2f;

        UserInfo playerInfo = Singleton<MatchData>.Instance.GetInfo(infoData.player_id);
        ui.Label_Position.text = UIUtil.GetPosName(playerInfo.baseinfo.job);
        ui.Sprite_Postionbg.spriteName = UIUtil.GetPosSprite(playerInfo.baseinfo.job);

        nick_name = Singleton<MatchData>.Instance.GetPName(infoData.player_id);
        ui.Label_JinQiu.text = infoData.goals.ToString();
        ui.Label_ZhuGong.text = infoData.assists.ToString();
        ui.Label_LanJie.text = infoData.intercept.ToString();
        ui.Label_QiangDuan.text = infoData.steals.ToString();
        // scores is stored in hundredths. For example, 812 becomes 8.12 and is shown as "8.1".
        ui.Label_PingFen.text = (infoData.scores / 100f).ToString("F1");
        // Reset first, because only the matching MVP id turns the marker back on.
        ui.GameObj_mvp.SetActive(false);
        if (Singleton<MatchData>.Instance.mvpPlayerID == infoData.player_id)
        {
            ui.GameObj_mvp.SetActive(true);
        }

        // Own team rows get one background with white text, and the local player's text is yellow.
        // Opponent rows get the other background with grey text.
        if (Singleton<MatchData>.Instance.IsSelfTeam(infoData.player_id))
        {
            ui.Sprite_BG.spriteName = "lim_02";
            if (Singleton<MatchData>.Instance.IsSelf(infoData.player_id))
            {
                ui.Label_Name.color = new Color32(255, 236, 106, 255);
                ui.Label_ZhuGong.color = ui.Label_ZhuGong.color = ui.Label_JinQiu.color
                    = ui.Label_LanJie.color = ui.Label_QiangDuan.color = ui.Label_PingFen.color
                    = new Color32(255, 236, 106, 255);
            }
            else
            {
                ui.Label_Name.color = new Color32(255, 255, 255, 255);
                ui.Label_ZhuGong.color = ui.Label_ZhuGong.color = ui.Label_JinQiu.color
                    = ui.Label_LanJie.color = ui.Label_QiangDuan.color = ui.Label_PingFen.color
                    = new Color32(255, 255, 255, 255);
            }
        }
        else
        {
            ui.Sprite_BG.spriteName = "lim_01";
            ui.Label_Name.color = ui.Label_ZhuGong.color = ui.Label_JinQiu.color 
                = ui.Label_LanJie.color = ui.Label_QiangDuan.color = ui.Label_PingFen.color 
                = new Color32(153, 153, 153, 255);
        }

        // NPC rows hide the level icon and flag, use the default head texture, and show the AI
        // name group instead of the player name group.
        if (infoData.is_npc)
        {
            //等级图标
            ui.Sprite_Level.gameObject.SetActive(false);
            //头像 
            ui.Texture_Img.mainTexture = UIUtil.GetHeadTex(0, true);

            ui.GameObj_AIName.SetActive(true);
            ui.GameObj_PlayerName.SetActive(false);
            ui.Label_AIName.text = Singleton<MatchData>.Instance.GetPName(infoData.player_id);
            ui.Sprite_Country.gameObject.SetActive(false);
        }
        else
        {
            //等级图标
            ui.Sprite_Level.gameObject.SetActive(true);
            // With no config for rank_level, the level icon is hidden instead of left with a stale
            // sprite.
            SeasonRankUIConfig mSeasonRankUIConfig = ConfigManager.GetSeasonRankUIConfigByLevel((int)infoData.rank_level);
            if (mSeasonRankUIConfig != null)
            {
                ui.Sprite_Level.spriteName = mSeasonRankUIConfig.Icon_NormalCup;
            }
            else
            {
                ui.Sprite_Level.gameObject.SetActive(false);
            }

            //头像
            ui.Texture_Img.mainTexture = UIUtil.GetHeadTex((int)infoData.Icon);

            ui.GameObj_AIName.SetActive(false);
            ui.GameObj_PlayerName.SetActive(true);
            ui.Label_Name.text = nick_name;
            ui.Label_Alias.text = infoData.new_account;

            //性别
            if (infoData.sex == 0)
            {
                ui.GameObj_Man.SetActive(true);
                ui.GameObj_WoMan.SetActive(false);
            }
            else
            {
                ui.GameObj_Man.SetActive(false);
                ui.GameObj_WoMan.SetActive(true);
            }

            //地区
            ui.Sprite_Country.gameObject.SetActive(true);
            string currentIcon = String.Empty;
            string sPrvince = String.Empty;
            string sCity = String.Empty;
            GameUtil.RendLocal(infoData.location, out sPrvince, out currentIcon, out sCity);
            ui.Label_Address.text = sPrvince + currentIcon;

            // The flag sprite is replaced only when the third output is non-empty.
            if (!string.IsNullOrEmpty(sCity))
            {
                ui.Sprite_Country.spriteName = sCity;
            }
        }

        // Other human players show either the followed marker or the add button, depending on
        // is_follow.
        if (infoData.is_npc || infoData.role_id == Singleton<GameData>.Instance.RoleId)
        {
            //NPC和自己不需要添加
            ui.GameObj_HaveFollow.SetActive(false);
            ui.m_Button_AddFollow.gameObject.SetActive(false);
            
        }
        else
        {
            ui.GameObj_HaveFollow.SetActive(infoData.is_follow);
            ui.m_Button_AddFollow.gameObject.SetActive(!infoData.is_follow);
            ui.m_Button_AddFollow.onClick = OnClickAddFollow;
        }
    }

    private void OnClickAddFollow(BaseUIButton btn)
    {
        // RetCode 0 swaps in the followed marker, and a positive code shows an error tip. A null
        // reply or a negative code changes nothing.
        Singleton<GameModule>.Instance.RequestAddFollow(infoData.role_id, string.Empty, nick_name, (message.RetErrorMsg err) =>
        {
            if (err != null && err.RetCode == 0)
            {
                ui.GameObj_HaveFollow.SetActive(true);
                ui.m_Button_AddFollow.gameObject.SetActive(false);
            }
            else if (err != null && err.RetCode > 0)
            {
                Singleton<UIManager>.Instance.ShowErrTip(err);
            }
        });
    }
}
