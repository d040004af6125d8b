using UnityEngine;

public class SphereController : MonoBehaviour
{
    // Boss 2's shared hit counter: BossManager2 seeds it with its lives and counts each drop as a hit.
    public static int a;
}
