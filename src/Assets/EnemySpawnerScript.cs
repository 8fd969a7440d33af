/*
 * Picks enemy types and spawns them. A parent spawner fills its main slot, and each spawner fills
 * secondary and two rare slots in Awake. At Start, each non-parent spawner may instantiate one
 * enemy from its parent spawner's slots, by fixed odds. All Awake calls in a loaded scene run
 * before any Start, so the parent's slots are filled before children read them.
 */
using UnityEngine;

public class EnemySpawnerScript : MonoBehaviour
{
    public GameObject basic;
    public GameObject sniper;
    public GameObject tank;
    public GameObject jumper;

    public GameObject main;
    public GameObject secondary;
    public GameObject rareA;
    public GameObject rareB;

    /// <summary>
    /// Marks the spawner that holds the enemy types shared by its child spawners.
    /// </summary>
    public bool isParent;

    public GameObject parent;

    public EnemySpawnerScript parentSpawner;

    public Transform currentPos;

    public bool isSureFire;

    public void Awake()
    {
        if (isParent)
        {
            ChooseEnemies(ref main);
        }

        // Non-parents fill these slots too, but ChooseSpawn reads only parentSpawner's slots.
        ChooseEnemies(ref secondary);

        ChooseEnemies(ref rareA);

        ChooseEnemies(ref rareB);
    }

    public void Start()
    {
        if (!isParent)
        {
            // Sure-fire spawners always spawn, and the others spawn half the time.
            if (isSureFire)
            {
                ChooseSpawn();

                // Runs after the spawn, so the enemy appears at this spawner's own position.
                currentPos.position = parent.transform.position;
            }
            else
            {
                // Random.Range(1, 3) returns 1 or 2, so the check passes for 2 only.
                int probability = Random.Range(1, 3);

                if (probability >= 2)
                {
                    ChooseSpawn();

                    currentPos.position = parent.transform.position;
                }
            }
        }
    }

    public void ChooseEnemies(ref GameObject enemySlot)
    {
        // Rolls 1–100: 1–24 basic (24%), 25–49 sniper, 50–74 tank (25% each) and 75–100 jumper
        // (26%). Each roll lands in one band only.
        int probability = Random.Range(1, 101);

        if (probability >= 0 && probability < 25)
        {
            enemySlot = basic;
        }

        if (probability >= 25 && probability < 50)
        {
            enemySlot = sniper;
        }

        if (probability >= 50 && probability < 75)
        {
            enemySlot = tank;
        }

        if (probability >= 75 && probability < 101)
        {
            enemySlot = jumper;
        }
    }

    private void ChooseSpawn()
    {
        // Rolls 1–100: 1–69 main (69%), 70–89 secondary (20%), 90–94 rareA (5%) and 95–100 rareB
        // (6%).
        int probability = Random.Range(1, 101);

        if (probability >= 0 && probability < 70)
        {
            Instantiate(parentSpawner.main, transform.position, Quaternion.Euler(0, 0, 0));
        }

        if (probability >= 70 && probability < 90)
        {
            Instantiate(parentSpawner.secondary, transform.position, Quaternion.Euler(0, 0, 0));
        }

        if (probability >= 90 && probability < 95)
        {
            Instantiate(parentSpawner.rareA, transform.position, Quaternion.Euler(0, 0, 0));
        }

        if (probability >= 95 && probability < 101)
        {
            Instantiate(parentSpawner.rareB, transform.position, Quaternion.Euler(0, 0, 0));
        }
    }
}
