/*
 * Checks enemy bullets and coins on objects built by MainScene, advancing time with Engine.Run,
 * Engine.Step or RunUntil. Each check reads positions, health, coins, camera shake or live-object
 * counts.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BulletAndCoinTests : SceneTest
{
    [Fact]
    public void ABulletFliesTheWayItFacesAndHittingThePlayerHurtsItAndShakesTheCamera()
    {
        CameraShakeScript shake = MainScene.Camera();
        PlayerScript player = MainScene.Player();
        player.transform.position = new Vector3(0, 6, 0);
        // A z rotation of 90° points the bullet along +y. At speed 6 for 0.5 s, it goes from the
        // origin to (0, 3).
        Transform bullet = Object.Instantiate(MainScene.Bullet("EnemyBullet", 6, 2), Vector3.zero, Quaternion.Euler(0, 0, 90)).transform;
        Engine.Run(0.5f);
        Assert.Equal(0, bullet.position.x, 4);
        Assert.Equal(3, bullet.position.y, 4);

        RunUntil(() => Live<EnemyBulletScript>().Length == 0);
        // The hit lowers health by the bullet's damage of 2, to 98.
        Assert.Equal(98, player.health);
        // A hit sets the shake to 0.075 s, and one frame's deltaTime has already been taken off by
        // the time the bullet is gone.
        Assert.Equal(0.075f - Time.deltaTime, shake.shakeDuration, 4);
    }

    [Fact]
    public void ABulletIsStoppedByWallsNotByOtherThingsAndIsGoneAfterItsLifeTime()
    {
        MainScene.Camera();
        MainScene.Player();
        GameObject prefab = MainScene.Bullet("EnemyBullet", 6, 2);
        string[] tags = { "Wall", "Breakable Wall", "Untagged" };
        for (int lane = 0; lane < tags.Length; lane++)
        {
            // Three lanes at y = 10, 20 and 30, each with a target at x = 3 carrying one tag. Only
            // the untagged target should let its bullet through.
            MainScene.Make(tags[lane], new Vector3(3, 10 * lane + 10, 0)).AddComponent<CircleCollider2D>().gameObject.tag = tags[lane];
            Object.Instantiate(prefab, new Vector3(0, 10 * lane + 10, 0), Quaternion.identity);
        }
        // After 1 s at speed 6 a free bullet is past x = 3, so the only survivor is the one in the
        // untagged lane, at y = 30.
        Engine.Run(1);
        Transform left = Assert.Single(Live<EnemyBulletScript>()).transform;
        Assert.Equal(30, left.position.y);
        Assert.True(left.position.x > 3);

        // 2.8 s in all is under the 3 s LifeTime, and 3.2 s is over it.
        Engine.Run(1.8f);
        Assert.Single(Live<EnemyBulletScript>());
        Engine.Run(0.4f);
        Assert.Empty(Live<EnemyBulletScript>());
    }

    [Fact]
    public void ACoinClosesOnThePlayerEachStepAndIsPickedUp()
    {
        PlayerScript player = MainScene.Player();
        Transform coin = Object.Instantiate(MainScene.Coin("GoldCoin", 5), new Vector3(10, 0, 0), Quaternion.identity).transform;
        Engine.Step();
        // One frame moves the coin 0.4 units toward the player at the origin, from x = 10 to 9.6.
        Assert.Equal(9.6f, coin.position.x, 4);

        Engine.Run(2);
        // Picking up the coin adds its CoinValue of 5.
        Assert.Equal(5, player.coins);
        Assert.Empty(Live<CoinScript>());
    }
}
