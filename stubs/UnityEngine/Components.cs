// The engine's stand-in (not the engine): colliders, bodies, animation, sound, cameras and text.
// Nothing is drawn or simulated; each part keeps the state that the scripts set and read.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    // Every collider is a box: the object's position plus and minus half its localScale.
    public class Collider : Behaviour
    {
        internal Vector3 min { get { return transform.position - transform.localScale / 2; } }
        internal Vector3 max { get { return transform.position + transform.localScale / 2; } }
    }

    public class BoxCollider : Collider { }

    public class CharacterController : Collider
    {
        public void SimpleMove(Vector3 speed) { Move(new Vector3(speed.x, 0, speed.z) * Time.deltaTime); }

        public bool isGrounded { get; private set; }

        // Flat ground: the object never sinks below y = 0, and stands on it there.
        public void Move(Vector3 motion)
        {
            Vector3 p = transform.position + motion;
            transform.position = new Vector3(p.x, p.y < 0 ? 0 : p.y, p.z);
            isGrounded = p.y <= 0;
        }
    }

    public class Collision
    {
        public GameObject gameObject;
        public Collider collider;
        public Transform transform;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
        public void AddForce(Vector3 force) { velocity = velocity + force; }
    }

    public enum WrapMode { Default, Once, Loop }
    public enum QueueMode { CompleteOthers, PlayNow }

    public class AnimationClip : Object { }

    public class AnimationState
    {
        public float speed = 1;
        public WrapMode wrapMode;
    }

    // Remembers the clip it plays and the clips queued after it.
    public class Animation : Behaviour
    {
        public string clip;
        public readonly List<string> queued = new List<string>();
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        public AnimationState this[string name]
        {
            get
            {
                if (!states.ContainsKey(name)) states[name] = new AnimationState();
                return states[name];
            }
        }

        public bool Play(string name) { clip = name; queued.Clear(); return true; }
        public void CrossFade(string name) { Play(name); }
        public bool IsPlaying(string name) { return clip == name; }
        public void Stop() { clip = null; queued.Clear(); }

        public void PlayQueued(string name, QueueMode mode = QueueMode.CompleteOthers)
        {
            if (mode == QueueMode.PlayNow) clip = name;
            else queued.Add(name);
        }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public void Play() { Engine.Report("[sound] " + (clip != null ? clip.name : name)); }
        public void PlayOneShot(AudioClip sound) { Engine.Report("[sound] " + sound.name); }
    }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            get { return Engine.Live().Where(o => o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
        }
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class Material
    {
        public Color color = Color.white;
    }

    public class Renderer : Behaviour
    {
        Material ownMaterial;
        public Material material { get { return ownMaterial ?? (ownMaterial = new Material()); } set { ownMaterial = value; } }
    }
}

namespace UnityEngine.UI
{
    // Objectives imports this namespace and uses nothing from it.
    public class Text : Component { }
}
