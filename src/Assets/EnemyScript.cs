/*
 * Runs one enemy: it tracks the player's distance and line of sight each frame, turns toward the
 * player and shows its HP. The first frame it finds the player within checkDistance, it scales its
 * HP by the player's floor and starts one behavior coroutine chosen by enemyType. The coroutines
 * loop move-and-shoot steps on timers, and read isPlayerClose and isPlayerVis from Update. Damage
 * arrives through TakeDamage. At zero health the enemy drops a gold or silver coin and removes
 * itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnemyScript : MonoBehaviour
{
    public int health;

    public GameObject playerObject;

    public bool isAIActive;
    /// <summary>
    /// A step counter: each action adds one and each behavior loop resets it. It does not pick the
    /// next action, because the coroutine order does.
    /// </summary>
    public int AIState;

    public bool stateChosen;

    public bool AIStateRunning;

    public bool movementAngleChosen;
    public float movementAngle;

    public bool behaviorRun;

    public float movementSpeed;

    public GameObject EnemyBullet;
    public GameObject EnemyBulletLarge;
    public GameObject EnemyBulletSniper;

    public GameObject GoldCoin;
    public GameObject SilverCoin;

    public bool isPlayerClose;
    public bool isPlayerVis;

    public float playerDistance;

    public float checkDistance;

    public LineRenderer sniperSightRender;
    public Color startColor;
    public Color endColor;

    public float lineWidth;

    public float maxLineWidth;

    public enum EnemyType
    {
        basic = 1,
        tank = 2,
        sniper = 3,
        jumper = 4
    }

    public EnemyType enemyType;

    public PlayerScript playerScript;

    public Rigidbody2D EnemyRigidbody;

    /// <summary>
    /// MOVEA is the value the behavior loops reset AIState to.
    /// </summary>
    public const int MOVEA = 1;
    public const int MOVEB = 2;
    public const int SHOOT = 3;

    /// <summary>
    /// health takes damage, HP copies it each frame for display, and MAXHP is the top of that
    /// display.
    /// </summary>
    public int HP;
    public int MAXHP;

    public int currentFloor;

    public TextMesh HPTEXT;

    public string HPSTRING;

    //sounds

    public AudioSource enemyAudioSource;

    public AudioClip shootSound1;
    public AudioClip shootSound2;

    /// <summary>
    /// Set on activation so the floor scaling and coroutine start happen once per enemy.
    /// </summary>
    public bool activated;

    // Start is called before the first frame update
    public void Start()
    {
        AIState = 0;
        stateChosen = false;
        AIStateRunning = false;

        behaviorRun = true;

        // Needs an object named "Player Mask" that carries a PlayerScript, or the next line fails.
        playerObject = GameObject.Find("Player Mask");

        playerScript = playerObject.GetComponent<PlayerScript>();

        currentFloor = playerScript.currentFloor;

        // Placeholder HP, replaced by the floor-scaled value when the enemy activates.
        HP = 3;

        MAXHP = HP;

        health = HP;
    }

    // Update is called once per frame
    public void Update()
    {

        //begin AI
        if (isPlayerClose && !activated)
        {
            //determine strength based on floor level
            if (enemyType == EnemyType.basic)
            {
                // HP grows linearly with the floor, for example a tank on floor 2 gets 10 × 2 =
                // 20, and a sniper gets 4.
                HP = currentFloor * 3;
            }

            if (enemyType == EnemyType.tank)
            {
                HP = currentFloor * 10;
            }

            if (enemyType == EnemyType.sniper)
            {
                HP = currentFloor * 2;
            }

            if (enemyType == EnemyType.jumper)
            {
                HP = currentFloor * 4;
            }

            health = HP;
            MAXHP = HP;

            // isPlayerClose is computed further down, so activation happens one frame after the
            // player first comes in range.
            activateBehavior();
        }

        // Mirrors the damage taken through TakeDamage into the displayed value.
        HP = health;

        HPSTRING = "HP: " + HP + " / " + MAXHP;

        HPTEXT.text = HPSTRING;

        playerDistance = Vector3.Distance(playerObject.transform.position, transform.position);

        //rotate towards player
        Vector2 lookDir = playerObject.transform.position - transform.position;

        float angle = Mathf.Atan2(lookDir.y, lookDir.x) * Mathf.Rad2Deg;
        Quaternion q = Quaternion.Euler(0, 0, angle);
        // Turns only part of the way each frame, so the enemy eases toward the player. Bullets
        // spawn with this rotation.
        transform.rotation = Quaternion.Slerp(transform.rotation, q, Time.deltaTime * 10);


        if (playerDistance < checkDistance)
        {
            isPlayerClose = true;
        }
        else
        {
            isPlayerClose = false;
        }

        //player visibility to enemy
        int layerMask = LayerMask.GetMask("Environment");
        // Only colliders on the Environment layer count. No hit between the enemy and the player
        // means a clear line of sight.
        RaycastHit2D hit = Physics2D.Linecast(transform.position, playerObject.transform.position, layerMask);
        if (!hit)
        {
            isPlayerVis = true;
        }
        else
        {
            isPlayerVis = false;
        }

        if (health <= 0)
        {
            // The upper bound is exclusive for ints, so randNum is 1 or 2, a 50/50 gold or silver
            // drop.
            int randNum = Random.Range(1, 3);

            if (randNum == 1)
            {
                Instantiate(GoldCoin, transform.position, transform.rotation);
            }

            if (randNum == 2)
            {
                Instantiate(SilverCoin, transform.position, transform.rotation);
            }
            // Unity removes the object at the end of the frame, so the rest of this Update still
            // runs.
            Destroy(gameObject);
        }

        DrawLine();


        // The sniper's sight line widens by 0.0005 per frame while the player is near. It can pass
        // maxLineWidth by at most one step.
        if (isPlayerClose && lineWidth < maxLineWidth)
        {
            lineWidth += 0.0005f;
        }
    }

    public void TakeDamage(int damage)
    {
        // No clamp here: health can go negative, and Update handles death on its next run.
        health -= damage;
    }

    //Enemy AI Code

    public void activateBehavior()
    {
        activated = true;
        // Guards against starting a second behavior coroutine.
        if (!isAIActive) 
        {
            isAIActive = true;

            if (enemyType == EnemyType.basic)
            {
                StartCoroutine(BasicBehavior());
                isAIActive = true;
            }

            if (enemyType == EnemyType.tank)
            {
                StartCoroutine(TankBehavior());
                isAIActive = true;
            }

            if (enemyType == EnemyType.sniper)
            {
                StartCoroutine(SniperBehavior());
                isAIActive = true;
            }

            if (enemyType == EnemyType.jumper)
            {
                StartCoroutine(JumperBehavior());
                isAIActive = true;
            }
        }
    }

    /// <summary>
    /// Plays the clip on the given source. The wait at the end delays nothing after it, so the
    /// coroutine just ends.
    /// </summary>
    public IEnumerator PlaySound(AudioClip clipNew, AudioSource audio)
    {
        audio.clip = clipNew;
        audio.Play();
        yield return new WaitForSeconds(clipNew.length);
    }

    private IEnumerator BasicBehavior()
    {
        // Fixed cycle: move into one half of the directions, stop, shoot, move into the other
        // half, stop, shoot, then repeat at once.
        while (behaviorRun)
        {
            // AIState gains up to four per cycle, two moves and two shots, so it is reset once it
            // reaches 4.
            if(AIState >= 4)
            {
                AIState = MOVEA;
            }

            AIStateRunning = true;

            movementAngleChosen = false;

            ActionMovementA();

            yield return new WaitForSeconds(Random.Range(0.3f, 0.7f));

            // Stops the move so the shot comes from a standing position.
            EnemyRigidbody.velocity = Vector3.zero;

            ActionShoot();

            yield return new WaitForSeconds(Random.Range(0.3f, 0.7f));

            AIStateRunning = true;

            movementAngleChosen = false;

            ActionMovementB();

            yield return new WaitForSeconds(Random.Range(0.3f, 0.7f));

            EnemyRigidbody.velocity = Vector3.zero;

            ActionShoot();
        }
    }

    public void ActionMovementA()
    {
        if (!movementAngleChosen)
        {
            // Rotating Vector3.up by 0–180° about z gives directions from up, through left, to
            // down. ActionMovementB's 180–360° covers the right side.
            movementAngle = Random.Range(0f, 180f);

            Quaternion q = Quaternion.Euler(0, 0, movementAngle);
            EnemyRigidbody.velocity = q * (Vector3.up * movementSpeed);

            AIState += 1;
            AIStateRunning = false;
            movementAngleChosen = false;
        }
    }

    public void ActionMovementB()
    {
        if (!movementAngleChosen)
        {
            movementAngle = Random.Range(180f, 360f);

            Quaternion q = Quaternion.Euler(0, 0, movementAngle);
            EnemyRigidbody.velocity = q * (Vector3.up * movementSpeed);

            AIState += 1;
            AIStateRunning = false;
            movementAngleChosen = false;
        }
    }

    public void ActionShoot()
    {
        // Shooting is skipped when the player is out of range, and then AIState does not advance
        // for it.
        if (isPlayerClose == true)
        {
            AIState += 1;
            Instantiate(EnemyBullet, transform.position, transform.rotation);

            AIStateRunning = false;

            StartCoroutine(PlaySound(shootSound1, enemyAudioSource));

        }
    }

    /// <summary>
    /// Every 1.5 seconds the tank picks a new random direction and shoots a large bullet if the
    /// player is near. Velocity is never zeroed, so it keeps moving while it shoots.
    /// </summary>
    private IEnumerator TankBehavior()
    {
        while (behaviorRun)
        {
            if (AIState > 2)
            {
                AIState = MOVEA;
            }

            yield return new WaitForSeconds(0.5f);

            TankMoveA();

            yield return new WaitForSeconds(1f);

            TankShoot();
        }
    }

    public void TankMoveA()
    {
        movementAngle = Random.Range(0f, 360f);

        Quaternion q = Quaternion.Euler(0, 0, movementAngle);
        EnemyRigidbody.velocity = q * (Vector3.up * movementSpeed);

        AIState += 1;
    }

    public void TankShoot()
    {
        if (isPlayerClose == true)
        {
            AIState += 1;
            Instantiate(EnemyBulletLarge, transform.position, transform.rotation);

            AIStateRunning = false;

            StartCoroutine(PlaySound(shootSound1, enemyAudioSource));
        }
    }

    /// <summary>
    /// Like the tank, but with random 0.5–0.7 s waits and shots that also need line of sight.
    /// </summary>
    private IEnumerator SniperBehavior()
    {
        while (behaviorRun)
        {
            if (AIState > 2)
            {
                AIState = MOVEA;
            }

            yield return new WaitForSeconds(Random.Range(0.5f, 0.7f));

            SniperMove();

            yield return new WaitForSeconds(Random.Range(0.5f, 0.7f));

            SniperShoot();
        }
    }

    public void SniperMove()
    {
        movementAngle = Random.Range(0f, 360f);

        Quaternion q = Quaternion.Euler(0, 0, movementAngle);
        EnemyRigidbody.velocity = q * (Vector3.up * movementSpeed);

        AIState += 1;
    }

    public void SniperShoot()
    {
        if (isPlayerClose == true && isPlayerVis == true)
        {
            AIState += 1;
            Instantiate(EnemyBulletSniper, transform.position, transform.rotation);

            AIStateRunning = false;

            // Resetting the width makes the sight line vanish after each shot and grow again in
            // Update.
            lineWidth = 0f;

            StartCoroutine(PlaySound(shootSound1, enemyAudioSource));
        }
    }

    /// <summary>
    /// Draws the sniper's sight line to the player. When the view is blocked, both ends sit on the
    /// enemy, so the line collapses.
    /// </summary>
    public void DrawLine()
    {
        if (enemyType == EnemyType.sniper)
        {
            if (isPlayerVis == true)
            {
                sniperSightRender.SetPosition(0, transform.position);
                sniperSightRender.SetPosition(1, playerObject.transform.position);
                sniperSightRender.startWidth = lineWidth;
                sniperSightRender.endWidth = lineWidth;
            }
            else
            {
                sniperSightRender.SetPosition(0, transform.position);
                sniperSightRender.SetPosition(1, transform.position);
            }
        }
    }

    /// <summary>
    /// Alternates a random move and a charge at the player, each after a random 0.5–0.7 s wait.
    /// </summary>
    private IEnumerator JumperBehavior()
    {
        while (behaviorRun)
        {

            if (AIState > 2)
            {
                AIState = MOVEA;
            }

            yield return new WaitForSeconds(Random.Range(0.5f, 0.7f));

            JumperMove();

            yield return new WaitForSeconds(Random.Range(0.5f, 0.7f));

            JumperAttack();
        }
    }

    public void JumperMove()
    {
        movementAngle = Random.Range(0f, 360f);

        Quaternion q = Quaternion.Euler(0, 0, movementAngle);
        EnemyRigidbody.velocity = q * (Vector3.up * movementSpeed);

        AIState += 1;
    }

    //rotate to player then charge at them quickly for a short time
    public void JumperAttack()
    {
        // The Slerp makes one partial turn, since this runs once per cycle. The direction mostly
        // comes from the turning Update already did.
        if (isPlayerClose == true)
        {
            Vector2 lookDir = playerObject.transform.position - transform.position;

            float angle = Mathf.Atan2(lookDir.y, lookDir.x) * Mathf.Rad2Deg;
            Quaternion q = Quaternion.Euler(0, 0, angle);
            transform.rotation = Quaternion.Slerp(transform.rotation, q, Time.deltaTime * 10);

            // Charges along the enemy's local right axis, the axis that points at the player after
            // the turn toward it.
            EnemyRigidbody.velocity  = transform.rotation * (Vector2.right * movementSpeed);

            AIState += 1;
        }
    }

    public void OnTriggerEnter2D(Collider2D hitInfo)
    {
        // Only jumpers deal contact damage: touching the Player tag costs the player 5 and
        // destroys the jumper.
        if (enemyType == EnemyType.jumper)
        {
            if (hitInfo.tag != null)
            {
                if (hitInfo.CompareTag("Player"))
                {
                    playerScript.TakeDamage(5f);
                    Destroy(gameObject);
                }
            }
        }
    }
}
