/*
 * Checks each script by building objects in the scene, advancing it with Engine.Run at 50 frames a
 * second of 0.02 s, and asserting on positions, active flags, fields and printed lines. Several
 * tests build a whole level with Level.Build and hit the boss through Level.Hit or the shared
 * counter; the others set up one script by hand. The frame-exact timings in the asserts, such as
 * 1.78 s against 1.82 s, follow from that fixed step.
 */
using System.Linq;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test for each job of the game's code, run as the host runs the scripts.</summary>
public class JobTests : SceneTest
{
    static float Distance(Vector3 a, Vector3 b)
    {
        Vector3 d = a - b;
        return (float)System.Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
    }

    [Fact]
    public void BallFliesToTheCannonAndShowsItsCryThere()
    {
        var cannon = new GameObject("Cannon") { tag = "Cannon" };
        cannon.transform.position = new Vector3(0f, -4f);
        cannon.AddComponent<UIEvent>();
        cannon.AddComponent<Collider>();
        var ball = new GameObject("Ball");
        ball.transform.position = new Vector3(0f, 2f, -5f);
        ball.AddComponent<Collider>();
        ball.AddComponent<Ball>().CryEmo = Prefab("CryEmo");

        // One second is 50 frames, so the 2 units covered mean 0.04 units a frame.
        Engine.Run(1f);
        Assert.Equal(2f, Distance(ball.transform.position, new Vector3(0f, 2f, -5f)), 2);
        Assert.Equal(1f, ball.transform.rotation.eulerAngles.z, 2);
        Engine.Run(3f);
        // Aimed at the cannon, the ball starts sqrt(61) ≈ 7.8 units away. The 0.5 radii touch
        // within 1 unit, so contact comes after about 6.8 / 2 = 3.4 s, inside the 4 s run.
        Assert.False(ball.activeInHierarchy);
        Assert.Equal(1, Printed("Va Cham voi Canon"));
        Assert.Equal(new Vector3(0f, -4f, -1f), Copies("CryEmo").Single().position);
        Engine.Run(2f);
        Assert.Empty(Copies("CryEmo"));
    }

    [Fact]
    public void BossOneLosesALifePerSphereAndIsWonTwoSecondsAfterTheLast()
    {
        Level.Build(1);
        // HienBoss shows the boss after its timeL of 1 s, so at 1.5 s the boss is active for the
        // hit.
        Engine.Run(1.5f);
        Level.Hit();
        Engine.Run(0.1f);
        // One hit of 5 lives leaves 4, and the bar shows 4 / 5 = 0.8.
        Assert.Equal(4, BossManager.instance.lives);
        Assert.Equal(4f, HealthBoss.hearth);
        Assert.Equal(0.8f, Level.bar.fillAmount, 3);
        Assert.Equal(1, Printed("sound Trungboss") * Printed("sound trungboss2") * Printed("Boss animation 0 trungdan"));
        Assert.Single(Copies("Explosion"));
        Engine.Run(3f);
        Assert.Empty(Copies("Explosion"));

        ScoreNumber.instance.score = 500;
        // Four more hits, 0.2 s apart, take the lives from 4 to 0.
        for (int hit = 0; hit < 4; hit++)
        {
            Level.Hit();
            Engine.Run(0.2f);
        }
        Assert.Equal(1, Printed("Boss animation 1 die"));
        // Counting from the last Hit, 0.2 + 1.78 = 1.98 s is not yet won but 2.02 s is. That fits
        // a 2 s wait from the trigger frame, which comes 0.02 s after Hit.
        Engine.Run(1.78f);
        Assert.False(MainController.instance.isWin);
        Engine.Run(0.04f);
        Assert.True(MainController.instance.isWin);
        Assert.False(Level.boss.activeInHierarchy);
        // The best score already holds the 20000 bonus shown as +20000, while ScoreNumber still
        // holds 500. The bonus reaches ScoreNumber within the next 3 s, before the Win line prints
        // 20500.
        Assert.Equal(20500, PlayerPrefs.GetInt("best_score"));
        Assert.Equal(500, ScoreNumber.instance.score);
        Engine.Run(3f);
        Assert.Equal(1, Printed("Win, score 20500, best score 20500"));
        var bonus = UnityEngine.Object.FindObjectsOfType<BonusText>().Single();
        // The boss walked on for the rest of its last frame.
        Assert.InRange(Distance(Level.boss.transform.position, bonus.transform.position), 0f, 0.05f);
        Assert.Equal("+20000", bonus.GetComponentsInChildren<TextMesh>()[0].text);
    }

    [Fact]
    public void BossTwoShootsFromTheSideFacingTheCannonHopsAndIsWonAtZeroLives()
    {
        Level.Build(2);
        // A blank prefab with its own name keeps this boss's shot copies apart from the level's
        // Ball copies.
        Level.boss.GetComponent<BossBienHinh1>().ballBoss = Prefab("Shot");
        Engine.Run(1f);
        Assert.False(Level.boss.activeSelf);
        Engine.Run(4.1f);
        Assert.Equal(1, Printed("Boss animation 1 hello") * Printed("sound boss2xuathien"));
        Assert.Equal(2, Printed("sound bossbienhinhban"));
        Assert.Equal(2, Printed("Boss animation 1 shoott"));
        Assert.Equal(new Vector3(-2.6f, 2.7f, -5f), Copies("Shot").Last().position);
        Assert.False(Level.boss.GetComponent<BossBienHinh1>().canvasPrefab.activeSelf);
        Engine.Run(3.5f);
        Assert.Equal(Level.waypoints[1].position, Level.boss.transform.position);
        Assert.True(Level.boss.GetComponent<BossBienHinh1>().canvasPrefab.activeSelf);
        Engine.Run(2f);
        Assert.Equal(1, Printed("Boss animation 1 shootp"));
        Assert.Equal(new Vector3(2.5f, 2.7f, -3f), Copies("Shot").Last().position);

        // Drops the shared counter by one, as Level.Hit does for this boss.
        SphereController.a--;
        Engine.Run(0.04f);
        Assert.Equal(4, BossManager2.instance.lives);
        Assert.Equal(0.8f, Level.bar.fillAmount, 3);
        Assert.Equal(1, Printed("sound trungbossbienhinh") * Printed("Boss animation 1 trungdan"));
        Assert.Single(Copies("Explosion"));

        PlayerPrefs.SetInt("best_score", 30000);
        ScoreNumber.instance.score = 100;
        // Setting the counter straight to 0 wins on the next frame, whatever lives remain. 100
        // plus the 20000 bonus is 20100, which is below the stored 30000, so the best score stays.
        SphereController.a = 0;
        Engine.Run(0.02f);
        Assert.True(MainController.instance.isWin);
        Assert.False(Level.boss.activeInHierarchy);
        Assert.Equal(1, Printed("Win, score 20100, best score 30000"));
        Assert.Equal(100, ScoreNumber.instance.score);
    }

    [Fact]
    public void ShapeshifterShootsThenReappearsAtTheOtherSpot()
    {
        Level.Build(3);
        var shifter = Level.boss.GetComponent<BossBienHinh>();
        shifter.ballPrefab = Prefab("Shot");
        Engine.Run(5.7f);
        Assert.Single(Copies("Shot"));
        Engine.Run(4.6f);
        Assert.Equal(2, Copies("Shot").Length);
        // Log lines begin with Time.time to two places, so these pin the two Trungcannon sounds to
        // the frames at 5.04 s and 9.64 s, 4.6 s apart.
        Assert.Contains("5.04 sound Trungcannon", Engine.Log);
        Assert.Contains("9.64 sound Trungcannon", Engine.Log);
        Assert.False(shifter.canvasPrefab.activeSelf);
        Assert.Equal(Level.waypoints[0].position, Level.boss.transform.position);
        Engine.Run(2f);
        Assert.Equal(Level.waypoints[1].position, Level.boss.transform.position);
        Assert.False(shifter.canvasPrefab.activeSelf);
        Engine.Run(2f);
        Assert.True(shifter.canvasPrefab.activeSelf);
    }

    [Fact]
    public void MovingBossGoesRoundTheWaypointsWithoutStopping()
    {
        Level.Build(4);
        Engine.Run(3.02f);
        Assert.Equal(2, Printed("sound boss2xuathien"));
        Assert.Equal(Level.waypoints[1].position, Level.boss.transform.position);
        Assert.Equal("C A", Visits(2.9f));
    }

    [Fact]
    public void MinionsShootAtTheirPace()
    {
        Level.Build(1);
        // With no delay, the boss and its children, the bar among them, are removed at the end of
        // the first frame, so only the minions act.
        UnityEngine.Object.Destroy(Level.boss);
        var ban = UnityEngine.Object.FindObjectsOfType<Ban>().Single();
        ban.ballBoss = Prefab("BanShot");
        UnityEngine.Object.FindObjectsOfType<ConBossBanOGiua>().Single().ballBoss = Prefab("MiddleShot");
        UnityEngine.Object.FindObjectsOfType<SpriteBan>().Single().ballBoss = Prefab("SpriteShot");
        Assert.False(ban.canvasPrefab.activeSelf);

        // Twelve seconds give 6 Ban shots and 3 middle shots, about one each 2 s and 4 s.
        // SpriteBan's second shot only comes by 15.1 s.
        Engine.Run(12f);
        Assert.True(ban.canvasPrefab.activeSelf);
        Assert.Equal(6, Copies("BanShot").Length);
        Assert.Equal(6, Printed("Ban animation 1 shoot"));
        Assert.Equal(3, Copies("MiddleShot").Length);
        Assert.Equal(3, Printed("sound Trungcannon"));
        Assert.Single(Copies("SpriteShot"));
        Engine.Run(3.1f);
        Assert.Equal(2, Copies("SpriteShot").Length);
    }

    [Fact]
    public void HienBossShowsItsBossAfterTimeL()
    {
        GameObject boss = Prefab("Boss");
        var hien = new GameObject("HienBoss").AddComponent<HienBoss>();
        hien.boss = boss;
        hien.timeL = 3f;
        // With timeL 3, the boss is still hidden at 2.9 s and shown by 3.1 s.
        Engine.Run(2.9f);
        Assert.False(boss.activeSelf);
        Engine.Run(0.2f);
        Assert.True(boss.activeSelf);
    }

    [Fact]
    public void LifeUpdateShowsTheSpriteItsBranchesPick()
    {
        var manager = new GameObject("Canvas").AddComponent<HealthBossManager>();
        manager.liveImageDisplay = manager.gameObject.AddComponent<Image>();
        manager.lives = Enumerable.Range(0, 6).Select(n => new Sprite()).ToArray();
        // Each pair is a life value and the index of the sprite that LifeUpdate must show for it.
        var cases = new[] { (12, 5), (8, 4), (3, 3), (10, 3), (5, 3), (6, 3) };
        foreach (var (life, sprite) in cases)
        {
            manager.LifeUpdate(life);
            Assert.Same(manager.lives[sprite], manager.liveImageDisplay.sprite);
        }
        Assert.Equal(1, Printed("Life=10"));
    }

    [Fact]
    public void BonusTextWritesFadesAndRemovesItself()
    {
        var bonus = new GameObject("Bonus").AddComponent<BonusText>();
        bonus.text = "+7";
        var meshes = Enumerable.Range(0, 3).Select(n => new GameObject("Text")).ToArray();
        foreach (GameObject mesh in meshes)
        {
            mesh.transform.parent = bonus.transform;
            mesh.AddComponent<TextMesh>();
        }
        Engine.Run(0.02f);
        TextMesh[] texts = meshes.Select(m => m.GetComponent<TextMesh>()).ToArray();
        // Only the first two child meshes get the text. The third keeps null and, below, its full
        // alpha of 1.
        Assert.Equal(new[] { "+7", "+7", null }, texts.Select(t => t.text));
        bonus.OnUpdate(0.25f);
        Assert.Equal(new[] { 0.25f, 0.25f, 1f }, texts.Select(t => t.color.a));
        bonus.OnAnimationComplete();
        Engine.Run(0.02f);
        Assert.False(bonus.gameObject.activeInHierarchy);
    }

    [Fact]
    public void CsRotateTurnsAboutYAndDontRotateStaysUpright()
    {
        var turning = new GameObject("Turning").AddComponent<CsRotate>();
        var upright = new GameObject("Upright").AddComponent<DontRotate>();
        upright.transform.Rotate(new Vector3(0f, 0f, 30f));
        Engine.Run(2f);
        // Two seconds are 100 frames, and y = 10 is a turn of 5 degrees a second.
        Assert.Equal(10f, turning.transform.rotation.eulerAngles.y, 3);
        Assert.Equal(new Vector3(0f, 0f, 0f), upright.transform.rotation.eulerAngles);
    }

    [Fact]
    public void RateDialogYesOpensTheStoreAndNoKeepsTheAskTime()
    {
        RateDialog dialog = Level.Home();
        Engine.Run(0.02f);
        dialog.OnNoClick();
        Assert.False(dialog.gameObject.activeSelf);
        // The kept ask time is DateTime ticks, which must fall within the minute before now.
        Assert.InRange(long.Parse(PlayerPrefs.GetString("ask_rate_time")), System.DateTime.Now.AddMinutes(-1).Ticks, System.DateTime.Now.Ticks);
        Assert.Equal(0, Printed("open URL market://details?id=" + Application.identifier));
        dialog.gameObject.SetActive(true);
        dialog.OnYesClick();
        Assert.False(dialog.gameObject.activeSelf);
        Assert.Equal(1, Printed("open URL market://details?id=" + Application.identifier));
    }
}
