/*
 * Enemy projectile that travels along its local right axis at BulletSpeed per second and is
 * removed after LifeTime seconds or on hitting a Player, Wall or Breakable Wall trigger. Hitting
 * the player deals damage through PlayerScript.TakeDamage and extends the camera shake. Breakable
 * walls stop the bullet but take no damage here.
 */
using UnityEngine;

public class EnemyBulletScript : MonoBehaviour
{

    public GameObject playerObject;
    public float BulletSpeed;
    public float Distance;
    public LayerMask whatIsSolid;
    public int damage;
    public int LifeTime;
    public float angle;

    public CameraShakeScript camShakeScript;

    public bool isLarge;

    public Vector2 upRayL;
    public Vector2 downRayL;

    // Start is called before the first frame update
    void Start()
    {
        playerObject = GameObject.Find("Player Mask");
        // Schedules the timed removal by method name; LifeTime is whole seconds since it is an
        // int.
        Invoke("DestroyProjectile", LifeTime);
        camShakeScript = GameObject.Find("Main Camera").GetComponent<CameraShakeScript>();
    }

    // Update is called once per frame
    void Update()
    {
        angle = transform.eulerAngles.z;

        RaycastHit2D hit = Physics2D.Raycast(transform.position, transform.right, Distance, whatIsSolid);
        RaycastHit2D hitL = Physics2D.Raycast(transform.position, -transform.right, Distance, whatIsSolid);
        RaycastHit2D hitUL = Physics2D.Raycast(upRayL, transform.up, Distance, whatIsSolid);
        RaycastHit2D hitDL = Physics2D.Raycast(downRayL, -transform.up, Distance, whatIsSolid);

        Debug.DrawRay(transform.position, (transform.right), Color.red);
        upRayL = transform.position;
        downRayL = transform.position;

        // Translate works in local space by default, so the bullet moves along whatever direction
        // its rotation faces.
        transform.Translate(Vector2.right * BulletSpeed * Time.deltaTime);
    }

    public void OnTriggerEnter2D(Collider2D hitInfo)
    {
        if (hitInfo.tag != null)
        {
            if (hitInfo.CompareTag("Player"))
            {
                Debug.Log("Player has been hit");
                hitInfo.GetComponent<PlayerScript>().TakeDamage(damage);

                camShakeScript = GameObject.Find("Main Camera").GetComponent<CameraShakeScript>();
                // Adds to any shake already running; CameraShakeScript caps the total at 0.25
                // seconds.
                camShakeScript.shakeDuration += 0.075f;
                DestroyProjectile();
            }

            if (hitInfo.CompareTag("Wall"))
            {
                Debug.Log("wall has been collided with a bullet");
                DestroyProjectile();
            }

            if (hitInfo.CompareTag("Breakable Wall"))
            {
                Debug.Log("wall has been collided with a bullet");
                DestroyProjectile();
            }
        }
    }

    /// <summary>
    /// Called by the timed Invoke and by collisions, whichever comes first.
    /// </summary>
    void DestroyProjectile()
    {

        Destroy(gameObject);
        
        
    }
}
