/*
 * Runs a Spine boss that alternates between volleys and relocation while
 * BossManager2.instance.lives is at least zero. Start places it at startPos, picks its first
 * destination and starts one endless coroutine. Each volley fires luotban shots, counted in
 * contTime; the boss then vanishes, hides canvasPrefab, jumps to currentPos, reappears and shows
 * the canvas again. Once lives drops below zero it only pushes itself to z 2 and logs, once per
 * frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Spine.Unity;
public class BossBienHinh : MonoBehaviour
{
    public Transform A, B ,C;
    public GameObject ballPrefab;
    public SkeletonAnimation skeletonAnimation;
    public Transform startPos;
    public float contTime;
    public GameObject canvasPrefab;
    private Transform currentPos;
    public float luotban;

    private void Start()
    {
        skeletonAnimation = GetComponent<SkeletonAnimation>();
        skeletonAnimation.transform.position = startPos.transform.position;
        skeletonAnimation.state.SetAnimation(0,"idle",true);
        currentPos = A;
        // If startPos matches A this picks B, if it matches B it picks A, and anywhere else
        // currentPos stays A.
        changeDirection();
        StartCoroutine(TransformVertical());
        HienBoss2Tay.instance.isBossBienHinh = true;
    }
    IEnumerator TransformVertical()
    {
        while (true)
        {
            // Lives is checked only between full volley-and-move rounds, so a round already under
            // way always finishes.
            if (BossManager2.instance.lives >= 0)
            {
                // Each shot takes 4.6 seconds, so with luotban 3 a volley is three shots over 13.8
                // seconds; if contTime is already at or above luotban, the boss skips straight to
                // the move.
                while (contTime < luotban)
                {
                    skeletonAnimation.state.SetAnimation(0, "idle", true);
                    yield return new WaitForSeconds(4);
                    skeletonAnimation.state.SetAnimation(0, "shoot", false);
                    Sound.instance.Play(Sound.Others.Trungcannon,0.5f);
                    yield return new WaitForSeconds(0.6f);
                    contTime++;
                    Instantiate(ballPrefab, transform.position + new Vector3(-0.5f,0.5f, -5f), Quaternion.identity);
                    skeletonAnimation.state.SetAnimation(0, "idle", true);
                }
                // The next spot is chosen from the current position, which must be exactly A or B
                // for currentPos to change; from elsewhere the boss goes to A.
                changeDirection();
                skeletonAnimation.state.SetAnimation(1, "bienmat", false);
                
                canvasPrefab.SetActive(false);
                yield return new WaitForSeconds(2);
                skeletonAnimation.transform.position = currentPos.transform.position;
                skeletonAnimation.state.SetAnimation(1, "hienra", false);
                yield return new WaitForSeconds(2);
                canvasPrefab.SetActive(true);
                contTime = 0;
            }
            else
            {
                skeletonAnimation.transform.position = new Vector3(skeletonAnimation.transform.position.x, skeletonAnimation.transform.position.y, 2f);
                Debug.Log("die");
                yield return null;
            }
        }
    }
    private void changeDirection()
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
