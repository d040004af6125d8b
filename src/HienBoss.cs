using UnityEngine;

public class HienBoss : MonoBehaviour
{
    public GameObject boss;
    public float timeL;
    // Start is called before the first frame update
    void Start()
    {
        // The boss stays inactive until timeL seconds after Start.
        Timer.Schedule(this, timeL, () =>
        {
            boss.SetActive(true);
        });
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
