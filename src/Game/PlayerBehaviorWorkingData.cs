/*
 * Blackboard shared by the behaviour-tree nodes. OutMatchPlayer fills in the player, animator,
 * goal flags and frame timing before each tick, and the leaves and conditions read them.
 */
using UnityEngine;

namespace Game
{
    public class PlayerBehaviorWorkingData : EvveMex.TBTWorkingData
    {

        public int RequestType;
        public Vector3 TargetPos;
        public int ActionID;


        public OutMatchPlayer Player;
        public Animator Animator;

        public bool IsWin = false;
        public bool IsGoaler = false;

        public float gameTime { get; set; }
        public float deltaTime { get; set; }

        public PlayerBehaviorWorkingData()
        {
        }
    }
}
