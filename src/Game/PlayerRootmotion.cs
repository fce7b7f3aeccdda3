/*
 * Applies the Animator's root motion to the parent object instead of this one, except during
 * MatchStatus.Playing, when the motion is dropped.
 */
using UnityEngine;

namespace Game
{
    public class PlayerRootmotion: MonoBehaviour
    {
        MatchManager mgr;
        // Use this for initialization
        void Start()
        {
            mgr = Singleton<MatchManager>.Instance;
        }

        /// <summary>
        /// Defining this callback stops Unity from applying root motion by itself, so frames that
        /// return early lose that motion.
        /// </summary>
        void OnAnimatorMove()
        {
            if (mgr.currentStatus == MatchStatus.Playing){
                return;
            }
            Animator animator = gameObject.GetComponent<Animator>();
            transform.parent.position += animator.deltaPosition;
            transform.parent.rotation *= animator.deltaRotation;

        }
    }
}
