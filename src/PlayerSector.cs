/*
 * Draws a warning sector in front of one opponent and colors it by where the local team stands.
 * Each frame the sector follows the target's position and facing. Green means a teammate is inside
 * the sector, red means one is in range but outside it, and otherwise the sector hides.
 * SetTargetID picks the target and ignores own-team ids.
 */
using UnityEngine;
using System.Collections.Generic;
using Game;
using EvveMex;

public class PlayerSector : MonoBehaviour {

    public Transform Target;

    private MeshRenderer sectorRender;
    private Material sectorMat;

    private float WarnArea = 4;
    private float WarnAngle = 80;

    private DelayProtector protector;

    public int PlayerID = -1;

    void Awake()
    {
        sectorRender = transform.Find("GameObject/SectorMesh").GetComponent<MeshRenderer>();
        sectorMat = sectorRender.material;
        // Queue 3999 draws the sector after geometry and transparent objects, just below the
        // overlay queue.
        sectorMat.renderQueue = 3999;
        protector = new DelayProtector(1.5f);
    }


    public void StartLogic()
    {
        SetTargetID(-1);
        protector.Start();
    }

    public void SetTargetID(int playerid)
    {
        this.PlayerID = playerid;
        // Own-team ids and ids with no matching player leave no target, so Update hides the
        // sector.
        if (Singleton<MatchData>.Instance.IsSelfTeam(playerid))
        {
            Target = null;
            return;
        }

        MatchPlayer player = TSingleton<MatchPlayerManager>.Instance.GetPlayer(playerid);
        if (player == null)
        {
            Target = null;
            return;
        }
        Target = player.transform;

    }

    // Update is called once per frame
    void Update () {

        if (Singleton<MatchManager>.Instance.currentStatus==MatchStatus.Interrup)
        {
            sectorRender.enabled = false;
            return;
        }
        if (Target == null)
        {
            sectorRender.enabled = false;
            return;
        }

        transform.position = Target.position + new Vector3(0, 0.05f, 0);
        transform.forward = Target.forward;
        List<MatchPlayer> players = TSingleton<MatchPlayerManager>.Instance.Players;
        bool inRange = false;
        foreach (MatchPlayer p in players)
        {
            if (p.PlayerID == this.PlayerID)
            {
                continue;
            }
            if (!Singleton<MatchData>.Instance.IsSelfTeam(p.PlayerID))
            {
                continue;
            }
            // The first teammate inside the sector returns green at once. With range 4, a teammate
            // 3 units straight ahead gives green, 3 units behind gives red, and 5 units away gives
            // neither.
            if (MatchUtil.PointInSector(p.transform.position, Target.position, Target.forward, WarnAngle, WarnArea))
            {
                sectorMat.SetColor("_Color",Color.green);
                sectorRender.enabled = true;
                protector.Reset();
                return;
            }
            float dis = Vector3.Distance(p.transform.position, Target.position);
            if (dis<WarnArea)
            {
                inRange = true;
            }
        }
        if (inRange)
        {
            sectorMat.SetColor("_Color", Color.red);
            sectorRender.enabled = true;
            protector.Reset();
            return;
        }
        protector.Update();
        sectorRender.enabled = false;
    }
}
