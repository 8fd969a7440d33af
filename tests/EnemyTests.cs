/*
 * Checks enemies, spawners and sprite rotation on objects built by MainScene. Scene supplies the
 * camera and player, and Spawn instantiates a fresh enemy prefab at a position. Each check drives
 * frames and then reads the enemy's HP text, position, angle, bullets, sight line or drops.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests : SceneTest
{
    static PlayerScript Scene()
    {
        MainScene.Camera();
        return MainScene.Player();
    }

    static EnemyScript Spawn(EnemyScript.EnemyType type, Vector3 position, float movementSpeed = 2)
    {
        return Object.Instantiate(MainScene.Enemy(type, movementSpeed), position, Quaternion.identity).GetComponent<EnemyScript>();
    }

    [Fact]
    public void WakesWithinCheckDistanceWithItsFloorsStrengthAndFacesThePlayer()
    {
        // On floor 2 a woken tank shows 20 HP, against 3 before it wakes.
        Scene().currentFloor = 2;
        EnemyScript tank = Spawn(EnemyScript.EnemyType.tank, new Vector3(0, 9, 0), 1);
        // At 9 units, beyond checkDistance 8, the tank neither wakes nor moves.
        Engine.Run(0.5f);
        Assert.False(tank.activated);
        Assert.Equal("HP: 3 / 3", tank.HPTEXT.text);
        Assert.Equal(new Vector3(0, 9, 0), tank.transform.position);

        tank.transform.position = new Vector3(0, 5, 0);
        Engine.Run(1);
        Assert.Equal("HP: 20 / 20", tank.HPTEXT.text);
        Vector3 at = tank.transform.position;
        Assert.NotEqual(new Vector3(0, 5, 0), at);
        // Angle from the tank to the player at the origin. Adding 360 matches the 0–360 range of
        // eulerAngles, e.g. from (0, 5) atan2 gives -90, which becomes 270.
        float toPlayer = Mathf.Atan2(-at.y, -at.x) * Mathf.Rad2Deg + 360;
        Assert.InRange(tank.transform.eulerAngles.z, toPlayer - 2, toPlayer + 2);
    }

    [Theory]
    [InlineData(EnemyScript.EnemyType.basic, "EnemyBullet(Clone)")]
    [InlineData(EnemyScript.EnemyType.tank, "EnemyBulletLarge(Clone)")]
    [InlineData(EnemyScript.EnemyType.sniper, "EnemyBulletSniper(Clone)")]
    public void MovesAndFiresItsBulletWithItsShootSound(EnemyScript.EnemyType type, string bullet)
    {
        Scene();
        EnemyScript enemy = Spawn(type, new Vector3(0, 5, 0));
        // RunUntil fails once game time reaches 20 s.
        RunUntil(() => Live<EnemyBulletScript>().Length > 0);
        Assert.Equal(bullet, Live<EnemyBulletScript>().Single().gameObject.name);
        Assert.Same(enemy.shootSound1, enemy.enemyAudioSource.playedClip);
        Assert.NotEqual(new Vector3(0, 5, 0), enemy.transform.position);
    }

    [Fact]
    public void ASniperSightLineGrowsToAVisiblePlayerIsResetByAShotAndBlockedByAWall()
    {
        Scene();
        // A movementSpeed of 0 keeps the sniper at (0, 5), so the line's start point is fixed.
        EnemyScript sniper = Spawn(EnemyScript.EnemyType.sniper, new Vector3(0, 5, 0), 0);
        LineRenderer line = sniper.sniperSightRender;
        Engine.Run(0.9f);
        Assert.Equal(new Vector3(0, 5, 0), line.GetPosition(0));
        // For the first 0.9 s the sight line runs from the sniper to the player at the origin, and
        // the next frame widens it equally at both ends.
        Assert.Equal(Vector3.zero, line.GetPosition(1));
        float width = line.startWidth;
        Engine.Step();
        Assert.True(line.startWidth > width);
        Assert.Equal(line.startWidth, line.endWidth);

        RunUntil(() => Live<EnemyBulletScript>().Length > 0);
        Engine.Step();
        // Firing resets the line width to 0.
        Assert.Equal(0, line.startWidth);

        // A wall halfway between sniper and player pulls the line's end back to the sniper itself.
        // Over the next 180 frames (3 s) no bullet appears that was not already in flight.
        MainScene.Wall(new Vector3(0, 2.5f, 0));
        Engine.Step();
        Assert.Equal(new Vector3(0, 5, 0), line.GetPosition(1));
        EnemyBulletScript[] fired = Live<EnemyBulletScript>();
        for (int frame = 0; frame < 180; frame++)
        {
            Engine.Step();
            Assert.All(Live<EnemyBulletScript>(), bullet => Assert.Contains(bullet, fired));
        }
    }

    [Fact]
    public void AJumperChargesAndTouchingThePlayerHurtsItAndIsGone()
    {
        PlayerScript player = Scene();
        Spawn(EnemyScript.EnemyType.jumper, new Vector3(0, 2, 0), 6);
        RunUntil(() => Live<EnemyScript>().Length == 0);
        // The jumper's touch takes 5 health, and the jumper is gone afterwards.
        Assert.Equal(95, player.health);
    }

    [Fact]
    public void DamageLowersTheShownHPAndAtZeroItLeavesACoin()
    {
        Scene();
        // At 20 units the enemy stays asleep and in place, so the coin lands exactly where it
        // stood.
        EnemyScript enemy = Spawn(EnemyScript.EnemyType.basic, new Vector3(0, 20, 0));
        Engine.Step();
        enemy.TakeDamage(1);
        Engine.Step();
        Assert.Equal("HP: 2 / 3", enemy.HPTEXT.text);

        // Together with the first hit, this brings the 3 HP to zero.
        enemy.TakeDamage(2);
        Engine.Step();
        Assert.Empty(Live<EnemyScript>());
        CoinScript coin = Assert.Single(Live<CoinScript>());
        Assert.Matches(@"^(Gold|Silver)Coin\(Clone\)$", coin.gameObject.name);
        Assert.Equal(new Vector3(0, 20, 0), coin.transform.position);
    }

    [Fact]
    public void TheSureFireChildSpawnsOneOfItsParentsPicksWhereItStands()
    {
        // Plain named prefabs, so any spawned copy can be found as name + "(Clone)".
        GameObject[] prefabs = { MainScene.Prefab("basic"), MainScene.Prefab("sniper"), MainScene.Prefab("tank"), MainScene.Prefab("jumper") };
        EnemySpawnerScript child = MainScene.Spawner(new Vector3(5, 5, 0), new Vector3(2, 1, 0), prefabs[0], prefabs[1], prefabs[2], prefabs[3]);
        Engine.Step();

        EnemySpawnerScript parent = child.parentSpawner;
        GameObject[] picks = { parent.main, parent.secondary, parent.rareA, parent.rareB };
        Assert.All(picks, pick => Assert.Contains(pick, prefabs));
        // Exactly one prefab was copied, it is one of the parent's four picks, and it stands at
        // the child's position.
        GameObject spawned = Assert.Single(prefabs.Select(p => GameObject.Find(p.name + "(Clone)")).Where(g => g != null));
        Assert.Contains(spawned.name, picks.Select(p => p.name + "(Clone)"));
        Assert.Equal(new Vector3(2, 1, 0), spawned.transform.position);
        Assert.Equal(new Vector3(5, 5, 0), child.transform.position);
    }

    [Fact]
    public void SpritesTurnToThePlayerAndFixRotationHoldsItsOwn()
    {
        MainScene.Player();
        GameObject sprite = MainScene.Make("Enemy Sprite", new Vector3(0, 4, 0));
        sprite.AddComponent<BasicEnemySpriteScript>();
        GameObject text = MainScene.Make("HP Text", Vector3.zero);
        text.transform.rotation = Quaternion.Euler(0, 0, 30);
        text.AddComponent<FixRotation>();
        Engine.Step();

        text.transform.rotation = Quaternion.Euler(0, 0, 90);
        Engine.Run(1);
        // The sprite at (0, 4) turns toward the player at the origin, straight down, which is
        // 270°.
        Assert.Equal(270, sprite.transform.eulerAngles.z, 1);
        // FixRotation keeps the 30° the text had when it started, undoing the later change to 90°.
        Assert.Equal(30, text.transform.eulerAngles.z, 3);
    }
}
