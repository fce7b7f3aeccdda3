/*
 * Static helpers for the match scene: field geometry, tests of where players and the ball stand
 * relative to each goal, world-to-UI projection, model and asset names, and small scene setup
 * steps. The field is 33.2 wide and 46.2 long, with its length along world z. The home team
 * attacks toward z = 46.2 and the away team toward z = 0, which is why each side test flips its
 * comparison on IsHome or IsHomeTeam. The helpers read shared state from the MatchData,
 * MatchPlayerManager, Ball and camera singletons, so they only work while a match is loaded.
 */
using UnityEngine;
using message;
using System;
using Game;
using EvveMex;
using Random = UnityEngine.Random;
using static GameData;
using System.Text.RegularExpressions;

/// <summary>
/// 工具类,全局函数类
/// </summary>
public class MatchUtil
{

    /// <summary>
    /// x is the field width and y the length along world z; half of y, 23.1, is the halfway line
    /// used by InBeattack.
    /// </summary>
    public static UnityEngine.Vector2 FieldSize = new UnityEngine.Vector2(33.2f, 46.2f);

    /// <summary>
    /// Off-screen position returned whenever a world point cannot be shown in the UI.
    /// </summary>
    public static readonly UnityEngine.Vector3 OutUI = new UnityEngine.Vector3(-100, -100, 0);

    /// <summary>
    /// Indexed by position: 0 to 2 map to the labelled player roles and 3 to the ball; any other
    /// index makes GetPlayerModel throw.
    /// </summary>
    static String[] SKINNAMES = new String[]{
        "Match/Player2",//LC
		"Match/Player1",//GK
		"Match/Player3",//RC
		"Match/Player0",//Ball
	};

    public static String GetPlayerModel(int pos)
    {
        return SKINNAMES[pos];
    }

    public static RuntimeAnimatorController GetAnimatorController()
    {
        return Singleton<ResMgr>.Instance.GetObj("Match/MatchPlayerAnimation") as RuntimeAnimatorController;
    }

    public static Vector3 Scene2UI(Vector3 pos)
    {
        Camera c = Singleton<MatchCameraManager>.Instance.MainCamera;
        if (c == null) return OutUI;

        // Moves the point into camera space; a negative z means it lies behind the camera, where
        // WorldToScreenPoint would still return a mirrored screen position.
        Vector3 np = c.transform.worldToLocalMatrix.MultiplyPoint(pos);
        if (np.z < 0)//背面
        {
            return OutUI;
        }

        Vector3 screenPos = c.WorldToScreenPoint(pos);
        screenPos.z = 0;//设置到uicamera的面板上
        // Converts through whichever camera UICamera currently reports, which places the point on
        // the UI plane.
        Vector3 uiPos = UICamera.currentCamera.ScreenToWorldPoint(screenPos);
        return uiPos;
    }

    //非弧度制
    public static bool PointInSector(Vector3 point, Vector3 target,
                                              Vector3 forward, float angle, float distance)
    {
        // angle is the full opening in degrees, so a point passes when it is within distance of
        // target and at most angle/2 off forward on either side; for example, 90 accepts up to 45
        // degrees.
        Vector3 realposition = point - target;

        float polyAngle = Vector3.Angle(realposition, forward);

        float dis = Vector3.Distance(point, target);

        if (dis > distance)
            return false;
        if (polyAngle > angle / 2f)
            return false;
        return true;
    }


    public static void GenerateNPCName(p_user_info info)
    {
        // Info for players who are not NPCs is left untouched.
        if (info.is_npc)
        {
            //只能看到自己所在队伍的名称和队友的名称
            if (Singleton<MatchData>.Instance.ShowAI)
            {
                info.name = ConfigManager.GetAIFullName(info.ai_level, info.job);

            }
            else
            {
                // Without ShowAI, an NPC with job 0 or on the local player's team gets its AI full
                // name; any other NPC gets a generated name built from its player id and id.
                if (info.job == 0 || Singleton<MatchData>.Instance.IsSelfTeam(info.player_id))
                {
                    info.name = ConfigManager.GetAIFullName(info.ai_level, info.job);
                }
                else
                {
                    info.name = ConfigManager.GetNPCName(info.player_id, (int)info.id);
                }
            }


        }


    }

    //检测是否整个球场的位置
    public static bool InBeattack()
    {
        // True only when the other team holds the ball, the local player stands in the attacking
        // half and the ball is in the local team's half, so the player is caught upfield.
        if (MatchData.Instance.IsSelfTeam(Singleton<MatchData>.Instance.CurrentHolder))
            return false;
        Vector3 my = MatchPlayerManager.Instance.SelfPlayer.transform.position;
        Vector3 ball = Ball.instance.transform.position;
        ball.y = 0.0f;

        bool pastline;
        if (Singleton<MatchData>.Instance.IsHome)
        {
            pastline = my.z > FieldSize.y / 2f;
        }
        else
        {
            pastline = my.z < FieldSize.y / 2f;
        }
        if (!pastline)
            return false;

        if (Singleton<MatchData>.Instance.IsHome)
        {
            return ball.z < FieldSize.y / 2f;
        }
        else
        {
            return ball.z > FieldSize.y / 2f;
        }
    }

    /// <summary>
    /// areaScope is a fraction of the length measured from the opponent's goal. At 0.39 a home
    /// player needs z above 46.2 × 0.61 ≈ 28.2, and an away player needs z below 46.2 × 0.39 ≈
    /// 18.0.
    /// </summary>
    public static bool IsInOponentArea(MatchPlayer player, float areaScope)
    {
        Vector3 pos = player.transform.position;
        bool ret;
        if (MatchData.Instance.IsHomeTeam(player.PlayerID))
        {
            ret = pos.z > FieldSize.y * (1 - areaScope);
        }
        else
        {
            ret = pos.z < FieldSize.y * areaScope;
        }
        return ret;
    }

    /// <summary>
    /// Distance to the opponent's goal line along z only; x is ignored.
    /// </summary>
    public static float PlayerToOpponent(MatchPlayer player)
    {
        Vector3 pos = player.transform.position;
        if (MatchData.Instance.IsHomeTeam(player.PlayerID))
        {
            return FieldSize.y - pos.z;
        }
        else
        {
            return pos.z;
        }
    }

    /// <summary>
    /// Same z-only measure for the ball, taken from the given player's side.
    /// </summary>
    public static float BallToOpponent(MatchPlayer player)
    {
        Vector3 pos = Ball.instance.transform.position;
        if (MatchData.Instance.IsHomeTeam(player.PlayerID))
        {
            return FieldSize.y - pos.z;
        }
        else
        {
            return pos.z;
        }
    }
    public static void StopAllPlayer(bool resetSpeed = false)
    {
        // Resets every player id from 0 to Total-1 and skips missing ones, then resets the ball at
        // its current position.
        for (int i = 0; i < MatchData.Instance.Total; i++)
        {
            MatchPlayer player = MatchPlayerManager.Instance.GetPlayer(i);
            if (player == null)
                continue;
            player.Reset();
        }

        if (Ball.instance != null)
            Ball.instance.Reset(Ball.instance.transform.position, resetSpeed);
    }


    public static string GetPlatform()
    {
        // Any other platform, the editor and desktop included, is reported as win.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return "ios";
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            return "android";
        }
        return "win";
    }

    public static void BindFollowScript(GameObject obj, MatchPlayer p, bool FollowPosition, bool FollowRotation)
    {
        // Adds FollowUtil only if it is missing, then retargets and re-enables it, so repeated
        // calls reuse one component.
        if (obj.GetComponent<FollowUtil>() == null)
        {
            obj.AddComponent<FollowUtil>();
        }
        FollowUtil fu = obj.GetComponent<FollowUtil>();
        fu.Target = p.transform;
        fu.enabled = true;
        fu.FollowPosition = FollowPosition;
        fu.FollowRotation = FollowRotation;
    }


    public static void AttachEffect(Transform target, GameObject effectObj, Vector3 offset)
    {
        // Leaves the effect inactive, parented to target at offset in the target's local space,
        // for the caller to enable.
        effectObj.SetActive(false);
        effectObj.transform.parent = target;
        effectObj.transform.localPosition = offset;

        effectObj.transform.localRotation = Quaternion.identity;
    }

    //是否是好位置
    public static bool IsGoodPosition(MatchPlayer player)
    {
        //没有控球员
        if (Singleton<MatchData>.Instance.CurrentHolder == -1)
            return false;
        //是控球员
        if (Singleton<MatchData>.Instance.CurrentHolder == player.PlayerID)
            return false;
        //是负责防守的人
        if (Singleton<MatchData>.Instance.InDefend(player.PlayerID))
            return false;

        //是否超过对方40%的区域
        if (!IsInOponentArea(player, 0.39f))
            return false;

        //是否在距离对方在10米以内 而且不能落后于球与对方球门的距离
        if (!IsInOponentArea(player, 0.21f))
        {
            // This runs only between the 39% and 21% zones; 0.21 × 46.2 ≈ 9.7 gives the 10-metre
            // mark. Here the player must be no farther from goal than the ball is, while inside
            // 21% this check is skipped.
            float ddist = PlayerToOpponent(player);
            float odist = BallToOpponent(player);
            if (ddist > odist)
                return false;
        }
        //跟其他带球员的距离是否于4米之上
        MatchPlayer op = MatchPlayerManager.Instance.GetNearstOpponent(player.PlayerID);
        float dist = Vector3.Distance(op.transform.position, player.transform.position);
        if (dist < 4)
            return false;

        return true;
    }

    public static void OptimizeScene002()
    {
        GameObject ground = GameObject.Find("ground001");
        if (ground == null)
            return;
        // Ground gets queue 2090 and sky 2091, so the sky draws right after the ground; if the
        // ground is missing, the sky is left unchanged.
        ground.GetComponent<MeshRenderer>().material.renderQueue = 2090;
        ground = GameObject.Find("sky");
        if (ground == null)
            return;
        ground.GetComponent<MeshRenderer>().material.renderQueue = 2091;
    }

}
