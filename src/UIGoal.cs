/*
 * Drives the goal celebration and the return to play. A Goal event records the scorer and team,
 * hides other match UI and fills the scoreboard and scorer panel. A coroutine then shows one
 * banner for 2.5 s, then a second banner with a sound 1 s in, and after 1.5 s more raises
 * Goal_UI_Finish; the skip button jumps straight to that end. Replay_Finish fades in the black
 * background. Cut_Finish raises Camera_KickOff and runs a countdown that restores the UI, shows
 * start text outside the tutorial and raises Camera_Dribble.
 */
using Game;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using message;

public class UIGoal
{
	private MatchUINode node;
	private BaseUI mainui;

	private MatchPlayer goalPlayer;
	private int goalteam;

    private UIPlayTween bgtween;
    private UIPlayTween goaltween;
    private UIPlayTween goal2tween;
    /// <summary>
    /// Both coroutines are held so _showgoal_end and _Countdown4_end can stop the running sequence,
    /// for example when skip ends it early.
    /// </summary>
    private IEnumerator goalcoroutine;
    private IEnumerator goalendcoroutine;

    /// <summary>
    /// Tints for the highlighted and dimmed team-name labels.
    /// </summary>
    UnityEngine.Color GRAY = new UnityEngine.Color(0.59765625f, 0.59765625f, 0.59765625f, 1.0f);
    UnityEngine.Color HIGH = new UnityEngine.Color(0.99609375f, 0.92578125f, 0.30859375f, 1.0f);

    public UIGoal(MatchUINode node, BaseUI matchui)
	{
		this.node = node;
		mainui = matchui;

		node.m_Button_SkipGoal.gameObject.SetActive(false);
		node.m_Button_SkipGoal.onClick = OnGoalSkip;

        goaltween = node.GameObj_Goal.GetComponent<UIPlayTween>();
        // These reset flags let each Play restart from the start state even if the object was
        // hidden mid-tween.
        goaltween.resetIfDisabled = true;
        goaltween.resetOnPlay = true;
        goaltween.gameObject.SetActive(false);

        goal2tween = node.GameObj_Goal2.GetComponent<UIPlayTween>();
        goal2tween.resetIfDisabled = true;
        goal2tween.resetOnPlay = true;
        goal2tween.gameObject.SetActive(false);

		bgtween = node.Sprite_BlackBG.GetComponent<UIPlayTween>();
        bgtween.resetOnPlay = true;
        bgtween.resetIfDisabled = true;

		MatchEventDispatcher.Instance.AttachEvent(MatchEventKey.Goal,OnGoal);
		MatchEventDispatcher.Instance.AttachEvent(MatchEventKey.Replay_Finish,OnReplayFinish);
        MatchEventDispatcher.Instance.AttachEvent(MatchEventKey.Cut_Finish, OnGoalFinish);
    }

	public void Reset()
	{
		node.Label_Score.text = Singleton<MatchData>.Instance.SelfTeam.goal + " : " + Singleton<MatchData>.Instance.OpponentTeam.goal;
		goaltween.gameObject.SetActive(false);
		goal2tween.gameObject.SetActive(false);
	}

	private void OnGoalSkip(BaseUIButton btn)
	{
		_showgoal_end();
    }

    private void OnGoal(MatchEventData data)
	{
        Debuger.Log(("goal:" + data.val0));
		// goalPlayer must be set here before Play, because UpdateContent reads its position, name
		// and ID.
		goalPlayer = EvveMex.TSingleton<MatchPlayerManager>.Instance.GetPlayer(data.val0);

        goalteam = data.val1;//射门队伍

        Play();
	}
	private void Play()
	{
        // Hides other match UI; _Countdown4 shows it again except in tutorial mode.
        Singleton<UIManager>.Instance.GetMain<UIMatch>().HideOther();

        this.UpdateContent();

        bgtween.gameObject.SetActive(false);

		goalcoroutine = _showgoal();
		mainui.RunCoroutine(goalcoroutine);
	}

	private IEnumerator _showgoal()
	{
        goaltween.gameObject.SetActive(true);
        goaltween.Play(true);

        yield return new WaitForSeconds(2.5f);
        goaltween.gameObject.SetActive(false);

        goal2tween.gameObject.SetActive(true);
        goal2tween.Play(true);
        yield return new WaitForSeconds(1.0f);

        AudioManager.Instance.PlaySoundOnce("ui_goal2", 1f);

        yield return new WaitForSeconds(1.5f);
        _showgoal_end();
	}
	private void _showgoal_end()
	{
		// Stopping the coroutine matters when skip is pressed mid-sequence. Without it the
		// remaining steps would still run and Goal_UI_Finish would be raised a second time.
		if(goalcoroutine != null)
			mainui.StopCoroutine(goalcoroutine);
		goalcoroutine = null;

        goaltween.gameObject.SetActive(false);
        goal2tween.gameObject.SetActive(false);

		MatchEventDispatcher.Instance.TrigerEvent(MatchEventKey.Goal_UI_Finish, null);
	}

	private void OnReplayFinish(MatchEventData data)
	{
		GoMatchReady();
	}

    private void OnGoalFinish(MatchEventData data)
    {
        GoMatchOK();
        // Camera_KickOff is raised at once, while Camera_Dribble follows only after the countdown
        // ends.
        MatchEventDispatcher.Instance.TrigerEvent(MatchEventKey.Camera_KickOff, null);
    }

	private void GoMatchReady()
	{
		bgtween.gameObject.SetActive(true);
		bgtween.Play(true);
	}

	private void GoMatchOK()
	{
		goalendcoroutine = _Countdown4();
        // With no main UI, or an inactive one, the countdown does not run. This class then leaves
        // GameObj_GameStart as it was and does not raise Camera_Dribble.
        if (mainui != null && mainui.gameObject.activeSelf)
            mainui.RunCoroutine(goalendcoroutine);
    }

	private IEnumerator _Countdown4()
	{
		yield return new WaitForSeconds(0.5f);

		if(MatchData.CurrentMode != GameMode.Tutorial)
        {
            Singleton<UIManager>.Instance.GetMain<UIMatch>().ShowOther();
            PlayStartText("match_05");
		}

        bgtween.gameObject.SetActive(false);

		yield return new WaitForSeconds(1.5f);
		_Countdown4_end();
	}

	private void _Countdown4_end()
	{
		if(goalendcoroutine != null)
			mainui.StopCoroutine(goalendcoroutine);
		goalendcoroutine = null;

        node.GameObj_GameStart.SetActive(false);
        goaltween.gameObject.SetActive(false);

        MatchEventDispatcher.Instance.TrigerEvent(MatchEventKey.Camera_Dribble, null);
	}

	private void UpdateContent()
	{
        message.m_cutscenes_toc cut = Singleton<MatchData>.Instance.lastgoal;
        
        node.Label_Score.text = Singleton<MatchData>.Instance.SelfTeam.goal + " : " + Singleton<MatchData>.Instance.OpponentTeam.goal;

        node.Label_GoalerPos0.text = UIUtil.GetPosName((int)goalPlayer.PlayerPos);
        node.Sprite_GoalerPos0bg.spriteName = UIUtil.GetPosSprite((int)goalPlayer.PlayerPos);

        node.Label_GoalerName0.text = goalPlayer.Name;
		node.Label_GoalerNumber0.text = Singleton<MatchData>.Instance.GetGoal(goalPlayer.PlayerID).ToString();

		node.Texture_GoalPlayer.mainTexture = UIUtil.GetIcon((int)goalPlayer.PlayerPos);

		// A negative another_playerid means there is no second player, so the S2 child is hidden.
		if(cut.another_playerid >= 0)
		{
			//显示助攻
			MatchPlayer another = EvveMex.TSingleton<MatchPlayerManager>.Instance.GetPlayer(cut.another_playerid);
            node.Label_GoalerPos1.text = UIUtil.GetPosName((int)another.PlayerPos);
            node.Sprite_GoalerPos1bg.spriteName = UIUtil.GetPosSprite((int)another.PlayerPos);
            
			string anotherName = Singleton<MatchData>.Instance.GetPName(cut.another_playerid);
			node.Label_GoalerName1.text = anotherName;
			node.Texture_GoalPlayer.transform.Find("S2").gameObject.SetActive(true);

		}
		else
		{
			node.Texture_GoalPlayer.transform.Find("S2").gameObject.SetActive(false);
		}

        // Each side has three score rows: the current goal count, the count minus one, and the
        // current count again. Rows 0 and 1 hold the before and after scores for the side that
        // scored.
        InitLabelNumber(node.Sprite_LeftScore_1, node.Sprite_LeftScore, Singleton<MatchData>.Instance.SelfTeam.goal);
        InitLabelNumber(node.Sprite_LeftScore0_1, node.Sprite_LeftScore0, Singleton<MatchData>.Instance.SelfTeam.goal - 1);
        InitLabelNumber(node.Sprite_LeftScore1_1, node.Sprite_LeftScore1, Singleton<MatchData>.Instance.SelfTeam.goal);
        // Right-side calls pass the sprites in the opposite order, so a single digit lands on the
        // unsuffixed sprite on both sides.
        InitLabelNumber(node.Sprite_RightScore, node.Sprite_RightScore_1, Singleton<MatchData>.Instance.OpponentTeam.goal, false);
        InitLabelNumber(node.Sprite_RightScore0, node.Sprite_RightScore0_1, Singleton<MatchData>.Instance.OpponentTeam.goal - 1, false);
        InitLabelNumber(node.Sprite_RightScore1, node.Sprite_RightScore1_1, Singleton<MatchData>.Instance.OpponentTeam.goal, false);

		bool isSelfShoot = (int)Singleton<MatchData>.Instance.SelfTeam.TeamID == goalteam;

        // This must run after InitLabelNumber, because ActiveObj only turns off objects that are
        // active, so digits hidden there stay hidden. Example: the self team scores from 2 to 3.
        // Left rows 0 and 1 (2 and 3) stay and the plain left row hides, while on the right only
        // the plain row stays.
        ActiveObj(node.Sprite_LeftScore.gameObject, !isSelfShoot);
        ActiveObj(node.Sprite_LeftScore_1.gameObject, !isSelfShoot);
        ActiveObj(node.Sprite_LeftScore0.gameObject, isSelfShoot);
        ActiveObj(node.Sprite_LeftScore0_1.gameObject, isSelfShoot);
        ActiveObj(node.Sprite_LeftScore1.gameObject, isSelfShoot);
        ActiveObj(node.Sprite_LeftScore1_1.gameObject, isSelfShoot);

        ActiveObj(node.Sprite_RightScore.gameObject, isSelfShoot);
        ActiveObj(node.Sprite_RightScore_1.gameObject, isSelfShoot);
        ActiveObj(node.Sprite_RightScore0.gameObject, !isSelfShoot);
        ActiveObj(node.Sprite_RightScore0_1.gameObject, !isSelfShoot);
        ActiveObj(node.Sprite_RightScore1.gameObject, !isSelfShoot);
        ActiveObj(node.Sprite_RightScore1_1.gameObject, !isSelfShoot);

		// 主客队名称
		if (Singleton<MatchData>.Instance.IsHome)
		{
			node.Label_HomeTeamName.text = "主队";
			node.Label_AwayTeamName.text = "客队";
            node.Label_HomeTeamName.color = HIGH;
            node.Label_AwayTeamName.color = GRAY;
        }
        else
		{
			node.Label_HomeTeamName.text = "客队";
			node.Label_AwayTeamName.text = "主队";
            node.Label_HomeTeamName.color = HIGH;
            node.Label_AwayTeamName.color = GRAY;
        }
	}
    private void InitLabelNumber(UISprite lb0, UISprite lb1, int num, bool left = true)
    {
        // Example: 12 puts tens Num1 on lb0 and units Num2 on lb1, both shown. A single 7 on the
        // left puts Num7 on lb1 and hides lb0; on the right it puts Num7 on lb0 and hides lb1.
        if (num > 9)
        {
            lb0.spriteName = "Num" + (num / 10).ToString();
            lb1.spriteName = "Num" + (num % 10).ToString();
            lb0.gameObject.SetActive(true);
            lb1.gameObject.SetActive(true);

        }
        else
        {
            if (left)
            {
                lb1.spriteName = "Num" + num.ToString();
                lb0.spriteName = "Num0";
                lb1.gameObject.SetActive(true);
                lb0.gameObject.SetActive(false);
            }
            else
            {
                lb1.spriteName = "Num0";
                lb0.spriteName = "Num" + num.ToString();
                lb1.gameObject.SetActive(false);
                lb0.gameObject.SetActive(true);
            }
        }
    }
    private void ActiveObj(GameObject obj, bool active)
    {
        // ActiveObj can only hide an active object or leave it shown; it never activates one.
        if (!obj.activeSelf)//如果本身就在隐藏状态，不继续替换
            return;

        obj.SetActive(active);
    }

    private void PlayStartText(string text)
    {
        node.GameObj_GameStart.transform.GetChild(0).GetComponent<UISprite>().spriteName = text;
        node.GameObj_GameStart.gameObject.SetActive(true);
        // resetOnPlay makes the start-text tween replay from the beginning each time.
        node.GameObj_GameStart.GetComponent<UIPlayTween>().resetOnPlay = true;
        node.GameObj_GameStart.GetComponent<UIPlayTween>().Play(true);
    }
}
