/*
 * Tracks a Spine-animated boss's lives. Each collider tagged "Sphere" that enters its trigger
 * costs one life, and the level ends when the lives run out. Awake publishes the component through
 * the static instance. Start records the starting lives as maxlife and queues the looping idle on
 * track 1. Hits play on track 0 and also lower the shared HealthBoss.hearth counter.
 */
using UnityEngine;
using Spine.Unity;

public class BossManager : MonoBehaviour
{
    public SkeletonAnimation skeletonAnimation;
    [HideInInspector] public HealthBoss _healthBoss;
    [HideInInspector] public MainController _mainController;
    public int lives;
    [HideInInspector]public int maxlife;
    public GameObject explosion;
    public static BossManager instance;
    // Start is called before the first frame update
    private void Awake()
    {
        instance = this;
    }
    void Start()
    {
        _healthBoss = GetComponent<HealthBoss>();
        maxlife = lives;
        skeletonAnimation.state.AddAnimation(1, "idle", true, 0f);
    }

    // Update is called once per frame
    void Update()
    {
        if (lives <= 0)
        {
            skeletonAnimation.state.SetAnimation(1, "die", true);
            // Two seconds after dying starts, the boss object is destroyed and the win is
            // reported. The 20000 bonus is added only around the OnComplete call and is taken back
            // right after it.
            Timer.Schedule(this, 2f, () =>
            {
                Destroy(skeletonAnimation.gameObject);
                MainController.instance.GiveCompliment(skeletonAnimation.transform.position, 20000);
                ScoreNumber.instance.AddScore(20000);
                MainController.instance.isWin = true;
                MainController.instance.OnComplete();
                ScoreNumber.instance.AddScore(-20000);
            });
            // Dying starts once: no more Update restarts "die" or schedules the win again.
            enabled = false;
        }
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Sphere")
        {
            Sound.instance.Play(Sound.Others.Trungboss, 0.5f);
            skeletonAnimation.state.SetAnimation(0, "trungdan", false);
            skeletonAnimation.state.AddAnimation(0, "idle", true, 0);
            Sound.instance.Play(Sound.Others.trungboss2, 0.5f);
            GameObject expl = Instantiate(explosion, skeletonAnimation.transform.position + new Vector3(0, 0, -1), Quaternion.identity);
            Destroy(expl, 3);
            // Each Sphere hit lowers both counters by one, so HealthBoss.hearth and lives fall
            // together.
            HealthBoss.hearth--;
            lives--;
        }
    }
}
