/*
 * Shows short feedback messages above players' heads during a match. Each HeadTip match event
 * carries a player id and a feedback config id. OnPushMsg resolves both, ParseHeadMsg files the
 * config into one of five queues of a HeadSM, and the outer class then either merges that into the
 * player's existing ShortMsgItem or instantiates a new one, keyed by player id in curMsgItemDic.
 * The local player's messages go to three positioned slots chosen by config position, teammates'
 * messages to the self-team panel, and everyone else's to the rival panel. Each queue shows its
 * head entry through a UIPlayTween; when the tween finishes, the head is removed and the next one
 * is shown, and once all five queues are empty the item destroys itself and leaves the dictionary.
 * Items reach the outer component through the static Instance set in Init, so Init must run before
 * any item exists.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Game;
using EvveMex;

public class UIMatchHeadShortMsg : BaseUI
{
    /// <summary>
    /// Position values are compared against FeedbackConfig.Postion and also serve as the keys of
    /// each item's slot dictionary. A local-player config with any other position is not queued
    /// anywhere.
    /// </summary>
    private const int Position_1 = 1;
    private const int Position_2 = 2;
    private const int Position_3 = 3;
    /// <summary>
    /// Color values come from FeedbackConfig.Color; SetItemColorInfo shows the matching label and
    /// shows none for any other value.
    /// </summary>
    private const int Color_Green = 1;
    private const int Color_Yellow = 2;
    private const int Color_Red = 3;
    private const int Color_Orange = 4;
    /// <summary>
    /// Set by Init. Nested items use it to read Language_Type and to remove themselves from
    /// curMsgItemDic.
    /// </summary>
    private static UIMatchHeadShortMsg instance;
    private MatchHeadShortMsgUINode ui;
    /// <summary>
    /// Maps a player id to that player's live item, so a second message for the same player is
    /// merged into it instead of creating a second head display.
    /// </summary>
    private Dictionary<int, ShortMsgItem> curMsgItemDic;
    /// <summary>
    /// Read once when the component is created and again on every pushed message. Mode 1 uses
    /// Language_1 text as is, mode 2 passes Language_2 through GameUtil.GetLanguageParse, and items
    /// read this value at the moment they display an entry.
    /// </summary>
    public int Language_Type = Singleton<PlayerSetting>.Instance.LanguageMode;

    public static UIMatchHeadShortMsg Instance
    {
        get { return instance; }
        private set { }
    }

    /// <summary>
    /// Must run before any HeadTip event is handled. It stores the node, publishes the static
    /// instance, hides the root until the first message, and subscribes OnPushMsg, which OnClose
    /// later detaches.
    /// </summary>
    public void Init(MatchHeadShortMsgUINode node)
    {
        ui = node;
        instance = this;
        ui.RootTrans.gameObject.SetActive(false);
        curMsgItemDic = new Dictionary<int, ShortMsgItem>();
        Singleton<MatchEventDispatcher>.Instance.AttachEvent(MatchEventKey.HeadTip, OnPushMsg);
    }

    /// <summary>
    /// Resets the three slots of every item and then forgets all items, so the next message for any
    /// player goes through CeartNewItem again.
    /// </summary>
    public void ClearAllMsg()
    {
        if (curMsgItemDic != null)
        {
            foreach (var item in curMsgItemDic.Values)
            {
                if (item != null)
                {
                    item.ClearAll();
                }
            }
        }
        curMsgItemDic.Clear();
    }

    /// <summary>
    /// Hides the root and stops coroutines but keeps the items and the event subscription; the next
    /// pushed message shows the root again.
    /// </summary>
    public void Reset()
    {
        if (ui != null)
        {
            StopAllCoroutines();
            ui.RootTrans.gameObject.SetActive(false);
        }
    }


    /// <summary>
    /// val0 is the player id and val1 the feedback config id. The root is made visible before the
    /// player and config lookups, so a message that fails those lookups still leaves the root
    /// shown.
    /// </summary>
    public void OnPushMsg(MatchEventData data)
    {
        // Refreshed here so that items created or refreshed by this message use the current
        // setting.
        Language_Type = Singleton<PlayerSetting>.Instance.LanguageMode;
        if (data == null)
        {
            return;
        }
        if (ui == null)
        {
            Debuger.Log("---->> UIMatchHeadShortMsg ui ==null ", LogColor.red);
            return;
        }
        ui.RootTrans.gameObject.SetActive(true);
        int userId = data.val0;
        MatchPlayer mp = TSingleton<MatchPlayerManager>.Instance.GetPlayer(userId);
        if (mp == null)
        {
            Debuger.Log("---->> UIMatchHeadShortMsg " + userId + " == null ", LogColor.red);
            return;
        }
        FeedbackConfig config = ConfigManager.GetFeedbackConfigById(data.val1);
        if (config == null)
        {
            Debuger.Log("----->> HeadSM error   config ==null  playerId  " + data.val0, LogColor.red);
            return;
        }
        HeadSM itemData = new HeadSM();
        itemData.playerId = userId;
        itemData.player = mp;
        // ParseHeadMsg puts this single config into at most one of the five lists.
        ParseHeadMsg(ref itemData, config);
        // Merging into the existing item keeps its queues in arrival order; otherwise a new item
        // is built and starts showing at once.
        if (curMsgItemDic.ContainsKey(userId))
        {
            curMsgItemDic[userId].RefreshItemData(itemData);
        }
        else
        {
            CeartNewItem(itemData);
        }

    }

    /// <summary>
    /// For the local player, a config with Postion 2 goes to pos2ConfigList. For a teammate the
    /// position is ignored and the config goes to SelfTeamConfigList; for any other player it goes
    /// to RivalTeamConfigList. A local-player config with a position outside 1 to 3 lands in no
    /// list, so the item built from it finds every queue empty and removes itself at once.
    /// </summary>
    private void ParseHeadMsg(ref HeadSM msg, FeedbackConfig config)
    {
        if (Singleton<MatchData>.Instance.IsSelf(msg.playerId))
        {
            switch (config.Postion)
            {
                case Position_1:
                    msg.pos1ConfigList.Add(config);
                    break;
                case Position_2:
                    msg.pos2ConfigList.Add(config);
                    break;
                case Position_3:
                    msg.pos3ConfigList.Add(config);
                    break;
            }
        }
        else
        {
            if (Singleton<MatchData>.Instance.IsSelfTeam(msg.playerId))
            {
                msg.SelfTeamConfigList.Add(config);
            }
            else
            {
                msg.RivalTeamConfigList.Add(config);
            }
        }

    }

    /// <summary>
    /// The item is registered in curMsgItemDic before Init, as Init destroys it and removes the id
    /// when every list is empty.
    /// </summary>
    private void CeartNewItem(HeadSM msg)
    {
        // The clone is parented under RootTrans and gets a fresh ShortMsgItem component, which
        // Init then wires to the clone's child nodes.
        GameObject item = UnityEngine.Object.Instantiate(ui.Obj_Item_ShortMsgItem);
        item.transform.parent = ui.RootTrans;
        ShortMsgItem itemCom = item.AddComponent<ShortMsgItem>();
        item.name = msg.playerId + " _  " + msg.player.Name;
        curMsgItemDic[msg.playerId] = itemCom;
        itemCom.Init(msg);
    }

    /// <summary>
    /// Stops coroutines, resets all items, and unsubscribes from HeadTip so no further messages
    /// reach a closed panel.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        StopAllCoroutines();
        ClearAllMsg();
        Singleton<MatchEventDispatcher>.Instance.DetachEvent(MatchEventKey.HeadTip, OnPushMsg);
    }


    /// <summary>
    /// Message data for one player: five FIFO queues, each showing its entry at index 0. OnPushMsg
    /// builds a short-lived HeadSM holding a single config, and RefreshItemData appends its lists
    /// onto the item's long-lived one.
    /// </summary>
    public class HeadSM
    {
        public int playerId;
        public MatchPlayer player;
        public List<FeedbackConfig> pos1ConfigList = new List<FeedbackConfig>();
        public List<FeedbackConfig> pos2ConfigList = new List<FeedbackConfig>();
        public List<FeedbackConfig> pos3ConfigList = new List<FeedbackConfig>();
        public List<FeedbackConfig> SelfTeamConfigList = new List<FeedbackConfig>();
        public List<FeedbackConfig> RivalTeamConfigList = new List<FeedbackConfig>();

        /// <summary>
        /// True only for a non-local player with queued self-team messages; RefreshItemData uses it
        /// to decide whether to merge that list.
        /// </summary>
        public bool SelfTeamNotSelf
        {
            get
            {
                return SelfTeamConfigList != null && SelfTeamConfigList.Count > 0 && !Singleton<MatchData>.Instance.IsSelf(playerId);
            }
        }

        /// <summary>
        /// This and the three Occupy properties are true when the matching queue holds at least one
        /// config; RefreshItemData merges only lists that report true.
        /// </summary>
        public bool RivalTeam
        {
            get
            {
                return RivalTeamConfigList != null && RivalTeamConfigList.Count > 0;
            }
        }

        public bool OccupyPos1
        {
            get
            {
                return pos1ConfigList != null && pos1ConfigList.Count > 0;
            }
        }

        public bool OccupyPos2
        {
            get
            {
                return pos2ConfigList != null && pos2ConfigList.Count > 0;
            }
        }

        public bool OccupyPos3
        {
            get
            {
                return pos3ConfigList != null && pos3ConfigList.Count > 0;
            }
        }
    }

    /// <summary>
    /// The on-screen item for one player. Slots 1 to 3 and the two team panels each display the
    /// head of their queue. The finish callback of each tween pops that head and calls the matching
    /// Check method, which shows the next entry. Every Check ends in CheckAllPos, which destroys
    /// the item once all queues are empty.
    /// </summary>
    public class ShortMsgItem : MonoBehaviour
    {
        private ShortMsgItemUINode ui;
        public HeadSM data;

        /// <summary>
        /// Keys are Position_1 to Position_3, filled once in Init, so a lookup with any other key
        /// throws.
        /// </summary>
        private Dictionary<int, ShortMsgColorItem> colorItemDic;
        private UIPlayTween playSelfTeam;
        private UIPlayTween playOtherTeam;
        private UIWidget widgSelfTeam;
        private UIWidget widgOtherTeam;

        /// <summary>
        /// Everything is hidden first, then the slot components and tween callbacks are wired, and
        /// only then does InitMsg show the first entry of each queue. InitMsg can destroy the item
        /// at once if the HeadSM it received has no entries.
        /// </summary>
        public void Init(HeadSM msg)
        {
            ui = new ShortMsgItemUINode();
            ui.InitListen(transform);
            playSelfTeam = ui.GameObj_SelfTeamPlayer.GetComponent<UIPlayTween>();
            playOtherTeam = ui.GameObj_OtherTeamPlayer.GetComponent<UIPlayTween>();
            widgSelfTeam = ui.GameObj_SelfTeamPlayer.GetComponent<UIWidget>();
            widgOtherTeam = ui.GameObj_OtherTeamPlayer.GetComponent<UIWidget>();
            data = msg;
            ui.Obj_Item_1_ShortMsgColorItem.gameObject.SetActive(false);
            ui.Obj_Item_2_ShortMsgColorItem.gameObject.SetActive(false);
            ui.Obj_Item_3_ShortMsgColorItem.gameObject.SetActive(false);
            ui.GameObj_OtherTeamPlayer.SetActive(false);
            ui.GameObj_SelfTeamPlayer.SetActive(false);

            colorItemDic = new Dictionary<int, ShortMsgColorItem>();
            ShortMsgColorItem context1 = ui.Obj_Item_1_ShortMsgColorItem.AddComponent<ShortMsgColorItem>();
            // Each slot gets its own finish callback; this is how a finished tween knows which
            // queue to pop.
            context1.Init(ui.Item_1_ShortMsgColorItem, Position_1, OnCallPos1Finish);
            ShortMsgColorItem context2 = ui.Obj_Item_2_ShortMsgColorItem.AddComponent<ShortMsgColorItem>();
            context2.Init(ui.Item_2_ShortMsgColorItem, Position_2, OnCallPos2Finish);
            ShortMsgColorItem context3 = ui.Obj_Item_3_ShortMsgColorItem.AddComponent<ShortMsgColorItem>();
            context3.Init(ui.Item_3_ShortMsgColorItem, Position_3, OnCallPos3Finish);

            colorItemDic = new Dictionary<int, ShortMsgColorItem>();
            colorItemDic[Position_1] = context1;
            colorItemDic[Position_2] = context2;
            colorItemDic[Position_3] = context3;
            // The team tweens report completion through onFinished, and these handlers are what
            // pop and advance the two team queues.
            if (playOtherTeam != null)
            {
                EventDelegate.Add(playOtherTeam.onFinished, OnCallRivalTeamMemberFinish);
            }

            if (playSelfTeam != null)
            {
                EventDelegate.Add(playSelfTeam.onFinished, OnCallSelfTeamMemberFinish);
            }
            InitMsg();
        }

        /// <summary>
        /// Appends the new configs behind those already queued. A slot or team panel whose
        /// GameObject is inactive is idle, so Check is called to start it. An active one keeps
        /// playing and picks up the new entries when its finish callback pops the current head.
        /// </summary>
        public void RefreshItemData(HeadSM msg)
        {
            if (msg.OccupyPos1)
            {
                data.pos1ConfigList.AddRange(msg.pos1ConfigList);
                if (data.pos1ConfigList.Count == 0 || !colorItemDic[Position_1].gameObject.activeInHierarchy)
                {
                    CheckPos_1();
                }
            }
            if (msg.OccupyPos2)
            {
                data.pos2ConfigList.AddRange(msg.pos2ConfigList);
                if (data.pos2ConfigList.Count == 0 || !colorItemDic[Position_2].gameObject.activeInHierarchy)
                {
                    CheckPos_2();
                }
            }
            if (msg.OccupyPos3)
            {
                data.pos3ConfigList.AddRange(msg.pos3ConfigList);
                if (data.pos3ConfigList.Count == 0 || !colorItemDic[Position_3].gameObject.activeInHierarchy)
                {
                    CheckPos_3();
                }
            }
            if (msg.SelfTeamNotSelf)
            {
                data.SelfTeamConfigList.AddRange(msg.SelfTeamConfigList);
                if (data.SelfTeamConfigList.Count == 0 || !ui.GameObj_SelfTeamPlayer.activeInHierarchy)
                {
                    CheckSelfTeamMemberMsg();
                }
            }
            // Rival entries are only appended here; this method does not start their display.
            if (msg.RivalTeam)
            {
                data.RivalTeamConfigList.AddRange(msg.RivalTeamConfigList);
            }
        }


        /// <summary>
        /// Starts each of the five displays from the head of its queue.
        /// </summary>
        private void InitMsg()
        {
            CheckPos_1();
            CheckPos_2();
            CheckPos_3();
            CheckSelfTeamMemberMsg();
            CheckRivalTeamMemberMsg();
            CheckAllPos();
        }

        private string GetLanguageParse(string tx)
        {
            string value = GameUtil.GetLanguageParse(tx);
            return value;
        }

        /// <summary>
        /// Shows pos1ConfigList[0] in slot 1, using its color and the text for the current language
        /// mode. Entries stay in the list until OnCallPos1Finish removes them. CheckPos_2 and
        /// CheckPos_3 do the same for their own slots.
        /// </summary>
        private void CheckPos_1()
        {
            if (data == null)
            {
                return;
            }
            if (data.pos1ConfigList != null && data.pos1ConfigList.Count > 0)
            {
                // Only language modes 1 and 2 produce a SetItemInfo call.
                if (UIMatchHeadShortMsg.Instance.Language_Type == 1)
                {
                    colorItemDic[Position_1].SetItemInfo(data.pos1ConfigList[0].Color, data.pos1ConfigList[0].Language_1);
                }
                else if (UIMatchHeadShortMsg.Instance.Language_Type == 2)
                {
                    colorItemDic[Position_1].SetItemInfo(data.pos1ConfigList[0].Color, GetLanguageParse(data.pos1ConfigList[0].Language_2));
                }
            }
            CheckAllPos();
        }

        private void CheckPos_2()
        {
            if (data == null)
            {
                return;
            }
            if (data.pos2ConfigList != null && data.pos2ConfigList.Count > 0)
            {
                if (UIMatchHeadShortMsg.Instance.Language_Type == 1)
                {
                    colorItemDic[Position_2].SetItemInfo(data.pos2ConfigList[0].Color, data.pos2ConfigList[0].Language_1);
                }
                else if (UIMatchHeadShortMsg.Instance.Language_Type == 2)
                {
                    colorItemDic[Position_2].SetItemInfo(data.pos2ConfigList[0].Color, GetLanguageParse(data.pos2ConfigList[0].Language_2));
                }
            }
            CheckAllPos();
        }

        private void CheckPos_3()
        {
            if (data == null)
            {
                return;
            }
            if (data.pos3ConfigList != null && data.pos3ConfigList.Count > 0)
            {
                if (UIMatchHeadShortMsg.Instance.Language_Type == 1)
                {
                    colorItemDic[Position_3].SetItemInfo(data.pos3ConfigList[0].Color, data.pos3ConfigList[0].Language_1);
                }
                else if (UIMatchHeadShortMsg.Instance.Language_Type == 2)
                {
                    colorItemDic[Position_3].SetItemInfo(data.pos3ConfigList[0].Color, GetLanguageParse(data.pos3ConfigList[0].Language_2));
                }
            }
            CheckAllPos();
        }

        /// <summary>
        /// Shows the head of the self-team queue on both self-team labels, activates the panel and
        /// plays its tween forward; the tween's finish handler pops the entry.
        /// CheckRivalTeamMemberMsg mirrors this for the rival panel.
        /// </summary>
        private void CheckSelfTeamMemberMsg()
        {
            if (data == null)
            {
                return;
            }
            // For a language mode other than 1 or 2 the text stays empty, but the panel is still
            // shown and played.
            string tx = string.Empty;
            if (data.SelfTeamConfigList != null && data.SelfTeamConfigList.Count > 0)
            {
                if (UIMatchHeadShortMsg.Instance.Language_Type == 1)
                {
                    tx = data.SelfTeamConfigList[0].Language_1;
                }
                else if (UIMatchHeadShortMsg.Instance.Language_Type == 2)
                {
                    tx = GetLanguageParse(data.SelfTeamConfigList[0].Language_2);
                }
                ui.Label_SelfTeamMsg.text = tx;
                ui.Label_SelfTeamMsg2.text = tx;
                ui.GameObj_SelfTeamPlayer.SetActive(true);
                playSelfTeam.Play(true);
            }
            CheckAllPos();
        }

        private void CheckRivalTeamMemberMsg()
        {
            if (data == null)
            {
                return;
            }
            string tx = string.Empty;
            if (data.RivalTeamConfigList != null && data.RivalTeamConfigList.Count > 0)
            {
                if (UIMatchHeadShortMsg.Instance.Language_Type == 1)
                {
                    tx = data.RivalTeamConfigList[0].Language_1;
                }
                else if (UIMatchHeadShortMsg.Instance.Language_Type == 2)
                {
                    tx = GetLanguageParse(data.RivalTeamConfigList[0].Language_2);
                }
                ui.Label_OtherTeamMsg.text = tx;
                ui.Label_OtherTeamMsg2.text = tx;
                ui.GameObj_OtherTeamPlayer.SetActive(true);
                playOtherTeam.Play(true);
            }
            CheckAllPos();
        }

        /// <summary>
        /// Runs after every Check. For example, slot 1 holds one entry and all other lists are
        /// empty. When its tween ends, OnCallPos1Finish removes the entry, CheckPos_1 finds the
        /// list empty, and this method destroys the GameObject and removes the player id, so the
        /// next message for that player builds a new item.
        /// </summary>
        private void CheckAllPos()
        {
            if (data.pos1ConfigList.Count == 0 && data.pos2ConfigList.Count == 0 && data.pos3ConfigList.Count == 0 && data.RivalTeamConfigList.Count == 0 && data.SelfTeamConfigList.Count == 0)
            {
                Destroy(gameObject);
                UIMatchHeadShortMsg.Instance.curMsgItemDic.Remove(data.playerId);
            }
        }


        /// <summary>
        /// Pops the entry that just finished and hides the slot so RefreshItemData sees it as idle.
        /// It then shows the next entry or lets CheckAllPos remove the item. The other finish
        /// handlers follow the same order.
        /// </summary>
        private void OnCallPos1Finish()
        {
            if (data.pos1ConfigList.Count > 0)
            {
                data.pos1ConfigList.RemoveAt(0);
            }
            ui.Obj_Item_1_ShortMsgColorItem.gameObject.SetActive(false);
            CheckPos_1();
        }

        private void OnCallPos2Finish()
        {
            if (data.pos2ConfigList.Count > 0)
            {
                data.pos2ConfigList.RemoveAt(0);
            }
            ui.Obj_Item_2_ShortMsgColorItem.gameObject.SetActive(false);
            CheckPos_2();
        }

        private void OnCallPos3Finish()
        {
            if (data.pos3ConfigList.Count > 0)
            {
                data.pos3ConfigList.RemoveAt(0);
            }
            ui.Obj_Item_3_ShortMsgColorItem.gameObject.SetActive(false);
            CheckPos_3();
        }

        /// <summary>
        /// Besides popping the entry, this sets resetOnPlay and alpha 0 so the next Play starts the
        /// panel from its hidden state; the rival handler does the same.
        /// </summary>
        private void OnCallSelfTeamMemberFinish()
        {
            if (data.SelfTeamConfigList.Count > 0)
            {
                data.SelfTeamConfigList.RemoveAt(0);
            }
            playSelfTeam.resetOnPlay = true;
            ui.GameObj_SelfTeamPlayer.SetActive(false);
            widgSelfTeam.alpha = 0;
            CheckSelfTeamMemberMsg();
        }

        private void OnCallRivalTeamMemberFinish()
        {
            if (data.RivalTeamConfigList.Count > 0)
            {
                data.RivalTeamConfigList.RemoveAt(0);
            }
            playOtherTeam.resetOnPlay = true;
            ui.GameObj_OtherTeamPlayer.SetActive(false);
            widgOtherTeam.alpha = 0;
            CheckRivalTeamMemberMsg();
        }

        /// <summary>
        /// Stops each slot's coroutines, resets its tween state and hides all three slots. The team
        /// panels and all queues are left unchanged.
        /// </summary>
        public void ClearAll()
        {
            colorItemDic[Position_1].Clean();
            colorItemDic[Position_2].Clean();
            colorItemDic[Position_3].Clean();

            ui.Obj_Item_1_ShortMsgColorItem.gameObject.SetActive(false);
            ui.Obj_Item_2_ShortMsgColorItem.gameObject.SetActive(false);
            ui.Obj_Item_3_ShortMsgColorItem.gameObject.SetActive(false);
        }

        /// <summary>
        /// Each frame, moves the item to the UI position of a point 1.6 units above the player's
        /// world position, so the message follows the player.
        /// </summary>
        private void Update()
        {
            if (data == null || data.player == null)
            {
                return;
            }
            transform.position = MatchUtil.Scene2UI(data.player.transform.position + new Vector3(0, 1.6f, 0));
        }

    }

    /// <summary>
    /// One colored text slot. Four labels share the same text and only the one for the color type
    /// is visible; a UIPlayTween animates the slot and reports completion back to the owning item.
    /// </summary>
    public class ShortMsgColorItem : MonoBehaviour
    {
        private ShortMsgColorItemUINode ui;
        private UIWidget widg;
        private UIPlayTween playTween;
        private Action finish;

       
        /// <summary>
        /// The slot starts with all labels hidden and the tween reset to zero alpha and zero scale.
        /// The finish handler is hooked only when both the tween and a callback are present.
        /// </summary>
        public void Init(ShortMsgColorItemUINode node, int pos, Action call)
        {
            ui = node;
            ui.Label_Yellow.gameObject.SetActive(false);
            ui.Label_Green.gameObject.SetActive(false);
            ui.Label_Orange.gameObject.SetActive(false);
            ui.Label_Red.gameObject.SetActive(false);
            widg = transform.GetComponent<UIWidget>();
            playTween = transform.GetComponent<UIPlayTween>();
            ResetTween();
            finish = call;
            if (playTween != null && call != null)
            {
                EventDelegate.Add(playTween.onFinished, OnCallBack);
            }
        }

        /// <summary>
        /// Alpha 0 and zero scale keep the slot invisible until a tween plays it in.
        /// </summary>
        public void ResetTween()
        {
            if (widg != null)
            {
                widg.alpha = 0;
            }
            transform.localScale = Vector3.zero;
        }

        /// <summary>
        /// Builds the label node on demand if Init did not set one. Writing the text into all four
        /// labels lets SetItemColorInfo switch color by toggling visibility alone, and resetOnPlay
        /// makes each Play start the tween from its beginning.
        /// </summary>
        public void SetItemInfo(int colorType, string tx)
        {
            if (ui == null)
            {
                ui = new ShortMsgColorItemUINode();
                ui.InitListen(transform);
            }
            gameObject.SetActive(true);
            ui.Label_Green.text = tx;
            ui.Label_Orange.text = tx;
            ui.Label_Red.text = tx;
            ui.Label_Yellow.text = tx;
            SetItemColorInfo(colorType);
            if (playTween != null)
            {
                playTween.resetOnPlay = true;
            }
            playTween.Play(true);
        }

        /// <summary>
        /// Forwards the tween finish to the owner's callback, for example OnCallPos2Finish for slot
        /// 2.
        /// </summary>
        private void OnCallBack()
        {
            if (finish != null)
            {
                finish();
            }
        }

        /// <summary>
        /// For example, colorType 4 leaves only the orange label visible, while a value outside 1
        /// to 4 leaves all four hidden.
        /// </summary>
        public void SetItemColorInfo(int colorType)
        {
            ui.Label_Yellow.gameObject.SetActive(false);
            ui.Label_Green.gameObject.SetActive(false);
            ui.Label_Orange.gameObject.SetActive(false);
            ui.Label_Red.gameObject.SetActive(false);
            switch (colorType)
            {
                case Color_Green:
                    ui.Label_Green.gameObject.SetActive(true);
                    break;
                case Color_Yellow:
                    ui.Label_Yellow.gameObject.SetActive(true);
                    break;
                case Color_Red:
                    ui.Label_Red.gameObject.SetActive(true);
                    break;
                case Color_Orange:
                    ui.Label_Orange.gameObject.SetActive(true);
                    break;
            }
        }

        /// <summary>
        /// Called from ShortMsgItem.ClearAll to return the slot to its invisible starting state.
        /// </summary>
        public void Clean()
        {
            StopAllCoroutines();
            ResetTween();
        }
    }
}
