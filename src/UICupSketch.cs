/*
 * Shows the player's current cup level and lets them step one level ahead to preview the next cup.
 * Callers set the static UserCurLevel and UserCurStar first. OnRefreshUI draws that level and sets
 * the browsable range to at most two levels. OnRefeshItem redraws for a level and records it in
 * curClickLevel. The arrows move within that range, and the tip button reads curClickLevel to open
 * UICupDescribeBox for the shown level.
 */
using UnityEngine;
using System.Collections.Generic;

public class UICupSketch : BaseUI
{
    CupSketchUINode ui;
    public static int UserCurLevel;
    public static int UserCurStar;
    UIPlayTween playTween;

    /// <summary>
    /// min_level is always UserCurLevel. max_level is UserCurLevel + 1, or UserCurLevel again when
    /// the next level has no UI config.
    /// </summary>
    int min_level;
    int max_level;
    int curClickLevel;

    Vector3 super_base_pos;

    List<UISprite> starSpList;

    public UICupSketch()
    {

    }

    protected override void OnAwake()
    {
        base.OnAwake();
        ui = new CupSketchUINode();
        ui.InitListen(transform);

        // Both star groups start hidden; OnRefeshItem shows the one that fits the cup type.
        ui.GameObj_NormalStar.SetActive(false);
        ui.GameObj_SuperStarInfo.SetActive(false);

        starSpList = new List<UISprite>();
        starSpList.Add(ui.Sprite_CupStar_0);
        starSpList.Add(ui.Sprite_CupStar_1);
        starSpList.Add(ui.Sprite_CupStar_2);
        starSpList.Add(ui.Sprite_CupStar_3);
        starSpList.Add(ui.Sprite_CupStar_4);
        starSpList.Add(ui.Sprite_CupStar_5);
        starSpList.Add(ui.Sprite_CupStar_6);

        playTween = gameObject.GetComponent<UIPlayTween>();

        ui.m_Button_Close.onClick = OnCloseUI;
        ui.m_Button_ClosePage.onClick = OnCloseUI;
        ui.m_Button_LeftArrow.onClick = OnLeftArrow;
        ui.m_Button_RightArrow.onClick = OnRightArrow;
        ui.m_Button_Tip.onClick = OnTipDescript;

        // The base position is captured once, so the offsets chosen in OnRefeshItem replace each
        // other instead of adding up.
        super_base_pos = ui.GameObj_SuperStarInfo.gameObject.transform.localPosition;

        OnRefreshUI();
    }

    protected override void OnOpen()
    {
        base.OnOpen();

        if (playTween != null)
        {
            playTween.resetOnPlay = true;
            playTween.Play(true);
        }

        // Paging starts on the current level, so there is nothing to the left. The right arrow
        // stays only if max_level, set by OnRefreshUI, is above curClickLevel.
        ui.m_Button_LeftArrow.gameObject.SetActive(false);

        if (curClickLevel >= max_level)
        {
            ui.m_Button_RightArrow.gameObject.SetActive(false);
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
        IsDestroy = true;
    }

    void OnTipDescript(BaseUIButton btn)
    {
        Debuger.Log("---->>>>   ");

        UICupDescribeBox.CurLevel = curClickLevel;
        Singleton<UIManager>.Instance.OpenUI<UICupDescribeBox>();

    }

    void OnCloseUI(BaseUIButton btn)
    {
        Singleton<UIManager>.Instance.CloseUI<UICupSketch>();
    }
    /// <summary>
    /// The range holds at most two levels, so one step left always lands on the current level. That
    /// is why the left arrow is hidden and the right one shown afterward.
    /// </summary>
    void OnLeftArrow(BaseUIButton btn)
    {
        if (curClickLevel <= min_level)
        {
            return;
        }

        int nextClick = curClickLevel - 1;

        // Only the player's own level shows their stars; any other level is previewed with 0
        // stars.
        if (nextClick == UserCurLevel)
        {
            OnRefeshItem(nextClick,UserCurStar);
        }
        else
        {
            OnRefeshItem(nextClick, 0);
        }

        ui.m_Button_LeftArrow.gameObject.SetActive(false);
        ui.m_Button_RightArrow.gameObject.SetActive(true);
    }
    void OnRightArrow(BaseUIButton btn)
    {
        if (curClickLevel >= max_level)
        {
            return;
        }

        int nextClick = curClickLevel + 1;
        if (nextClick == UserCurLevel)
        {
            OnRefeshItem(nextClick, UserCurStar);
        }
        else
        {
            OnRefeshItem(nextClick, 0);
        }

        // After one step right, the view is on max_level, so only the left arrow stays.
        ui.m_Button_LeftArrow.gameObject.SetActive(true);
        ui.m_Button_RightArrow.gameObject.SetActive(false);
    }

    void OnRefreshUI()
    {
        // Drawing runs before min_level and max_level are set; OnRefeshItem does not read them.
        OnRefeshItem(UserCurLevel , UserCurStar);
        

        min_level = UserCurLevel;
        max_level = UserCurLevel+1;

        if (ConfigManager.GetSeasonRankUIConfigByLevel(max_level) == null)
        {
            max_level = UserCurLevel;
        }

    }

    void OnRefeshItem(int cur_level , int cur_star)
    {
        curClickLevel = cur_level;

        SeasonRankUIConfig uiData = ConfigManager.GetSeasonRankUIConfigByLevel(cur_level);

        if (uiData != null)
        {
            ui.Label_CupName.text = uiData.CupName;

            // The title uses one fixed text for the player's own level and another for any other
            // level.
            if (cur_level == UserCurLevel)
            {
                ui.Label_TitleName.text = "当前段位";
            }
            else
            {
                ui.Label_TitleName.text = "下一段位";
            }
        }

        ui.Texture_Icon.mainTexture = UIUtil.GetHonourIconTex(curClickLevel);

        // A missing UI config counts as a normal cup, so the normal star group is shown.
        bool isSupper = uiData != null && ConfigManager.IsSuperCup(uiData.Level);
        ui.GameObj_NormalStar.SetActive(!isSupper);
        ui.GameObj_SuperStarInfo.SetActive(isSupper);

        if (!isSupper)
        {
            SeasonRankConfig itemData = ConfigManager.GetSeasonRankConfigByLevel(cur_level);
            if (itemData != null)
            {
                SetStarInfo(itemData.Star , cur_star);
            }
        }
        else
        {
            int testnum = ConfigManager.GetSeasonRankSuperTotalStarByLevel(cur_level, cur_star);
            ui.Label_SuperStarNum.text = testnum.ToString();

            // The number's offset depends on its digit count. For example, 7 moves it +20 on x, 45
            // moves it +10, 150 moves it -10, and 12000 moves it -30.
            if (testnum < 10)
            {
                ui.GameObj_SuperStarInfo.gameObject.transform.localPosition = super_base_pos + new Vector3(20, 0, 0);
            }
            else if (testnum < 100)
            {
                ui.GameObj_SuperStarInfo.gameObject.transform.localPosition = super_base_pos + new Vector3(10, 0, 0);
            }
            else if (testnum < 1000)
            {
                ui.GameObj_SuperStarInfo.gameObject.transform.localPosition = super_base_pos + new Vector3(-10, 0, 0);
            }
            else if (testnum < 10000)
            {
                ui.GameObj_SuperStarInfo.gameObject.transform.localPosition = super_base_pos + new Vector3(-20, 0, 0);
            }
            else
            {
                ui.GameObj_SuperStarInfo.gameObject.transform.localPosition = super_base_pos + new Vector3(-30, 0, 0);
            }

        }
    }

    /// <summary>
    /// Lays the star sprites out around the icon, based on its width and maxStar. It then shows the
    /// first maxStar stars, fills the first curStar of them and hides the rest. For example,
    /// maxStar 3 and curStar 1 gives one star_1, two star_0 and four hidden sprites.
    /// </summary>
    void SetStarInfo(int maxStar, int curStar)
    {
        UIUtil.SetStarCirclePositon(maxStar, ui.Texture_Icon.width, ui.Texture_Icon.gameObject, starSpList);
        for (int i = 0; i < starSpList.Count; i++)
        {
            if (i < maxStar)
            {
                if (i < curStar)
                {
                    starSpList[i].spriteName = "star_1";
                }
                else
                {
                    starSpList[i].spriteName = "star_0";
                }
                starSpList[i].gameObject.SetActive(true);
            }
            else
            {
                starSpList[i].gameObject.SetActive(false);
            }
        }
    }

}
