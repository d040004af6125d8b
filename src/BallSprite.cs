/*
 * Steers this object at 2 units per second toward where UIEvent.instance stood at Start, rotating
 * it about one degree per second, and destroys it on reaching that height or on a Cannon trigger
 * hit.
 */
using UnityEngine;
using Spine.Unity;
public class BallSprite : MonoBehaviour
{
    public GameObject CryEmo;
    [HideInInspector]
    private float x, y;
    [HideInInspector]
    private int speed;
    private void Start()
    {
        x = UIEvent.instance.transform.position.x;
        y = UIEvent.instance.transform.position.y;
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = Vector3.MoveTowards(transform.position, new Vector3(x, y), 2 * Time.deltaTime);
        if (transform.position.y == y)
        {
            Destroy(gameObject);

        }
        transform.Rotate(Vector3.forward * Time.deltaTime);
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Cannon")
        {
            Destroy(gameObject);
            // Khai báo prefab vào gameobject
            GameObject cry = Instantiate(CryEmo, new Vector3(x, y, -1f), Quaternion.identity);
            // The effect appears at the target point with z -1, not where the hit happened, and is
            // removed after 2 seconds.
            Destroy(cry, 2);

        }
    }
}
