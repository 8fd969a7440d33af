/*
 * Checks the camera built by MainScene.Camera, frame by frame. It covers following the player
 * toward the reticle, and shaking for a capped time with a capped offset before returning to rest.
 */
using System;
using UnityEngine;
using Xunit;

public class CameraTests : SceneTest
{
    [Fact]
    public void FollowsThePlayerTowardTheReticle()
    {
        MainScene.Camera();
        Transform player = MainScene.Player().transform;
        Transform camera = GameObject.Find("Main Camera").transform;
        camera.position = new Vector3(1, 2, -10);

        Engine.Step();
        // With the player at the origin and the reticle at (3, 0), one frame moves the camera from
        // (1, 2) to (1.45, 2), and z stays at -10.
        Assert.Equal(new Vector3(1.45f, 2, -10), camera.position);

        player.position = new Vector3(2, 2, 0);
        GameObject.Find("Reticle").transform.position = new Vector3(2, 12, 0);
        Engine.Step();
        Assert.Equal(new Vector3(3, 5.5f, -10), camera.position);
    }

    [Fact]
    public void ShakesByAtMostShakeAmountForAQuarterSecondAtMost()
    {
        CameraShakeScript shake = MainScene.Camera();
        MainScene.Player();
        Transform camera = shake.transform;
        Engine.Step();
        Vector3 rest = camera.position;

        shake.shakeDuration = 1;
        Engine.Step();
        // A duration of 1 is cut to 0.25 s within one frame.
        Assert.Equal(0.25f, shake.shakeDuration);
        float most = 0;
        for (int frame = 0; frame < 10; frame++)
        {
            Engine.Step();
            most = Math.Max(most, Vector3.Distance(camera.position, rest));
        }
        // The lower bound shows the camera did move; the upper bound is shakeAmount 0.1 plus float
        // tolerance.
        Assert.InRange(most, 0.001f, 0.1f + 1e-5f);

        Engine.Run(0.5f);
        Assert.Equal(0, shake.shakeDuration);
        // Once the duration reaches zero, the camera is back at exactly its rest position.
        Assert.Equal(rest, camera.position);
    }
}
