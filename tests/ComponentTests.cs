/*
 * Exercises single components in isolation: camera framing per screen size, sprite-frame playback,
 * gradient vertex colours, the bomb's curved path and the menu ball's tween. Each test starts with
 * Launch.Fresh and builds only the objects the component reads. It then advances frames through
 * Player and asserts on transforms, sprites or colours.
 */
using System.Collections.Generic;
using Assets.Scripts.System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ComponentTests
{
    /// <summary>
    /// Assert.Equal's precision overload rounds both values to three decimals on each axis, so
    /// small float drift in curve positions does not fail a check.
    /// </summary>
    private static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.Equal(expected.x, actual.x, 3);
        Assert.Equal(expected.y, actual.y, 3);
        Assert.Equal(expected.z, actual.z, 3);
    }

    /// <summary>
    /// The rows are a 2732×2048 screen (aspect about 1.33) and a 1920×1080 one (about 1.78). Each
    /// expects its own height, depth and tilt, but both expect the same field of view.
    /// </summary>
    [Theory]
    [InlineData(2732, 2048, -1.9f, -53.9f, 5f)]
    [InlineData(1920, 1080, -2.8f, -42.12f, 6f)]
    public void CameraIsFramedForTheScreenClass(int width, int height, float y, float z, float tilt)
    {
        Launch.Fresh();
        Screen.SetResolution(width, height, true);
        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();

        // Framing is asserted right after this AddComponent, with no frame run. The tagged Main
        // Camera must already exist so that Camera.main resolves.
        new GameObject("CameraManager").AddComponent<CameraManagerTest>();

        Assert.Equal(new Vector3(0, y, z), Camera.main.transform.position);
        Assert.Equal(new Vector3(tilt, 0, 0), Camera.main.transform.eulerAngles);
        Assert.Equal(9f, Camera.main.fieldOfView);
    }

    [Fact]
    public void SpriteFramesPlayToTheEndAndLoopAfterTheWait()
    {
        Launch.Fresh();
        GameObject effect = new GameObject("Effect");
        Image image = effect.AddComponent<Image>();
        EffShow show = effect.AddComponent<EffShow>();
        Sprite[] frames = { new Sprite(), new Sprite(), new Sprite() };
        show.SpriteFrames = new List<Sprite>(frames);
        show.FPS = 7;
        show.AutoPlay = true;
        show.Loop = true;
        show.WaitTime = 0.5f;

        // At 7 FPS each Run(9) should advance exactly one frame. After frame 2 the show returns to
        // frame 0 and stops instead of wrapping on.
        Player.Run(9);
        Assert.Same(frames[1], image.sprite);
        Player.Run(9);
        Assert.Same(frames[2], image.sprite);
        Player.Run(9);
        Assert.Same(frames[0], image.sprite);
        Assert.False(show.IsPlaying);

        // With WaitTime 0.5 it stays stopped through 25 more frames and is playing again, on frame
        // 1, within the next 15.
        Player.Run(25);
        Assert.False(show.IsPlaying);
        Player.Run(15);
        Assert.True(show.IsPlaying);
        Assert.Same(frames[1], image.sprite);
    }

    [Fact]
    public void GradientColoursVerticesFromBottomToTop()
    {
        Launch.Fresh();
        Gradient gradient = new GameObject("Label").AddComponent<Gradient>();
        VertexHelper mesh = new VertexHelper();
        mesh.AddUIVertexTriangleStream(new List<UIVertex>
        {
            new UIVertex { position = new Vector3(0, 10, 0) },
            new UIVertex { position = new Vector3(0, -10, 0) },
            new UIVertex { position = new Vector3(0, 30, 0) },
        });

        gradient.ModifyMesh(mesh);

        List<UIVertex> vertices = new List<UIVertex>();
        mesh.GetUIVertexStream(vertices);
        // Heights span -10 to 30, so (y + 10) / 40 gives 0.5, 0 and 1 for the three vertices,
        // which is red 127, 0 and 255.
        Assert.Equal(new byte[] { 127, 0, 255 }, vertices.ConvertAll(v => v.color.r).ToArray());
        Assert.All(vertices, v => Assert.Equal(255, v.color.a));
    }

    [Fact]
    public void BombPathStepsAlongTheCurveOnePointAFrame()
    {
        Launch.Fresh();
        UIManager.bombPos = new Vector3(0, 0, 0);
        DrawLine line = new GameObject("Bomb").AddComponent<DrawLine>();
        DrawLine.GetPoint(new Vector3(0, 10, 0), new Vector3(10, 0, 0));
        line.Init();
        DrawLine.pointIndex = 1;

        // isPlay is still false here, so this frame must leave the object at bombPos even though
        // pointIndex is 1.
        Player.Frame();
        Assert.Equal(new Vector3(0, 0, 0), line.transform.position);

        line.isPlay = true;
        Player.Frame();
        // The expected points lie on a quadratic Bézier from the origin, with control (0,10,0) and
        // end (10,0,0), at t = 0.01, 0.5 and 1. For example, at t = 0.5 the point is
        // 2·0.5·0.5·(0,10) + 0.25·(10,0) = (2.5,5). Once the end is reached, later frames hold it
        // there.
        Near(new Vector3(0.001f, 0.198f, 0), line.transform.position);
        Player.Run(49);
        Near(new Vector3(2.5f, 5f, 0), line.transform.position);
        Player.Run(50);
        Near(new Vector3(10, 0, 0), line.transform.position);
        Player.Run(50);
        Near(new Vector3(10, 0, 0), line.transform.position);
    }

    [Fact]
    public void MenuBallStopsOnAnObstacleAndLeavesWhenDisabled()
    {
        Launch.Fresh();
        GameObject ball = new GameObject("Ball");
        ball.AddComponent<AnimBall>();
        GameObject ground = new GameObject("Ground");
        GameObject obstacle = new GameObject("Obstacle");
        obstacle.tag = "obs";

        ball.transform.DOLocalMove(new Vector3(0, -5, 0), 0.5f);
        // A ground hit leaves the 0.5 s tween running to its end. The obstacle hit below must stop
        // the return tween, so the ball stays at (0,-5,0).
        ball.SendMessage("OnCollisionEnter", new Collision(ground));
        Player.Run(40);
        Assert.Equal(new Vector3(0, -5, 0), ball.transform.localPosition);
        ball.transform.DOLocalMove(Vector3.zero, 0.5f);
        ball.SendMessage("OnCollisionEnter", new Collision(obstacle));
        Player.Run(40);
        Assert.Equal(new Vector3(0, -5, 0), ball.transform.localPosition);

        // Disabling the object is expected to remove AnimBall by the next frame.
        ball.SetActive(false);
        Player.Frame();
        Assert.Null(ball.GetComponent<AnimBall>());
    }
}
