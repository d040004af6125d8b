// Stand-in for the Unity engine (not Unity's code): the scene's objects and their components.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Removes the object and its children at the end of the frame t seconds from now.</summary>
        public static void Destroy(GameObject obj, float t = 0f)
        {
            obj.destroyAt = System.Math.Min(obj.destroyAt, Time.time + t);
        }

        /// <summary>Copies the object, its children and their components; the copy is active.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = original.Copy(null);
            // This stub always makes the copy active. Unity's clone keeps the original's active
            // state, so an inactive original gives an inactive clone.
            copy.SetActive(true);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        public static T[] FindObjectsOfType<T>() where T : Component
        {
            return Engine.Active<T>().ToArray();
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal float destroyAt = float.PositiveInfinity;
        internal bool removed;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public bool activeInHierarchy => activeSelf && !removed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        internal IEnumerable<GameObject> children => Engine.scene.Where(g => g.transform.parent == transform);

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public static GameObject Find(string name)
        {
            return Engine.scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }

        internal GameObject Copy(Transform parent)
        {
            var copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
            copy.transform.parent = parent;
            copy.transform.position = transform.position;
            copy.transform.rotation = transform.rotation;
            foreach (Component c in components.Skip(1))
            {
                copy.components.Add(c.CopyTo(copy));
            }
            foreach (GameObject child in children.ToList())
            {
                child.Copy(copy.transform);
            }
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        /// <summary>This object's components of type T first, then its children's, depth first.</summary>
        public T[] GetComponentsInChildren<T>()
        {
            // This stub includes the components of inactive children. Unity's
            // GetComponentsInChildren with no argument skips inactive objects.
            return InChildren<T>(gameObject).ToArray();
        }

        static IEnumerable<T> InChildren<T>(GameObject g)
        {
            return g.components.OfType<T>().Concat(g.children.SelectMany(InChildren<T>));
        }

        /// <summary>A copy with the same field values, on another object.</summary>
        internal Component CopyTo(GameObject owner)
        {
            // This is a shallow clone: fields pointing at the original object or its children
            // still point there. Unity's Instantiate redirects such references to the matching
            // parts of the copy.
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    /// <summary>Positions are world positions; the parent ties activation and removal.</summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public Transform parent;

        public void Rotate(Vector3 eulers)
        {
            rotation.eulerAngles += eulers;
        }
    }

    public class MonoBehaviour : Component
    {
        /// <summary>A disabled behaviour gets no Update; its coroutines and triggers go on.</summary>
        public bool enabled = true;

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartCoroutine(this, routine);
        }
    }

    /// <summary>A sphere of the given radius about its object's position.</summary>
    public class Collider : Component
    {
        public float radius = 0.5f;
    }

    public class TextMesh : Component
    {
        public string text;
        public Color color = new Color(1f, 1f, 1f, 1f);
    }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            Engine.Print("sound " + clip.name);
        }
    }

    public class AudioClip : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class ScriptableObject : Object
    {
    }

    public class HideInInspector : System.Attribute
    {
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public float fillAmount = 1f;
        public Sprite sprite;
    }
}
