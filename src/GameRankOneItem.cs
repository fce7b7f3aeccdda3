/*
 * Fills one row of the level ranking list from a server LevelUser record and lets the player open
 * that user's details. SetInitInfo builds the UI node on its first call and then writes rank, head
 * icon, gender, names, region and cup level into it on every call, so a row can be reused for new
 * data. The player Id travels through the button's Val as text. OnBtnClick parses it back to a
 * ulong and passes it to RequestDetailInfo, whose callback opens UIUserCenter.
 */
using UnityEngine;

/// <summary>
/// 游戏里面排行榜一等奖(关卡排行)
/// </summary>
public class GameRankOneItem : BaseUIItem
{
    private GameRankOneItemUINode ui = null;
    /// <summary>
    /// Holds the record from the latest SetInitInfo call; each call replaces it.
    /// </summary>
    private message.RetGLevelRankList.LevelUser itemInfo = null;

    public void SetInitInfo(int i, message.RetGLevelRankList.LevelUser data)
    {
        itemInfo = data;
        // The UI node and click handler are bound only on the first call for this item; the player Id is bound on every call.
        if (ui == null)
        {
            ui = new GameRankOneItemUINode();
            ui.InitListen(transform);
            ui.m_Button_OnClickItem.onClick = OnBtnClick;    
        }
        // OnBtnClick parses this text back with ulong.Parse, so Val must stay the plain decimal
        // Id.
        ui.m_Button_OnClickItem.Val = itemInfo.Id.ToString();
        //排名
        ui.Label_Rank.text = itemInfo.Rank + "";
        //头像
        ui.Texture_Icon.mainTexture = UIUtil.GetHeadTex((int)itemInfo.Icon);

        // Sex 0 shows the male icon; any other value shows the female icon.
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
        // With an alias, the name block moves up 8 units to make room for the nickname line. Both
        // branches set the same x, so a reused row always has its offset reset.
        if (itemInfo.Aliases != string.Empty)
        {
            ui.Label_NickName.text = itemInfo.Aliases;
            ui.GameObj_NameInfo.transform.localPosition = new Vector3(-237.0f, 8.0f, 0);
        }
        else
        {
            ui.Label_NickName.text = string.Empty;
            ui.GameObj_NameInfo.transform.localPosition = new Vector3(-237.0f, 0, 0);
        }
        //地区
        string currentIcon = string.Empty;
        string sPrvince = string.Empty;
        string sCity = string.Empty;
        // RendLocal splits Location into three outputs: the first two are joined for the label
        // text, and the third is used as a sprite name.
        GameUtil.RendLocal(itemInfo.Location, out sPrvince, out currentIcon, out sCity);
        ui.Label_Country.text = sPrvince + currentIcon;
        // When the third output is empty the sprite is left alone, so a reused row keeps its
        // earlier flag sprite.
        if (!string.IsNullOrEmpty(sCity))
        {
            ui.Sprite_Country.spriteName = sCity;
        }
        //等级
        UICupShortInfo mUICupShortInfo = ui.Obj_UI_CupShortInfo.GetComponent<UICupShortInfo>();
        // Adds the component on first use so that Init below always has a target.
        if (mUICupShortInfo == null)
        {
            mUICupShortInfo = ui.Obj_UI_CupShortInfo.AddComponent<UICupShortInfo>();
        }
        mUICupShortInfo.Init((int)itemInfo.Level, (int)itemInfo.Stars);
    }

    private void OnBtnClick(BaseUIButton obj)
    {
        Singleton<GameModule>.Instance.RequestDetailInfo(ulong.Parse(obj.Val), () =>
        {
            Singleton<UIManager>.Instance.OpenUI<UIUserCenter>();
        });
 
    }
    
}
