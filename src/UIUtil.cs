/*
 * Static helpers shared by UI code: lookups from ids or positions to names, sprite names and
 * textures loaded through ResMgr by path, transform and child management, layout math against a
 * 1136×640 reference size, loading-tip colour markup and placement of stars on an arc. The avatar
 * texture helpers combine a ConfigManager body lookup with ResMgr.GetObj and return null when the
 * body config is missing. GetRoleModel builds on AddChild to place an inactive model under a UI
 * parent.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using static AvatarConfig;

public class UIUtil
{

    /// <summary>
    /// These are indexed directly by position 0–3; any other value throws IndexOutOfRangeException.
    /// </summary>
    static string[] POSNAMES = new string[] { "GK", "FW", "MF", "DF" };

    static string[] POSCHINESENAMES = new string[] { "门将", "前锋", "中场","后卫" };

    /// <summary>
    /// Reference resolution used by ComputeAdjustY.
    /// </summary>
    public static Vector2 ScreenSize = new Vector2(1136f,640f);

    public static Color NetStatColor0 = new Color(0.40234375f, 0.8984375f, 0f, 1f);
    public static Color NetStatColor1 = new Color(0.91015625f, 0.8125f, 0f, 1f);
    public static Color NetStatColor2 = new Color(0.87890625f, 0.125f, 0f, 1f);
    
    /// <summary>
    /// Returns pos unchanged when it is inside the radius, otherwise the point at that radius from
    /// center in pos's direction. Example: center 0, pos (3,4,0), radius 2 → distance 5 →
    /// (1.2,1.6,0).
    /// </summary>
    public static Vector3 ClampPoint(Vector3 center, Vector3 pos, float radius)
    {
        Vector3 center2pos = pos - center;

        if(center2pos.magnitude <= radius)
        {
            return pos;
        }

        return center + center2pos.normalized * radius;
    }

    public static string GetPosName(int pos)
    {
        return POSNAMES[pos];
    }

    public static string GetPosChineseName(int pos)
    {
        return POSCHINESENAMES[pos];
    }

    public static string GetPosSprite(int pos)
    {
        // The number is appended directly, so 3 gives position03 and 12 gives position012.
        return "position0" + pos;
    }

    /// <summary>
    /// Returns go unchanged when either argument is null. Otherwise go is reparented and takes the
    /// parent's layer, while its own children keep theirs.
    /// </summary>
    public static GameObject AddChild(Transform parent, GameObject go, bool needResetTransform = true)
    {
        if (go != null && parent != null)
        {
            Transform t = go.transform;
            t.parent = parent;
            if (needResetTransform) {
                t.localPosition = Vector3.zero;
                t.localRotation = Quaternion.identity;
                t.localScale = Vector3.one;
            }
            // 解决tranform为平移组导致其下某些控件消失情况
            else {
                // Setting parent keeps the world transform, so these lines copy the world rotation
                // and lossy scale into the local values and move the object to the parent's
                // origin.
                t.localPosition = Vector3.zero;
                t.localRotation = t.rotation;
                t.localScale = t.lossyScale;
            }
            go.layer = parent.gameObject.layer;
        }

        return go;
    }

    public static Texture GetIcon(int pos)
    {
        // No avatar at that position gives null.
        message.m_role_avatar ra = GameData.Instance.GetAvatarByPosition(pos);
        if (ra == null) return null;

        return GetAvatarHexagonModelHeadTex(ra.body);
    }

    public static void SelectBtn(Transform t,bool selected)
    {
        // Throws a NullReferenceException when no child named checked exists, because Find then
        // returns null.
        t.Find("checked").gameObject.SetActive(selected);
    }

    public static void CleanChild(Transform Trans)
    {
        int count = Trans.childCount;
        // Destroy is deferred to the end of the frame, so the children stay in place and forward
        // indexing remains valid.
        for (int i = 0; i < count; i++)
        {
            GameObject.Destroy(Trans.GetChild(i).gameObject);
        }
    }

    public static void CleanChildImmediate(Transform Trans)
    {
        int count = Trans.childCount;
        // DestroyImmediate removes each child at once and shifts the indices of later ones, so the
        // loop runs from the end.
        for (int i = count - 1; i >= 0; i--)
        {
            GameObject.DestroyImmediate(Trans.GetChild(i).gameObject);
        }
    }

    public static string GetSkillCircleColorNameById(int id)
    {
        string str = string.Empty;
        
        // Ids 1–3 pick their own sprite and every other id falls back to circle_01;
        // GetSkillRectColorNameById does the same with board_01.
        switch (id)
        {
            case 1:
                str = "circle_01";
                break;
            case 2:
                str = "circle_02";
                break;
            case 3:
                str = "circle_03";
                break;
            default:
                str = "circle_01";
                break;
        }
        return str;
    }

    public static string GetSkillRectColorNameById(int id)
    {
        string str = string.Empty;

        switch (id)
        {
            case 1:
                str = "board_01";
                break;
            case 2:
                str = "board_02";
                break;
            case 3:
                str = "board_03";
                break;
            default:
                str = "board_01";
                break;
        }
        return str;
    }

    public static Texture GetHeadTex(int id, bool isNpc = false)
    {
        string icoName = string.Empty;
        // NPCs use a fixed icon; everyone else gets the icon from the head config.
        if(isNpc)
        {
            icoName = "icon_role_00";
        }
        else
        {
            HeadConfig cfg = ConfigManager.GetHeadConfigById(id);
            if (cfg != null)
            {
                icoName = cfg.Icon;
            }
        }
    
        Texture tex = Singleton<ResMgr>.Instance.GetObj("ui/role_icon/" + icoName) as Texture;
        return tex;
    }

    public static Texture GetAvatarModelHeadTex(int body_id)
    {
        Body body = ConfigManager.GetBody(body_id);
        if (body == null) return null;

        Texture tex = Singleton<ResMgr>.Instance.GetObj("ui/role_icon/" + body.Icon) as Texture;
        return tex;
    }

    public static Texture GetAvatarHexagonModelHeadTex(int body_id)
    {
        // Same as GetAvatarModelHeadTex, but it loads from the ui/icon folder instead of
        // ui/role_icon.
        Body body = ConfigManager.GetBody(body_id);
        if (body == null) return null;

        Texture tex = Singleton<ResMgr>.Instance.GetObj("ui/icon/" + body.Icon) as Texture;
        return tex;
    }

    public static string GetAvatarHeadIconName(int body_id)
    {
        Body body = ConfigManager.GetBody(body_id);
        if (body == null) return string.Empty;

        return body.Icon;
    }

    public static Texture GetHonourIconTex(int id)
    {
        string icoName = string.Empty;
        SeasonRankUIConfig cfg = ConfigManager.GetSeasonRankUIConfigByLevel(id);
        if(cfg!=null)
        {
            icoName = cfg.Icon_NormalCup;
        }

        Texture tex = Singleton<ResMgr>.Instance.GetObj("ui/division/" + icoName) as Texture;
        return tex;
    }

    /// <summary>
    /// Scales y by the reference aspect over the screen aspect. On 2048×1536, y × 1136 × 1536 /
    /// (2048 × 640) ≈ 1.331y; at 1136×640, y is unchanged.
    /// </summary>
    public static float ComputeAdjustY(float y)
    {
        return y * ScreenSize.x * Screen.height / (Screen.width * ScreenSize.y);
    }

    public static string FormatLoadingTips(string msg)
    {
        // Even segments get the colour tag appended and odd segments the [-] closing tag, so text
        // between a pair of # is coloured: "a#b#c" → "a[fff04c]b[-]c[fff04c]".
        string [] tips = msg.Split('#');
        string result = string.Empty;
        for(int i = 0; i < tips.Length; i++)
        {
            if(i%2 == 0)
            {
                result += tips[i] + "[fff04c]";
            }
            else
            {
                result += tips[i] + "[-]";
            }
        }

        return result;
    }
    public static void SetStarCirclePositon(int StarNumber,int height,GameObject circleModel,List<UISprite> starList)
    {
        float anglePerMod = 20;

        // height / 2 uses integer division: height 45 gives 22 + 30 = 52.
        float ownerDis = height / 2 + 30;

        //第一个角度
        float firstAngle;

        //所有角度
        Vector3 starEulerAngles = new Vector3(0, 1, 0);

        //外圈角度
        float radius;

        // Half the arc span, which centres the stars on the vertical: 3 stars give 20, so their
        // angles are 20, 0 and -20.
        float sideRadius = anglePerMod * (StarNumber - 1) / 2f;

        Vector3 centerPos = circleModel.transform.position;

        for (int i = 0; i < StarNumber; i++)
        {
            // Stops early when there are fewer sprites than StarNumber.
            if (i >= starList.Count)
            {
                break;
            }

            GameObject StarObj = starList[i].gameObject;

            firstAngle = sideRadius - anglePerMod * i;

            Vector3 eulerAngle = new Vector3(0, 0, firstAngle);
            StarObj.transform.eulerAngles = eulerAngle;

            // Adding 90 measures the angle from straight up: 20 becomes 110 degrees in radians,
            // which places the first star up and to the left of centre.
            radius =  ((firstAngle) + 90) / 180 * Mathf.PI;

            float x = centerPos.x + ownerDis * Mathf.Cos(radius);
            float y = centerPos.y + ownerDis * Mathf.Sin(radius);

            StarObj.transform.position = new Vector3(x, y, centerPos.z);
        }
    }

    /// <summary>
    /// 获取比赛主角色模型
    /// </summary>
    /// <param name="playerName"></param>
    /// <param name="parent"></param>
    /// <returns></returns>
    public static GameObject GetRoleModel(string playerName, Transform parent)
    {
        if (parent == null) return null;

        UnityEngine.Object obj = Singleton<ResMgr>.Instance.GetObj("Match/" + playerName);
        if (obj == null) return null;

        GameObject go = GameObject.Instantiate(obj) as GameObject;
        if (go == null) return null;

        // AddChild without reset keeps the world rotation and scale.
        AddChild(parent, go, false);

        go.transform.localPosition = Vector3.zero;

        go.layer = 10;

        // Only the root and its direct children get layer 10; deeper descendants keep their own
        // layer.
        for (int i = 0; i < go.transform.childCount; i++)
        {
            go.transform.GetChild(i).gameObject.layer = 10;
        }

        Renderer[] renderers = go.GetComponentsInChildren<Renderer>();

        for(int i = 0; i < renderers.Length; i++)
        {
            // Reading .material gives each renderer its own material instance, so the shared asset
            // is not changed.
            renderers[i].material.SetFloat("_LightAmount", 1f);
            renderers[i].material.renderQueue = 4001;
        }

        Animator animator = go.GetComponent<Animator>();
        if (animator != null)
        {
            animator.runtimeAnimatorController = Singleton<ResMgr>.Instance.GetObj("Controller/RoleCenter") as RuntimeAnimatorController;
        }

        // Returned inactive, so callers must activate it themselves.
        go.SetActive(false);

        return go;
    }

    /// <summary>
    /// 阿拉伯数字转化为中文比分
    /// </summary>
    /// <param name="num"></param>
    /// <returns></returns>
    public static string NumToChienes(int num)
    {
        string str = string.Empty;
        // Values 0–10 map to Chinese numerals; any other value, negative or above 10, gives the
        // character for ten.
        switch (num)
        {
            case 0:
                str = "零";
                break;
            case 1:
                str = "一";
                break;
            case 2:
                str = "二";
                break;
            case 3:
                str = "三";
                break;
            case 4:
                str = "四";
                break;
            case 5:
                str = "五";
                break;
            case 6:
                str = "六";
                break;
            case 7:
                str = "七";
                break;
            case 8:
                str = "八";
                break;
            case 9:
                str = "九";
                break;
            case 10:
                str = "十";
                break;
            default:
                str = "十";
                break;

        }
        return str;

    }
}
