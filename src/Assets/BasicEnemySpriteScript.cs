/*
 * Each physics step eases the sprite's rotation toward facing the object named "Player Mask",
 * which Start looks up once.
 */
using UnityEngine;

public class BasicEnemySpriteScript : MonoBehaviour
{
    public GameObject playerObject;

    // Start is called before the first frame update
    void Start()
    {
        playerObject = GameObject.Find("Player Mask");
    }

    private void FixedUpdate()
    {
        //rotate towards player
        Vector2 lookDir = playerObject.transform.position - transform.position;

        float angle = Mathf.Atan2(lookDir.y, lookDir.x) * Mathf.Rad2Deg;
        Quaternion q = Quaternion.Euler(0, 0, angle);
        // Inside FixedUpdate, deltaTime is the fixed step, so each call covers that step times 10
        // of the remaining turn toward the target angle.
        transform.rotation = Quaternion.Slerp(transform.rotation, q, Time.deltaTime * 10);
    }
}
