/*
 * Fills one row of either the fans ranking or the job ranking, through SetFansInfo or SetJobInfo.
 * Either entry point creates the UI node on first use, stores the player Id in the button's Val,
 * and fills rank, icon, gender, names and value columns. Only when the left toggle is Ten does it
 * compare the row with the previous ranking held in GameData and show an up or down marker with
 * the distance moved. For the fans list the lookup is fansRankDic keyed by player Id; for the job
 * list it is jobRankDic keyed by job type, then by player Id. A click parses the Id and requests
 * that user's details before opening the user center.
 */
using UnityEngine;

/// <summary>
/// 游戏里面排行榜二三等奖(射手、助攻、铁闸、不败金身)
/// </summary>
public class GameRankTwoAndThreeItem : BaseUIItem
{
    /// <summary>
    /// Created by whichever setter runs first and shared by both, so one item can switch between
    /// list kinds.
    /// </summary>
    private GameRankTwoAndThreeItemUINode ui = null;

    /// <summary>
    /// itemInfo must not be null; it is dereferenced at once.
    /// </summary>
    public void SetFansInfo(UIGameRank.LeftToggleType leftToggleType,message.RetFansNumRankList.FansUser itemInfo)
    {
        if (ui == null)
        {
            ui = new GameRankTwoAndThreeItemUINode();
            ui.InitListen(transform);

            ui.m_Button_OnClickItem.onClick = OnBtnClick;     
        }
        ui.m_Button_OnClickItem.Val = itemInfo.Id.ToString();

        ///升降标识
        if (leftToggleType == UIGameRank.LeftToggleType.Ten)
        {
            // The checks run in order so the indexer below never sees a null dictionary or a
            // missing key.
            if (Singleton<GameData>.Instance.fansRankDic != null
                && Singleton<GameData>.Instance.fansRankDic.Count > 0
                && Singleton<GameData>.Instance.fansRankDic.ContainsKey(itemInfo.Id)
                )
            {//上次排行里包含本次上线玩家
                // A smaller Rank number is a better place. For example, a player who was 7 and is
                // now 3 shows the up marker with 4.
                if (itemInfo.Rank < Singleton<GameData>.Instance.fansRankDic[itemInfo.Id].Rank)
                {
                    ui.GameObj_UP.SetActive(true);
                    ui.GameObj_Down.SetActive(false);
                    ui.Label_UPNum.text = (Singleton<GameData>.Instance.fansRankDic[itemInfo.Id].Rank - itemInfo.Rank) + "";
                }
                else if (itemInfo.Rank > Singleton<GameData>.Instance.fansRankDic[itemInfo.Id].Rank)
                {
                    ui.GameObj_UP.SetActive(false);
                    ui.GameObj_Down.SetActive(true);
                    ui.Label_DownNum.text = (itemInfo.Rank - Singleton<GameData>.Instance.fansRankDic[itemInfo.Id].Rank) + "";
                }
                else
                {
                    // An unchanged rank shows no marker.
                    ui.GameObj_UP.SetActive(false);
                    ui.GameObj_Down.SetActive(false);
                }
            }
            else
            {
                ui.GameObj_UP.SetActive(false);
                ui.GameObj_Down.SetActive(false);
            }
        }
        else
        {
            ui.GameObj_UP.SetActive(false);
            ui.GameObj_Down.SetActive(false);
        }
        //排名
        ui.Label_Rank.text = itemInfo.Rank + "";
        //头像
        ui.Texture_Icon.mainTexture = UIUtil.GetHeadTex((int)itemInfo.Icon);
      
        if (itemInfo.Sex == 0)
        {
            ui.GameObj_Man.SetActive(true);
            ui.GameObj_Woman.SetActive(false);
        }
        else
        {
            ui.GameObj_Man.SetActive(false);
            ui.GameObj_Woman.SetActive(true);
        }
        //玩家名称
        ui.Label_Name.text = itemInfo.Account;
        if (itemInfo.Aliases != string.Empty)
        {
            ui.Label_NickName.text = itemInfo.Aliases;
            ui.GameObj_NameInfo.transform.localPosition = new Vector3(-198.0f, 8.0f, 0);
        }
        else
        {
            ui.Label_NickName.text = string.Empty;
            ui.GameObj_NameInfo.transform.localPosition = new Vector3(-198.0f, 0, 0);
        }
        //效果
        if(leftToggleType != UIGameRank.LeftToggleType.Total)
        {
            ui.Label_Number.text = itemInfo.IncFanNum + "";
        }
        else
        {
            ui.Label_Number.text = string.Empty;
        }
        //状态
        ui.Label_State.text = itemInfo.AllFanNum + "";
    }

    public void SetJobInfo(UIGameRank.TopToggleType topToggleType, UIGameRank.LeftToggleType leftToggleType, message.RetJobNumRankList.JobsUser itemInfo)
    {
        if (ui == null)
        {
            ui = new GameRankTwoAndThreeItemUINode();
            ui.InitListen(transform);

            ui.m_Button_OnClickItem.onClick = OnBtnClick;  
        }
        ui.m_Button_OnClickItem.Val = itemInfo.Id.ToString();

        // Maps the top toggle to the jobRankDic key: FW is 1, MF is 2 and DF is 3. For any other
        // toggle the key stays 1 and Label_Number keeps its previous text.
        int iCurrentType = 1;
        if (topToggleType == UIGameRank.TopToggleType.FW)//射手
        {
            iCurrentType = 1;
            ui.Label_Number.text = itemInfo.Goals.ToString();
        }
        else if (topToggleType == UIGameRank.TopToggleType.MF)//助攻
        {
            iCurrentType = 2;
            ui.Label_Number.text = itemInfo.Assists.ToString();
        }
        else if (topToggleType == UIGameRank.TopToggleType.DF)//铁闸
        {
            iCurrentType = 3;
            ui.Label_Number.text = itemInfo.Intercept.ToString();
        }

        if (leftToggleType == UIGameRank.LeftToggleType.Ten)
        {
            if (Singleton<GameData>.Instance.jobRankDic != null
                && Singleton<GameData>.Instance.jobRankDic.Count > 0
               )
            {
                // Each failed level of this nested lookup (type missing or empty, then player
                // missing) hides both markers.
                if (Singleton<GameData>.Instance.jobRankDic.ContainsKey(iCurrentType)
                    && Singleton<GameData>.Instance.jobRankDic[iCurrentType].Count > 0)
                {//上次排行里包含排行类型
                    // The previous ranking for this job type, keyed by player Id. The rank
                    // arithmetic below matches the fans version.
                    System.Collections.Generic.Dictionary<ulong, message.RetJobNumRankList.JobsUser> dicnew = Singleton<GameData>.Instance.jobRankDic[iCurrentType];
                    if (dicnew.ContainsKey(itemInfo.Id))
                    {
                        if (itemInfo.Rank < dicnew[itemInfo.Id].Rank)
                        {
                            ui.GameObj_UP.SetActive(true);
                            ui.GameObj_Down.SetActive(false);
                            ui.Label_UPNum.text = (dicnew[itemInfo.Id].Rank - itemInfo.Rank) + "";
                        }
                        else if (itemInfo.Rank > dicnew[itemInfo.Id].Rank)
                        {
                            ui.GameObj_UP.SetActive(false);
                            ui.GameObj_Down.SetActive(true);
                            ui.Label_DownNum.text = (itemInfo.Rank - dicnew[itemInfo.Id].Rank) + "";
                        }
                        else
                        {
                            ui.GameObj_UP.SetActive(false);
                            ui.GameObj_Down.SetActive(false);
                        }
                    }
                    else
                    {
                        ui.GameObj_UP.SetActive(false);
                        ui.GameObj_Down.SetActive(false);
                    }
                }
                else
                {
                    ui.GameObj_UP.SetActive(false);
                    ui.GameObj_Down.SetActive(false);
                }
            }
            else
            {
                ui.GameObj_UP.SetActive(false);
                ui.GameObj_Down.SetActive(false);
            }
        }
        else
        {
            ui.GameObj_UP.SetActive(false);
            ui.GameObj_Down.SetActive(false);
        }
        //排名
        ui.Label_Rank.text = itemInfo.Rank + "";
        //头像
        ui.Texture_Icon.mainTexture = UIUtil.GetHeadTex((int)itemInfo.Icon);

        if (itemInfo.Sex == 0)
        {
            ui.GameObj_Man.SetActive(true);
            ui.GameObj_Woman.SetActive(false);
        }
        else
        {
            ui.GameObj_Man.SetActive(false);
            ui.GameObj_Woman.SetActive(true);
        }
        //玩家名称
        ui.Label_Name.text = itemInfo.Account;
        if (itemInfo.Aliases != string.Empty)
        {
            ui.Label_NickName.text = itemInfo.Aliases;
            ui.GameObj_NameInfo.transform.localPosition = new Vector3(-198.0f, 8.0f, 0);
        }
        else
        {
            ui.Label_NickName.text = string.Empty;
            ui.GameObj_NameInfo.transform.localPosition = new Vector3(-198.0f, 0, 0);
        }

        //状态
        ui.Label_State.text = itemInfo.Wins.ToString();
    }

    /// <summary>
    /// Val is set by both setters before any click can reach here; ulong.Parse throws if it is not
    /// numeric.
    /// </summary>
    private void OnBtnClick(BaseUIButton btn)
    {
        Singleton<GameModule>.Instance.RequestDetailInfo(ulong.Parse(btn.Val), () =>
        {
            Singleton<UIManager>.Instance.OpenUI<UIUserCenter>();
        });
    }
}
