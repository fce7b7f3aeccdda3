/*
 * Renders one suit entry. SetItemInfo builds the UI once, then on every call derives the level,
 * star count and collection progress through SuitComplicValue and lays them out. Unowned suits
 * show the make button and the progress bar; owned ones show upgrade and progress, or a full-level
 * tip once IsFullLevel is set. The view, make and upgrade buttons first run OnClickItem to
 * highlight the entry and notify UIAvatarSuitPage, then set static fields on the target window and
 * open it.
 */
using System.Collections.Generic;
using UnityEngine;
using message;

public class AvatarSuitItem : BaseUIItem
{
	AvatarSuitItemUINode ui;
	p_avatar_suit_on_sell_info Info;
    List<UISprite> starSpList;
    SuitComplicValue comValue;
    /// <summary>
    /// Format for the stage label; the level is shown one-based, so CurLevel 0 is formatted as 1
    /// through UIUtil.NumToChienes.
    /// </summary>
    string str = "{0}阶形态";
	public AvatarSuitItem()
	{

	}

	public void SetItemInfo(p_avatar_suit_on_sell_info info)
	{
        // The node, star list and handlers are built only on the first call, so refilling the item
        // for another suit keeps them and only refreshes the contents.
        if (ui == null)
        {
            ui = new AvatarSuitItemUINode();
            ui.InitListen(transform);
            starSpList = new List<UISprite>();
            starSpList.Add(ui.Sprite_Starts_0);
            starSpList.Add(ui.Sprite_Starts_1);
            starSpList.Add(ui.Sprite_Starts_2);
            starSpList.Add(ui.Sprite_Starts_3);
            starSpList.Add(ui.Sprite_Starts_4);

            ui.m_Button_View.onClick = OnClickView;
            ui.m_Button_ToUpgrede.onClick = OnClickUpgrade;
            ui.m_Button_ToMake.onClick = onClickToMake;
            ui.m_Button_Item.onClick = OnClickItem;
        }
		Info = info;
        string name = string.Empty;
		AvatarConfig.Suit config = ConfigManager.GetSuit(info.on_sell.id);
		if(config != null)
		{
        	name = config.Name;
		}
		comValue = new SuitComplicValue(info);
        ui.Label_Name.text = name;
		ui.Label_LevelState.text = string.Format(str, UIUtil.NumToChienes(comValue.CurLevel+1));
        ///设置进度
        if (comValue.Progress == 0)
        {
            // Zero progress shows a plain "0%" instead of the "0.0%" the format below would give.
            ui.Label_CollectProgress.text = 0 + "%";
        }
        else
        {
            // Example: progress 0.456 becomes 45.6 and is shown as "45.6%".
            float num = comValue.Progress * 100f;
            ui.Label_CollectProgress.text = num.ToString("#0.0") + "%";
        }
        

		ui.Slider_Collect.value = comValue.Progress;
        // LevelSteps-1 is the number of visible star slots: a suit with 4 group ids shows slots 0
        // to 2 and hides 3 and 4.
        SetStarState(comValue.CurStar, comValue.LevelSteps-1);
        ResetStateLabelPos(comValue.LevelSteps-1);

        bool isHave = info.on_bag != null;
        if(isHave == false)
        {
            ui.m_Button_ToMake.gameObject.SetActive(true);
            ui.Slider_Collect.gameObject.SetActive(true);
        }
        else
        {
            ui.m_Button_ToMake.gameObject.SetActive(false);
            // At full level, the upgrade button and progress bar hide and the full-level tip shows
            // in their place.
            if (comValue.IsFullLevel)
            {
                ui.m_Button_ToUpgrede.gameObject.SetActive(false);
                ui.Slider_Collect.gameObject.SetActive(false);
                ui.GameObj_FullLevelTip.SetActive(true);
            }
            else
            {
                ui.Slider_Collect.gameObject.SetActive(true);
                ui.m_Button_ToUpgrede.gameObject.SetActive(true);
            }
        }

	}

    /// <summary>
    /// Puts the stage label 6 units right of the last visible star; with cell width 40 and maxStar
    /// 3, the label sits at grid x + 126.
    /// </summary>
    void ResetStateLabelPos(int maxStar)
    {
        Vector3 gridPos = ui.Grid_Starts.transform.localPosition;
        float itemWidth = ui.Grid_Starts.cellWidth;
        float x = itemWidth * maxStar;
        Vector3 labelPos = ui.Label_LevelState.transform.localPosition;
        labelPos.x = gridPos.x + x + 6;
        ui.Label_LevelState.transform.localPosition = labelPos;
    }

    /// <summary>
    /// Lights the first star sprites and hides every slot at index satrMax or above, so a star
    /// value above satrMax still shows only satrMax stars.
    /// </summary>
    void SetStarState(int star, int satrMax)
    {
        if (starSpList == null)
            return;

        for (int i = 0; i < starSpList.Count; i++)
        {
            if (i < star)
            {
                starSpList[i].spriteName = "star_1";
            }
            else
            {
                starSpList[i].spriteName = "star_0";
            }
            if (i >= satrMax)
            {
                starSpList[i].gameObject.SetActive(false);
            }
            else
            {
                starSpList[i].gameObject.SetActive(true);
            }
        }
    }
    void OnClickView(BaseUIButton btn)
    {
        OnClickItem(null);
        // The window reads its inputs from static fields, so they are set before OpenUI.
        UIAvatarSuitView.Info = Info;
        UIAvatarSuitView.ComplicValue = comValue;
        Singleton<UIManager>.Instance.OpenUI<UIAvatarSuitView>();
    }
    void onClickToMake(BaseUIButton btn)
    {
        OnClickItem(null);
        UISuitLevelUp.Info = Info;
        // Making and upgrading open the same level-up window with the same inputs.
        UISuitLevelUp.AvatarInfo = UIAvatarEquip.Instance.GetCurAvaterData();
        Singleton<UIManager>.Instance.OpenUI<UISuitLevelUp>();
    }

    void OnClickUpgrade(BaseUIButton btn)
    {
        OnClickItem(null);
        UISuitLevelUp.Info = Info;
        UISuitLevelUp.AvatarInfo = UIAvatarEquip.Instance.GetCurAvaterData();
        Singleton<UIManager>.Instance.OpenUI<UISuitLevelUp>();

    }

    public void SetOnDoom(bool isDoom)
	{
		ui.GameObj_Doom.SetActive(isDoom);
	}
    void OnClickItem(BaseUIButton btn)
    {
		SetOnDoom(true);
		UIAvatarSuitPage.Instance.OnDoomItem(Info);
    }

}
