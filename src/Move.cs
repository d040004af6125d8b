/*
 * Drives a Spine boss through a repeating cycle in one coroutine: walk to currentPos, play
 * "shoot", spawn ballPrefab, return to idle, then choose the next waypoint. With C set, the order
 * is A, B, C, A. Without C, the boss alternates between A and B. Start also caches the
 * HealthBossManager found on the object named "Canvas" and clears HienBoss2Tay's isBossBienHinh
 * flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Spine.Unity;
public class Move : MonoBehaviour
{
    public Transform A;
    public Transform B;
    public Transform C;
    public GameObject ballPrefab;
    public float speed;
    public SkeletonAnimation skeletonAnimation;
    public Transform currentPos;
    [HideInInspector]
    public Transform nextPos;
    [HideInInspector]
    public float temp;
    [HideInInspector]
    public HealthBossManager _healthBossManager;
    
    void Start()
    {
        // The two-argument Vector3 sets z to 0, so the boss starts at currentPos's x and y on the
        // z = 0 plane.
        skeletonAnimation.transform.position = new Vector3(currentPos.transform.position.x, currentPos.transform.position.y);
        temp = speed;
        skeletonAnimation.state.SetAnimation(0, "idle", true);
        StartCoroutine(TransformVertical());
        _healthBossManager = GameObject.Find("Canvas").GetComponent<HealthBossManager>();
        HienBoss2Tay.instance.isBossBienHinh = false;
    }
    IEnumerator TransformVertical()
    {
        while (true)
        {
            while (skeletonAnimation.transform.position != currentPos.transform.position)
            {
                skeletonAnimation.transform.position = Vector3.MoveTowards(skeletonAnimation.transform.position, currentPos.transform.position, speed * Time.deltaTime);
                yield return new WaitForSeconds(0.01f);
            }
            // speed reads 0 from here until the shot finishes, then is restored from this local
            // copy.
            float temp = speed;
            speed = 0.0f;
            skeletonAnimation.state.SetAnimation(0, "shoot", false);
            Sound.instance.Play(Sound.Others.Trungcannon, 0.5f);
            yield return new WaitForSeconds(0.6f);
            
            // The spawn point is this object's position, not the skeleton's, shifted left, up and
            // to z -5.
            Instantiate(ballPrefab, transform.position + new Vector3(-0.5f, 0.5f, -5), Quaternion.identity);
            yield return new WaitForSeconds(1f);
            skeletonAnimation.state.SetAnimation(0, "idle", true);
            speed = temp;

            changeDirection();
        }
    }
    void changeDirection()
    {
        // The checks are not chained with else, but the position does not change between them, so
        // at B only currentPos = C is set.
        if(C != null)
        {
            if (skeletonAnimation.transform.position == B.transform.position)
            {
                currentPos = C;
            }
            if (skeletonAnimation.transform.position == C.transform.position)
            {
                currentPos = A;
            }
            if (skeletonAnimation.transform.position == A.transform.position)
            {
                currentPos = B;
            }
        }
        else
        {
            if (skeletonAnimation.transform.position == B.transform.position)
            {
                currentPos = A;
            }
            if (skeletonAnimation.transform.position == A.transform.position)
            {
                currentPos = B;
            }
        }
        
    }
}
