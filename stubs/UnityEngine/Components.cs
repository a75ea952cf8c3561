// Stand-in for the Unity engine, which is not rebuilt here: the components that src/ uses, holding
// their values. Physics, navigation, rendering and sound output are not simulated.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        /// <summary>
        /// isPlaying stays true once Play is called here, and no clip is needed. In Unity it turns
        /// false when the clip ends.
        /// </summary>
        public void Play() => isPlaying = true;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
    }

    public class Collider : Component { }

    public class Collision
    {
        public GameObject gameObject { get; set; }
    }

    public class Renderer : Component
    {
        public Material material { get; } = new Material();
    }

    public class Material
    {
        public Color color { get; set; }
    }

    public class TextMesh : Component
    {
        public string text { get; set; }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, int> integers = new Dictionary<string, int>();

        public void SetInteger(string name, int value) => integers[name] = value;
        public int GetInteger(string name) => integers.GetValueOrDefault(name);
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; }
        public Color color { get; set; }
    }

    public class Image : Behaviour
    {
        public Color color { get; set; }
    }
}

namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public float speed { get; set; }
        public Vector3 destination { get; private set; }

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            return true;
        }
    }
}
