// Stand-in of the Unity engine, for running this game's scripts outside Unity: renderers, text and sound keep
// their state, readable, with nothing drawn or played (there is no screen or sound device here).
namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Color color = new Color(1, 1, 1);
    }

    public class LineRenderer : Renderer
    {
        public float startWidth;
        public float endWidth;
        readonly Vector3[] positions = new Vector3[2];

        public void SetPosition(int index, Vector3 position)
        {
            positions[index] = position;
        }

        public Vector3 GetPosition(int index)
        {
            return positions[index];
        }
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioSource : Component
    {
        public AudioClip clip;

        // The clip that it played last.
        public AudioClip playedClip;

        public void Play()
        {
            playedClip = clip;
        }
    }
}
