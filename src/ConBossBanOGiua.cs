/*
 * Makes a stationary boss fire a ball 0.5 units above its position on a fixed rhythm, looping for
 * as long as the object lives; instance exposes it to other scripts.
 */
using System.Collections;
using System.Collections.Generic;
using Spine.Unity;
using UnityEngine;

public class ConBossBanOGiua : MonoBehaviour
{
    private GameObject vatcan;
    public GameObject ballBoss;
    public SkeletonAnimation boss;
    public float distance;
    public static ConBossBanOGiua instance;
    void Awake()
    {

        instance = this;
    }
    private void Start()
    {
        // Uses the boss set in the inspector, before it is replaced by this object's own
        // SkeletonAnimation.
        boss.state.SetAnimation(1, "idle", true);
        boss = GetComponent<SkeletonAnimation>();
        vatcan = gameObject;
        StartCoroutine(BanSung());
    }
    IEnumerator BanSung()
    {

        while (true)
        {
            yield return new WaitForSeconds(distance);
            boss.state.SetAnimation(1, "shoot", false);
            boss.state.AddAnimation(1, "idle", true, 0f);
            yield return new WaitForSeconds(0.4f);
            Instantiate(ballBoss, transform.position - new Vector3(0, -0.5f, 0), Quaternion.identity);
            Sound.instance.Play(Sound.Others.Trungcannon, 0.5f);
            // Waiting distance both before and after each shot makes the period 2 × distance + 0.4
            // s, which is 2.4 s when distance is 1.
            yield return new WaitForSeconds(distance);
        }
    }

}
