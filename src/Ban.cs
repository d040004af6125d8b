/*
 * Makes a Spine boss fire forever: each cycle plays shoot and then a queued looping idle on track
 * 1, and 0.5 seconds later spawns ballBoss below and to the left of the boss.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Spine.Unity;
public class Ban : MonoBehaviour
{
    public GameObject ballBoss, canvasPrefab;
    public SkeletonAnimation boss;
    public float distance;
    private void Start()
    {
        boss = GetComponent<SkeletonAnimation>();
        StartCoroutine(BanSung());
        canvasPrefab.SetActive(true);
    }
    IEnumerator BanSung()
    {
        while (true)
        {
            boss.state.SetAnimation(1, "shoot",false);
            boss.state.AddAnimation(1, "idle", true, 0f);
            yield return new WaitForSeconds(0.5f);
                Instantiate(ballBoss, transform.position - new Vector3(0.6f, 0.5f, 5f), Quaternion.identity);
            
            // One cycle lasts 0.5 plus distance seconds, for example 2.5 seconds when distance is
            // 2.
            yield return new WaitForSeconds(distance);
        }
    }
}
