/*
 * Positions the camera each frame 15% of the way from the player toward the reticle, keeps the
 * starting camera-to-player offset, and adds the shake offset published by CameraShakeScript.
 */
using UnityEngine;

public class CameraScript : MonoBehaviour
{
    public GameObject playerObject;

    public GameObject reticleObject;

    private Vector2 Offset;

    private Vector3 lerpPosition;
    private Vector3 finalPosition;

    public Vector3 pubPosition;

    public Vector3 shakePosition;

    public CameraShakeScript camShakeScript;

    // Start is called before the first frame update
    void Start()
    {
        playerObject = GameObject.Find("Player Mask");
        reticleObject = GameObject.Find("Reticle");

        // Stored as a Vector2, so only the x and y of the starting offset are kept.
        Offset = transform.position - playerObject.transform.position;

        finalPosition.z = -10;

    }

    // Update is called once per frame
    void Update()
    {
        camShakeScript = GameObject.Find("Main Camera").GetComponent<CameraShakeScript>();

        shakePosition = camShakeScript.camTransform;

        playerObject = GameObject.Find("Player Mask");
        reticleObject = GameObject.Find("Reticle");

        // Example: a player at (0,0) and a reticle at (10,0) give (1.5,0) before the offset; the
        // result has z of 0, so depth comes from finalPosition's -10.
        lerpPosition = Vector2.Lerp(playerObject.transform.position, reticleObject.transform.position, 0.15f) + Offset;

        //final
        transform.position = finalPosition + lerpPosition + shakePosition;

        pubPosition = transform.position;
    }
}
