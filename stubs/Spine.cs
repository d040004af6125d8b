// Stand-in for the Spine runtime (not Spine's code): a track holds an animation's name, and each
// setting of it prints a line.
using System.Collections.Generic;
using UnityEngine;

namespace Spine
{
    public class AnimationState
    {
        readonly string owner;
        /// <summary>Per track, the animation set and the one queued after it.</summary>
        public readonly Dictionary<int, string> current = new Dictionary<int, string>(), queued = new Dictionary<int, string>();

        public AnimationState(string owner)
        {
            this.owner = owner;
        }

        /// <summary>Starts the animation from its beginning, even if it is the one playing.</summary>
        public void SetAnimation(int trackIndex, string animationName, bool loop)
        {
            current[trackIndex] = animationName;
            queued.Remove(trackIndex);
            Engine.Print(owner + " animation " + trackIndex + " " + animationName);
        }

        public void AddAnimation(int trackIndex, string animationName, bool loop, float delay)
        {
            queued[trackIndex] = animationName;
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
