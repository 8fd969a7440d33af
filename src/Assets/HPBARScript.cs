using UnityEngine;
using UnityEngine.SceneManagement;


public class HPBARScript : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
        DontDestroyOnLoad(gameObject);


    }

    // Update is called once per frame
    void Update()
    {

    }
}
