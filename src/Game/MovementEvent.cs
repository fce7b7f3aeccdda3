/*
 * Wraps three kinds of match messages (movement, animation and ball movement). Each class pairs
 * the message payload with an integer timestamp. The classes carry no logic of their own beyond
 * holding the two values their constructors set.
 */
using Game;
using message;

namespace Game
{
    public sealed class MovementEvent
    {
        public p_movement_event data;
        public int timestamp;

        public MovementEvent(p_movement_event data, int timestamp)
        {
            this.data = data;
            this.timestamp = timestamp;
        }
    }

    public sealed class AnimationEvent
    {
        public p_animation_event data;
        public int timestamp;
        public AnimationEvent(p_animation_event data, int timestamp)
        {
            this.data = data;
            this.timestamp = timestamp;
        }
    }

    public sealed class BallMovementEvent
    {
        public p_ball_movement_event data;
        public int timestamp;
        public BallMovementEvent(p_ball_movement_event data, int timestamp)
        {
            this.data = data;
            this.timestamp = timestamp;
        }
    }
}
