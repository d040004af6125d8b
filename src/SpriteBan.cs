/*
 * Spawns ballBoss endlessly: first after 4 seconds, then every 11, offset 0.6 left and 0.5 down
 * from this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpriteBan : MonoBehaviour
{
    public GameObject ballBoss;
    void Start()
    {
        StartCoroutine(BanSung());
    }

    IEnumerator BanSung()
    {
        while (true)
        {
            yield return new WaitForSeconds(4);
            Instantiate(ballBoss, this.transform.position - new Vector3(0.6f, 0.5f, 0), Quaternion.identity);
            yield return new WaitForSeconds(7);
        }
    }
}
