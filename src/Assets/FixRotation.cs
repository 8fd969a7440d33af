/*
 * Keeps the object at the world rotation it had in Awake, even when its parent rotates.
 */
using UnityEngine;
    
public class FixRotation : MonoBehaviour
{
    private Quaternion rotation;

    private void Awake()
    {
        rotation = transform.rotation;
    }

    private void Update()
    {
        transform.rotation = rotation;
    }
}
