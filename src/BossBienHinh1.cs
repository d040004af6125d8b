/*
 * Drives a shape-shifting boss built on a Spine skeleton. After Start places it at startPos, one
 * endless coroutine fires luotban shots from the current spot, hides the boss, teleports it to the
 * next of points A, B and C, and shows it again. changeDirection picks that next point from the
 * boss's exact current position. The static instance field exposes the object to other scripts.
 * While BossManager2 reports lives below zero, the coroutine stops firing and only pushes the boss
 * back in depth.
 */
using System.Collections;
using System.Collections.Generic;
using Spine;
using Spine.Unity;
using UnityEngine;
using Event = Spine.Event;


public class BossBienHinh1 : MonoBehaviour
{
    /// <summary>
    /// Teleport points are visited in the order A, B, C; when C is null, the boss alternates
    /// between A and B only.
    /// </summary>
    public Transform A;
    public Transform B;
    public Transform C;
    public GameObject ballBoss;
    public GameObject canvasPrefab;
    public SkeletonAnimation skeletonAnimation;
    public Transform startPos;
    float contTime;
    Transform currentPos;
    public float luotban;
    public static BossBienHinh1 instance;
    public float timeBan;



    private void Awake()
    {
        instance = this;
    }

    void Start()

    {

        skeletonAnimation = GetComponent<SkeletonAnimation>();
        skeletonAnimation.transform.position = startPos.transform.position;
        skeletonAnimation.state.SetAnimation(0, "idle", true);
        currentPos = A;
        changeDirection();
        StartCoroutine(TransformVertical());
        HienBoss2Tay.instance.isBossBienHinh = true;
    }

    IEnumerator TransformVertical()
    {
        while (true)
        {
            if (BossManager2.instance.lives >= 0)
            {
                // Each pass waits timeBan before firing. With luotban 3 and timeBan 1, one spot
                // gives 3 × 1.5 s of shooting, then 3 s of teleport.
                while (contTime < luotban)
                {

                    skeletonAnimation.state.SetAnimation(0, "idle", true);
                    yield return new WaitForSeconds(timeBan);
                    contTime++;
                    // The side of UIEvent's x picks the animation and spawn offset: left of it,
                    // the ball appears 0.6 left and 0.3 below the boss; otherwise it appears 0.5
                    // right and 0.3 below.
                    if (skeletonAnimation.transform.position.x < UIEvent.instance.transform.position.x)
                    {
                        Sound.instance.Play(Sound.Others.bossbienhinhban, 0.5f);
                        skeletonAnimation.state.SetAnimation(1, "shoott", false);
                        skeletonAnimation.state.AddAnimation(1, "idle", true, 0f);
                        // Shot animations play on track 1 over the idle on track 0 and then return
                        // to idle. The ball spawns 0.5 s after the animation starts and is
                        // destroyed 5 s later.
                        yield return new WaitForSeconds(0.5f);
                        GameObject ball = Instantiate(ballBoss, transform.position - new Vector3(0.6f, 0.3f, 5), Quaternion.identity);
                        Destroy(ball, 5f);

                    }
                    else
                    {
                        Sound.instance.Play(Sound.Others.bossbienhinhban, 0.5f);
                        skeletonAnimation.state.SetAnimation(1, "shootp", false);
                        skeletonAnimation.state.AddAnimation(1, "idle", true, 0f);
                        yield return new WaitForSeconds(0.5f);
                        GameObject ball = Instantiate(ballBoss, transform.position - new Vector3(-0.5f, 0.3f, 3), Quaternion.identity);
                        Destroy(ball, 5f);

                    }
                    skeletonAnimation.state.SetAnimation(0, "idle", true);

                }
                if (contTime >= luotban)
                {
                    skeletonAnimation.state.SetAnimation(1, "bienmat", false);
                    // The canvas stays hidden through the disappear, teleport and reappear
                    // sequence, and returns 2 s after "hienra" starts.
                    canvasPrefab.SetActive(false);
                    // Called before the move, because changeDirection matches the position the
                    // boss still occupies.
                    changeDirection();
                    yield return new WaitForSeconds(timeBan);
                    skeletonAnimation.transform.position = currentPos.transform.position;
                    skeletonAnimation.state.SetAnimation(1, "hienra", false);
                    yield return new WaitForSeconds(2f);
                    canvasPrefab.SetActive(true);
                    contTime = 0;

                }
            }
            else
            {
                // This branch yields only one frame, so it logs and resets z to 2 every frame
                // while lives stays below zero.
                skeletonAnimation.transform.position = new Vector3(skeletonAnimation.transform.position.x, skeletonAnimation.transform.position.y, 2f);
                Debug.Log("die");
                yield return null;
            }

        }

    }

    /// <summary>
    /// Picks the next spot by exact position match, so the boss must sit exactly on A, B or C;
    /// otherwise currentPos keeps its old value, A at first.
    /// </summary>
    void changeDirection()
    {
        if (C != null)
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
