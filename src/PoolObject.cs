/*
 * Per-object countdown for MatchPool: each frame subtracts the elapsed time from LifeTime, and
 * once it reaches zero or below the object is handed back to the pool.
 */
using UnityEngine;

public class PoolObject : MonoBehaviour
{
	public float LifeTime;
	public bool InUse;
	// Use this for initialization
	void Start ()
	{
	}
    void Update()
    {
		if (LifeTime <= 0.0f)
		{
            // Recycling deactivates the object, which stops Update until CreateObj reactivates it
            // with a fresh LifeTime.
            MatchPool.Instance.RecycleObj(this.gameObject);
			return;
		}
        LifeTime -= Time.deltaTime;
	}
}
