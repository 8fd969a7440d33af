/*
 * Quits the application when the assigned button is clicked, by adding a click listener at Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExitButtonScript : MonoBehaviour
{

    public Button self;

    public void Start()
    {
        self.onClick.AddListener(OnClick);
    }

    public void OnClick()
    {
        Application.Quit();
    }
}
