// Stand-in for the Spine runtime (not Spine's code): a track holds an animation's name, and each
// change of it prints a line.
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

        /// <summary>A looping animation set again while it plays is no change.</summary>
        public void SetAnimation(int trackIndex, string animationName, bool loop)
        {
            bool again = loop && current.TryGetValue(trackIndex, out string playing) && playing == animationName;
            current[trackIndex] = animationName;
            queued.Remove(trackIndex);
            if (!again)
            {
                Engine.Print(owner + " animation " + trackIndex + " " + animationName);
            }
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
