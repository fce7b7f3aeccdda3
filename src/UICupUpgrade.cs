/*
 * Shows how a season ranked match changed the player's cup and stars, as a before-and-after panel,
 * and hands control back through a stored callback. ShowUpgrade stores the callback in a static
 * field and opens the panel. OnAwake wires the sprites and runs RefreshUI, which reads the
 * match-end cup info and classifies the outcome from goals, levels and scores. It then sets the
 * title, greys every star, lays out both cups and starts the matching animation. Normal cups show
 * up to seven star sprites each, super cups show a rolling total label instead, and the Continue
 * button closes the panel and fires the callback once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;


/// <summary>
///本赛季巅峰到时候调用了UpgradeUI
/// </summary>
public class UICupUpgrade:BaseUI
{
	/// <summary>
	/// Each value pairs the match result with how the level and the stars moved. CheckChangeType
	/// picks one, and None remains when the level moved against the result, for example a win with
	/// a lower new level; then no title, layout or animation case runs.
	/// </summary>
	private enum CupChangeType :int {
		None = 0,
		Win_LevelUp_StarUpgrade,
		Win_LelvelFlat_StarUpgrade,
		Win_LelvelFlat_StarFlat,
		Flat_LevelFlat_StarFlat,
		Failure_LevelDown_StarDown,
		Failure_LevelFlat_StarFlat,
		Failure_LevelFlat_StarDown,
	}
private CupUpgradeUINode ui;
	private CupChangeType curChangeType;
	
	/// <summary>
	/// Static and set by ShowUpgrade before OpenUI; a second ShowUpgrade call replaces a callback
	/// that has not fired yet.
	/// </summary>
	private static Action  onFinish= null;
	private message.p_season_end_info toc = null; 
	private SeasonRankUIConfig new_RankUIConfig  = null;   ///结算后的新的  排位赛积分UI配置   当前的配置
	private SeasonRankConfig new_RankConfig  =null;		 ///结算后的新的  排位赛积分			当前
	
	private SeasonRankUIConfig old_RankUIConfig  = null;  ///结算前的旧的  排位赛积分UI配置	之前的配置
	private SeasonRankConfig old_RankConfig  =null;		 ///结算前的旧的  排位赛积分			之前
	
	
	
	private bool newIsSuper = false;
	private bool oldIsSuper = false; 
	
	
	private int NewMaxStar = 0;   //满星记录  确定动画层级
	
	private UIPlayTween playTween;        ////开头的动画
	//Cup_0
	private UIPlayTween playTween_Item_0;  
	//Cup_1 
	private UIPlayTween playTween_Item_1;  
	
	private List<UISprite> starSp_0_List; //旧的星星
	private List<UISprite> starSp_1_List;//新的星星
	
	/// <summary>
	/// Filled only by the setup methods with hidden star clones; the PlayTwinking methods later
	/// just switch them on.
	/// </summary>
	private List<UISprite> tweenUpStarList ;  ///上升的星星记录
	private List<UISprite> tweenDownStarList ; ////下降的星星
	
	private UISprite upLevelSuperStar;
	private UISprite downLevelSuperStar;
	
	
	private UIWidget animatorWidget;
	private UIWidget  item_1_Widget;
	protected override void OnAwake()
	{
		base.OnAwake();
	ui = new CupUpgradeUINode();
		ui.InitListen(this.transform);
		
		playTween_Item_0 = ui.Trans_Item_0.GetComponent<UIPlayTween>();
		playTween_Item_1 = ui.Trans_Item_1.GetComponent<UIPlayTween>();
		
		// Both lists hold exactly seven sprites, so every rank Star count and every score used as
		// an index in the setup methods must stay below eight and seven respectively.
		starSp_0_List = new List<UISprite>();
		starSp_0_List.Add(ui.Sprite_CupStar_0_0);
		starSp_0_List.Add(ui.Sprite_CupStar_0_1);
		starSp_0_List.Add(ui.Sprite_CupStar_0_2);
		starSp_0_List.Add(ui.Sprite_CupStar_0_3);
		starSp_0_List.Add(ui.Sprite_CupStar_0_4);
		starSp_0_List.Add(ui.Sprite_CupStar_0_5);
		starSp_0_List.Add(ui.Sprite_CupStar_0_6);
		
		starSp_1_List = new List<UISprite>();
		starSp_1_List.Add(ui.Sprite_CupStar_1_0);
		starSp_1_List.Add(ui.Sprite_CupStar_1_1);
		starSp_1_List.Add(ui.Sprite_CupStar_1_2);
		starSp_1_List.Add(ui.Sprite_CupStar_1_3);
		starSp_1_List.Add(ui.Sprite_CupStar_1_4);
		starSp_1_List.Add(ui.Sprite_CupStar_1_5);
		starSp_1_List.Add(ui.Sprite_CupStar_1_6);
		
		animatorWidget = ui.Trans_Animation.GetComponent<UIWidget>();
		// The animation root starts hidden and transparent; StarPlayStarResult and RemoveAnimator
		// make it visible again.
		animatorWidget.alpha = 0;
		ui.Trans_Animation.gameObject.SetActive(false);
		ui.Trans_Animation.transform.localScale = Vector3.one;
		
		playTween = gameObject.GetComponent<UIPlayTween>();
		
		item_1_Widget = ui.Trans_Item_1.GetComponent<UIWidget>();
		InitButtonClick();
		// All layout and the start of the animation happen here, once, when the panel is created.
		RefreshUI();
	}
	
	protected override void OnOpen ()
	{
		base.OnOpen ();
		if(playTween !=null)
		{
			// Replays the opening tween from its start each time the panel opens.
			playTween.resetOnPlay = true;
			playTween.Play(true);			
		}
	}
	protected override void OnClose ()
	{
		base.OnClose ();
		IsDestroy = true;
	}
	
	#region  按钮事件  Button Event

	void InitButtonClick()
	{
		ui.m_Button_Continue.onClick = OnContinueClick;
	}
	
	/// <summary>
	/// 关闭界面  继续
	/// </summary>
	/// <param name="button">Button.</param>
	void OnContinueClick(BaseUIButton button)
	{

		// Closes first, then runs the callback and clears it so it fires only once. RefreshUI also
		// calls this with a null button when no cup info exists.
		Singleton<UIManager>.Instance.CloseUI<UICupUpgrade>();
		if(onFinish != null)
		{
			onFinish();
			onFinish = null;
		}
		
	}
	#endregion
	
	public static void ShowUpgrade(Action onfnish = null)
	{
		
		// The callback must be stored before OpenUI, because opening can lead to RefreshUI closing
		// the panel and firing it straight away.
		UICupUpgrade.onFinish = onfnish;
		Singleton<UIManager>.Instance.OpenUI<UICupUpgrade>();
	}
	
	
	/// <summary>
	/// 刷新界面
	/// </summary>
	private void RefreshUI()
	{
		toc = Singleton<GameData>.Instance.MatchEndCupInfo;
		if(toc == null)
		{
			// With no match-end info there is nothing to show, so the panel closes itself at once
			// and still fires the callback.
			OnContinueClick(null);
			return;
		}
		
		tweenUpStarList = new List<UISprite>();
		tweenDownStarList = new List<UISprite>();
		
		
		// Order matters: every later step switches on curChangeType, and InitGreyStar must reset
		// all fourteen sprites before the setup step lights some of them and attaches the tween
		// stars that StarPlayStarResult later shows.
		CheckChangeType();
		
		SetTitleUI();
		
		InitGreyStar();
		
		SetStarTweenInitInfo();
		
		StarPlayStarResult();
	}

	#region  刷新   第一步  刷新当前的层级情况 5种情况

	
	/// <summary>
	/// 检查 表演改变类别  
	/// </summary>
	private void CheckChangeType()
	{
		curChangeType = CupChangeType.None; 
		// A draw always maps to the flat case, even when level or scores changed. At the same
		// level, only a score move in the result's direction counts, so a win whose scores fell is
		// shown as flat.
		if(Singleton<MatchData>.Instance.SelfTeam.goal > Singleton<MatchData>.Instance.OpponentTeam.goal)
		{
			if(toc.new_level > toc.old_level)
			{
  				curChangeType = CupChangeType.Win_LevelUp_StarUpgrade;
			}
			else if(toc.new_level == toc.old_level)
			{
				if(toc.new_scores > toc.old_scores)
				{
					curChangeType = CupChangeType.Win_LelvelFlat_StarUpgrade;
				}
				else
				{
					curChangeType = CupChangeType.Win_LelvelFlat_StarFlat;
				}
			} 
		}
		else if(Singleton<MatchData>.Instance.SelfTeam.goal == Singleton<MatchData>.Instance.OpponentTeam.goal)
		{
			curChangeType = CupChangeType.Flat_LevelFlat_StarFlat;
		}
		else
		{
			if(toc.new_level < toc.old_level)
			{
				curChangeType = CupChangeType.Failure_LevelDown_StarDown;
			}
			else if(toc.new_level == toc.old_level)
			{
				if(toc.new_scores < toc.old_scores)
				{
					curChangeType = CupChangeType.Failure_LevelFlat_StarDown;
				}
				else
				{
					curChangeType = CupChangeType.Failure_LevelFlat_StarFlat;
				}
			} 
		}
		
		////胜利 晋升			up++
		////胜利 不变晋升		up
		////胜利 不变不变		flat
		////失败 跌落			down--
		////失败 不变跌落		down
		////失败 不变不变		flat
	}
	
	
	/// <summary>
	/// 设置标题UI
	/// </summary>
	private void SetTitleUI()
	{
		// None matches no case and leaves the title text as it was.
		switch(curChangeType)
		{
		case CupChangeType.Win_LelvelFlat_StarUpgrade:
			ui.Label_TitleName.text = UserCustomConfig.SeasonCupChangeDescript.Win_AddStar;
			break;
		case CupChangeType.Win_LevelUp_StarUpgrade:
			ui.Label_TitleName.text = UserCustomConfig.SeasonCupChangeDescript.Win_AddStar;
			break;
		case CupChangeType.Win_LelvelFlat_StarFlat:
			ui.Label_TitleName.text = UserCustomConfig.SeasonCupChangeDescript.Win_NotAddStar;
			break;
		case CupChangeType.Flat_LevelFlat_StarFlat:
			ui.Label_TitleName.text = UserCustomConfig.SeasonCupChangeDescript.Flat;
			break;
		case CupChangeType.Failure_LevelDown_StarDown:
			ui.Label_TitleName.text = UserCustomConfig.SeasonCupChangeDescript.Failure_StarDownupgrade;
			break;
		case CupChangeType.Failure_LevelFlat_StarDown:
			ui.Label_TitleName.text = UserCustomConfig.SeasonCupChangeDescript.Failure_StarDownupgrade;
			break;
		case CupChangeType.Failure_LevelFlat_StarFlat:
			ui.Label_TitleName.text = UserCustomConfig.SeasonCupChangeDescript.Failure_StarNoChange;
			break;
		}
	}
	#endregion
	
	
	#region  刷新   第二步  根据胜败确定哪个是动画开始的主体 表演情况 
	
	
	/// <summary>
	/// 星星播放  效果
	/// </summary>
	private void StarPlayStarResult()
	{
		// In the level-down case item 1 keeps its own alpha, since that cup is only revealed after
		// the old cup's tween finishes.
		animatorWidget.alpha = 1;
		if(curChangeType != CupChangeType.Failure_LevelDown_StarDown)
		{
			item_1_Widget.alpha = 1;
		}
		switch(curChangeType)
		{
		case CupChangeType.Win_LelvelFlat_StarUpgrade:
			RemoveAnimator();
			ui.Trans_Item_0.gameObject.SetActive(false);
			ui.Trans_Item_1.gameObject.SetActive(true);
			ui.Trans_Animation.gameObject.SetActive(true);
			ui.Label_SuperStarNum_1.text = toc.old_scores.ToString();
			PlayTwinkingStarUp();
			break;
		case CupChangeType.Win_LevelUp_StarUpgrade:
			// Level up leaves the Animator on Trans_Animation running; the coroutine removes it
			// after 1.2 seconds and only then swaps to the new cup and lights its stars.
			ui.Trans_Animation.gameObject.SetActive(true);
			ui.Label_SuperStarNum_1.text = toc.old_scores.ToString();
			ui.Label_SuperStarNum_1.text = string.Empty;
			StartCoroutine(PlayStarTwinkingTween());
			break;
		case CupChangeType.Win_LelvelFlat_StarFlat:
		case CupChangeType.Flat_LevelFlat_StarFlat:
		case CupChangeType.Failure_LevelFlat_StarFlat:
			// Flat cases show the new cup exactly as laid out, with no star animation.
			RemoveAnimator();
			ui.Trans_Item_0.gameObject.SetActive(false);
			ui.Trans_Item_1.gameObject.SetActive(true);
			ui.Trans_Animation.gameObject.SetActive(true);
			break;
		case CupChangeType.Failure_LevelDown_StarDown:
			OnPlayOldCupOutTween();
			break;
		case CupChangeType.Failure_LevelFlat_StarDown:
			RemoveAnimator();
			ui.Trans_Item_0.gameObject.SetActive(false);
			ui.Trans_Item_1.gameObject.SetActive(true);
			ui.Trans_Animation.gameObject.SetActive(true);
			ui.Label_SuperStarNum_1.text = toc.old_scores.ToString();
			
			PlayTwinkingStarDown();
			break;
		}
	}
	
	/// <summary>
	/// 胜利晋级   等flat晋升星星动画
	/// </summary>
	private IEnumerator PlayStarTwinkingTween()
	{
		// Gives the Animator on Trans_Animation 1.2 seconds before it is destroyed and the new cup
		// is shown.
		yield return new WaitForSeconds(1.2f);
		
		RemoveAnimator();
		ui.Trans_Item_0.gameObject.SetActive(false);
		ui.Trans_Item_1.gameObject.SetActive(true);
		PlayTwinkingStarUp();
	}
	
	private void RemoveAnimator()
	{
		// Destroying the Animator stops it driving Trans_Animation, and the alpha is forced to 1
		// so the node stays visible whatever value the animation left.
		Animator anim = ui.Trans_Animation.GetComponent<Animator>();
		if(anim != null)
		{
			Destroy(anim);
		}
		
		animatorWidget.alpha =1;
	}
	
	
	private void PlayTwinkingStarUp()
	{
		// Normal cups switch on the clones prepared in setup; super cups show the up marker and
		// roll the total label.
		if(newIsSuper == false)
		{
			if(tweenUpStarList.Count > 0)
			{
				for(int i=0;i<tweenUpStarList.Count;i++)
				{
					tweenUpStarList[i].gameObject.SetActive(true);
				}
			}
		}
		else
		{
			ui.Sprite_SuperStar_1_up.gameObject.SetActive(true);
			if(curChangeType == CupChangeType.Win_LevelUp_StarUpgrade)
			{
				ui.Label_SuperStarNum_1.text = string.Empty;
				// For a level up the label counts from 0 to the raw new_scores value.
				StartCoroutine(GameUtil.RollNumLabel(ui.Label_SuperStarNum_1,0,((int)toc.new_scores),string.Empty,string.Empty,null,string.Empty,0.3f));
			}
			else if(curChangeType == CupChangeType.Win_LelvelFlat_StarUpgrade)
			{
				// At the same level the label rolls from the super total for the old level and
				// scores to the total for the new ones.
				int oldTotalStar = ConfigManager.GetSeasonRankSuperTotalStarByLevel((int)toc.old_level,(int)toc.old_scores);
				int newTotalStar = ConfigManager.GetSeasonRankSuperTotalStarByLevel((int)toc.new_level,(int)toc.new_scores);
				
				ui.Label_SuperStarNum_1.text = oldTotalStar.ToString();
				
				StartCoroutine(GameUtil.RollNumLabel(ui.Label_SuperStarNum_1,oldTotalStar,newTotalStar,string.Empty,string.Empty,null,string.Empty,0.3f));
			}
		}
	}
	
	
	private void PlayTwinkingStarDown()
	{
		if(newIsSuper == false)
		{
			if(tweenDownStarList.Count > 0)
			{
				for(int i=0;i<tweenDownStarList.Count;i++)
				{
					tweenDownStarList[i].gameObject.SetActive(true);
				}
			}
		}
		else
		{
			// Super cups only animate when the level stayed the same; after a level drop into a
			// super cup the label set during setup stays as it is.
			if(curChangeType == CupChangeType.Failure_LevelFlat_StarDown)
			{
				ui.Sprite_SuperStar_1_down.gameObject.SetActive(true);
				
				int oldTotalStar = ConfigManager.GetSeasonRankSuperTotalStarByLevel((int)toc.old_level,(int)toc.old_scores);
				int newTotalStar = ConfigManager.GetSeasonRankSuperTotalStarByLevel((int)toc.new_level,(int)toc.new_scores);
				
				ui.Label_SuperStarNum_1.text = oldTotalStar.ToString();
				
				// It rolls from the old total down to the new one, ending on the value after the
				// loss.
				StartCoroutine(GameUtil.RollNumLabel(ui.Label_SuperStarNum_1,oldTotalStar,newTotalStar,string.Empty,string.Empty,null,string.Empty,0.5f));
			}
		}
	}
	
	#endregion
	
	#region  刷新   第三步   根据结果  刷新升层级的东西   根据layout布局刷新   星星滚动东西
	
	/// <summary>
	/// 初始化灰色星星
	/// </summary>
	private void InitGreyStar()
	{
		// Every star on both cups is reset to star_0 and hidden, so only the stars the setup step
		// re-enables appear.
		for(int i=0;i<starSp_0_List.Count;i++)
		{
			starSp_0_List[i].spriteName = "star_0";
			starSp_0_List[i].gameObject.SetActive(false);
		}
		
		for(int i=0;i<starSp_1_List.Count;i++)
		{
			starSp_1_List[i].spriteName = "star_0";
			starSp_1_List[i].gameObject.SetActive(false);
		}
	}
	
		
	private void SetStarTweenInitInfo()
	{
		//data  1
		
		newIsSuper = true;
		// newIsSuper stays true when no UI config exists for the level, which hides the normal
		// star row and shows the super info instead.
		int levelinfo1 = (int)toc.new_level;
		new_RankUIConfig = ConfigManager.GetSeasonRankUIConfigByLevel(levelinfo1);
		if(new_RankUIConfig != null)
		{
			newIsSuper = ConfigManager.IsSuperCup(new_RankUIConfig.Level);
			ui.Label_CupName_1.text = new_RankUIConfig.CupName;
			ui.Texture_Icon_1.mainTexture = UIUtil.GetHonourIconTex(levelinfo1);
		}
		else
		{
			Debuger.Log("---->>>SeasonRankUIConfig ==null   (int)toc.new_level   " + levelinfo1);
		}
		
		
		// When the cup is not super this config must exist, as the setup methods read its Star
		// without a null check.
		new_RankConfig = ConfigManager.GetSeasonRankConfigByLevel((int)toc.new_level);
		if(new_RankConfig != null)
		{
			NewMaxStar = new_RankConfig.Star;
		}
		
		ui.GameObj_NormalStar_1.SetActive(!newIsSuper);   ///超级巅峰
		ui.GameObj_SuperStarInfo_1.SetActive(newIsSuper);
		
		//data  0
		
		int levelinfo2 = (int)toc.old_level;
		// Same default as for the new cup: a missing UI config counts as super.
		oldIsSuper = true;
		old_RankUIConfig =  ConfigManager.GetSeasonRankUIConfigByLevel((int)toc.old_level);
		if(old_RankUIConfig != null)
		{			
			oldIsSuper = ConfigManager.IsSuperCup(levelinfo2);
			ui.Label_CupName_0.text = old_RankUIConfig.CupName;
			
			ui.Texture_Icon_0.mainTexture = UIUtil.GetHonourIconTex(levelinfo2);
				
		}
		
		old_RankConfig = ConfigManager.GetSeasonRankConfigByLevel((int)toc.old_level);
		if(old_RankConfig != null)
		{
			NewMaxStar = old_RankConfig.Star;
		}
		
		ui.GameObj_NormalStar_0.SetActive(!oldIsSuper);   ///超级巅峰
		ui.GameObj_SuperStarInfo_0.SetActive(oldIsSuper);


		// Each case lays out the cups and, where stars animate, fills the tween lists that
		// StarPlayStarResult consumes.
		switch(curChangeType)
		{
		case CupChangeType.Win_LelvelFlat_StarUpgrade:
			SetWinLelvelFlatStarUpgrade();
			break;
		case CupChangeType.Win_LevelUp_StarUpgrade:
			SetWinLevelUpStarUpgrade();
			break;
		case CupChangeType.Win_LelvelFlat_StarFlat:
		case CupChangeType.Flat_LevelFlat_StarFlat:
		case CupChangeType.Failure_LevelFlat_StarFlat:
			SetLevelFlatStarFlat();
			break;
		case CupChangeType.Failure_LevelDown_StarDown:
			SetFailureLevelDownStarDown();
			break;
		case CupChangeType.Failure_LevelFlat_StarDown:
			SetFailureLevelFlatStarDown();
			break;
		}
		
	}
	
	/// <summary>
	/// 设置初始 星星
	/// 胜利 不变晋升		up
	/// </summary>
	private void SetWinLelvelFlatStarUpgrade()
	{
		if(!newIsSuper)	
		{
			// Positions the first Star sprites around the new cup icon, using its width.
			UIUtil.SetStarCirclePositon(new_RankConfig.Star,ui.Texture_Icon_1.width, ui.Texture_Icon_1.gameObject,starSp_1_List);
			
			for(int i=0;i<toc.old_scores;i++)
			{
				starSp_1_List[i].spriteName = "star_1";
			}
			
			// With old_scores 2, new_scores 4 and Star 5, slots 0 and 1 get star_1, slots 2 and 3
			// stay star_0 and each gets a hidden Sprite_InTweenStar clone added to
			// tweenUpStarList, and slots 0 to 4 are shown.
			for(int i = (int)toc.old_scores;i<(int)toc.new_scores;i++)
			{
				starSp_1_List[i].spriteName = "star_0";
				
				GameObject starObj = GameObject.Instantiate(ui.Sprite_InTweenStar.gameObject) as GameObject;
				UIUtil.AddChild(starSp_1_List[i].transform, starObj, true);
				
				starObj.SetActive(false);
				UISprite sp = starObj.GetComponent<UISprite>();
				tweenUpStarList.Add(sp);
			}
			
			for(int i = 0;i<new_RankConfig.Star;i++)
			{
				starSp_1_List[i].gameObject.SetActive(true);	
			}
		}
		else
		{
			// Super cups show the new total straight away; PlayTwinkingStarUp later rolls it from
			// the old total.
			int newTotalStar = ConfigManager.GetSeasonRankSuperTotalStarByLevel((int)toc.new_level,(int)toc.new_scores);
			ui.Label_SuperStarNum_1.text = newTotalStar.ToString();
		}
	}
	
	/// <summary>
	/// 设置初始 星星
	/// 胜利 晋升			up++
	/// </summary>
	private void SetWinLevelUpStarUpgrade()
	{
		
		if(!oldIsSuper)
		{
			// The old cup is drawn statically with its earned stars; only the new cup animates.
			UIUtil.SetStarCirclePositon(old_RankConfig.Star, ui.Texture_Icon_0.width, ui.Texture_Icon_0.gameObject,starSp_0_List);
			
			for(int i=0;i<toc.old_scores;i++)
			{
				starSp_0_List[i].spriteName = "star_1";
			}
			
			for(int i=0;i<old_RankConfig.Star;i++)
			{
				starSp_0_List[i].gameObject.SetActive(true);
			}
		}
		else
		{
			int oldTotalStar = ConfigManager.GetSeasonRankSuperTotalStarByLevel((int)toc.old_level,(int)toc.old_scores);
			ui.Label_SuperStarNum_0.text = oldTotalStar.ToString();
		}
		
		
		// new
		if(!newIsSuper)
		{
			UIUtil.SetStarCirclePositon(new_RankConfig.Star,ui.Texture_Icon_1.width, ui.Texture_Icon_1.gameObject,starSp_1_List);
			// The base sprites here stay star_0 from InitGreyStar, and each earned slot from 0 to
			// new_scores minus 1 gets a hidden in-tween clone, so every new star appears through
			// the animation.
			for(int i = 0;i<toc.new_scores;i++)
			{
				GameObject starObj = GameObject.Instantiate(ui.Sprite_InTweenStar.gameObject) as GameObject;
				UIUtil.AddChild(starSp_1_List[i].transform, starObj, true);
				
				starObj.SetActive(false);
				UISprite sp = starObj.GetComponent<UISprite>();
				tweenUpStarList.Add(sp);
			}
			
			
			for(int i = 0;i<new_RankConfig.Star;i++)
			{
				starSp_1_List[i].gameObject.SetActive(true);
			}
		}
		else
		{
			int newTotalStar = ConfigManager.GetSeasonRankSuperTotalStarByLevel((int)toc.new_level,(int)toc.new_scores);
			ui.Label_SuperStarNum_1.text = newTotalStar.ToString();
		}
	}
	
	/// <summary>
	/// 设置初始 星星
	/// 胜利 不变不变  平  失败 不变不变 平(退役不存在)
	/// </summary>
	private void SetLevelFlatStarFlat()
	{
		if(!newIsSuper)
		{
			UIUtil.SetStarCirclePositon(new_RankConfig.Star,ui.Texture_Icon_1.width, ui.Texture_Icon_1.gameObject,starSp_1_List);
			// Flat outcomes light the earned stars directly and create no clones, so nothing
			// animates.
			for(int i=0;i<toc.new_scores;i++)
			{
				starSp_1_List[i].spriteName = "star_1";
			}
			
			for(int i = 0;i<new_RankConfig.Star;i++)
			{
				starSp_1_List[i].gameObject.SetActive(true);	
			}
		}
		else
		{
			int newTotalStar = ConfigManager.GetSeasonRankSuperTotalStarByLevel((int)toc.new_level,(int)toc.new_scores);
			ui.Label_SuperStarNum_1.text = newTotalStar.ToString();
		}
	}
	
	
	/// <summary>
	/// 设置初始 星星
	/// 失败 跌落			down--
	/// </summary>
	private void SetFailureLevelDownStarDown()
	{
		if(!oldIsSuper)
		{
			// Both cups are drawn statically here; this case shows the change through the cup swap
			// tweens instead of tween stars.
			UIUtil.SetStarCirclePositon(old_RankConfig.Star, ui.Texture_Icon_0.width, ui.Texture_Icon_0.gameObject,starSp_0_List);
			for(int i=0;i<toc.old_scores;i++)
			{
				starSp_0_List[i].spriteName = "star_1";
			}
			
			for(int i=0;i<old_RankConfig.Star;i++)
			{
				starSp_0_List[i].gameObject.SetActive(true);
			}
		}
		else
		{
			int oldTotalStar = ConfigManager.GetSeasonRankSuperTotalStarByLevel((int)toc.old_level,(int)toc.old_scores);
			
			ui.Label_SuperStarNum_0.text = oldTotalStar.ToString();
		}
		
		/////new
		if(!newIsSuper)
		{
			UIUtil.SetStarCirclePositon(new_RankConfig.Star, ui.Texture_Icon_1.width, ui.Texture_Icon_1.gameObject,starSp_1_List);
			for(int i=0;i<toc.new_scores;i++)
			{
				starSp_1_List[i].spriteName = "star_1";
			}
			
			for(int i=0;i<new_RankConfig.Star;i++)
			{	
				starSp_1_List[i].gameObject.SetActive(true);
			}
		}
		else
		{
			int newTotalStar = ConfigManager.GetSeasonRankSuperTotalStarByLevel((int)toc.new_level,(int)toc.new_scores);
			
			ui.Label_SuperStarNum_1.text = newTotalStar.ToString();
		}
	}
	
	
	/// <summary>
	/// 设置初始 星星
	/// 失败 不变跌落		down
	/// </summary>
	private void SetFailureLevelFlatStarDown()
	{
		if(!newIsSuper)
		{
			UIUtil.SetStarCirclePositon(new_RankConfig.Star,ui.Texture_Icon_1.width, ui.Texture_Icon_1.gameObject,starSp_1_List);
			
			for(int i=0;i<toc.new_scores;i++)
			{
				starSp_1_List[i].spriteName = "star_1";
			}
			
			// With old_scores 4 and new_scores 2, slots 0 and 1 keep star_1, while slots 2 and 3
			// turn star_0 and carry hidden Sprite_OutTweenStar clones that PlayTwinkingStarDown
			// later shows.
			for(int i = (int)toc.new_scores;i<(int)toc.old_scores;i++)
			{
				starSp_1_List[i].spriteName = "star_0";
				
				GameObject starObj = GameObject.Instantiate(ui.Sprite_OutTweenStar.gameObject) as GameObject;
				UIUtil.AddChild(starSp_1_List[i].transform, starObj, true);
				
				starObj.SetActive(false);
				UISprite sp = starObj.GetComponent<UISprite>();
				tweenDownStarList.Add(sp);
			}
			
			for(int i = 0;i<new_RankConfig.Star;i++)
			{
				starSp_1_List[i].gameObject.SetActive(true);	
			}
		}
		else
		{
			int newTotalStar = ConfigManager.GetSeasonRankSuperTotalStarByLevel((int)toc.new_level,(int)toc.new_scores);
			ui.Label_SuperStarNum_1.text = newTotalStar.ToString();
		}
	}
	
	#endregion
	
	
	#region  播放杯子动画
	
	
	/// <summary>
	/// 播放旧的杯子出去的动画 刷新降级动画
	/// </summary>
	private void OnPlayOldCupOutTween()
	{
		// The old cup's tween runs first; its finish handler swaps to the new cup and chains the
		// second tween.
		RemoveAnimator();
		ui.Trans_Animation.gameObject.SetActive(true);
		
		ui.Trans_Item_1.gameObject.SetActive(false);
		ui.Trans_Item_0.gameObject.SetActive(true);
		if(playTween_Item_0 != null)
		{
			playTween_Item_0.Play(true);
			playTween_Item_0.resetOnPlay = true;
			EventDelegate.Add(playTween_Item_0.onFinished, OnOldCupOutFinish);		
		}
		else
		{
			Debuger.Log("---->> error  playTween_Item_0 ==null ");
		}
	}
	
	/// <summary>
	/// 旧的杯子出场   开新的赛季杯子
	/// </summary>
	private void OnOldCupOutFinish()
	{
		ui.Trans_Item_0.gameObject.SetActive(false);
		ui.Trans_Item_1.gameObject.SetActive(true);
		// The new cup starts at 30% scale before its tween plays.
		ui.Trans_Item_1.transform.localScale = Vector3.one * 0.30f;
		
		if(playTween_Item_1 != null)
		{
			EventDelegate.Add(playTween_Item_1.onFinished, OnOpenNewSeasonTweenFinsh);
			playTween_Item_1.resetOnPlay = true;
			playTween_Item_1.Play(true);
		}
		else
		{
			Debuger.Log("---->> error  playTween_Item_1 ==null ");
		}
	}
	
	/// <summary>
	/// 开启新赛季动画完成
	/// </summary>
	private void OnOpenNewSeasonTweenFinsh()
	{
		// Last link of the level-down chain: old cup tween, new cup tween, then the star step.
		PlayTwinkingStarDown();
	}
		
	#endregion
	
}
