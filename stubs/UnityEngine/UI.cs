// Stand-in of the Unity engine, for running this game's scripts outside Unity: events and the UI button.
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        UnityAction listeners;

        public void AddListener(UnityAction call)
        {
            listeners += call;
        }

        public void Invoke()
        {
            listeners?.Invoke();
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        // onClick.Invoke() is a click.
        public UnityEvent onClick = new UnityEvent();
    }
}
