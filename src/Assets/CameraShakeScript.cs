/*
 * Produces a jitter offset that CameraScript adds to the camera position: while shakeDuration is
 * positive, camTransform is originalPos plus a random point within shakeAmount, and the duration
 * counts down at decreaseFactor per second.
 */
using UnityEngine;

public class CameraShakeScript : MonoBehaviour
{
    public Vector3 camTransform;
    public float shakeDuration;
    public float shakeAmount = 0.1f;
    public float decreaseFactor = 1f;

    public CameraScript camScript;

    private Vector3 originalPos;

    public void Awake()
    {
        camScript = GameObject.Find("Main Camera").GetComponent<CameraScript>();
    }

    public void OnEnable()
    {

        originalPos = camTransform;
    }

    public void Update()
    {
        camScript = GameObject.Find("Main Camera").GetComponent<CameraScript>();

        if (shakeDuration > 0)
        {
            camTransform = originalPos + Random.insideUnitSphere * shakeAmount;

            shakeDuration -= Time.deltaTime * decreaseFactor;
        }
        else
        {
            shakeDuration = 0f;
            camTransform = originalPos;
        }

        // Caps stacked shake time, such as repeated 0.075 additions from bullet hits, at 0.25
        // seconds.
        if (shakeDuration >= 0.25f)
        {
            shakeDuration = 0.25f;
        }
    }
}
