/*
 * Shows the object's renderer at startup and moves the object 29 units toward negative z, once.
 */
using UnityEngine;

public class BuildWallScript : MonoBehaviour
{
    public Renderer rend;
    public bool ShouldRender;

    public Vector3 newZ;

    void Start()
    {
        ShouldRender = true;

        rend = GetComponent<Renderer>();
        rend.enabled = ShouldRender;

        newZ = new Vector3(0, 0, -29);

        transform.position += newZ;
    }
}
