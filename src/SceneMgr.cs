/*
 * Drives the switch between the login screen and a match scene. GoMatch either initialises the
 * match directly when the target scene is already active, or runs EnterLoadMatch on GameCenter's
 * coroutine host. EnterLoadMatch loads the scene's bundle dependencies and the extra preload files
 * one per frame, then loads the scene asynchronously, sets the field size and match camera, and
 * ends in MatchSceneInit. The target scene name comes from CurScene, which reads the scene id that
 * RandomScenId stores in MatchData, so that id should be set before GoMatch.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using System;

public class SceneMgr : Singleton<SceneMgr>
{
    public const string MATCH = "zuqiu";
    public const string MATCH1 = "match002";

    /// <summary>
    /// Holds the scene load operation started by EnterLoadMatch; it is null until the first load
    /// begins.
    /// </summary>
    public AsyncOperation LoadState;


    /// <summary>
    /// MatchSceneInit invokes this without a null check, so it must be assigned before GoMatch.
    /// </summary>
    public Action onEnterMatchOK;

    /// <summary>
    /// These are queued after the scene's own dependencies, so they also count toward the 0–80
    /// progress range.
    /// </summary>
    static readonly string[] PreloadFiles = new[]
    {
   
            "audio/ui_goal2",
            "audio/ui_goal",
            "audio/Ambience_street",
            "audio/Ambience_sea",
            "audio/Music_end",
            "Match/MatchPlayerAnimation"
    };

    public readonly string[] scns = new string[] { MATCH, MATCH1 };
    public void GoLogin()
    {
        UIManager.Instance.OpenMain<UILogin>();
        GameData.Instance.CurrentState = GameState.Login;
        AudioManager.Instance.PlaySoundBack("Music_menu", 1.0f);
    }

    public void GoMatch()
    {
        // Already in the target scene: loading is skipped and only the match setup runs.
        if (SceneManager.GetActiveScene().name == CurScene)
        {
            Debuger.Log("进入比赛场景  CurScene :" + CurScene + "====");
            MatchSceneInit();
            return;
        }

        GameCenter.instance.StartCoroutine(EnterLoadMatch());
    }

    IEnumerator EnterLoadMatch()
    {
        UIMatchLoading loadingui = UIManager.Instance.GetUI<UIMatchLoading>();
        loadingui.ProgressMsg = null;

        yield return null;

        Queue<string> allfiles = new Queue<string>();

        ResMgr.Instance.GetFileDepdencies(CurScene, ref allfiles);



        foreach (string fname in PreloadFiles)
            allfiles.Enqueue(fname);

        // Progress example: with 10 queued files, the first load leaves 9 and shows (1 - 9/10) *
        // 80 = 8; the last load shows 80.
        float len = allfiles.Count;
        while (allfiles.Count > 0)
        {
            string fname = allfiles.Dequeue();
            ResMgr.Instance.LoadBundleData(fname);

            // The ambience starts as soon as its bundle is loaded, while the rest of the loading
            // is still running.
            if (fname == "audio/Ambience_street")
            {
                AudioManager.Instance.StopAllSound(1.0f);
                AudioManager.Instance.PlaySoundBack("Ambience_street", 1.0f);
            }

            loadingui.Progress = (int)((1f - allfiles.Count / len) * 80);
            yield return null;
        }

        LoadState = SceneManager.LoadSceneAsync(CurScene);
        while (!LoadState.isDone)
        {
            // Scene loading fills the remaining 80–100 range; a progress of 0.5 shows 90.
            loadingui.Progress = (int)(LoadState.progress * 20 + 80);
            yield return null;
        }

        GameCfg.SceneConfig scenecfg = GameCfg.GameConfig.camera.GetSceneCfg(CurScene);
        MatchUtil.FieldSize = scenecfg.GetSceneF2("size", "mode0");

        Game.MatchCameraManager.Instance.InitMatch();

        MatchSceneInit();
    }

    void MatchSceneInit()
    {
        if (GameCenter.instance.gameObject.GetComponent<Game.GameStarter>() == null)
        {
            GameCenter.instance.gameObject.AddComponent<Game.GameStarter>();
        }

        GameData.Instance.CurrentState = GameState.Match;

        onEnterMatchOK();
    }




    public string CurScene
    {
        get
        {
            int id = MatchData.Instance.MatchSceneId;
            MatchSceneConfig scenecfg = ConfigManager.GetMatchSceneConfigById(id);
            // A missing config falls back to MATCH1, so loading still has a scene name.
            if (scenecfg == null)
            {
                Debuger.Log("----->>> scene ==null  " + id, LogColor.Red);
                return MATCH1;
            }
            return scenecfg.Name;
        }
    }


    public void RandomScenId()
    {
        int id = 1;

        List<MatchSceneConfig> list = ConfigManager.matchSceneConfig.GetList();

        if (list != null)
        {
            List<int> idlist = new List<int>();

            for (int i = 0; i < list.Count; i++)
            {
                idlist.Add(list[i].Id);
            }

            // Range(0, 100) with int arguments yields 0–99, and the modulo maps that into the
            // list, e.g. 57 % 3 = 0. A null list leaves id at 1; an empty list would make the
            // modulo throw.
            int index = UnityEngine.Random.Range(0, 100) % (idlist.Count);
            id = idlist[index];
        }

        Debuger.Log("*************  random  id  " + id + "  ***********************  ", LogColor.Green);

        MatchData.Instance.SetMatchSceneId(id);
    }

}
