/*
 * Shows player and ball markers on a minimap and keeps each player's name plate at that player's
 * screen position. The constructor gathers twelve face sprites and builds one UIPlayerTitle per
 * sprite by cloning a template, so slot i always pairs players[i] with titles[i]. SetMapping must
 * run before Update is useful, because it fills the transform-to-sprite map and sets each title's
 * player. Update then walks that map every frame. Scene positions are scaled to the 162 by 234 map
 * and mirrored on both axes when the local side is away.
 */
using UnityEngine;
using System.Collections.Generic;
using Game;
using EvveMex;

public class UIMiniMap
{
    private MatchUINode node;

    /// <summary>
    /// Face sprites indexed by player slot; slot i matches GetPlayer(i) in SetMapping and
    /// titles[i].
    /// </summary>
    private List<UISprite> players;
    private List<UIPlayerTitle> titles;

    /// <summary>
    /// Keys are scene transforms being tracked. For players the array holds the face sprite and
    /// then either the control marker or null. For the ball it holds only the ball sprite.
    /// </summary>
    private Dictionary<Transform, UISprite[]> uimapping = new Dictionary<Transform, UISprite[]>();

    //迷你地图尺寸
    private Vector2 FieldSize = new Vector2(162, 234);

    //场景坐标与迷你地图尺寸的比
    private Vector2 scaleRate = new Vector2(162 / MatchUtil.FieldSize.x, 234 / MatchUtil.FieldSize.y);

    public UIMiniMap(MatchUINode node)
    {
        this.node = node;

        //玩家头像(face)
        players = new List<UISprite>
        {
            node.Sprite_p0,
            node.Sprite_p1,
            node.Sprite_p2,
            node.Sprite_p3,
            node.Sprite_p4,
            node.Sprite_p5,
            node.Sprite_p6,
            node.Sprite_p7,
            node.Sprite_p8,
            node.Sprite_p9,
            node.Sprite_p10,
            node.Sprite_p11,
        };

        //玩家信息(姓名,位置,战力)
        titles = new List<UIPlayerTitle>();
        // PlayerItem0 serves as slot 0 itself, and it receives UIPlayerTitle before cloning so
        // every Instantiate copy already carries the component.
        var template = node.GameObj_Title.transform.Find("PlayerItem0").gameObject;
        template.AddComponent<UIPlayerTitle>();
        for (var i = 0; i < players.Count; i++)
        {
            UIPlayerTitle uticomponent;
            // Clones are named PlayerItem1 to PlayerItem11 and reparented under the same title
            // container as the template.
            if (i == 0)
            {
                uticomponent = template.GetComponent<UIPlayerTitle>();
            }
            else
            {
                uticomponent = GameObject.Instantiate(template).GetComponent<UIPlayerTitle>();
                uticomponent.name = "PlayerItem" + i;
                uticomponent.transform.parent = node.GameObj_Title.transform;
            }

            uticomponent.Init();
            titles.Add(uticomponent);
        }

        node.GameObj_BallSign.SetActive(false);
        // The minimap field is hidden during the tutorial.
        node.GameObj_Field.SetActive(MatchData.CurrentMode != message.GameMode.Tutorial);


    }

    public void SetMapping()
    {
        // Clearing first drops transforms from an earlier mapping, for example a player who has
        // since left.
        uimapping.Clear();

        //先把所有可以用到的头像全部隐藏掉
        for (var i = 0; i < players.Count; i++)
        {
            players[i].gameObject.SetActive(false);
        }

        // Total must not exceed the twelve face sprites, since players[i] and titles[i] are
        // indexed directly by slot.
        for (var i = 0; i < Singleton<MatchData>.Instance.Total; i++)
        {
            var p = TSingleton<MatchPlayerManager>.Instance.GetPlayer(i);
            // An empty slot keeps its face hidden, and its title is not touched here.
            if (p == null)
                continue;

            //设置头像隐藏显示
            players[i].gameObject.SetActive(true);

            //映射场景物件和玩家ui
            uimapping[p.transform] = new UISprite[] { players[i], null };
            // Only the local player's entry gets the control sprite in its second element, so that
            // sprite follows the local player in Update.
            if (p.ID == Singleton<MatchData>.Instance.SelfPlayer.id)
            {
                //添加执行玩家
                uimapping[p.transform][1] = node.Sprite_control;
            }

            //设置脸朝向
            if (Singleton<MatchData>.Instance.IsSelfTeam(p.PlayerID))
            {
                // field_1 marks the player's own team and field_2 marks opponents.
                players[i].spriteName = "field_1";
            }
            else
            {
                players[i].spriteName = "field_2";
            }

            titles[i].player = p;
            titles[i].UpdateContent();
        }

        // The ball is added last. The indexer overwrites any existing entry instead of throwing.
        uimapping[Game.Ball.instance.transform] = new UISprite[] { node.Sprite_ball };
    }

    public void Update()
    {
        // Each non-null sprite is moved to its transform's converted position and is shown only
        // while that transform's object is active.
        foreach (var pair in uimapping)
        {
            var ball = pair.Key;
            var icons = pair.Value;

            foreach (var ui in icons)
            {
                if (ui == null)
                    continue;

                // IsHome is checked per sprite to choose the unmirrored or the mirrored
                // conversion.
                if (Singleton<MatchData>.Instance.IsHome)
                {
                    ui.transform.localPosition = match2uihome(ball.position);
                }
                else
                {
                    ui.transform.localPosition = match2uiaway(ball.position);
                }

                ui.transform.gameObject.SetActive(ball.gameObject.activeSelf);
            }
        }


        //用户名统一位置
        var holder = Singleton<MatchData>.Instance.CurrentHolder;
        // Titles without a player are hidden. The others sit 15 units below the player's projected
        // screen point and follow the player's active state.
        foreach (var t in titles)
        {
            if (t.player == null)
            {
                t.gameObject.SetActive(false);
                continue;
            }

            //处理迷你地图信息,用户名
            var pos = MatchUtil.Scene2UI(t.player.transform.position);
            t.transform.position = pos + new Vector3(0, -15, 0);
            t.gameObject.SetActive(t.player.gameObject.activeSelf);
        }
    }

    /// <summary>
    /// Scene x scales to map x and scene z (ground depth) to map y. A point at x equal to
    /// MatchUtil.FieldSize.x lands at 162.
    /// </summary>
    private Vector3 match2uihome(Vector3 pos)
    {
        return new Vector3(scaleRate.x * pos.x, scaleRate.y * pos.z, 0);
    }

    /// <summary>
    /// Mirrors both axes: the scene origin maps to (162, 234) and the far field corner maps to (0,
    /// 0).
    /// </summary>
    private Vector3 match2uiaway(Vector3 pos)
    {
        return new Vector3(FieldSize.x - scaleRate.x * pos.x, FieldSize.y - scaleRate.y * pos.z, 0);
    }
}
