/*
 * Coin that drifts toward the player every physics step and, on touching a Player-tagged collider,
 * adds CoinValue through PlayerScript.CoinGain and removes itself.
 */
using UnityEngine;

public class CoinScript : MonoBehaviour
{
    public float CoinValue;
    public LayerMask whatIsSolid;

    public GameObject playerObject;

    // Start is called before the first frame update
    void Start()
    {
        playerObject = GameObject.Find("Player Mask");
    }

    private void FixedUpdate()
    {
        float timeValue = 0.02f;

        // timeValue is reset on each call, so it is always 0.04 and the coin covers 4% of its
        // remaining distance per step.
        timeValue += 0.02f;

        transform.position = Vector2.Lerp(transform.position, playerObject.transform.position, timeValue);
    }

    public void OnTriggerEnter2D(Collider2D hitInfo)
    {
        if(hitInfo.tag != null)
        {
            if (hitInfo.CompareTag("Player"))
            {
                Debug.Log("Coin Picked Up");
                hitInfo.GetComponent<PlayerScript>().CoinGain(CoinValue);

                Destroy();
            }
        }
    }

    private void Destroy()
    {
        Destroy(gameObject);
    }
}
