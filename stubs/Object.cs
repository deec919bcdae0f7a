// Stand-in for UnityEngine.Object, GameObject, Component, Behaviour and MonoBehaviour:
// the loaded scene's objects, their components, Find, Instantiate and Destroy.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static implicit operator bool(Object obj)
        {
            // Only a null reference tests false in this stub. In Unity a destroyed object also
            // tests false.
            return obj != null;
        }

        // takes effect at the end of the frame, children included
        public static void Destroy(Object obj)
        {
            // Only GameObjects are queued. In Unity, Destroy on a component removes that
            // component, which this stub ignores.
            if (obj is GameObject gameObject) { Engine.destroyed.Add(gameObject); }
        }

        // copies the object with its children and components; the copy starts next frame
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = Copy(original, null);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        static GameObject Copy(GameObject original, Transform parent)
        {
            GameObject copy = new GameObject(original.name);
            copy.tag = original.tag;
            copy.SetActive(original.activeSelf);
            copy.transform.parent = parent;
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localRotation = original.transform.localRotation;
            foreach (Component component in original.components.Skip(1)) // the first is the Transform
            {
                // A shallow copy: a cloned component's references still point at the original's
                // objects. Unity's Instantiate remaps references to the original's own children
                // onto the copy.
                Component clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                if (clone is MonoBehaviour behaviour) { behaviour.started = false; }
                copy.components.Add(clone);
            }
            foreach (Transform child in original.transform.children) { Copy(child.gameObject, copy.transform); }
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        // a new object belongs to the loaded scene
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        // self included, active objects only
        public T GetComponentInChildren<T>()
        {
            if (!activeInHierarchy) { return default; }
            T found = GetComponent<T>();
            foreach (Transform child in transform.children)
            {
                if (found == null) { found = child.gameObject.GetComponentInChildren<T>(); }
            }
            return found;
        }

        // self included
        public T GetComponentInParent<T>()
        {
            T found = GetComponent<T>();
            if (found == null && transform.parent != null) { found = transform.parent.gameObject.GetComponentInParent<T>(); }
            return found;
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        public static GameObject FindWithTag(string tag)
        {
            return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindWithTag(tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
        public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    // Start (once, before the first Update), Update and OnGUI are called by the frame loop in Engine
    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }
}
