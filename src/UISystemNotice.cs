/*
 * Shows server broadcast text one entry at a time in a scrolling notice bar. Entries are taken
 * from the front of MatchData.broadcastList. A system-broadcast message or opening the UI starts a
 * chain of notices. Each notice replays the position tween and then schedules CloseNotice.
 * CloseNotice waits and calls showNotice again, so the chain keeps going until the list is empty.
 * The inplay flag keeps a second chain from starting while one is running.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GNetwork;
using message;
using Game;

public class UISystemNotice : BaseUI
{
    private SystemNoticeUINode ui;
    /// <summary>
    /// Set while a notice chain is running. Both OnOpen and onBroadcast check it, so at most one
    /// chain of showNotice/CloseNotice calls drives the bar.
    /// </summary>
    private bool inplay;
    private string curData;
    private int showInterval = 30;
    /// <summary>
    /// Seconds each notice stays up before CloseNotice pulls the next entry.
    /// </summary>
    private int waitInterval = 18;
    protected override void OnAwake()
    {
        base.OnAwake();
        this.uiType = EUIType.PromptUI;
        ui = new SystemNoticeUINode();
        ui.InitListen(this.transform);
        ui.GameObj_Notice.SetActive(false);
        // Registered once per instance here and removed in OnDestroy with the same handler
        // delegate.
        EvveMex.TSingleton<NetManager>.Instance.RegHandler<m_system_broadcast_toc>((int)MsgType.SystemBroadcast, onBroadcast);
    }
    protected override void OnOpen()
    {
        base.OnOpen();
        if (this.inplay)
        {
            return;
        }
        showNotice();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        EvveMex.TSingleton<NetManager>.Instance.UnRegHandler<m_system_broadcast_toc>((int)MsgType.SystemBroadcast, onBroadcast);
    }

    private void showNotice()
    {
        this.StopCoroutine(CloseNotice());
        // An empty list ends the chain. The bar is hidden and inplay is cleared, so the next
        // broadcast or open starts a new chain.
        if (Singleton<MatchData>.Instance.broadcastList.Count <= 0)
        {
            ui.GameObj_Notice.SetActive(false);
            this.inplay = false;
            return;
        }
        this.inplay = true;
        curData = Singleton<MatchData>.Instance.broadcastList[0];
        ui.GameObj_Notice.SetActive(true);
        ui.Label_Notice.text = curData;
        TweenPosition tp = ui.GameObj_NoticeTween.GetComponent<TweenPosition>();
        // Rewinding before PlayForward makes every notice scroll from the tween's start position
        // rather than from where the previous one stopped.
        tp.ResetToBeginning();
        tp.PlayForward();
        // The entry is removed after it is read, so the next call shows the following one. With
        // three queued strings, each shows for 18 seconds and the bar hides at 54 seconds.
        Singleton<MatchData>.Instance.broadcastList.RemoveAt(0);
        this.StartCoroutine(CloseNotice());
    }

    /// <summary>
    /// The message content is not read; the text always comes from broadcastList. This handler only
    /// starts the chain when the bar is idle.
    /// </summary>
    private void onBroadcast(m_system_broadcast_toc arg0)
    {
        if (this.inplay)
        {
            return;
        }
        showNotice();
    }

    IEnumerator CloseNotice()
    {
        yield return new WaitForSeconds(waitInterval);
        curData = null;
        showNotice();
    }
}
