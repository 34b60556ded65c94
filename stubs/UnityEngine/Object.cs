// The engine's stand-in (not the engine): objects, components, behaviours and the transform hierarchy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        static int count;
        internal readonly int id = ++count;
        internal bool destroyed;
        string ownName;
        public virtual string name { get { return ownName; } set { ownName = value; } }

        public static implicit operator bool(Object obj) { return obj != null && !obj.destroyed; }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only a GameObject can be copied here: a component passed in fails the cast and
            // throws, whereas Unity's Instantiate also copies a component's whole object and
            // returns the copied component.
            GameObject copy = ((GameObject)original).Copy(null);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        /// <summary>
        /// Only whole GameObjects can be destroyed here: a component fails the cast and throws,
        /// whereas Unity's Destroy also removes a single component from its object.
        /// </summary>
        public static void Destroy(Object obj, float t = 0) { Engine.DestroyLater((GameObject)obj, Time.time + t); }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public AudioSource audio { get { return gameObject.audio; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
        public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }
        internal Component CopyTo(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
        public Coroutine StartCoroutine(string methodName) { return Engine.StartCoroutine(this, (IEnumerator)Engine.Call(this, methodName), methodName); }
        public void StopCoroutine(string methodName) { Engine.StopCoroutine(this, methodName); }
        public static void print(object message) { Debug.Log(message); }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;
        public string tag = "Untagged";
        public int layer;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        /// <summary>
        /// Only the flag changes here: unlike Unity, no OnEnable or OnDisable is called on the
        /// object's behaviours when it is switched on or off.
        /// </summary>
        public void SetActive(bool value) { active = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            Add(component);
            return component;
        }

        void Add(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour) Engine.behaviours.Add((MonoBehaviour)component);
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public T GetComponentInParent<T>()
        {
            T found = GetComponent<T>();
            return found != null || transform.parent == null ? found : transform.parent.gameObject.GetComponentInParent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            foreach (Transform child in transform.children)
                if (found == null && child.gameObject.activeSelf) found = child.gameObject.GetComponentInChildren<T>();
            return found;
        }

        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
                Engine.Call(behaviour, methodName, value);
        }

        public Animation animation { get { return GetComponent<Animation>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }

        public static GameObject Find(string name) { return Engine.Live().FirstOrDefault(o => o.name == name); }
        public static GameObject FindWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
        public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.Live().Where(o => o.tag == tag).ToArray(); }

        // Instantiate's copy: the object, its components field by field, and its children.
        internal GameObject Copy(Transform parent)
        {
            GameObject copy = new GameObject(name + (parent == null ? "(Clone)" : "")) { tag = tag, layer = layer, active = active };
            copy.transform.parent = parent;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localRotation = transform.localRotation;
            copy.transform.localScale = transform.localScale;
            foreach (Component component in components.Skip(1)) copy.Add(component.CopyTo(copy));
            foreach (MonoBehaviour behaviour in copy.components.OfType<MonoBehaviour>()) behaviour.awoken = behaviour.started = false;
            foreach (Transform child in transform.children.ToList()) child.gameObject.Copy(copy.transform);
            return copy;
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 p = position;
                Quaternion r = rotation;
                if (parentTransform != null) parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null) value.children.Add(this);
                position = p;
                rotation = r;
            }
        }

        // A child follows its parent's position and rotation; the parent's scale is left out.
        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
            set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
        }

        public Quaternion rotation
        {
            get { return parent == null ? localRotation : parent.rotation * localRotation; }
            set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
        }

        public Vector3 forward { get { return rotation * Vector3.forward; } }
        public Vector3 up { get { return rotation * Vector3.up; } }
        public Transform GetChild(int index) { return children[index]; }
        public Transform FindChild(string name) { return children.FirstOrDefault(c => c.name == name); }
        public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
        public void Rotate(float x, float y, float z) { localRotation = localRotation * Quaternion.Euler(x, y, z); }
        public void Translate(Vector3 translation) { position = position + rotation * translation; }

        public void LookAt(Transform target)
        {
            Vector3 direction = target.position - position;
            if (direction.magnitude > 0) rotation = Quaternion.LookRotation(direction);
        }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string name;
        internal float resumeAt;
        internal int frame;
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        /// <summary>
        /// The type argument is ignored, so AddComponent adds no required component here, unlike
        /// Unity, which adds the required component at the same time if it is missing.
        /// </summary>
        public RequireComponent(Type type) { }
    }
}
