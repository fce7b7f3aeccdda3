/*
 * Shows a two-step end-of-season dialog built from GameData.SeasonEndInfo: last season's cup and
 * stars on item 0, and the new season's starting cup on item 1. OnAwake collects the two
 * seven-star rows, fills both items and shows item 0, and OnOpen plays the root tween. The first
 * Continue press plays item 0's tween. When that tween finishes, OnOldSeasonTweenFinish swaps to
 * item 1 and plays its tween. isOnTween ignores presses until that second tween ends. A press on
 * the second step clears SeasonEndInfo and closes the dialog.
 */
using UnityEngine;
using System.Collections.Generic;
using message;
///<summary>
///赛季统计
///</summary>
public class UISeasonCountBox : BaseUI
{
	private SeasonCountBoxUINode ui;
	private UIPlayTween playTween_Root;
	private UIPlayTween playTween_Item_0;
	private UIPlayTween playTween_Item_1;

	private string oldSeasonStr = "上赛季成绩";
	private string newSeasonStr = "本赛季初始";

	/// <summary>
	/// Advances from OldSeasonResult to NewSeasonInfo only inside OnMoveNextStep.
	/// </summary>
	private StepType curStepIndex;
	private p_season_end_info seasonEndInfo;
	/// <summary>
	/// Seven star sprites for item 0, indexed by star position.
	/// </summary>
	private List<UISprite> starSp_0_List;
	private List<UISprite> starSp_1_List;
	/// <summary>
	/// True from the first Continue press until item 1's tween finishes.
	/// </summary>
	private bool isOnTween;

	protected override void OnAwake ()
	{
		base.OnAwake ();
		ui = new SeasonCountBoxUINode ();
		ui.InitListen (this.transform);
		playTween_Root = ui.RootTrans.GetComponent<UIPlayTween> ();
		playTween_Item_0 = ui.Trans_Item_0.GetComponent<UIPlayTween> ();
		playTween_Item_1 = ui.Trans_Item_1.GetComponent<UIPlayTween> ();
		starSp_0_List = new List<UISprite> ();
		starSp_0_List.Add (ui.Sprite_CupStar_0_0);
		starSp_0_List.Add (ui.Sprite_CupStar_0_1);
		starSp_0_List.Add (ui.Sprite_CupStar_0_2);
		starSp_0_List.Add (ui.Sprite_CupStar_0_3);
		starSp_0_List.Add (ui.Sprite_CupStar_0_4);
		starSp_0_List.Add (ui.Sprite_CupStar_0_5);
		starSp_0_List.Add (ui.Sprite_CupStar_0_6);
		starSp_1_List = new List<UISprite> ();
		starSp_1_List.Add (ui.Sprite_CupStar_1_0);
		starSp_1_List.Add (ui.Sprite_CupStar_1_1);
		starSp_1_List.Add (ui.Sprite_CupStar_1_2);
		starSp_1_List.Add (ui.Sprite_CupStar_1_3);
		starSp_1_List.Add (ui.Sprite_CupStar_1_4);
		starSp_1_List.Add (ui.Sprite_CupStar_1_5);
		starSp_1_List.Add (ui.Sprite_CupStar_1_6);
		ui.m_Button_ContinueButton.onClick = OnContinueBtn;
		// Content is filled while the root is at scale one; the root is then set to half scale
		// before OnOpen plays the root tween.
		ui.RootTrans.localScale = Vector3.one;
		ui.Label_TitleName.text = oldSeasonStr;
		OnRefreshUI ();
		ui.RootTrans.localScale = Vector3.one * 0.5f;
	}

	protected override void OnOpen ()
	{
		base.OnOpen ();
		if (playTween_Root != null) {
			// resetOnPlay restarts the tween from its beginning on every open.
			playTween_Root.resetOnPlay = true;
			playTween_Root.Play (true);
		}
	}

	protected override void OnClose ()
	{
		base.OnClose ();
		IsDestroy = true;
	}

	private enum StepType
	{
		None = 0,
		OldSeasonResult,
		NewSeasonInfo,
	}

	/// <summary>
	/// 下一步
	/// </summary>
	/// <param name="btn">Button.</param>
	private void OnContinueBtn (BaseUIButton btn)
	{
		// Presses during the item transition are ignored.
		if (isOnTween) {
			return;
		}
		if (curStepIndex == StepType.NewSeasonInfo) {
			// Clearing the data means a later instance finds no SeasonEndInfo.
			Singleton<GameData>.Instance.SeasonEndInfo = null;
			Singleton<UIManager>.Instance.CloseUI<UISeasonCountBox> ();
		} else {
			OnMoveNextStep ();
		}
	}

	private void OnRefreshUI ()
	{
		// With no SeasonEndInfo, only the step and the stars are reset; nothing else is filled,
		// and the items keep their existing visibility.
		curStepIndex = StepType.OldSeasonResult;
		InitGreyStar ();
		seasonEndInfo = Singleton<GameData>.Instance.SeasonEndInfo;
		if (seasonEndInfo == null) {
			return;
		}
		SetNewStarInitInfo ();
		SetOldStarInitInfo ();
		ui.Trans_Item_0.gameObject.SetActive (true);
		ui.Trans_Item_1.gameObject.SetActive (false);
	}

	/// <summary>
	/// 初始化灰色星星
	/// </summary>
	private void InitGreyStar ()
	{
		// All 14 stars start grey and hidden; the two Set methods then light and show the ones
		// they need.
		for (int i = 0; i < starSp_0_List.Count; i++) {
			starSp_0_List [i].spriteName = "star_0";
			starSp_0_List [i].gameObject.SetActive (false);
		}
		for (int i = 0; i < starSp_1_List.Count; i++) {
			starSp_1_List [i].spriteName = "star_0";
			starSp_1_List [i].gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// 设置新本赛季信息
	/// </summary>
	private void SetNewStarInitInfo ()
	{
		// Stays 0 when no rank config exists, which shows no stars.
		int star_num = 0;
		int cup_type = (int)seasonEndInfo.new_level;
		//初始化奖杯信息
		SeasonRankUIConfig req_uiConfig = ConfigManager.GetSeasonRankUIConfigByLevel (cup_type);//category 1，seasonRankCategory表
		if (req_uiConfig != null) {
			ui.Label_CupName_1.text = req_uiConfig.CupName;
			ui.Texture_Icon_1.mainTexture = UIUtil.GetHonourIconTex (cup_type);
		}
		SeasonRankConfig req_config = ConfigManager.GetSeasonRankConfigByLevel (cup_type);//1，seasonRank
		if (req_config != null) {
			star_num = req_config.Star;
		}

		// new_scores and star_num must be at most seven, the size of starSp_1_List. For example,
		// Star 5 with 3 points shows five stars, three of them lit.
		bool isSuper = ConfigManager.IsSuperCup (cup_type);
		//普通杯
		if (!isSuper) {
			//积分点亮对应的星星
			for (int i = 0; i < seasonEndInfo.new_scores; i++) {
				starSp_1_List [i].spriteName = "star_1";
			}
			//显示需要显示的星星
			for (int i = 0; i < star_num; i++) {
				starSp_1_List [i].gameObject.SetActive (true);
			}
			//设置星星位置
			UIUtil.SetStarCirclePositon (star_num, ui.Texture_Icon_1.width, ui.Texture_Icon_1.gameObject, starSp_1_List);
		} else {
			//王者杯直接显示总星星数
			int star_total = ConfigManager.GetSeasonRankSuperTotalStarByLevel (cup_type, (int)seasonEndInfo.new_scores);
			ui.Label_SuperStarNum_1.text = star_total.ToString ();
			// Centres the star icon, a 2-unit gap and the count label as a group, e.g. 30 + 2 + 40
			// = 72 gives x = -36.
			float wideth = ui.Sprite_Star_1.width + 2 + ui.Label_SuperStarNum_1.width;
			Vector3 localposition = ui.GameObj_SuperStarInfo_1.transform.localPosition;
			localposition.x = -wideth / 2;
			ui.GameObj_SuperStarInfo_1.transform.localPosition = localposition;
		}
		// Exactly one of the normal row and the super display is visible.
		ui.GameObj_NormalStar_1.SetActive (!isSuper);
		ui.GameObj_SuperStarInfo_1.SetActive (isSuper);
	}

	/// <summary>
	/// 设置上赛季信息
	/// </summary>
	private void SetOldStarInitInfo ()
	{
		// Mirrors SetNewStarInitInfo, using old_level and old_scores and the item 0 widgets.
		int star_num = 0;
		int cup_type = (int)seasonEndInfo.old_level;
		//初始化奖杯信息
		SeasonRankUIConfig req_uiConfig = ConfigManager.GetSeasonRankUIConfigByLevel (cup_type);//category 1，seasonRankCategory表
		if (req_uiConfig != null) {
			ui.Label_CupName_0.text = req_uiConfig.CupName;
			ui.Texture_Icon_0.mainTexture = UIUtil.GetHonourIconTex (cup_type);
		}
		SeasonRankConfig req_config = ConfigManager.GetSeasonRankConfigByLevel (cup_type);//1，seasonRank
		if (req_config != null) {
			star_num = req_config.Star;
		}
		bool isSuper = ConfigManager.IsSuperCup (cup_type);
		if (!isSuper) {
			//积分点亮对应的星星
			for (int i = 0; i < seasonEndInfo.old_scores; i++) {
				starSp_0_List [i].spriteName = "star_1";
			}
			//显示需要显示的星星
			for (int i = 0; i < star_num; i++) {
				starSp_0_List [i].gameObject.SetActive (true);
			}
			//设置星星位置
			UIUtil.SetStarCirclePositon (star_num, ui.Texture_Icon_0.width, ui.Texture_Icon_0.gameObject, starSp_0_List);
		} else {
			int star_total = ConfigManager.GetSeasonRankSuperTotalStarByLevel (cup_type, (int)seasonEndInfo.old_scores);
			ui.Label_SuperStarNum_0.text = star_total.ToString ();
			//star star星总宽
			float wideth = ui.Sprite_Star_0.width + 2 + ui.Label_SuperStarNum_0.width;
			Vector3 localposition = ui.GameObj_SuperStarInfo_0.transform.localPosition;
			localposition.x = -wideth / 2;
			ui.GameObj_SuperStarInfo_0.transform.localPosition = localposition;
		}
		ui.GameObj_NormalStar_0.SetActive (!isSuper);
		ui.GameObj_SuperStarInfo_0.SetActive (isSuper);
	}

	private void OnOldSeasonTweenFinish ()
	{
		// Runs when item 0's tween finishes, replacing it with item 1 and the new title.
		ui.Trans_Item_0.gameObject.SetActive (false);
		ui.Trans_Item_1.gameObject.SetActive (true);
		EventDelegate.Add (playTween_Item_1.onFinished, OnOpenNewSeasonTweenFinsh);
		playTween_Item_1.resetOnPlay = true;
		playTween_Item_1.Play (true);
		ui.Label_TitleName.text = newSeasonStr;
	}

	private void OnOpenNewSeasonTweenFinsh ()
	{
		// The only place isOnTween is cleared; until item 1's tween reports finished, Continue
		// does nothing.
		isOnTween = false;
	}

	private void OnMoveNextStep ()
	{
		// Acts only on the first step; isOnTween is raised before the tween starts, so a press
		// during playback is ignored.
		if (curStepIndex == StepType.OldSeasonResult) {
			isOnTween = true;
			curStepIndex = StepType.NewSeasonInfo;
			playTween_Item_0.resetOnPlay = true;
			EventDelegate.Add (playTween_Item_0.onFinished, OnOldSeasonTweenFinish);
			playTween_Item_0.Play (true);
		}
	}
}
