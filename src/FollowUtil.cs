/*
 * Each frame copies the target's world position and facing onto this object, as the two flags
 * allow; Start runs this once so the first frame already matches.
 */
using UnityEngine;

public class FollowUtil : MonoBehaviour {
    public bool FollowPosition;
    public bool FollowRotation;
    public Transform Target;

    void Start()
    {
        Update();
    }

    void Update()
    {
        if (Target == null)
            return;
        if (FollowPosition)
        {
            transform.position = Target.position;
        }

        if (FollowRotation)
        {
            transform.forward = Target.forward;
        }
    }
}
