/*
 * Keeps reusable game objects in lists grouped by a string key, so timed effects can be handed out
 * again instead of being created each time. CreateObj first looks in the key's list for an entry
 * whose PoolObject is not in use and reactivates it with a new lifetime. If there is none, it
 * instantiates a copy, adds a PoolObject and parks it under a container child. PoolObject then
 * counts the lifetime down each frame and calls RecycleObj, which marks the entry free and
 * deactivates it. Awake must run before any other call, since it sets the static Instance and
 * creates the container.
 */
using System.Collections.Generic;
using UnityEngine;

public class MatchPool : MonoBehaviour {

    #region Singleton
    public static MatchPool Instance=null;

	// Use this for initialization
    void Awake()
    {
        Instance = this;

        PoolContainer = new GameObject("PoolContainer");
        PoolContainer.transform.parent = this.transform;
    }
  
    #endregion

    GameObject PoolContainer;

    Dictionary<string, List<PoolObject>> pool = new Dictionary<string, List<PoolObject>>();

    public GameObject CreateObj(string key, GameObject obj, float lifetime)
    {
        // When the key exists, the first free entry in list order is reused; if every entry is
        // busy, execution falls through to create a new one.
        if (pool.ContainsKey(key))
        {
            List<PoolObject> list = pool[key];

            foreach (PoolObject p in list)
            {
                if (!p.InUse)
                {
                    ResetObj(p);
                    p.LifeTime = lifetime;
                    p.InUse = true;
                    return p.gameObject;
                }
            }
        }
        else
        {
            pool[key] = new List<PoolObject>();
        }
        //临时创建的就不进入池管理了
        if (lifetime == 0)
        {
            // A lifetime of exactly zero returns a plain copy with no PoolObject, so it is neither
            // tracked nor recycled, although the key's empty list was still created above.
            return Object.Instantiate(obj) as GameObject;
        }

        // Every other lifetime, negative ones included, gets a tracked entry; a lifetime at or
        // below zero is recycled on the object's first Update.
        PoolObject temp = (Object.Instantiate(obj) as GameObject).AddComponent<PoolObject>();
        temp.transform.parent = this.PoolContainer.transform;
        temp.InUse = true;
        temp.enabled = true;
        temp.LifeTime = lifetime;
        pool[key].Add(temp);
        temp.InUse = true;
        return temp.gameObject;
    }

    public void RecycleObj(GameObject obj)
    {
        if (obj == null) return;

        // The object must carry a PoolObject, so only objects from the tracked path of CreateObj
        // can be passed here, not zero-lifetime copies.
        obj.GetComponent<PoolObject>().InUse = false;
        obj.SetActive(false);
        // If the container has already been destroyed, the object is still marked free and hidden
        // but stays where it is.
        if (PoolContainer == null)
            return;
        obj.transform.parent = this.PoolContainer.transform;
    }

    public void Clear()
    {
        // Destroys every pooled object, free or in use, then empties the dictionary so that later
        // CreateObj calls start with new lists.
        foreach (string key in pool.Keys)
        {
            List<PoolObject> list = pool[key];

            foreach (PoolObject p in list)
            {
                Destroy(p.gameObject);
            }
        }
        pool.Clear();
    }

    void ResetObj(PoolObject newobj)
    {
        // Rewinds every child particle system to time zero before reactivation, so a reused effect
        // plays from its start.
        ParticleSystem[] attachPArticle = newobj.gameObject.GetComponentsInChildren<ParticleSystem>();
        foreach (ParticleSystem p in attachPArticle)
        {
            p.time = 0f;
            p.playOnAwake = true;
        }

        newobj.gameObject.SetActive(true);
    }



}
