// Stand-in for the Spine runtime (not Spine's code): each animation set on a track prints a line;
// a queued one is not played.
using UnityEngine;

namespace Spine
{
    public class AnimationState
    {
        readonly string owner;

        public AnimationState(string owner)
        {
            this.owner = owner;
        }

        /// <summary>Starts the animation from its beginning, even if it is the one playing.</summary>
        public void SetAnimation(int trackIndex, string animationName, bool loop)
        {
            Engine.Print(owner + " animation " + trackIndex + " " + animationName);
        }

        public void AddAnimation(int trackIndex, string animationName, bool loop, float delay)
        {
        }
    }

    public class Event
    {
    }
}

namespace Spine.Unity
{
    public class SkeletonAnimation : MonoBehaviour
    {
        public AnimationState state;

        void Awake()
        {
            state = new AnimationState(gameObject.name);
        }
    }
}
