/*
 * Loads assets by lowercase path and caches each result, from Resources or, when
 * GlobalCfg.useBundle is set, from asset bundles. In bundle mode Init must run first, since it
 * loads the manifest that GetObj uses to load a bundle's dependencies before the bundle itself.
 * getBundlePath chooses between a downloaded copy under persistent data and the packaged copy.
 * GetObjInstance sends timed instances through MatchPool.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using LocalVersion;
using UnityEngine;

public class ResMgr : Singleton<ResMgr>
{

    /// <summary>
    /// Keyed by lowercase path; in Resources mode a missing asset is cached as null and not looked
    /// up again.
    /// </summary>
    private Dictionary<string, UnityEngine.Object> caches = new Dictionary<string, UnityEngine.Object>();

    private AssetBundleManifest mainmf;

    public ResMgr()
    {
    }
    public void Init()
    {
        if (!GlobalCfg.useBundle)
            return;
        string fpath = getBundlePath("gameassets");
 
        AssetBundle ab = AssetBundle.LoadFromFile(fpath);
        // The manifest lives in the bundle named gameassets, under the asset name
        // assetbundlemanifest.
        mainmf = ab.LoadAsset("assetbundlemanifest") as AssetBundleManifest;
    }

    public UnityEngine.Object GetObj(string fname)
    {
        fname = fname.ToLower();
        if (caches.ContainsKey(fname))
        {
            return caches[fname];
        }
            

        if (GlobalCfg.useBundle)
        {
            fname = fname.ToLower();
            // Dependencies are loaded recursively first and each is cached under its own name; a
            // dependency with no bundle path just returns null.
            foreach (string depf in mainmf.GetAllDependencies(fname))
            {
                GetObj(depf);
            }

            string fpath = getBundlePath(fname);
            if (fpath == null)
            {
                return null;
            }
            AssetBundle ab = AssetBundle.LoadFromFile(fpath);
            // The asset inside a bundle is named by its file name without extension, so
            // match/player1 loads player1; the bundle itself stays loaded.
            string tname = Path.GetFileNameWithoutExtension(fname);
            caches[fname] = ab.LoadAsset(tname);
            return caches[fname];
        }
        else
        {
            caches[fname] = Resources.Load(fname);
            return caches[fname];
        }

    }

    public GameObject GetObjInstance(string fname,float lifetime)
    {
        // Same zero-lifetime rule as MatchPool: a plain copy that the pool does not track.
        if (lifetime == 0f)
            return UnityEngine.Object.Instantiate(GetObj(fname)) as GameObject;

        return MatchPool.Instance.CreateObj(fname, GetObj(fname) as GameObject, lifetime);
    }

    public void LoadBundleData(string fname)
    {
        if (GlobalCfg.useBundle)
        {
            GetObj(fname);
        }
    }

    public void GetFileDepdencies(string fname, ref Queue<string> files)
    {
        if (mainmf == null)
            return;
        // Post-order walk: each file's dependencies are queued before the file, so the queue gives
        // a load order, and shared dependencies may appear more than once; without a manifest
        // nothing is queued.
        string[] deps = mainmf.GetAllDependencies(fname);
        foreach (string s in deps)
        {
            GetFileDepdencies(s, ref files);
        }
        files.Enqueue(fname);
    }

    public void PreloadAsset(params string[] fnamelist)
    {
        foreach (string f in fnamelist)
        {
            GetObj(f);
        }
    }

    public string getBundlePath(string fname)
    {
        fname = fname.ToLower();
        string bundlepath = "gameassets/" + fname;
        // Only files listed under gameassets/ in the local version's common group have a path; any
        // other file returns null.
        Dictionary<string, ResInfo> commonlist = ResmgrNative.Instance.verLocal.groups["common"].listfiles;
        if (!commonlist.ContainsKey(bundlepath))
        {
            return null;
        }
        ResInfo ri = commonlist[bundlepath];
        string newhash = ri.ChangeFileHash(ri.hash);
        
        string cachepath = Application.persistentDataPath + "/vercache/" + platform.platformString + "/common/gameassets/" + fname;
        string patchpath;
        if (Application.platform == RuntimePlatform.Android)
        {
            // Packaged names carry the hash suffix from ChangeFileHash, while the cached path does
            // not; on Android the packaged copy is addressed inside the app package with the
            // !assets/ form.
            patchpath = Application.dataPath + "!assets/" + platform.platformString + "/common/gameassets/" + fname + newhash;
        }
        else
        {
            patchpath = Application.streamingAssetsPath + "/" + platform.platformString + "/common/gameassets/" + fname + newhash;
        }
        // A cached copy wins unless a packaged copy exists with a later write time; with no cached
        // copy, the packaged path is returned without checking that it exists.
        if (File.Exists(cachepath))
        {
            if (!File.Exists(patchpath))
            {
                return cachepath;
            }
            DateTime dt = File.GetLastWriteTime(cachepath);
            DateTime oldt = File.GetLastWriteTime(patchpath);
            if (oldt > dt)
            {
                return patchpath;
            }
            else
            {
                return cachepath;
            }
        }
        else
        {
            return patchpath;
        }
    }
}
