/*
 * Covers two in-play rules: the forces on clone balls, and obstacle balls hit by the player. Both
 * tests build just the hierarchy the components look up by name, Ball under BallManager and
 * Scene/Obs children under GameManager. They then call the component methods directly.
 */
using DG.Tweening;
using DG.Tweening.Core;
using UnityEngine;
using Xunit;

public class GameplayTests
{
    [Fact]
    public void CloneBallsAreThrownTheOtherWayAndTheBallIsLeftAlone()
    {
        Launch.Fresh();
        GameObject manager = new GameObject("BallManager");
        Rigidbody ballBody = Launch.Child(manager, "Ball").AddComponent<Rigidbody>();
        BallManager balls = manager.AddComponent<BallManager>();
        Rigidbody clone = new GameObject("CloneBall").AddComponent<Rigidbody>();
        balls.CloneBall.Add(clone.gameObject);

        // Clone_ApplyForce is expected to give each clone a velocity opposite in sign to the
        // direction on both axes, here (-8,-10,0) for (3,4,0), and to leave Ball untouched.
        balls.Clone_ApplyForce(Vector3.zero, new Vector3(3, 4, 0), 0.5f, slideVector.up);

        Assert.Equal(new Vector3(-8, -10, 0), clone.velocity);
        Assert.Equal(Vector3.zero, ballBody.velocity);
    }

    [Fact]
    public void AMovingObstacleBallStopsWhenTheBallHitsItWhateverFollowsItInTheLevel()
    {
        Launch.Fresh();
        GameManager game = Launch.GameManager();
        Player.Frame();
        GameObject moving = Launch.Child(game.gameObject, "Scene/Obs/Moving");
        moving.tag = "obs";
        moving.AddComponent<MeshFilter>().sharedMesh = new Mesh { name = "Sphere" };
        // Wall and a second level entry with both flags false follow the moving obstacle, and the
        // hit must still act on Moving.
        Launch.Child(game.gameObject, "Scene/Obs/Wall");
        Grade level = game.FindMapConfigById(game.Map).FindGradeById(game.grade);
        level.ballList.Add(new Ball(BallType.Obs, Vector3.zero, Vector3.zero, Vector3.one, null, null, null, true, true, DOTweenAnimationType.LocalMove, 1, Vector3.zero, Ease.Linear, false, Portal.None, false, Vector3.zero, Vector3.zero));
        level.ballList.Add(new Ball(BallType.Obs, Vector3.zero, Vector3.zero, Vector3.one, null, null, null, false, false, DOTweenAnimationType.LocalMove, 1, Vector3.zero, Ease.Linear, false, Portal.None, false, Vector3.zero, Vector3.zero));
        GameObject player = new GameObject("Ball");
        Launch.Child(player, "Par_guangquan");
        player.AddComponent<Rigidbody>();
        BallTriiger trigger = player.AddComponent<BallTriiger>();

        trigger.MotionRigidbody();
        moving.transform.DOLocalMove(new Vector3(5, 0, 0), 1f);
        trigger.OnCollisionEnter(new Collision(moving));
        // The asserted zero position shows that the hit stopped the tween to (5,0,0), and that an
        // AnimBall was attached to Moving.
        Player.Run(90);

        Assert.NotNull(moving.GetComponent<AnimBall>());
        Assert.Equal(Vector3.zero, moving.transform.localPosition);
    }
}
