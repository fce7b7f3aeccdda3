/*
 * Applies the Animator's root motion to the object by hand and, after each animation update,
 * corrects two child bones in the root's local space. The correction runs only when
 * AnimationHelper.IsMirror is true for the current clip: it negates the first bone's local x, and
 * negates the second bone's local x and reflects its local yaw.
 */
using UnityEngine;


namespace Game
{
    class TestAnimationPlayer : MonoBehaviour
    {
        Animator _animator;
        Transform _ballJoint;
        Transform _movementJoint;

        void Start()
        {
            _ballJoint = transform.Find("Bone001");
            _movementJoint = transform.Find("Bone002");

            _animator = GetComponent<Animator>();
        }

        void OnAnimatorMove() {
            transform.position = _animator.rootPosition;
            transform.rotation = _animator.rootRotation;
        }

        void LateUpdate()
        {
            AnimatorStateInfo stateInfo = _animator.GetCurrentAnimatorStateInfo(0);
            // Looks up layer 0's current state by its short-name hash. A negative result means the
            // state has no known clip, so neither bone is touched.
            int clip = AnimationNameDefinition.GetNameByHash(stateInfo.shortNameHash);
            if (clip < 0)
            {
                return;
            }

            // 修正球的位置.         
            Vector3 bp = transform.InverseTransformPoint(_ballJoint.position);
            if (AnimationHelper.IsMirror(clip))
            {
                bp.x *= -1;
            }

            _ballJoint.position = transform.TransformPoint(bp);

            // 修正移动点位置.
            Vector3 mp = transform.InverseTransformPoint(_movementJoint.position);
            Quaternion mq = Quaternion.Inverse(transform.rotation) * _movementJoint.rotation;

            if (AnimationHelper.IsMirror(clip))
            {
                mp.x *= -1;
                Vector3 ev = mq.eulerAngles;
                // Reflects the yaw about 90 degrees, so a local yaw of 30 becomes 150.
                ev.y = 180 - ev.y;
                mq.eulerAngles = ev;
            }
            _movementJoint.position = transform.TransformPoint(mp);
            _movementJoint.rotation = transform.rotation * mq;
        }
    }
}
