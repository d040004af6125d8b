/*
 * Builds a boss level from code and lets a driver act as the player. Build first makes the shared
 * objects: cannon, sound, score, the bonus-text and ball prefabs, the minions, waypoints A, B and
 * C, and the inactive boss with its bar. It then adds the boss scripts the level number picks and
 * keeps boss, waypoints and bar in static fields. Spot and Hit read those fields, so Build must
 * run before them, and a second Build overwrites them. Home builds the separate home screen.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;

/// <summary>
/// Builds a level's scene in code, as its scene file would: the GameObjects, the game's components
/// with their inspector fields set, and blank placeholder art.
/// </summary>
public static class Level
{
    /// <summary>The boss of the level built last, its waypoints A, B and C, and its health bar.</summary>
    public static GameObject boss;
    /// <summary>
    /// Build fills this as A, B, C, so waypoints[0] is A, and reading Spot before Build throws.
    /// Spot compares with Vector3 ==, which counts points under 1e-5 apart as equal, and gives null
    /// while the boss is between waypoints.
    /// </summary>
    public static Transform[] waypoints;
    public static Image bar;

    /// <summary>The waypoint the boss stands on, if any.</summary>
    public static Transform Spot => waypoints.FirstOrDefault(w => w.position == boss.transform.position);

    /// <summary>
    /// The position is a world position, which the parent does not shift, and the object is active
    /// and in the scene from this call on.
    /// </summary>
    static GameObject Make(string name, float x, float y, Transform parent = null)
    {
        var g = new GameObject(name);
        g.transform.position = new Vector3(x, y);
        g.transform.parent = parent;
        return g;
    }

    // A prefab is kept inactive; Instantiate makes active copies.
    static GameObject Prefab(string name, Transform parent = null)
    {
        GameObject g = Make(name, 0f, 0f, parent);
        // While the prefab stays inactive, neither it nor its children get Awake, Start, Update or
        // triggers.
        g.SetActive(false);
        return g;
    }

    /// <summary>Level 1: boss 1 (Move); 2: boss 2 (BossBienHinh1); 3: BossBienHinh; 4: BossMoi.</summary>
    public static void Build(int level)
    {
        GameObject cannon = Make("Cannon", 0f, -4f);
        // UIEvent.instance marks where boss balls aim, and the collider lets a ball that comes
        // within 1 unit (two 0.5 radii) get its trigger.
        cannon.tag = "Cannon";
        cannon.AddComponent<UIEvent>();
        cannon.AddComponent<Collider>();

        GameObject sound = Make("Sound", 0f, 0f);
        sound.AddComponent<AudioSource>();
        // The clips are named after the enum values in their declared order, so others[(int)type]
        // in Sound.Play is that value's clip and its name is printed, e.g. "sound Trungboss".
        sound.AddComponent<Sound>().others = System.Enum.GetNames(typeof(Sound.Others)).Select(n => new AudioClip { name = n }).ToArray();

        GameObject score = Make("Score", 0f, 5f);
        score.AddComponent<TextMesh>();
        score.AddComponent<ScoreNumber>();

        GameObject bonus = Prefab("BonusText");
        bonus.AddComponent<BonusText>();
        // Instantiate copies these children with the prefab, so each bonus copy has its own two
        // text meshes.
        Make("Text", 0f, 0f, bonus.transform).AddComponent<TextMesh>();
        Make("Shadow", 0f, 0f, bonus.transform).AddComponent<TextMesh>();
        Make("MainController", 0f, 0f).AddComponent<MainController>().bonusText = bonus;

        GameObject canvas = Make("Canvas", 0f, 0f);
        var lifeSprites = canvas.AddComponent<HealthBossManager>();
        lifeSprites.liveImageDisplay = canvas.AddComponent<Image>();
        lifeSprites.lives = Enumerable.Range(0, 6).Select(n => new Sprite { name = "life" + n }).ToArray();

        GameObject cry = Prefab("CryEmo");
        GameObject ball = Prefab("Ball");
        ball.AddComponent<Collider>();
        ball.AddComponent<Ball>().CryEmo = cry;
        GameObject ballSprite = Prefab("BallSprite");
        ballSprite.AddComponent<Collider>();
        ballSprite.AddComponent<BallSprite>().CryEmo = cry;
        GameObject explosion = Prefab("Explosion");

        GameObject ban = Make("Ban", -3f, 2f);
        ban.AddComponent<SkeletonAnimation>();
        var banShooter = ban.AddComponent<Ban>();
        banShooter.ballBoss = ball;
        banShooter.canvasPrefab = Prefab("BanCanvas", ban.transform);
        banShooter.distance = 1.5f;
        GameObject middle = Make("ConBossBanOGiua", 0f, 2f);
        var middleShooter = middle.AddComponent<ConBossBanOGiua>();
        middleShooter.boss = middle.AddComponent<SkeletonAnimation>();
        middleShooter.ballBoss = ball;
        middleShooter.distance = 1.5f;
        Make("SpriteBan", 3f, 2f).AddComponent<SpriteBan>().ballBoss = ballSprite;

        waypoints = new[] { Make("A", -2f, 3f).transform, Make("B", 2f, 3f).transform, Make("C", 0f, 1f).transform };
        Transform A = waypoints[0], B = waypoints[1], C = waypoints[2];
        // Until the boss is set active, none of its scripts or the bar's wake, and its collider
        // takes no part in triggers. Hit still finds BossManager meanwhile.
        boss = Prefab("Boss");
        boss.transform.position = A.position;
        boss.AddComponent<Collider>();
        var skeleton = boss.AddComponent<SkeletonAnimation>();
        GameObject bossCanvas = Make("BossCanvas", 0f, 4f, boss.transform);
        // As a child of the boss, the bar goes inactive and is removed along with it.
        bar = Make("Bar", 0f, 4f, boss.transform).AddComponent<Image>();
        // The boss scripts reach HienBoss2Tay.instance in every level.
        var show = Make("HienBoss2Tay", 0f, 0f).AddComponent<HienBoss2Tay>();
        show.boss = boss;
        show.timeL = 1f;

        // Only level 1 uses HienBoss, Move, BossManager and HealthBoss, and the return skips
        // BossManager2 below.
        if (level == 1)
        {
            var hien = Make("HienBoss", 0f, 0f).AddComponent<HienBoss>();
            hien.boss = boss;
            hien.timeL = 1f;
            var move = boss.AddComponent<Move>();
            move.A = A;
            move.B = B;
            move.C = C;
            move.ballPrefab = ball;
            move.speed = 2f;
            move.skeletonAnimation = skeleton;
            move.currentPos = A;
            var manager = boss.AddComponent<BossManager>();
            manager.skeletonAnimation = skeleton;
            manager.lives = 5;
            manager.explosion = explosion;
            // HealthBoss sets the fill to hearth over the starting lives, so 5 lives less one hit
            // gives 4 / 5 = 0.8.
            bar.gameObject.AddComponent<HealthBoss>();
            return;
        }
        if (level == 2)
        {
            var shifter = boss.AddComponent<BossBienHinh1>();
            shifter.A = A;
            shifter.B = B;
            shifter.C = C;
            shifter.ballBoss = ball;
            shifter.canvasPrefab = bossCanvas;
            shifter.startPos = A;
            shifter.luotban = 2f;
            shifter.timeBan = 1.5f;
        }
        else if (level == 3)
        {
            var shifter = boss.AddComponent<BossBienHinh>();
            shifter.A = A;
            shifter.B = B;
            shifter.ballPrefab = ball;
            shifter.canvasPrefab = bossCanvas;
            shifter.startPos = A;
            shifter.luotban = 2f;
        }
        else
        {
            // Any level number other than 1, 2 or 3, including 0 and negatives, builds BossMoi.
            var mover = boss.AddComponent<BossMoi>();
            mover.A = A;
            mover.B = B;
            mover.C = C;
            mover.speed = 2f;
            mover.startPoint = A;
        }
        var manager2 = boss.AddComponent<BossManager2>();
        manager2.skeletonAnimation = skeleton;
        manager2.lives = 5;
        manager2.explosion = explosion;
        bar.gameObject.AddComponent<HealthBoss2>();
    }

    /// <summary>One of the player's hits: a "Sphere" put on boss 1, or a drop of boss 2's counter.</summary>
    public static void Hit()
    {
        // Only level 1's boss has BossManager. For the other levels, a hit is one drop of the
        // shared counter.
        if (boss.GetComponent<BossManager>() == null)
        {
            SphereController.a--;
            return;
        }
        var sphere = new GameObject("Sphere");
        // When the boss is active, this 0.5 radius at the boss's own position overlaps its
        // collider, so the triggers fire on the next frame. The 0.1 s life spans five frames, but
        // the pair counts as touching after the first, so each Hit fires once per object.
        sphere.tag = "Sphere";
        sphere.AddComponent<Collider>();
        sphere.transform.position = boss.transform.position;
        Object.Destroy(sphere, 0.1f);
    }

    /// <summary>The home screen: HomeController with its rate dialog.</summary>
    public static RateDialog Home()
    {
        GameObject home = Make("Home", 0f, 0f);
        home.AddComponent<HomeController>();
        return Make("RateDialog", 0f, 0f, home.transform).AddComponent<RateDialog>();
    }
}
