/*
 * Shows one past season's honour: the cup name and icon from the season rank UI config for the
 * entry's Level, the season number, a rank text, and either a row of up to seven stars or, for a
 * super cup, a centred total star count. Scores is used as the count of earned stars, and the star
 * layout comes from the season rank config for the same level. Null data returns right after the
 * star list is rebuilt, before any label is written.
 */
using UnityEngine;
using System.Collections.Generic;
using message ;

public class SeasonHonourItem : BaseUIItem{
    
    private SeasonHornourItemUINode ui;
    
    private m_honor_list_toc.HonorUser data;

    private List<UISprite> mStartList;
    
    private  int  curStar ;

    private string seasonName = "第{0}赛季";

    private string scoreNoRank = "未上榜"; 
    
    private string scoreRankNum = "第{0}名";
    

    public void InitInfo(m_honor_list_toc.HonorUser data){

        if(ui == null){
            ui = new SeasonHornourItemUINode();
            ui.InitListen(transform);
        }
        // The list is rebuilt on each call in fixed order, so list index i is star position i.
        mStartList = new List<UISprite>();

        mStartList.Add(ui.Sprite_CupStar_0);
        mStartList.Add(ui.Sprite_CupStar_1);
        mStartList.Add(ui.Sprite_CupStar_2);
        mStartList.Add(ui.Sprite_CupStar_3);
        mStartList.Add(ui.Sprite_CupStar_4);
        mStartList.Add(ui.Sprite_CupStar_5);
        mStartList.Add(ui.Sprite_CupStar_6);

        curStar = 0 ;
       

        this.data = data;

        int id = data != null ? (int)data.Level : 0;
     
        if(data == null){
          return ;
        }

        curStar = (int)data.Scores;

        SeasonRankUIConfig  sruc = ConfigManager.GetSeasonRankUIConfigByLevel(id);
        if(sruc != null){
           ui.Label_CupName.text = sruc.CupName;
           ui.Texture_SeasonIcon.mainTexture = UIUtil.GetHonourIconTex(sruc.Level);
        }else {
           ui.Label_CupName.text = string.Empty;
           ui.Texture_SeasonIcon.mainTexture = null;
        }

        ui.Label_SeasonName.text = string.Format(seasonName ,data.Season);

        // A rank is shown only for 1 to 100. For example, 0 or 150 shows the not-ranked text.
        bool isHaveRank = data.Rank <= 100 && data.Rank != 0;
        if(isHaveRank){
           ui.Label_State.text = string.Format( scoreRankNum , (int)data.Rank) ;
        } else {
           ui.Label_State.text = scoreNoRank;
        }

        // The super flag set here is overwritten further down by sruc.IsSuperCup when a UI config
        // exists; without one, this flag decides what is shown.
        bool isSuperRank = ConfigManager.IsSuperCup(id);
        SeasonRankConfig src = ConfigManager.GetSeasonRankConfigByLevel(id);
        if(src != null){
            isSuperRank = src.Star == 1;
        }

        ui.GameObj_NormalStar.SetActive(!isSuperRank);
        ui.GameObj_SuperStarInfo.SetActive(isSuperRank);

        ui.m_Button_OnClickItem.onClick = OnClickItem;

        bool isSuperCup = sruc != null ? sruc.IsSuperCup == 1 : isSuperRank ;
        ui.GameObj_NormalStar.SetActive(!isSuperCup);
        ui.GameObj_SuperStarInfo.SetActive(isSuperCup);

        if(!isSuperCup){
           if(src != null){
               UIUtil.SetStarCirclePositon(src.Star,ui.Texture_SeasonIcon.width,ui.Texture_SeasonIcon.gameObject,mStartList);
           }
           // For example, with src.Star 5 and curStar 3, stars 0 to 2 get star_1, stars 3 and 4
           // get star_0, and stars 5 and 6 are hidden. Without src, every star is hidden.
           for(int i = 0; i < mStartList.Count ; i ++){
                if(src != null && i < src.Star){
                    if(i < curStar){
                        mStartList[i].spriteName = "star_1" ;
                    }else {
                        mStartList[i].spriteName = "star_0" ;
                    }
                    mStartList[i].gameObject.SetActive(true);
                }else {
                    mStartList[i].gameObject.SetActive(false);
                }
            } 
        }else { 
            int totalStarNumber = ConfigManager.GetSeasonRankSuperTotalStarByLevel(id,curStar);
            ui.Label_SuperStarNum.text = totalStarNumber.ToString();
            // Centres the super star group. For example, a star width of 30 plus a gap of 2 plus a
            // label width of 40 gives 72, so x becomes -36; y is fixed at 81.
            float val_width = ui.Sprite_Star.width + 2 + ui.Label_SuperStarNum.width;
            Vector3 loc_Pr = ui.GameObj_SuperStarInfo.transform.localPosition;
            loc_Pr.x = - val_width / 2 ;
            loc_Pr.y = 81 ;
            ui.GameObj_SuperStarInfo.transform.localPosition = loc_Pr; 
        }
    }
    
    void  OnClickItem(BaseUIButton btn){
        
    }



}
