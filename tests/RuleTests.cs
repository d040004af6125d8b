/*
 * Xunit tests that build a scene, run frames through Engine and check what happens. Each test
 * starts from a cleared scene, because the SceneTest constructor clears the Engine first.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules and branches the jobs rest on.</summary>
public class RuleTests : SceneTest
{
    [Fact]
    public void BallWithNoCannonColliderIsRemovedAtTheCannonsHeightWithNoCry()
    {
        new GameObject("Cannon").AddComponent<UIEvent>();
        var ball = new GameObject("Ball");
        ball.transform.position = new Vector3(0f, 1f);
        ball.AddComponent<Ball>().CryEmo = Prefab("CryEmo");
        Engine.Run(0.48f);
        // After 0.48 seconds the ball is still active, and by 0.52 seconds it is gone. No CryEmo
        // copy may appear.
        Assert.True(ball.activeInHierarchy);
        Engine.Run(0.04f);
        Assert.False(ball.activeInHierarchy);
        Assert.Empty(Copies("CryEmo"));
    }

    [Theory]
    [InlineData(1, true, "A B C A")]
    [InlineData(1, false, "A B A B")]
    [InlineData(2, true, "A B C A")]
    [InlineData(2, false, "A B A B")]
    [InlineData(4, false, "A B A B")]
    public void BossesGoRoundABCOrBackAndForthWithoutC(int level, bool withC, string order)
    {
        Level.Build(level);
        if (!withC)
        {
            foreach (MonoBehaviour script in new MonoBehaviour[] { Level.boss.GetComponent<Move>(), Level.boss.GetComponent<BossBienHinh1>(), Level.boss.GetComponent<BossMoi>() })
            {
                // The "?." skips any of the three components that this level's boss lacks. Setting
                // C to null must make the boss go back and forth between A and B.
                script?.GetType().GetField("C").SetValue(script, null);
            }
        }
        // Visits adds a spot only when it differs from the last one, so repeated frames at a
        // waypoint count once.
        Assert.StartsWith(order, Visits(22f));
    }

    [Theory]
    [InlineData(2, "startPos")]
    [InlineData(3, "startPos")]
    [InlineData(4, "startPoint")]
    public void BossesGoFromAStartApartFromTheWaypointsToAFirst(int level, string field)
    {
        Level.Build(level);
        MonoBehaviour script = (MonoBehaviour)Level.boss.GetComponent<BossBienHinh1>() ?? Level.boss.GetComponent<BossBienHinh>() ?? (MonoBehaviour)Level.boss.GetComponent<BossMoi>();
        // The Start transform is a new object and not one of the waypoints. Its name must never
        // show up in the visits.
        script.GetType().GetField(field).SetValue(script, new GameObject("Start").transform);
        Assert.StartsWith("A B", Visits(30f));
    }

    [Fact]
    public void SeveralDropsInOneFrameAreOneHit()
    {
        Level.Build(2);
        Engine.Run(1.1f);
        // Lowering the value by 3 in one step puts several drops into a single frame. Even so,
        // lives must end at exactly 2, with one sound line and one Explosion.
        SphereController.a -= 3;
        Engine.Run(0.1f);
        Assert.Equal(2, BossManager2.instance.lives);
        Assert.Equal(1, Printed("sound trungbossbienhinh"));
        Assert.Single(Copies("Explosion"));
    }
}
