/*
 * Queues and plays match cutscenes. CutManager.AddCut turns type-1 data into a GoalCut and drops
 * other types. Once Play enables it, Update starts the next cut whenever none runs or the current
 * one set IsFinish. A GoalCut points the camera at the scorer, records the goal, raises Goal and
 * waits for Goal_UI_Finish. After 2 more seconds it raises Replay and runs a 5-second replay. The
 * replay callback or Skip then calls PlayEnd, which finishes the cut and raises Replay_Finish.
 */
using System.Collections;
using System.Collections.Generic;
using GCore;
using EvveMex;
using message;

namespace Game
{
public class BaseCut
{

    public bool IsFinish;

    public BaseCut()
    {

    }

    public virtual void Play()
    {
        IsFinish = false;
    }

    public virtual void PlayEnd()
    {
        Debuger.Log("过场结束");
    }


}

public class GoalCut : BaseCut
{
    public message.m_cutscenes_toc cutdata;

    IEnumerator coroutine;

    public GoalCut()
    {
        
    }

    public override void Play()
    {
        base.Play();

        var player = TSingleton<MatchPlayerManager>.Instance.GetPlayer(cutdata.playerid);

        // Direction is 0 when the scoring team is the local team and 1 otherwise; GoReplay uses
        // the same rule.
        if ((int)Singleton<MatchData>.Instance.SelfTeam.TeamID == cutdata.teamid)
        {
            Singleton<MatchCameraManager>.Instance.GoGoal(0, player.transform);
        }
        else
        {
            Singleton<MatchCameraManager>.Instance.GoGoal(1, player.transform);
            
        }

        Singleton<MatchData>.Instance.UpdateGoal(cutdata.playerid, cutdata.teamid);
        Singleton<MatchEventDispatcher>.Instance.AttachEvent(MatchEventKey.Goal_UI_Finish,OnUIGoalFinish);

        MatchEventData eventData = new MatchEventData();
        eventData.val0 = cutdata.playerid;
        eventData.val1 = cutdata.teamid;
        Singleton<MatchEventDispatcher>.Instance.TrigerEvent(MatchEventKey.Goal, eventData);

        // Created but not started here. OnUIGoalFinish starts it, and PlayEnd stops this same
        // instance.
        coroutine = GoReplay();

    }

    void OnUIGoalFinish(MatchEventData data)
    {
        // Detaching first makes the handler run once per goal.
        Singleton<MatchEventDispatcher>.Instance.DetachEvent(MatchEventKey.Goal_UI_Finish, OnUIGoalFinish);

        GameCenter.instance.StartCoroutine(coroutine);
    }


    IEnumerator GoReplay()
    {
        yield return new UnityEngine.WaitForSeconds(2);
        Singleton<MatchEventDispatcher>.Instance.TrigerEvent(MatchEventKey.Replay, null);
        Singleton<MatchReplayer>.Instance.Replay(OnReplayEnd, 5f);
		Singleton<MatchReplayer>.Instance.Update();
		if ((int)Singleton<MatchData>.Instance.SelfTeam.TeamID == cutdata.teamid)
		{
			Singleton<MatchCameraManager>.Instance.GoReplay(0);
		}
		else
		{
			Singleton<MatchCameraManager>.Instance.GoReplay(1);

		}
	}

    void OnReplayEnd()
    {
        PlayEnd();

    }

    public override void PlayEnd()
    {
        base.PlayEnd();
        IsFinish = true;

        GameCenter.instance.StopCoroutine(coroutine);

        // Detached again in case the cut ends before the UI event arrives.
        Singleton<MatchEventDispatcher>.Instance.DetachEvent(MatchEventKey.Goal_UI_Finish, OnUIGoalFinish);
        Singleton<MatchEventDispatcher>.Instance.TrigerEvent(MatchEventKey.Replay_Finish, null);
        Singleton<GameModule>.Instance.SkipCut();
    }


}

public class ReplayCut : BaseCut
{
    public ReplayCut()
    {

    }

    public override void Play()
    {
        base.Play();
    }
}


public class CutManager : Singleton<CutManager>
{
    public Queue<BaseCut> Cuts = new Queue<BaseCut>();

    BaseCut CurCut;
    bool IsEnable;

    public CutManager()
    {

    }

    public void AddCut(m_cutscenes_toc cutdata)
    {
        if (cutdata.type == 1)
        {
            GoalCut gCut = new GoalCut();
            gCut.cutdata = cutdata;
            Cuts.Enqueue(gCut);
            
        }
    }
    

    public void Play()
    {
        CurCut = null;
        IsEnable = true;
    }

    public void Skip()
    {
        if (CurCut == null)
            return;

        if (CurCut.IsFinish)
            return;

        // Ending early and clearing CurCut lets Update start the next queued cut.
        CurCut.PlayEnd();
        CurCut = null;
    }

    public void Update()
    {
        if (!IsEnable)
            return;
        if (Cuts.Count <= 0)
            return;

        if (CurCut != null && !CurCut.IsFinish)
            return;

        CurCut = Cuts.Dequeue();
        CurCut.Play();
    }

    /// <summary>
    /// Also disables Update until Play is called again.
    /// </summary>
    public void Clear()
    {
        Cuts.Clear();
        CurCut = null;
        IsEnable = false;
    }
}
}
