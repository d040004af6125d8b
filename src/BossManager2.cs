/*
 * Runs a Spine boss whose lives are mirrored through the static SphereController.a. Awake copies
 * the inspector lives into it and other code lowers it. Each Update that finds it below lives
 * syncs lives down to it and plays the hit sound, the hit animation and a two-second explosion.
 * When lives reach zero or less, the boss object is destroyed, a 20000 compliment is shown and the
 * win is reported to MainController.
 */
using UnityEngine;
using Spine.Unity;

public class BossManager2 : MonoBehaviour
{
    public SkeletonAnimation skeletonAnimation;
    [HideInInspector] public HealthBoss _healthBoss;
    [HideInInspector] public MainController _mainController;
    public int lives;
    [HideInInspector]public int maxlife;
    public GameObject explosion;
    public static BossManager2 instance;
    // Start is called before the first frame update
    private void Awake()
    {
        instance = this;
        SphereController.a = lives;
    }
    void Start()
    {
        _healthBoss = GetComponent<HealthBoss>();
        maxlife = lives;
        Sound.instance.Play(Sound.Others.boss2xuathien, 0.5f);
        skeletonAnimation.state.SetAnimation(1, "hello", false);
        skeletonAnimation.state.AddAnimation(1, "idle", true, 0);
    }

    // Update is called once per frame
    void Update()
    {
        if(SphereController.a < lives)
        {
            lives--;
            // Assigning a here lets several lives lost in one frame count at once: with lives 5
            // and a 3, lives becomes 3 and one hit effect plays.
            lives = SphereController.a;
            Sound.instance.Play(Sound.Others.trungbossbienhinh, 0.5f);
            instance.skeletonAnimation.state.SetAnimation(1, "trungdan", false);
            instance.skeletonAnimation.state.AddAnimation(1,"idle",true,0f);
            Debug.Log(instance.lives);
            GameObject expl = Instantiate(instance.explosion, instance.skeletonAnimation.transform.position + new Vector3(0.5f, 0.5f, -1), Quaternion.identity);
            Destroy(expl, 2);
        }
        if (lives <=0)
        {
            Destroy(skeletonAnimation.gameObject);
            MainController.instance.GiveCompliment(skeletonAnimation.transform.position, 20000);
            ScoreNumber.instance.AddScore(20000);
            MainController.instance.isWin = true;
            MainController.instance.OnComplete();
            ScoreNumber.instance.AddScore(-20000);
        }
    }
    
}
