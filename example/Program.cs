/*
 * Builds the main scene through MainScene, then steps the engine a second at a time and prints the
 * player's health and coins, the number of live enemies and the camera position after each second.
 * At second five it invokes the exit button's click, and the loop ends when Engine.Run next
 * returns false. MainScene assembles each object as a scene would hold it. Make places named live
 * objects, and Prefab makes inactive templates that the game copies. Enemy wires in the bullet and
 * coin prefabs built by Bullet and Coin, and Breakable wires in Debris.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// Plays the engine's part: builds the main scene, runs its frames and, after five seconds, clicks the exit button.
Button exitButton = MainScene.Build(args.Length > 0 ? args[0] : "Four Row");
// Found by name, so this relies on Player() naming the object "Player Mask" and on Build having
// run first.
PlayerScript player = GameObject.Find("Player Mask").GetComponent<PlayerScript>();
Transform camera = GameObject.Find("Main Camera").transform;
// Engine.Run(1) advances one second of frames and is the loop condition, so `second` counts the
// seconds run so far, starting at 1.
for (int second = 1; Engine.Run(1); second++)
{
    // Enemy prefabs are inactive, and FindObjectsOfType skips them (the tests' live counts reach
    // zero while prefabs still exist), so only spawned enemies are counted.
    Console.WriteLine($"{second} s: health {player.health}, coins {player.coins}, enemies alive {UnityEngine.Object.FindObjectsOfType<EnemyScript>().Length}, camera at ({camera.position.x:0.00}, {camera.position.y:0.00})");
    if (second == 5)
    {
        // The click does not stop the current second. As GameTests shows, the next Engine.Run
        // returns false without running a frame, so second 6 is never printed.
        exitButton.onClick.Invoke();
    }
}

// The main scene as a Unity scene would hold it, with the inspector values set in code.
public static class MainScene
{
    public static Button Build(string genStyle)
    {
        Camera();
        Player();
        // genStyle is set right after AddComponent, before any frame runs, so the GameManager's
        // first frame already sees it; FloorGenerationTests does the same.
        new GameObject("GameManager").AddComponent<GameManager>().genStyle = genStyle;
        new GameObject("HP Bar").AddComponent<HPBARScript>();
        // Returned so the caller can click it; the rest of the scene is reached by name through
        // GameObject.Find.
        Button button = ExitButton();

        // One room around the player, as a chunk scene would hold it.
        Spawner(new Vector3(4, 4, 0), new Vector3(3, 3, 0), Enemy(EnemyScript.EnemyType.basic, 2), Enemy(EnemyScript.EnemyType.sniper, 1.5f),
            Enemy(EnemyScript.EnemyType.tank, 1), Enemy(EnemyScript.EnemyType.jumper, 6));
        // A breakable wall with 3 HP that breaks into debris.
        Breakable(new Vector3(-3, 3, 0));
        // A solid wall, which stops enemy bullets and blocks sniper sight lines.
        Wall(new Vector3(-4, -2, 0));
        return button;
    }

    public static Button ExitButton()
    {
        GameObject exit = new GameObject("Exit Button");
        Button button = exit.AddComponent<Button>();
        // `self` links the script to the button it listens to, so a click on this button reaches
        // ExitButtonScript.
        exit.AddComponent<ExitButtonScript>().self = button;
        return button;
    }

    // "Main Camera" and the "Reticle" a few units ahead of the player.
    public static CameraShakeScript Camera()
    {
        // z = -10 keeps the camera in front of the z = 0 play plane; CameraTests expects z to stay
        // -10 while it follows.
        GameObject camera = Make("Main Camera", new Vector3(0, 0, -10));
        camera.AddComponent<CameraScript>();
        CameraShakeScript shake = camera.AddComponent<CameraShakeScript>();
        // Bounds how far a shake moves the camera from rest; CameraTests checks the largest offset
        // is at most 0.1.
        shake.shakeAmount = 0.1f;
        Make("Reticle", new Vector3(3, 0, 0));
        return shake;
    }

    public static PlayerScript Player()
    {
        GameObject player = Make("Player Mask", Vector3.zero);
        player.tag = "Player";
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<CircleCollider2D>();
        return player.AddComponent<PlayerScript>();
    }

    // A parent spawner that picks from the four enemy prefabs, and its sure-fire child.
    public static EnemySpawnerScript Spawner(Vector3 parentAt, Vector3 childAt, GameObject basic, GameObject sniper, GameObject tank, GameObject jumper)
    {
        GameObject parent = Make("Enemy Spawner", parentAt);
        EnemySpawnerScript parentSpawner = parent.AddComponent<EnemySpawnerScript>();
        // The parent only holds the four prefabs it picks from. Its sure-fire child spawns one of
        // the parent's picks where the child stands, as EnemyTests checks.
        parentSpawner.isParent = true;
        parentSpawner.basic = basic;
        parentSpawner.sniper = sniper;
        parentSpawner.tank = tank;
        parentSpawner.jumper = jumper;
        GameObject child = Make("Spawn Point", childAt);
        EnemySpawnerScript spawner = child.AddComponent<EnemySpawnerScript>();
        spawner.isSureFire = true;
        spawner.parent = parent;
        spawner.parentSpawner = parentSpawner;
        // currentPos is the child's own transform, which gives the spawn position; the parent
        // stays where it was placed.
        spawner.currentPos = child.transform;
        return spawner;
    }

    public static GameObject Enemy(EnemyScript.EnemyType type, float movementSpeed)
    {
        // The name is the enum value plus " enemy", e.g. "tank enemy", and the prefab stays
        // inactive until instantiated.
        GameObject enemy = Prefab(type + " enemy");
        EnemyScript script = enemy.AddComponent<EnemyScript>();
        script.enemyType = type;
        script.movementSpeed = movementSpeed;
        // Wake-up range: in EnemyTests a tank 9 units from the player stays asleep, and one at 5
        // units wakes.
        script.checkDistance = 8;
        script.maxLineWidth = 0.1f;
        script.EnemyRigidbody = enemy.AddComponent<Rigidbody2D>();
        enemy.AddComponent<CircleCollider2D>();
        script.HPTEXT = enemy.AddComponent<TextMesh>();
        script.sniperSightRender = enemy.AddComponent<LineRenderer>();
        script.enemyAudioSource = enemy.AddComponent<AudioSource>();
        script.shootSound1 = new AudioClip { length = 0.2f };
        // Speed and damage per bullet kind; the enemy tests show basic fires EnemyBullet, tank
        // EnemyBulletLarge and sniper EnemyBulletSniper.
        script.EnemyBullet = Bullet("EnemyBullet", 8, 1);
        script.EnemyBulletLarge = Bullet("EnemyBulletLarge", 5, 3);
        script.EnemyBulletSniper = Bullet("EnemyBulletSniper", 16, 5);
        // Coin values 5 and 1; a killed enemy leaves one of the two.
        script.GoldCoin = Coin("GoldCoin", 5);
        script.SilverCoin = Coin("SilverCoin", 1);
        return enemy;
    }

    public static GameObject Bullet(string name, float speed, int damage)
    {
        GameObject bullet = Prefab(name);
        EnemyBulletScript script = bullet.AddComponent<EnemyBulletScript>();
        script.BulletSpeed = speed;
        script.damage = damage;
        // Bullets last 3 seconds; BulletAndCoinTests sees one still alive at 2.8 s and gone by 3.2
        // s.
        script.LifeTime = 3;
        // Mask of the "Environment" layer, the layer Wall puts its objects on.
        script.whatIsSolid = LayerMask.GetMask("Environment");
        bullet.AddComponent<CircleCollider2D>().radius = 0.1f;
        bullet.AddComponent<Rigidbody2D>();
        return bullet;
    }

    public static GameObject Coin(string name, float value)
    {
        GameObject coin = Prefab(name);
        coin.AddComponent<CoinScript>().CoinValue = value;
        coin.AddComponent<CircleCollider2D>().radius = 0.25f;
        return coin;
    }

    public static BreakableScript Breakable(Vector3 position)
    {
        GameObject wall = Make("Breakable Wall", position);
        wall.tag = "Breakable Wall";
        BreakableScript breakable = wall.AddComponent<BreakableScript>();
        // With 3 HP the sprite greys to 0.9, 0.7 and 0.6 as HP falls, and the wall breaks below
        // one, as WallTests checks.
        breakable.HP = 3;
        breakable.spriteRenderer = wall.AddComponent<SpriteRenderer>();
        breakable.debris = Debris();
        return breakable;
    }

    public static GameObject Debris()
    {
        GameObject debris = Prefab("Debris");
        DebrisScript script = debris.AddComponent<DebrisScript>();
        script.force = 2;
        script.rotationSpeed = 5;
        script.rb2D = debris.AddComponent<Rigidbody2D>();
        script.col2D = debris.AddComponent<CircleCollider2D>();
        return debris;
    }

    // A wall tagged "Wall" on the "Environment" layer.
    public static GameObject Wall(Vector3 position)
    {
        GameObject wall = Make("Wall", position);
        wall.tag = "Wall";
        // Puts the wall on the layer that bullets' whatIsSolid mask names.
        wall.layer = LayerMask.NameToLayer("Environment");
        wall.AddComponent<BuildWallScript>();
        wall.AddComponent<Renderer>();
        wall.AddComponent<CircleCollider2D>();
        return wall;
    }

    public static GameObject Make(string name, Vector3 position)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.position = position;
        return gameObject;
    }

    // A prefab is kept out of play; the game makes live copies of it.
    public static GameObject Prefab(string name)
    {
        GameObject prefab = new GameObject(name);
        // Inactive, so its scripts do not run and live-object searches skip it; Object.Instantiate
        // makes the working copies, named with a "(Clone)" suffix.
        prefab.SetActive(false);
        return prefab;
    }
}
