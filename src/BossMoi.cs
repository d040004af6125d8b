/*
 * Patrols a Spine boss between waypoints: A, B, C in a loop when C is set, otherwise back and
 * forth between A and B. Start places it on startPoint, aims it at A and clears HienBoss2Tay's
 * isBossBienHinh flag. Each Update checks whether the boss sits exactly on a waypoint, picks the
 * one after it, then steps toward the target.
 */
using UnityEngine;
using Spine.Unity;

public class BossMoi : MonoBehaviour
{
    public Transform A;
    public Transform B;
    public Transform C;
    public float speed;
    public SkeletonAnimation skeletonAnimation;
    public Transform startPoint;
    private Transform curPos;
    private Transform nexPos;
    private void Start()
    {
        skeletonAnimation = GetComponent<SkeletonAnimation>();
        skeletonAnimation.state.SetAnimation(0, "idle", true);
        Sound.instance.Play(Sound.Others.boss2xuathien, 0.5f);
        // The boss starts on startPoint and heads for A, unless it stands on a waypoint, where
        // Update picks the next one.
        skeletonAnimation.transform.position = startPoint.transform.position;
        curPos = startPoint;
        nexPos = A;
        HienBoss2Tay.instance.isBossBienHinh = false;
    }
    private void Update()
    {
        if(C != null)
        {
            // Exact equality works because MoveTowards returns the target itself once the
            // remaining distance fits within one step.
            if (skeletonAnimation.transform.position == A.transform.position)
            {
                curPos = A;
                nexPos = B;
            }
            else if (skeletonAnimation.transform.position == B.transform.position)
            {
                nexPos = C;
                curPos = B;
            }
            else if (skeletonAnimation.transform.position == C.transform.position)
            {
                nexPos = A;
                curPos = C;
            }
        }
        else if(C == null)
        {
            if (skeletonAnimation.transform.position == A.transform.position)
            {
                nexPos = B;
                curPos = A;
            }
            else if (skeletonAnimation.transform.position == B.transform.position)
            {
                nexPos = A;
                curPos = B;
            }
        }
        if (skeletonAnimation.transform.position != nexPos.transform.position)
        {
            // The SkeletonAnimation is fetched from this same object, so transform and its
            // transform match. With speed 2 and a 0.02 s frame, the step is 0.04 units.
            skeletonAnimation.transform.position = Vector3.MoveTowards(transform.position, nexPos.transform.position, speed * Time.deltaTime);
        }
    }
}
