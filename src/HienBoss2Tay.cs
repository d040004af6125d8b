using UnityEngine;

public class HienBoss2Tay : MonoBehaviour
{
    public GameObject boss;
    public float timeL;
    public static HienBoss2Tay instance;
    public float speed;
    public bool isBossBienHinh;
    private void Awake()
    {
        // Set in Awake so the boss scripts can reach it in their Start.
        instance = this;
    }
    // Start is called before the first frame update
    void Start()
    {
        Timer.Schedule(this, timeL, () =>
        {
            // Raised when the boss appears. BossMoi and Move clear it in their own Start.
            isBossBienHinh = true;
            boss.SetActive(true);
        });
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
