/*
 * Breakable object that tints darker as HP drops and, once HP falls below 1, spawns four debris
 * copies at its position and destroys itself; instaBreak objects skip this and break on their
 * first trigger contact instead.
 */
using UnityEngine;

public class BreakableScript : MonoBehaviour
{
    public int HP;
    public GameObject debris;
    public Vector3 currentPos;
    public Quaternion debrisRotation;

    public SpriteRenderer spriteRenderer;

    public bool instaBreak;

    public float radius = 5.0F;
    public float power = 10.0F;

    private void Update()
    {
        if (!instaBreak)
        {

            currentPos = transform.position;

            // Tint steps are 3 or more at 0.9 grey, 2 at 0.7 and 1 at 0.6, so a piece at 4 HP hit
            // for 2 goes from 0.9 to 0.7.
            if (HP >= 3)
            {
                spriteRenderer.color = new Color(0.9f, 0.9f, 0.9f);
            }

            if (HP == 2)
            {
                spriteRenderer.color = new Color(0.7f, 0.7f, 0.7f);
            }

            if (HP == 1)
            {
                spriteRenderer.color = new Color(0.6f, 0.6f, 0.6f);
            }

            if (HP < 1)
            {

                Instantiate(debris, currentPos, debrisRotation);
                Instantiate(debris, currentPos, debrisRotation);
                Instantiate(debris, currentPos, debrisRotation);
                Instantiate(debris, currentPos, debrisRotation);

                Destroy(gameObject);
            }
        }
    }

    /// <summary>
    /// Only lowers HP; the breaking happens on the next Update, and a result below zero still meets
    /// the HP &lt; 1 check.
    /// </summary>
    public void TakeDamage(int damage)
    {
        HP -= damage;
    }

    public void OnTriggerEnter2D(Collider2D hitInfo)
    {
        if (instaBreak)
        {
            if (hitInfo.tag != null)
            {
                currentPos = transform.position;

                Instantiate(debris, currentPos, debrisRotation);
                Instantiate(debris, currentPos, debrisRotation);
                Instantiate(debris, currentPos, debrisRotation);
                Instantiate(debris, currentPos, debrisRotation);

                Destroy(gameObject);
            }
        }
    }
}
