/*
 * Builds a prioritized selector whose first child is a sequence guarded by CON_IsGoaler and whose
 * second is a plain action, then ticks it once for working data with IsGoaler true and once with
 * it false. Step mirrors one tick: Update runs when Evaluate passes, Transition otherwise. The
 * asserts read the state each data's own Animator ends up in.
 */
using EvveMex;
using Game;
using UnityEngine;
using Xunit;

public class BehaviourTreeTests
{
    // One tick as OutMatchPlayer.StepGoal runs its tree.
    private static void Step(TBTAction tree, PlayerBehaviorWorkingData data)
    {
        if (tree.Evaluate(data))
            tree.Update(data);
        else
            tree.Transition(data);
    }

    [Fact]
    public void HoldingPreconditionPicksItsActionAndFailingOneFallsThrough()
    {
        // Built as OutMatchPlayer.InitGoalTree's own-goal branch before a plain idle.
        TBTAction tree = new TBTActionPrioritizedSelector();
        TBTActionSequence scorer = new TBTActionSequence();
        scorer.AddChild(new BEV_Action(95, 6f));
        scorer.SetPrecondition(new CON_IsGoaler());
        tree.AddChild(scorer).AddChild(new BEV_Action(90, 2f));

        var goaler = new PlayerBehaviorWorkingData { IsGoaler = true, deltaTime = 0.1f };
        var other = new PlayerBehaviorWorkingData { IsGoaler = false, deltaTime = 0.1f };
        goaler.Animator = new GameObject("goaler").AddComponent<Animator>();
        other.Animator = new GameObject("other").AddComponent<Animator>();
        Step(tree, goaler);
        Step(tree, other);

        // The goaler passes the precondition, so the selector takes the sequence and its action
        // 95; the other fails it and falls through to the next child, action 90.
        Assert.Equal(Animator.StringToHash("95"), goaler.Animator.GetCurrentAnimatorStateInfo(0).shortNameHash);
        Assert.Equal(Animator.StringToHash("90"), other.Animator.GetCurrentAnimatorStateInfo(0).shortNameHash);
    }
}
