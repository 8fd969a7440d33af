/*
 * Flings a debris piece in a random direction at spawn, then spins it with a random spin that
 * slows to a stop, frame by frame.
 */
using UnityEngine;

public class DebrisScript : MonoBehaviour
{
    public Vector2 direction;
    public float force;

    public Rigidbody2D rb2D;
    public Collider2D col2D;

    public float rotation;

    public float rotationSpeed;

    public float rotationSpeedR;

    private void Start()
    {
        direction.x = Random.Range(-1f, 1f);

        direction.y = Random.Range(-1f, 1f);

        // Each axis is drawn from -1 to 1, so the push strength varies with the drawn direction as
        // well as with force.
        rb2D.AddForce(direction * force * 10);

        transform.rotation = Quaternion.Euler(0, 0, Random.Range(0f, 360f));

        rotationSpeedR = Random.Range(rotationSpeed, -rotationSpeed);

        transform.position = new Vector3(transform.position.x, transform.position.y, 3.15f);

        // Slow spins are scaled up: with rotationSpeed 5, a draw of 0.4 becomes 2.
        if(rotationSpeedR < 1 && rotationSpeedR > -1)
        {
            rotationSpeedR = rotationSpeedR * Mathf.Abs(rotationSpeed);
        }
    }

    public void Update()
    {
        // Each frame moves the speed 0.01 toward zero, so the spin decays and stops.
        if(rotationSpeedR > 0)
        {
            rotationSpeedR -= 0.01f;
            rotation += rotationSpeedR;
            if(rotation > 360)
            {
                rotation = 0;
            }
        }
        if (rotationSpeedR < 0)
        {
            rotationSpeedR += 0.01f;
            rotation += rotationSpeedR;
            if (rotation < -360)
            {
                rotation = 0;
            }
        }
        transform.rotation = Quaternion.Euler(0, 0, rotation);

        GameObject playerObject = GameObject.Find("Player Mask");

        // The player is looked up by name every frame, and collisions between it and this debris
        // are turned off.
        Physics2D.IgnoreCollision(playerObject.GetComponent<Collider2D>(), col2D);
    }
}
