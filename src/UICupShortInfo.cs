/*
 * Fills one cup summary widget for a level and star count passed to Init, which can be called
 * again to redraw. The first call builds the node and the seven star sprites. Every call hides all
 * stars and resets them to empty. A normal cup then shows as many stars as the level config allows
 * and fills the first `starts` of them. A super cup instead shows its icon and a total star
 * number.
 */
using UnityEngine;
using System.Collections.Generic;

public class UICupShortInfo : MonoBehaviour
{
    CupShortInfoUINode ui;

    List<UISprite> mStartList;

    public void Init(int level,int starts)
    {
        // The node and star list are created only on the first Init, so later calls reuse the same
        // sprites.
        if (ui == null)
        {
            ui = new CupShortInfoUINode();
            ui.InitListen(transform);

            mStartList = new List<UISprite>();
            mStartList.Add(ui.Sprite_CupStar_0);
            mStartList.Add(ui.Sprite_CupStar_1);
            mStartList.Add(ui.Sprite_CupStar_2);
            mStartList.Add(ui.Sprite_CupStar_3);
            mStartList.Add(ui.Sprite_CupStar_4);
            mStartList.Add(ui.Sprite_CupStar_5);
            mStartList.Add(ui.Sprite_CupStar_6);
        }

        // Level 0 is drawn as level 1 with no stars.
        if (level == 0)
        {
            level = 1;
            starts = 0;
        }

        for (int i = 0; i < mStartList.Count;i++ )
        {
            mStartList[i].spriteName = "star_0";
            mStartList[i].gameObject.SetActive(false);
        }

        // maxStar stays 0 when the rank config is missing, so a normal cup then shows no stars.
        int maxStar = 0;

        SeasonRankUIConfig uiData =ConfigManager.GetSeasonRankUIConfigByLevel(level);

        SeasonRankConfig itemData = ConfigManager.GetSeasonRankConfigByLevel(level);
        if(itemData!=null)
        {
            maxStar = itemData.Star;
        }

        bool isSuper = ConfigManager.IsSuperCup(level);

        ui.GameObj_CupNormal.SetActive(!isSuper);
        ui.GameObj_CupSuper.SetActive(isSuper);

        if (isSuper)
        {
            if (uiData != null)
            {
                ui.Sprite_SuperNum.spriteName = uiData.Icon_SuperCup;

                int num = ConfigManager.GetSeasonRankSuperTotalStarByLevel(level, starts);
                ui.Label_SuperStarNum.text = num.ToString();

            }
        }
        else
        {
            // For example, with maxStar 5 and starts 3, stars 0 to 2 get star_1, stars 3 and 4
            // keep star_0, and stars 5 and 6 stay hidden.
            for (int i = 0; i < maxStar; i++)
            {
                if (i < starts)
                {
                    mStartList[i].spriteName = "star_1";
                }
                mStartList[i].gameObject.SetActive(true);
            }
        }

        if (uiData != null)
        {
            ui.Sprite_CupIcon.spriteName = uiData.Icon_NormalCup;
            ui.Label_NormalCupName.text = uiData.CupName;
        }
        else
        {
            // With no UI config, both cup groups are hidden, overriding the choice made above.
            ui.Sprite_CupIcon.spriteName = string.Empty;
            ui.GameObj_CupNormal.SetActive(false);
            ui.GameObj_CupSuper.SetActive(false);
        }
    }
}
